/*
 * SmartPath for the screens: finds a profile's sequences through the sequencer under the
 * operator's SmartPath rules and the machine's limits, derives the profile's operations from the
 * sequence it uses, and answers the sequence editor's questions about steps, orientation and hems.
 * The rules are read once and again on UpdateSequencerSettings (the SmartPath settings page calls
 * it when it closes).
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Sequencer;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// Sequences profiles and builds their operations.
	/// </summary>
	public class SequenceManager
	{
		#region Constants

		/// <summary>
		/// Most SmartPath sequences offered for one profile.
		/// </summary>
		private const int MAXIMUM_AUTO_SEQUENCES = 10;

		#endregion Constants

		#region Private Members

		private static SequenceManager instance;
		private SmartPathSettings settings;
		private SequenceDelegate progressCallback;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one sequence manager.
		/// </summary>
		public static SequenceManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new SequenceManager();
				}
				return instance;
			}
		}

		private SequenceManager()
		{
			settings = null;
			progressCallback = null;
		}

		#endregion Singleton

		#region Public Properties

		/// <summary>
		/// Told of the progress of GenerateAutoSequences; returning true cancels it.
		/// </summary>
		public SequenceDelegate ProgressCallback
		{
			get { return progressCallback; }
			set { progressCallback = value; }
		}

		/// <summary>
		/// The rules and limits searches run under; read from the machine's settings when first
		/// needed.
		/// </summary>
		internal SmartPathSettings Settings
		{
			get
			{
				if (settings == null)
				{
					UpdateSequencerSettings();
				}
				return settings;
			}
			set { settings = value; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Reads the SmartPath rules and the machine's limits again.
		/// </summary>
		public void UpdateSequencerSettings()
		{
			MachineProfile machineProfile = MachineProfile.Instance;
			SmartPathSettings newSettings = new SmartPathSettings();
			newSettings.AvoidFlipPercent = machineProfile.SmartPathAvoidFlipPercent;
			newSettings.AvoidRotatePercent = machineProfile.SmartPathAvoidRotatePercent;
			newSettings.AvoidTurnPercent = machineProfile.SmartPathAvoidTurnPercent;
			newSettings.AvoidInterferencePercent = machineProfile.SmartPathAvoidInterferencePercent;
			newSettings.BendWideProfileMiddleFirstPercent = machineProfile.SmartPathBendWideProfileMiddleFirstPercent;
			newSettings.MinBackgaugeMovePercent = machineProfile.SmartPathMinBackgaugeMovePercent;
			newSettings.AvoidAngledBackgaugeSurfacePercent = machineProfile.SmartPathAvoidAngledBackgaugeSurfacePercent;
			newSettings.DoEndHemsFirstPercent = machineProfile.SmartPathDoEndHemsFirstPercent;
			newSettings.DoHemsOutsideMachinePercent = machineProfile.SmartPathDoHemsOutsideMachinePercent;
			newSettings.AvoidClampingOnHemPercent = machineProfile.SmartPathAvoidClampingOnHemPercent;
			newSettings.AllowDoubleThicknessBends = machineProfile.SmartPathAllowDoubleThicknessBends;
			newSettings.AllowHalfBends = machineProfile.SmartPathAllowHalfBends;

			var parameters = CollectionManager.Instance.Parameters;
			newSettings.BackgaugeMinimumPosition = parameters.BackgaugeMinimumPosition.CurrentValue;
			newSettings.BackgaugeMaximumPosition = parameters.BackgaugeMaximumPosition.CurrentValue;
			newSettings.BendingBeamMaximumAngle = parameters.BendingBeamMaximumAngle.CurrentValue;
			newSettings.ClampingBeamSurfaceDimension = parameters.ClampingBeamSurfaceDimension.CurrentValue;
			newSettings.ClampingBeamMinimumOpeningHeight = parameters.ClampingBeamMinimumOpeningHeight.CurrentValue;
			newSettings.BendingBeamWidth = MachineManager.BendingBeamWidth(newSettings.ClampingBeamSurfaceDimension);
			newSettings.IsSmartPathEnabled = parameters.IsSmartPathEnabled;
			newSettings.MaximumSequences = MAXIMUM_AUTO_SEQUENCES;
			settings = newSettings;
		}

		/// <summary>
		/// Makes sure the profile has a sequence and derives its operations from it: the profile's
		/// default sequence when it has one (checked and brought up to date when changed by hand;
		/// an unchanged one keeps the positions its steps were saved with), else the cheapest
		/// SmartPath sequence, which becomes its default. text carries a message for the operator,
		/// or is empty.
		/// </summary>
		public AutoGenerateOperationsType FindSequenceAndOperations(IProfile profile, out string text)
		{
			text = string.Empty;
			if (!profile.IsValidProfile)
			{
				text = CurrentProfileManager.DescribeProfileErrors(profile.ProfileFeatureErrors);
				return AutoGenerateOperationsType.InvalidProfile;
			}

			ISequence sequence = null;
			foreach (ISequence favorite in profile.Sequences)
			{
				if (favorite.IsDefault)
				{
					sequence = favorite;
					break;
				}
			}

			if (sequence == null)
			{
				if (!Settings.IsSmartPathEnabled)
				{
					return AutoGenerateOperationsType.SmartPathDisabled;
				}

				IList<ISequence> sequences = GenerateAutoSequences(profile, out text);
				if (sequences.Count == 0)
				{
					return AutoGenerateOperationsType.InvalidProfile;
				}
				sequence = sequences[0];
				sequence.IsDefault = true;
				profile.Sequences.Add(sequence);
			}
			else if (sequence.HasChanged && !VerifyForManualSequencing(profile, sequence))
			{
				// a sequence made or changed by hand gets its positions here, and is refused when a
				// step cannot be done
				return AutoGenerateOperationsType.InvalidProfile;
			}

			BuildOperations(profile, sequence);
			return AutoGenerateOperationsType.Success;
		}

		/// <summary>
		/// The SmartPath sequences of the profile, cheapest first; empty when none was found or the
		/// search was cancelled through ProgressCallback. alertMessage tells why none was found.
		/// </summary>
		public IList<ISequence> GenerateAutoSequences(IProfile profile, out string alertMessage)
		{
			SequenceDelegate callback = progressCallback;
			Func<int, int, bool> progress = null;
			if (callback != null)
			{
				progress = delegate(int current, int total) { return callback(current, total); };
			}
			return Sequencer.Sequencer.Instance.FindSequences(profile, Settings, progress, out alertMessage);
		}

		/// <summary>
		/// Every step the profile can be given by hand, as new steps: a Bend for each angle and hem,
		/// a Radius for each radius, a Hem for each hem, and an End closing both hems of each AZ
		/// pair at once.
		/// </summary>
		public IList<ISequenceStep> GetAllRequiredSteps(IProfile profile)
		{
			List<ISequenceStep> steps = new List<ISequenceStep>();
			IList<IProfileFeature> features = profile.ProfileFeatures;
			foreach (Sequencer.Sequencer.RequiredStep required in Sequencer.Sequencer.Instance.GetRequiredSteps(features))
			{
				steps.Add(NewStep(features, required.StepType, required.FeatureIndex, 0));
			}
			for (int i = 0; i + 2 < features.Count; i++)
			{
				if (IsPairAZHem(profile, i, i + 2))
				{
					steps.Add(NewStep(features, SequenceStepType.End, i, i + 2));
				}
			}
			return steps;
		}

		/// <summary>
		/// Whether closing the hem of newStep turns it to the back of the clamping beam: its short
		/// side lies behind the bend with the part rotated as given. False for other steps and for a
		/// hem the sequence has already closed.
		/// </summary>
		public bool IsNewStepOrientationChange(IProfile profile, ISequence sequence, ISequenceStep newStep, bool isOrientedRotated)
		{
			if (newStep.StepType != SequenceStepType.Hem && newStep.StepType != SequenceStepType.End)
			{
				return false;
			}
			foreach (ISequenceStep step in sequence.Steps)
			{
				if (step != newStep && step.StepType == newStep.StepType && step.ProfileFeatureIndex == newStep.ProfileFeatureIndex)
				{
					return false;
				}
			}

			IList<IProfileFeature> features = profile.ProfileFeatures;
			float total = 0;
			foreach (IProfileFeature feature in features)
			{
				total += Sequencer.Sequencer.FeatureLength(feature);
			}
			float before = Sequencer.Sequencer.DistanceAlongProfile(features, newStep.ProfileFeatureIndex);
			int shortSide = (total - before) < before ? 1 : -1;
			int frontSide = isOrientedRotated ? -1 : 1;
			return shortSide != frontSide;
		}

		/// <summary>
		/// Whether two hems are an AZ pair: hems at both ends of one segment, folded opposite ways.
		/// </summary>
		public bool IsPairAZHem(IProfile profile, int firstFeatureIndex, int secondFeatureIndex)
		{
			IList<IProfileFeature> features = profile.ProfileFeatures;
			if (firstFeatureIndex < 0 || secondFeatureIndex < 0 || firstFeatureIndex >= features.Count || secondFeatureIndex >= features.Count)
			{
				return false;
			}
			IProfileFeature first = features[firstFeatureIndex];
			IProfileFeature second = features[secondFeatureIndex];
			return first.IsHem && second.IsHem && Math.Abs(firstFeatureIndex - secondFeatureIndex) == 2 &&
				Math.Sign(Sequencer.Sequencer.FeatureTurn(first)) != Math.Sign(Sequencer.Sequencer.FeatureTurn(second));
		}

		/// <summary>
		/// Whether the feature's bend folds upward with the part upright (isOrientedUp) or upside
		/// down; features that are not bent are always fine.
		/// </summary>
		public bool IsValidActivityByOrientation(IProfile profile, bool isOrientedUp, int featureIndex)
		{
			IList<IProfileFeature> features = profile.ProfileFeatures;
			if (featureIndex < 0 || featureIndex >= features.Count)
			{
				return true;
			}
			float turn = Sequencer.Sequencer.FeatureTurn(features[featureIndex]);
			if (turn == 0)
			{
				return true;
			}
			return Math.Sign(turn) == (isOrientedUp ? 1 : -1);
		}

		/// <summary>
		/// Checks a hand-made sequence on the profile and brings its steps up to date: step types
		/// follow the features (steps on features that need none are dropped), and each step gets
		/// the backgauge and clamp positions and the surface, interference and hem flags of the
		/// orientation its flips and rotations give it. Returns false when a step cannot be done.
		/// </summary>
		public bool VerifyForManualSequencing(IProfile profile, ISequence sequence)
		{
			IList<IProfileFeature> features = profile.ProfileFeatures;
			SmartPathSettings rules = Settings;
			bool isValid = true;
			bool isFlipped = false;
			bool isRotated = false;
			List<ISequenceStep> done = new List<ISequenceStep>();

			for (int i = 0; i < sequence.Steps.Count; i++)
			{
				ISequenceStep step = sequence.Steps[i];
				if (step.ProfileFeatureIndex < 0 || step.ProfileFeatureIndex >= features.Count || features[step.ProfileFeatureIndex].IsSegment)
				{
					sequence.Steps.RemoveAt(i);
					i--;
					continue;
				}
				IProfileFeature feature = features[step.ProfileFeatureIndex];
				if (feature.IsRadius)
				{
					step.StepType = SequenceStepType.Radius;
				}
				else if (feature.IsAngle)
				{
					step.StepType = SequenceStepType.Bend;
				}
				else if (step.StepType == SequenceStepType.Radius)
				{
					step.StepType = SequenceStepType.Bend;
				}

				isFlipped ^= (step.Manipulation & SequenceStepManipulation.FLIP) != 0;
				isRotated ^= (step.Manipulation & SequenceStepManipulation.ROTATE) != 0;

				float[] turns = Sequencer.Sequencer.AppliedTurns(features, done, rules.BendingBeamMaximumAngle);
				Sequencer.Sequencer.StepResult result = Sequencer.Sequencer.Instance.EvaluateStep(features, turns,
					step.StepType == SequenceStepType.End ? SequenceStepType.Hem : step.StepType, step.BendType, step.ProfileFeatureIndex,
					isFlipped, isRotated, profile.Thickness, rules);
				if (result.IsPossible)
				{
					step.BackgaugePosition = result.BackgaugePosition;
					step.ClampOpenPosition = result.ClampOpenPosition;
					step.ClampClosedPosition = result.ClampClosedPosition;
					SequenceStepManipulation kept = step.Manipulation & ~(SequenceStepManipulation.BACKGAUGESURFACE |
						SequenceStepManipulation.INTERFERENCE | SequenceStepManipulation.HEMINSIDE);
					step.Manipulation = kept | (Sequencer.Sequencer.Manipulation(false, false, result));
				}
				else
				{
					isValid = false;
				}
				done.Add(step);
			}
			return isValid;
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// A new step of the given type on a feature.
		/// </summary>
		private static ISequenceStep NewStep(IList<IProfileFeature> features, SequenceStepType stepType, int featureIndex, int adjacentFeatureIndex)
		{
			ISequenceStep step = DatabaseLoadManager.Instance.GetNewSequenceStep();
			step.StepType = stepType;
			step.ProfileFeatureIndex = featureIndex;
			step.AdjacentProfileFeatureIndex = adjacentFeatureIndex;
			step.ClampPressure = features[featureIndex].ClampPressure;
			return step;
		}

		/// <summary>
		/// Replaces the profile's operations by those of the sequence: before each step the flip,
		/// rotation or turn it asks for (none before the first), then its bend (a first half bend to
		/// half the angle), radius bend or hem, a batch stop where the step keeps one.
		/// </summary>
		private void BuildOperations(IProfile profile, ISequence sequence)
		{
			IList<IProfileFeature> features = profile.ProfileFeatures;
			float bendingBeamMaximumAngle = Settings.BendingBeamMaximumAngle;
			List<IOperation> operations = new List<IOperation>();

			for (int k = 0; k < sequence.Steps.Count; k++)
			{
				ISequenceStep step = sequence.Steps[k];
				IProfileFeature feature = features[step.ProfileFeatureIndex];
				bool flip = (step.Manipulation & SequenceStepManipulation.FLIP) != 0;
				bool rotate = (step.Manipulation & SequenceStepManipulation.ROTATE) != 0;
				if (k > 0 && flip && rotate)
				{
					operations.Add(new OperationTurn(profile, sequence, k));
				}
				else if (k > 0 && flip)
				{
					operations.Add(new OperationFlip(profile, sequence, k));
				}
				else if (k > 0 && rotate)
				{
					operations.Add(new OperationRotate(profile, sequence, k));
				}

				OperationBase operation;
				if (step.StepType == SequenceStepType.Radius)
				{
					operation = new OperationRadiusBend(profile, sequence, k);
					operation.Quality = feature.Quality;
					operation.Radius = feature.Radius;
					operation.Arc = Math.Abs(feature.Arc);
					operation.ClampClosedPosition = step.ClampClosedPosition;
				}
				else if (step.StepType == SequenceStepType.Hem || step.StepType == SequenceStepType.End)
				{
					operation = new OperationCloseHem(profile, sequence, k);
					operation.ClampClosedPosition = feature.ClampClosedPosition;
					operation.HemOffset = feature.HemOffset;
					operation.IsHemClosedInside = (step.Manipulation & SequenceStepManipulation.HEMINSIDE) != 0;
				}
				else
				{
					operation = new OperationNormalBend(profile, sequence, k);
					operation.BendingAngle = feature.IsHem ? Math.Min(bendingBeamMaximumAngle, 180) :
						Math.Abs(Sequencer.Sequencer.FeatureTurn(feature)) * (step.BendType == SequenceBendType.FirstHalf ? 0.5f : 1);
					operation.OverbendAngle = feature.OverbendAngle;
					operation.ClampClosedPosition = step.ClampClosedPosition;
				}
				operation.BackgaugePosition = step.BackgaugePosition;
				operation.BackgaugeOffset = step.BackgaugeOffset;
				operation.ClampOpenPosition = step.ClampOpenPosition;
				operation.ClampPressure = step.ClampPressure;
				operation.IsBatchStop = (step.Manipulation & SequenceStepManipulation.BatchEndCode) != 0;
				operations.Add(operation);
			}

			profile.Operations.Clear();
			foreach (IOperation operation in operations)
			{
				profile.Operations.Add(operation);
			}
		}

		#endregion Private Methods
	}
}
