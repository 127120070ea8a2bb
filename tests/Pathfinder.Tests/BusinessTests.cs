/*
 * Every test here drives the program's singleton managers directly rather than through a UI.
 * Settings such as the current parameter collection and the log folder change shared static state,
 * which stays in place for the tests that run after. Names are made unique with a GUID, so tests
 * can share one database without colliding.
 */
using System;
using System.Drawing;
using System.IO;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Name checks of CurrentProfileManager against the local database, machine capabilities from the
	/// parameters of a machine type, and the system log.
	/// </summary>
	public class BusinessTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so StartInNewFolder runs before each one.
		/// </summary>
		public BusinessTests()
		{
			LocalDatabaseTests.StartInNewFolder();
		}

		[Fact]
		public void ASavedProfilesNameIsRefusedForAnotherProfileAndAnotherCopy()
		{
			IProfile saved = SequencerTests.BuildProfile(SequencerTests.Leg(2), SequencerTests.Bend(90), SequencerTests.Leg(3));
			// The GUID keeps the name from matching any profile saved by another test or an
			// earlier run.
			saved.Name = "Channel " + Guid.NewGuid().ToString("N");
			saved.ProfileType = ProfileType.Local;
			saved.Thumbnail = new Bitmap(8, 8);
			Assert.True(DatabaseStoreManager.Instance.InsertProfile(ref saved, false));
			string error;

			// Traced cases: ID -1, an unsaved profile, with the saved name gives false, and the
			// error names the clash. The saved profile's own ID gives true, since a profile may
			// keep its name. A copy under the same name gives false, and one under a new name
			// gives true.
			Assert.False(CurrentProfileManager.Instance.CheckSaveProfileNameConflict(saved.Name, -1, false, out error));
			Assert.Contains(saved.Name, error);
			Assert.True(CurrentProfileManager.Instance.CheckSaveProfileNameConflict(saved.Name, saved.ID, false, out error));
			Assert.False(CurrentProfileManager.Instance.CheckCopyProfileNameConflict(saved.Name, saved.ID, false, out error));
			Assert.True(CurrentProfileManager.Instance.CheckCopyProfileNameConflict(saved.Name + " copy", saved.ID, false, out error));
		}

		[Fact]
		public void TheMachinesCapabilitiesFollowTheParametersItsTypeKeeps()
		{
			// The collection type assigned here is what the capability answers below depend on. It
			// stays assigned for later tests.
			CollectionManager.Instance.Parameters = new ParameterCollectionJouanel();
			Assert.True(MachineManager.Instance.CanReferenceBendingBeamEncoder);
			Assert.True(MachineManager.Instance.CanReferenceClampingBeamEncoder);

			// A Premel keeps no bending or clamping beam encoder; its clamping beam still has two speeds.
			CollectionManager.Instance.Parameters = new ParameterCollectionPremel();
			Assert.False(MachineManager.Instance.CanReferenceBendingBeamEncoder);
			Assert.False(MachineManager.Instance.CanReferenceClampingBeamEncoder);
			Assert.True(MachineManager.Instance.HasTwoSpeedBeam);
		}

		[Fact]
		public void TheSmartPathRulesAreReadFromTheMachineProfileAndParameters()
		{
			CollectionManager.Instance.Parameters = new ParameterCollectionJouanel();
			MachineProfile.Instance.SmartPathAvoidFlipPercent = 73;
			MachineProfile.Instance.SmartPathAllowHalfBends = true;

			// Both MachineProfile values are set before this call, and the assertions expect it to
			// carry them into Settings along with the backgauge limit.
			SequenceManager.Instance.UpdateSequencerSettings();

			Assert.Equal(73, SequenceManager.Instance.Settings.AvoidFlipPercent);
			Assert.True(SequenceManager.Instance.Settings.AllowHalfBends);
			Assert.Equal(CollectionManager.Instance.Parameters.BackgaugeMaximumPosition.CurrentValue,
				SequenceManager.Instance.Settings.BackgaugeMaximumPosition);
		}

		[Fact]
		public void SystemEventsReachTheLogFileInTheLogFolderOnceFlushed()
		{
			string folder = Path.Combine(Path.GetTempPath(), "PathfinderLogs-" + Guid.NewGuid().ToString("N"));
			LoggingManager.Instance.LogFolder = folder;

			// Logging alone writes no file. The event reaches the log file only after
			// FlushLogBuffers, and its time is written as year-month-day, then hours, minutes,
			// seconds and milliseconds.
			LoggingManager.Instance.LogSystemEventString(new DateTime(2026, 12, 18, 9, 30, 0), "grid error");
			Assert.False(File.Exists(Path.Combine(folder, "DRADEREX_System.log")));
			LoggingManager.Instance.FlushLogBuffers();

			Assert.Equal("2026-12-18 09:30:00.000 grid error" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "DRADEREX_System.log")));
			// The lock is released again before the folder and the log file in it are deleted.
			Assert.True(LoggingManager.Instance.LockSystemLogFile());
			LoggingManager.Instance.UnlockSystemLogFile();
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ACategoryNameIsTakenOnceTheCategoryExists()
		{
			string name = "Gutters " + Guid.NewGuid().ToString("N");
			// True means the name is free. Once it is in Categories, the same check gives false.
			Assert.True(CurrentProfileManager.Instance.CheckCategoryNameConflict(name));

			CollectionManager.Instance.Categories.Add(name);

			Assert.False(CurrentProfileManager.Instance.CheckCategoryNameConflict(name));
		}
	}
}
