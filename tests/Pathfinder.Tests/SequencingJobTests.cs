using System.Collections.Generic;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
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
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			SequenceManager.Instance.UpdateSequencerSettings();
		}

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

		[Fact]
		public void ASmartPathSequenceLoadedIsStoredWithTheProfile()
		{
			IProfile profile = ThreeBends();
			string alert;

			IList<ISequence> found = SequenceManager.Instance.GenerateAutoSequences(profile, out alert);

			Assert.NotEmpty(found);
			found[0].IsDefault = true;
			profile.Sequences.Add(found[0]);
			Assert.True(DatabaseTransactionManager.Instance.InsertProfile(ref profile));
			LocalDatabaseTests.Restart();
			IProfile loaded = DatabaseLoadManager.Instance.GetProfileByIDAndType(profile.ID, ProfileType.Local);
			DatabaseLoadManager.Instance.GetProfileDetails(ref loaded);
			ISequence kept = Assert.Single(loaded.Sequences);
			Assert.True(kept.IsDefault);
			Assert.Equal(3, kept.Steps.Count);
		}

		[Fact]
		public void AHandMadeSequenceLoadedGetsItsStepsAndOneThatFoldsTheWrongWayIsRefused()
		{
			IProfile profile = ThreeBends();
			ISequence sequence = DatabaseLoadManager.Instance.GetNewSequence();
			sequence.Steps.Add(SequenceManager.Instance.GetAllRequiredSteps(profile)[0]);
			sequence.IsDefault = true;
			profile.Sequences.Add(sequence);
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(profile, out text));
			Assert.Equal(2f, Assert.Single(profile.Operations).BackgaugePosition, 3);
			sequence.Steps[0].Manipulation = SequenceStepManipulation.FLIP;
			Assert.Equal(AutoGenerateOperationsType.InvalidProfile, SequenceManager.Instance.FindSequenceAndOperations(profile, out text));
		}

		[Fact]
		public void SmartPathRulesSetOnThePageAreKeptAndFollowed()
		{
			SequencerSettings page = new SequencerSettings();
			page.AvoidFlipPercent = 90;
			page.CloseControl();

			Assert.Equal(90, SequenceManager.Instance.Settings.AvoidFlipPercent);
			LocalDatabaseTests.Restart();
			Assert.Equal(90, MachineProfile.Instance.SmartPathAvoidFlipPercent);
		}
	}
}
