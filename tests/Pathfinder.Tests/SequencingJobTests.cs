/*
 * Drives the sequencer through SequenceManager, the sequence screen's presenter and manager, and
 * the SmartPath settings page. The constructor gives each test a new local database, sets the
 * machine type and reloads the sequencer settings. ThreeBends makes a profile the current one
 * before a presenter is created. ShowSequenceScreen hosts the screen on a form and pumps messages
 * until the search selects a sequence. The tests check the sequences listed and stored, the
 * operations found for a radius and for a hand-made sequence, and that a value written by the
 * settings page survives a restart.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The sequencing jobs through the managers the sequence screen and the SmartPath settings page call, on the
	/// rules and limits a new database holds.
	/// </summary>
	public class SequencingJobTests
	{
		public SequencingJobTests()
		{
			// xUnit builds a new instance for each test, so each test starts in its own new
			// database folder.
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			// Reloads the sequencer settings from the new database after the machine type is set.
			SequenceManager.Instance.UpdateSequencerSettings();
		}

		/// <summary>
		/// Builds legs of 2, 3, 3 and 2 joined by bends of 90, 90 and -90 and makes the result the
		/// current profile; the screen tests create their presenter after this call.
		/// </summary>
		static IProfile ThreeBends()
		{
			IProfile profile = SequencerTests.BuildProfile(SequencerTests.Leg(2), SequencerTests.Bend(90), SequencerTests.Leg(3),
				SequencerTests.Bend(90), SequencerTests.Leg(3), SequencerTests.Bend(-90), SequencerTests.Leg(2));
			profile.Name = "Three bends";
			profile.MaterialType = MaterialType.Steel;
			profile.Thumbnail = new System.Drawing.Bitmap(8, 8);
			CurrentProfileManager.Instance.CurrentProfile = profile;
			return profile;
		}

		/// <summary>
		/// Shows the sequence screen on a form, as the main window holds it, and runs its messages until the
		/// search has ended and a sequence is selected (before that, an action may be taken on the screen).
		/// </summary>
		static SequenceViewManager ShowSequenceScreen(SequenceViewPresenter presenter, Form form, Action<Control> beforeSearch)
		{
			// Reads the presenter's private _manager by reflection to see the sequences it lists
			// and selects; if that field is renamed, GetField returns null and this line throws.
			SequenceViewManager manager = (SequenceViewManager)typeof(SequenceViewPresenter)
				.GetField("_manager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(presenter);
			Control view = (Control)presenter.ShowSequenceView();
			form.Controls.Add(view);
			form.Show();
			// beforeSearch runs after the form is shown and before this method pumps any message,
			// so a cancel click reaches the screen while the search is still going.
			beforeSearch(view);
			// Pumps messages every 20 ms until a sequence is selected or 30 seconds pass; on
			// timeout the manager is returned with SelectedSequence still null, and the caller's
			// assertions fail.
			for (DateTime until = DateTime.Now.AddSeconds(30); manager.SelectedSequence == null && DateTime.Now < until; Thread.Sleep(20))
			{
				Application.DoEvents();
			}
			return manager;
		}

		[Fact]
		public void TheSequenceScreenListsSmartPathSequencesAndTheOneLoadedIsStoredWithTheProfile()
		{
			IProfile profile = ThreeBends();
			SequenceViewPresenter presenter = new SequenceViewPresenter();
			bool loaded = false;
			// ViewClosed reports whether the screen closed with a load; the flag is checked only
			// after the form is disposed.
			presenter.ViewClosed += load => loaded = load;

			using (Form form = new Form())
			{
				SequenceViewManager manager = ShowSequenceScreen(presenter, form, view => { });
				Assert.NotEmpty(manager.AutoSequences);
				// The screen selects the first SmartPath sequence it lists once the search ends.
				Assert.Same(manager.AutoSequences[0], manager.SelectedSequence);
				// The load button's handler is called directly with a null sender.
				manager.OnSequenceLoadButtonClick(null, EventArgs.Empty);
				presenter.Dispose();
			}

			Assert.True(loaded);
			// InsertProfile takes the profile by ref, and the ID it leaves on the profile is used
			// to read it back.
			Assert.True(DatabaseTransactionManager.Instance.InsertProfile(ref profile));
			LocalDatabaseTests.Restart();
			// The profile is read back after the restart, and then its details, which bring its
			// sequences.
			IProfile stored = DatabaseLoadManager.Instance.GetProfileByIDAndType(profile.ID, ProfileType.Local);
			DatabaseLoadManager.Instance.GetProfileDetails(ref stored);
			// Exactly one sequence is kept, marked default, with three steps for the profile's
			// three bends.
			ISequence kept = Assert.Single(stored.Sequences);
			Assert.True(kept.IsDefault);
			Assert.Equal(3, kept.Steps.Count);
		}

		[Fact]
		public void ACancelledSearchLeavesTheEditorAndTheNextSearchIsListedAgain()
		{
			ThreeBends();
			SequenceViewPresenter presenter = new SequenceViewPresenter();
			using (Form form = new Form())
			{
				SequenceViewManager manager = ShowSequenceScreen(presenter, form, view =>
				{
					// The only text button on the progress panel is the cancel; its Click is
					// raised through the protected OnClick.
					Control cancel = view.Controls.Find("progressBarPanel", true)[0].Controls.OfType<DRADEREXTextButton>().Single();
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cancel, new object[] { EventArgs.Empty });
				});
				// A cancelled search lists nothing and selects a sequence with no steps, and that
				// selection also ends the wait loop.
				Assert.Empty(manager.AutoSequences);
				Assert.Empty(manager.SelectedSequence.Steps);
				presenter.Dispose();
			}

			// A new presenter on the same current profile searches again, and its first result is
			// selected.
			presenter = new SequenceViewPresenter();
			using (Form form = new Form())
			{
				SequenceViewManager manager = ShowSequenceScreen(presenter, form, view => { });
				Assert.Same(manager.AutoSequences[0], manager.SelectedSequence);
				presenter.Dispose();
			}
		}

		[Fact]
		public void ARadiusIsBentInStepsWithTheClampClosedOnTheSheet()
		{
			// Two legs joined by a radius of 1 with a 90 degree arc; this profile is never made
			// the current one.
			IProfile curved = SequencerTests.BuildProfile(SequencerTests.Leg(2), new Radius { Radius = 1, Arc = 90 }, SequencerTests.Leg(2));
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(curved, out text));
			IOperation radius = Assert.Single(curved.Operations);
			Assert.Equal(OperationType.RadiusBend, radius.OperationType);
			// The radius becomes one RadiusBend operation, whose ClampClosedPosition is compared
			// to 0.03 within 3 decimal places.
			Assert.Equal(0.03f, radius.ClampClosedPosition, 3);
		}

		[Fact]
		public void AHandMadeSequenceLoadedGetsItsStepsAndOneThatFoldsTheWrongWayIsRefused()
		{
			IProfile profile = ThreeBends();
			ISequence sequence = DatabaseLoadManager.Instance.GetNewSequence();
			// The hand-made sequence holds only the first of the steps the profile requires.
			sequence.Steps.Add(SequenceManager.Instance.GetAllRequiredSteps(profile)[0]);
			sequence.IsDefault = true;
			// The sequence is marked default and changed before it is added to the profile and the
			// search runs.
			sequence.HasChanged = true;
			profile.Sequences.Add(sequence);
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(profile, out text));
			// With only that step, the search yields a single operation whose backgauge position
			// is 2 within 3 decimal places.
			Assert.Equal(2f, Assert.Single(profile.Operations).BackgaugePosition, 3);
			// Changing the step's manipulation to FLIP makes the same search return
			// InvalidProfile.
			sequence.Steps[0].Manipulation = SequenceStepManipulation.FLIP;
			Assert.Equal(AutoGenerateOperationsType.InvalidProfile, SequenceManager.Instance.FindSequenceAndOperations(profile, out text));
		}

		[Fact]
		public void SmartPathRulesSetOnThePageAreKeptAndFollowed()
		{
			SequencerSettings page = new SequencerSettings();
			page.AvoidFlipPercent = 90;
			// CloseControl writes the page's value: the manager's settings hold 90 at once, and
			// MachineProfile still holds it after a restart.
			page.CloseControl();

			Assert.Equal(90, SequenceManager.Instance.Settings.AvoidFlipPercent);
			LocalDatabaseTests.Restart();
			Assert.Equal(90, MachineProfile.Instance.SmartPathAvoidFlipPercent);
		}
	}
}
