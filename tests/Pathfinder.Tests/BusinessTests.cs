using System;
using System.IO;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Name checks of CurrentProfileManager against a local database (a file of its own unless another
	/// test opened one first).
	/// </summary>
	public class BusinessTests
	{
		public BusinessTests()
		{
			if (Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting) == null)
			{
				Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting,
					Path.Combine(Path.GetTempPath(), "PathfinderBusinessTests-" + Guid.NewGuid().ToString("N") + ".sdf"));
			}
		}

		[Fact]
		public void ASavedProfilesNameIsRefusedForAnotherProfileAndAnotherCopy()
		{
			IProfile saved = SequencerTests.BuildProfile(SequencerTests.Leg(2), SequencerTests.Bend(90), SequencerTests.Leg(3));
			saved.Name = "Channel " + Guid.NewGuid().ToString("N");
			saved.ProfileType = ProfileType.Local;
			Assert.True(DatabaseStoreManager.Instance.InsertProfile(ref saved, false));
			string error;

			Assert.False(CurrentProfileManager.Instance.CheckSaveProfileNameConflict(saved.Name, -1, false, out error));
			Assert.Contains(saved.Name, error);
			Assert.True(CurrentProfileManager.Instance.CheckSaveProfileNameConflict(saved.Name, saved.ID, false, out error));
			Assert.False(CurrentProfileManager.Instance.CheckCopyProfileNameConflict(saved.Name, saved.ID, false, out error));
			Assert.True(CurrentProfileManager.Instance.CheckCopyProfileNameConflict(saved.Name + " copy", saved.ID, false, out error));
		}

		[Fact]
		public void TheMachinesCapabilitiesFollowTheParametersItsTypeKeeps()
		{
			CollectionManager.Instance.Parameters = new ParameterCollectionJouanel();
			Assert.True(MachineManager.Instance.CanReferenceBendingBeamEncoder);
			Assert.True(MachineManager.Instance.CanReferenceClampingBeamEncoder);

			// A Premel keeps no bending or clamping beam encoder; its clamping beam still has two speeds.
			CollectionManager.Instance.Parameters = new ParameterCollectionPremel();
			Assert.False(MachineManager.Instance.CanReferenceBendingBeamEncoder);
			Assert.False(MachineManager.Instance.CanReferenceClampingBeamEncoder);
			Assert.True(MachineManager.Instance.IsSomethingTwoSpeed);
		}

		[Fact]
		public void ACategoryNameIsTakenOnceTheCategoryExists()
		{
			string name = "Gutters " + Guid.NewGuid().ToString("N");
			Assert.True(CurrentProfileManager.Instance.CheckCategoryNameConflict(name));

			CollectionManager.Instance.Categories.Add(name);

			Assert.False(CurrentProfileManager.Instance.CheckCategoryNameConflict(name));
		}
	}
}
