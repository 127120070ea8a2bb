using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Sequencer;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// SmartPath through SequenceManager as the profile screens call it. The rules and machine limits are
	/// set directly: the machine profile and parameters they are read from live in the database.
	/// </summary>
	public class SequencerTests
	{
		public SequencerTests()
		{
			SmartPathSettings settings = new SmartPathSettings();
			settings.AvoidFlipPercent = settings.AvoidRotatePercent = settings.AvoidTurnPercent = 50;
			settings.AvoidInterferencePercent = settings.MinBackgaugeMovePercent = settings.AvoidAngledBackgaugeSurfacePercent = 50;
			settings.DoEndHemsFirstPercent = settings.DoHemsOutsideMachinePercent = settings.AvoidClampingOnHemPercent = 50;
			settings.BendWideProfileMiddleFirstPercent = 50;
			settings.AllowDoubleThicknessBends = true;
			settings.BackgaugeMinimumPosition = 0.5f;
			settings.BackgaugeMaximumPosition = 40f;
			settings.BendingBeamMaximumAngle = 135f;
			settings.ClampingBeamSurfaceDimension = 0.5f;
			settings.ClampingBeamMinimumOpeningHeight = 0.25f;
			settings.BendingBeamWidth = 0.5f;
			settings.IsSmartPathEnabled = true;
			settings.MaximumSequences = 10;
			SequenceManager.Instance.Settings = settings;
		}

		internal static Profile BuildProfile(params IProfileFeature[] features)
		{
			Profile profile = new Profile();
			profile.Thickness = 0.03f;
			foreach (IProfileFeature feature in features)
			{
				profile.ProfileFeatures.Add(feature);
			}
			return profile;
		}

		internal static Segment Leg(float length) { return new Segment { Length = length }; }
		internal static Angle Bend(float angle) { return new Angle { Angle = angle }; }

		[Fact]
		public void ABatchStopStaysWithItsStepWhenTheOperationsAreBuiltAgain()
		{
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));
			string text;
			SequenceManager.Instance.FindSequenceAndOperations(channel, out text);
			channel.Operations[0].IsBatchStop = true;

			// A reopened profile comes with its sequence only; its operations are built again.
			channel.Operations.Clear();
			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(channel, out text));
			Assert.True(channel.Operations[0].IsBatchStop);
			Assert.False(channel.Operations[1].IsBatchStop);
		}

		[Fact]
		public void ATwoBendProfileGetsADefaultSequenceAndItsOperations()
		{
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(channel, out text));

			ISequence sequence = channel.Sequences[0];
			Assert.True(sequence.IsDefault);
			Assert.Equal(new[] { 1, 3 }, new[] { sequence.Steps[0].ProfileFeatureIndex, sequence.Steps[1].ProfileFeatureIndex });
			// The second bend is gauged against the first bend's flange, 3" behind the bend line, without turning the part.
			Assert.Equal(3f, sequence.Steps[1].BackgaugePosition, 3);
			List<IOperation> bends = new List<IOperation>(channel.Operations);
			Assert.Equal(2, bends.Count);
			Assert.All(bends, b => Assert.Equal(OperationType.NormalBend, b.OperationType));
			Assert.All(bends, b => Assert.Equal(90f, b.BendingAngle, 3));
			Assert.Equal(2f, bends[0].BackgaugePosition, 3);
		}

		[Fact]
		public void ABendSteeperThanTheBendingBeamIsReportedAsNotMakeable()
		{
			Profile sharp = BuildProfile(Leg(2), Bend(20), Leg(3));
			string text;

			Assert.Equal(AutoGenerateOperationsType.InvalidProfile, SequenceManager.Instance.FindSequenceAndOperations(sharp, out text));
			Assert.Contains("steeper than the bending beam", text);
			Assert.Empty(sharp.Operations);
		}

		[Fact]
		public void ABendTheOtherWayNeedsTheProfileFlippedFirst()
		{
			Profile zed = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(-90), Leg(2));
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(zed, out text));
			Assert.NotEqual(0, (int)(zed.Sequences[0].Steps[1].Manipulation & SequenceStepManipulation.FLIP));
			Assert.Contains(zed.Operations, o => o.OperationType == OperationType.Flip || o.OperationType == OperationType.FlipAndRotate);
		}

		[Fact]
		public void AHemIsBentThenClosed()
		{
			Profile hemmed = BuildProfile(Leg(3), Bend(90), Leg(2), new ClosedHem { AngleDirection = 0 }, Leg(0.5f));
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(hemmed, out text));
			List<OperationType> types = new List<OperationType>();
			foreach (IOperation operation in hemmed.Operations)
			{
				types.Add(operation.OperationType);
			}
			Assert.True(types.IndexOf(OperationType.CloseHem) > 0);
			Assert.Equal(2, types.FindAll(t => t == OperationType.NormalBend).Count);
		}

		[Fact]
		public void TheRulesWeightsChooseBetweenGaugingOnAFlangeAndTurningThePart()
		{
			SmartPathSettings rules = SequenceManager.Instance.Settings;
			rules.AvoidAngledBackgaugeSurfacePercent = 100;
			rules.AvoidRotatePercent = rules.AvoidInterferencePercent = 0;
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));
			string text;

			Assert.Equal(AutoGenerateOperationsType.Success, SequenceManager.Instance.FindSequenceAndOperations(channel, out text));
			Assert.All(channel.Sequences[0].Steps, step => Assert.Equal(0, (int)(step.Manipulation & SequenceStepManipulation.BACKGAUGESURFACE)));
		}

		[Fact]
		public void TheEditorIsToldWhichWayUpABendGoesAndWhichHemsPairUp()
		{
			Profile zHems = BuildProfile(Leg(3), new ClosedHem { AngleDirection = 0 }, Leg(1), new ClosedHem { AngleDirection = 360 }, Leg(3));

			Assert.True(SequenceManager.Instance.IsValidActivityByOrientation(zHems, true, 1));
			Assert.False(SequenceManager.Instance.IsValidActivityByOrientation(zHems, true, 3));
			Assert.True(SequenceManager.Instance.IsPairAZHem(zHems, 1, 3));
			Assert.Contains(SequenceManager.Instance.GetAllRequiredSteps(zHems),
				step => step.StepType == SequenceStepType.End && step.ProfileFeatureIndex == 1 && step.AdjacentProfileFeatureIndex == 3);
		}

		[Fact]
		public void SmartPathSwitchedOffLeavesAProfileWithoutSequenceAlone()
		{
			SequenceManager.Instance.Settings.IsSmartPathEnabled = false;
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3));
			string text;

			Assert.Equal(AutoGenerateOperationsType.SmartPathDisabled, SequenceManager.Instance.FindSequenceAndOperations(channel, out text));
			Assert.Empty(channel.Sequences);
		}

		[Fact]
		public void AHandMadeStepFoldingTheWrongWayIsRefused()
		{
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));
			ISequence handMade = new Sequence();
			foreach (ISequenceStep step in SequenceManager.Instance.GetAllRequiredSteps(channel))
			{
				handMade.Steps.Add(step);
			}
			Assert.True(SequenceManager.Instance.VerifyForManualSequencing(channel, handMade));

			handMade.Steps[1].Manipulation = SequenceStepManipulation.FLIP;
			Assert.False(SequenceManager.Instance.VerifyForManualSequencing(channel, handMade));
		}

		[Fact]
		public void TheFinishedProfileWireframeWalksTheFeatures()
		{
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));

			WireframeLine[] lines = WireframeManager.Instance.GetFinishedProfile(channel.ProfileFeatures, 0, new PointF(0, 0));

			Assert.Equal(4, lines.Length);
			Assert.Equal(WireframeType.Image, lines[0].Type);
			AssertPoint(new PointF(2, 3), lines[0].StartPoint);
			AssertPoint(new PointF(0, 0), lines[0].EndPoint);
			AssertPoint(new PointF(2, 0), lines[1].EndPoint);
			AssertPoint(new PointF(2, 3), lines[2].EndPoint);
			AssertPoint(new PointF(0, 3), lines[3].EndPoint);
			Assert.Equal(new[] { 0, 2, 4 }, new[] { lines[1].Index, lines[2].Index, lines[3].Index });
		}

		[Fact]
		public void TheSequenceWireframeShowsThePartInTheMachineBeforeAndAfterTheStep()
		{
			Profile channel = BuildProfile(Leg(2), Bend(90), Leg(3), Bend(90), Leg(2));
			ISequence sequence = new Sequence();
			foreach (ISequenceStep step in SequenceManager.Instance.GetAllRequiredSteps(channel))
			{
				sequence.Steps.Add(step);
			}

			// Second step: the first flange stands up behind the bend line, the last leg folds up in front.
			List<WireframeLine> lines = new List<WireframeLine>(WireframeManager.Instance.BuildSequenceWireframeList(
				channel.ProfileFeatures, 0, sequence, 1, SequencerDirection.Forward, 0, false, true));

			List<WireframeLine> before = lines.FindAll(l => l.Type == WireframeType.Linear);
			List<WireframeLine> after = lines.FindAll(l => l.Type == WireframeType.AfterBendProfile);
			Assert.Equal(3, before.Count);
			AssertPoint(new PointF(-3, 0), before[0].EndPoint);
			AssertPoint(new PointF(-3, 2), before[1].EndPoint);
			AssertPoint(new PointF(2, 0), before[2].EndPoint);
			Assert.Single(after);
			AssertPoint(new PointF(0, 2), after[0].EndPoint);
		}

		private static void AssertPoint(PointF expected, PointF actual)
		{
			Assert.Equal(expected.X, actual.X, 3);
			Assert.Equal(expected.Y, actual.Y, 3);
		}
	}
}
