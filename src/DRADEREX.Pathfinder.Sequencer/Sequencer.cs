/*
 * SmartPath: finds the orders in which a folding machine can make a profile, and what each step
 * needs (backgauge position, clamp openings, the flips and rotations of the part before it).
 *
 * The machine is seen from the side: the bend line is the origin, the table and backgauge lie
 * behind it (negative X), the bending beam in front (positive X) folds upward, counter-clockwise.
 * A feature's turn is signed as it is walked from the first feature to the last: an Angle turns
 * by 180 - |Angle| toward its sign, a Radius by its Arc, a hem by 180 (AngleDirection 0 turns
 * counter-clockwise, 360 clockwise). Every bend needs a Bend step (a hem is folded as far as the
 * bending beam goes) and a hem then a Hem step that closes it. A step is possible in one of four
 * orientations of the part (flipped upside down or not, rotated end for end or not) when the fold
 * goes upward, the part behind the bend lies flat on the table to a gauging edge within the
 * backgauge's travel, no bent flange stands under the clamping beam or hangs below the table or
 * bending beam, and the fold is within the bending beam's angle. A beam search over the steps,
 * level by level of the work done, keeps the cheapest partial sequences by the SmartPath rules
 * (flips, rotations, turns, interference, backgauge travel and surfaces, hems, double thickness;
 * where half bends are allowed an angle may be bent half now and the rest later) and hands back
 * the cheapest complete ones; every step costs a point beside them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Sequencer
{
	/// <summary>
	/// The SmartPath sequence search and the part geometry it rests on.
	/// </summary>
	public class Sequencer
	{
		#region Constants

		/// <summary>
		/// Version of the SmartPath rules, shown on the system information page.
		/// </summary>
		private const float SEQUENCER_VERSION = 1.00f;

		/// <summary>
		/// Partial sequences kept at each level of work done in the search.
		/// </summary>
		private const int SEARCH_WIDTH = 64;

		/// <summary>
		/// Cost of one step of a sequence, beside what the SmartPath rules add.
		/// </summary>
		private const float STEP_COST = 1;

		/// <summary>
		/// Geometric tolerance, inches.
		/// </summary>
		internal const float EPSILON = 0.001f;

		#endregion Constants

		#region Nested Types

		/// <summary>
		/// One step a profile needs: its type and the feature it works on.
		/// </summary>
		internal struct RequiredStep
		{
			public SequenceStepType StepType;
			public int FeatureIndex;

			public RequiredStep(SequenceStepType stepType, int featureIndex)
			{
				StepType = stepType;
				FeatureIndex = featureIndex;
			}
		}

		/// <summary>
		/// What one step in one orientation of the part comes to.
		/// </summary>
		internal class StepResult
		{
			public bool IsPossible;
			public string Reason;
			public float BackgaugePosition;
			public float ClampOpenPosition;
			public float ClampClosedPosition;
			public float FoldAngle;
			public bool IsGaugedOnSurface;
			public bool IsClampedOnHem;
			public bool IsInterfering;
			public bool IsHemInside;
		}

		/// <summary>
		/// A partial sequence of the search.
		/// </summary>
		private class SearchState
		{
			/// <summary>Per required step: 0 not done, 1 half bent, 2 done.</summary>
			public int[] Stage;
			public bool IsFlipped;
			public bool IsRotated;
			public float LastBackgaugePosition;
			public float Cost;
			public List<ISequenceStep> Steps = new List<ISequenceStep>();
			public int LastRequiredStep = -1;

			public string Key
			{
				get
				{
					char[] key = new char[Stage.Length];
					for (int i = 0; i < Stage.Length; i++)
					{
						key[i] = (char)('0' + Stage[i]);
					}
					return new string(key) + (IsFlipped ? "F" : "f") + (IsRotated ? "R" : "r") + LastRequiredStep;
				}
			}

			public bool IsComplete
			{
				get { return Array.TrueForAll(Stage, delegate(int stage) { return stage == 2; }); }
			}

			public SearchState Extend()
			{
				SearchState next = new SearchState();
				next.Stage = (int[])Stage.Clone();
				next.Cost = Cost;
				next.Steps.AddRange(Steps);
				return next;
			}
		}

		#endregion Nested Types

		#region Singleton

		private static Sequencer instance;

		/// <summary>
		/// The one sequencer.
		/// </summary>
		public static Sequencer Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Sequencer();
				}
				return instance;
			}
		}

		private Sequencer()
		{
		}

		#endregion Singleton

		#region Public Properties

		/// <summary>
		/// Version of the SmartPath rules.
		/// </summary>
		public float SequencerVersion
		{
			get { return SEQUENCER_VERSION; }
		}

		#endregion Public Properties

		#region Search

		/// <summary>
		/// Every step the profile needs, in profile order: a Bend for each angle and hem, a Radius for
		/// each radius, and a Hem after the Bend of each hem.
		/// </summary>
		internal IList<RequiredStep> GetRequiredSteps(IList<IProfileFeature> features)
		{
			List<RequiredStep> steps = new List<RequiredStep>();
			for (int i = 0; i < features.Count; i++)
			{
				IProfileFeature feature = features[i];
				if (feature.IsAngle)
				{
					steps.Add(new RequiredStep(SequenceStepType.Bend, i));
				}
				else if (feature.IsRadius)
				{
					steps.Add(new RequiredStep(SequenceStepType.Radius, i));
				}
				else if (feature.IsHem)
				{
					steps.Add(new RequiredStep(SequenceStepType.Bend, i));
					steps.Add(new RequiredStep(SequenceStepType.Hem, i));
				}
			}
			return steps;
		}

		/// <summary>
		/// Searches the sequences that make the profile, cheapest first, at most
		/// settings.MaximumSequences of them. progress gets (level of work reached, levels in all) after each
		/// step of the search and stops it by returning true. alert tells why nothing was found.
		/// </summary>
		internal IList<ISequence> FindSequences(IProfile profile, SmartPathSettings settings, Func<int, int, bool> progress, out string alert)
		{
			alert = string.Empty;
			List<ISequence> sequences = new List<ISequence>();
			IList<IProfileFeature> features = profile.ProfileFeatures;
			IList<RequiredStep> required = GetRequiredSteps(features);
			if (required.Count == 0)
			{
				alert = "The profile has no bends to sequence.";
				return sequences;
			}

			float totalLength = 0;
			foreach (IProfileFeature feature in features)
			{
				totalLength += FeatureLength(feature);
			}
			bool isWideBlank = totalLength > settings.BackgaugeMaximumPosition;

			// Per required step, the last reason it could not be done, and whether it ever could.
			string[] lastReason = new string[required.Count];
			bool[] everPossible = new bool[required.Count];

			// States are grown level by level of the work they have done (a whole step is two
			// units, a half bend one), so that the beam compares states that have done as much.
			int levels = 2 * required.Count;
			List<Dictionary<string, SearchState>> byLevel = new List<Dictionary<string, SearchState>>();
			for (int level = 0; level <= levels; level++)
			{
				byLevel.Add(new Dictionary<string, SearchState>());
			}
			SearchState start = new SearchState();
			start.Stage = new int[required.Count];
			byLevel[0].Add(start.Key, start);

			for (int level = 0; level < levels; level++)
			{
				List<SearchState> states = new List<SearchState>(byLevel[level].Values);
				states.Sort(CompareStates);
				if (states.Count > SEARCH_WIDTH)
				{
					states.RemoveRange(SEARCH_WIDTH, states.Count - SEARCH_WIDTH);
				}

				foreach (SearchState state in states)
				{
					int depth = state.Steps.Count;
					float[] turns = AppliedTurns(features, state.Steps, settings.BendingBeamMaximumAngle);
					for (int s = 0; s < required.Count; s++)
					{
						if (state.Stage[s] == 2 || !IsReady(required, state.Stage, s))
						{
							continue;
						}
						foreach (SequenceBendType bendType in BendTypes(state.Stage[s], features[required[s].FeatureIndex], settings))
						{
							for (int orientation = 0; orientation < 4; orientation++)
							{
								bool isFlipped = (orientation & 1) != 0;
								bool isRotated = (orientation & 2) != 0;
								StepResult result = EvaluateStep(features, turns, required[s].StepType, bendType, required[s].FeatureIndex,
									isFlipped, isRotated, profile.Thickness, settings);
								if (!result.IsPossible)
								{
									lastReason[s] = result.Reason;
									continue;
								}
								everPossible[s] = true;

								SearchState next = state.Extend();
								int nextStage = (bendType == SequenceBendType.FirstHalf) ? 1 : 2;
								int nextLevel = level + nextStage - state.Stage[s];
								next.Stage[s] = nextStage;
								next.IsFlipped = isFlipped;
								next.IsRotated = isRotated;
								next.LastBackgaugePosition = result.BackgaugePosition;
								next.LastRequiredStep = s;
								next.Cost += StepCost(state, depth, levels, level, required[s], result, isFlipped, isRotated,
									features, totalLength, isWideBlank, settings);
								ISequenceStep step = BuildStep(features, required[s], result,
									isFlipped != state.IsFlipped, isRotated != state.IsRotated);
								step.BendType = bendType;
								next.Steps.Add(step);

								SearchState known;
								string key = next.Key;
								if (!byLevel[nextLevel].TryGetValue(key, out known) || known.Cost > next.Cost)
								{
									byLevel[nextLevel][key] = next;
								}
							}
						}
					}
				}

				if (progress != null && progress(level + 1, levels))
				{
					return sequences;
				}
			}

			List<SearchState> finished = new List<SearchState>(byLevel[levels].Values);
			finished.Sort(CompareStates);
			foreach (SearchState state in finished)
			{
				if (sequences.Count >= settings.MaximumSequences)
				{
					break;
				}
				ISequence sequence = DatabaseLoadManager.Instance.GetNewSequence();
				sequence.Steps.Clear();
				foreach (ISequenceStep step in state.Steps)
				{
					sequence.Steps.Add(step);
				}
				sequence.Cost = state.Cost;
				sequence.Name = string.Format("SmartPath {0}", sequences.Count + 1);
				sequence.IsDefault = false;
				sequences.Add(sequence);
			}

			if (sequences.Count == 0)
			{
				alert = "No bending sequence was found for this profile.";
				for (int s = 0; s < required.Count; s++)
				{
					if (!everPossible[s] && lastReason[s] != null)
					{
						alert = string.Format("No bending sequence was found: step {0} on feature {1} {2}.",
							required[s].StepType, required[s].FeatureIndex, lastReason[s]);
						break;
					}
				}
			}
			return sequences;
		}

		/// <summary>
		/// Cheapest first; between equals, the one working along the profile in order first.
		/// </summary>
		private static int CompareStates(SearchState a, SearchState b)
		{
			int byCost = a.Cost.CompareTo(b.Cost);
			for (int i = 0; byCost == 0 && i < a.Steps.Count && i < b.Steps.Count; i++)
			{
				byCost = a.Steps[i].ProfileFeatureIndex.CompareTo(b.Steps[i].ProfileFeatureIndex);
				if (byCost == 0)
				{
					byCost = a.Steps[i].Manipulation.CompareTo(b.Steps[i].Manipulation);
				}
			}
			return byCost;
		}

		/// <summary>
		/// How a step at the given stage may bend: whole, or in halves where half bends are allowed
		/// (angles only).
		/// </summary>
		private static IEnumerable<SequenceBendType> BendTypes(int stage, IProfileFeature feature, SmartPathSettings settings)
		{
			if (stage == 1)
			{
				yield return SequenceBendType.SecondHalf;
				yield break;
			}
			yield return SequenceBendType.FullBend;
			if (settings.AllowHalfBends && feature.IsAngle)
			{
				yield return SequenceBendType.FirstHalf;
			}
		}

		/// <summary>
		/// A Hem can only follow the Bend of the same hem.
		/// </summary>
		private static bool IsReady(IList<RequiredStep> required, int[] stage, int s)
		{
			if (required[s].StepType != SequenceStepType.Hem)
			{
				return true;
			}
			for (int i = 0; i < required.Count; i++)
			{
				if (required[i].FeatureIndex == required[s].FeatureIndex && required[i].StepType == SequenceStepType.Bend)
				{
					return stage[i] == 2;
				}
			}
			return true;
		}

		/// <summary>
		/// What the step adds to a sequence's cost under the SmartPath rules.
		/// </summary>
		private static float StepCost(SearchState state, int depth, int levels, int level, RequiredStep step, StepResult result,
			bool isFlipped, bool isRotated, IList<IProfileFeature> features, float totalLength, bool isWideBlank,
			SmartPathSettings settings)
		{
			// Every step is a cycle of the machine: of two orders alike otherwise, the shorter wins.
			float cost = STEP_COST;
			if (depth > 0)
			{
				bool flip = isFlipped != state.IsFlipped;
				bool rotate = isRotated != state.IsRotated;
				if (flip && rotate)
				{
					cost += settings.AvoidTurnPercent;
				}
				else if (flip)
				{
					cost += settings.AvoidFlipPercent;
				}
				else if (rotate)
				{
					cost += settings.AvoidRotatePercent;
				}

				if (settings.BackgaugeMaximumPosition > 0)
				{
					cost += settings.MinBackgaugeMovePercent * Math.Abs(result.BackgaugePosition - state.LastBackgaugePosition)
						/ settings.BackgaugeMaximumPosition;
				}
			}
			if (result.IsInterfering)
			{
				cost += settings.AvoidInterferencePercent;
			}
			if (result.IsGaugedOnSurface)
			{
				cost += settings.AvoidAngledBackgaugeSurfacePercent;
			}
			if (result.IsClampedOnHem)
			{
				cost += settings.AvoidClampingOnHemPercent;
			}
			if (result.IsHemInside)
			{
				cost += settings.DoHemsOutsideMachinePercent;
			}

			bool isEndFeature = IsFirstOrLastBend(features, step.FeatureIndex);
			if (isEndFeature && features[step.FeatureIndex].IsHem)
			{
				cost += settings.DoEndHemsFirstPercent * level / (float)levels;
			}
			if (isWideBlank && totalLength > 0)
			{
				float position = DistanceAlongProfile(features, step.FeatureIndex);
				cost += settings.BendWideProfileMiddleFirstPercent * Math.Abs(position - totalLength / 2) / totalLength
					* (1 - level / (float)levels);
			}
			return cost;
		}

		/// <summary>
		/// The sequence step for a required step done in the search.
		/// </summary>
		private static ISequenceStep BuildStep(IList<IProfileFeature> features, RequiredStep required, StepResult result, bool flip, bool rotate)
		{
			ISequenceStep step = DatabaseLoadManager.Instance.GetNewSequenceStep();
			step.StepType = required.StepType;
			step.ProfileFeatureIndex = required.FeatureIndex;
			step.AdjacentProfileFeatureIndex = 0;
			step.BackgaugePosition = result.BackgaugePosition;
			step.ClampOpenPosition = result.ClampOpenPosition;
			step.ClampClosedPosition = result.ClampClosedPosition;
			step.ClampPressure = features[required.FeatureIndex].ClampPressure;
			step.Manipulation = Manipulation(flip, rotate, result);
			return step;
		}

		/// <summary>
		/// The manipulation flags of a step: the flip and rotation before it and what it meets.
		/// </summary>
		internal static SequenceStepManipulation Manipulation(bool flip, bool rotate, StepResult result)
		{
			SequenceStepManipulation manipulation = SequenceStepManipulation.NOOPTIONS;
			if (flip)
			{
				manipulation |= SequenceStepManipulation.FLIP;
			}
			if (rotate)
			{
				manipulation |= SequenceStepManipulation.ROTATE;
			}
			if (result.IsGaugedOnSurface)
			{
				manipulation |= SequenceStepManipulation.BACKGAUGESURFACE;
			}
			if (result.IsInterfering)
			{
				manipulation |= SequenceStepManipulation.INTERFERENCE;
			}
			if (result.IsHemInside)
			{
				manipulation |= SequenceStepManipulation.HEMINSIDE;
			}
			return manipulation;
		}

		#endregion Search

		#region Step Evaluation

		/// <summary>
		/// Whether and how a step can be done on the part as the turns leave it, with the part
		/// flipped and rotated as given (relative to its drawn position).
		/// </summary>
		internal StepResult EvaluateStep(IList<IProfileFeature> features, float[] turns, SequenceStepType stepType, SequenceBendType bendType,
			int featureIndex, bool isFlipped, bool isRotated, float thickness, SmartPathSettings settings)
		{
			StepResult result = new StepResult();
			IProfileFeature feature = features[featureIndex];
			int frontDirection = isRotated ? -1 : 1;
			int mirror = isFlipped ? -1 : 1;

			float alreadyFolded = Math.Abs(turns[featureIndex]);
			result.FoldAngle = FoldAngle(feature, stepType, bendType, alreadyFolded, settings.BendingBeamMaximumAngle);
			if (alreadyFolded + result.FoldAngle > settings.BendingBeamMaximumAngle + EPSILON && stepType != SequenceStepType.Hem)
			{
				result.Reason = "is steeper than the bending beam can fold";
				return result;
			}

			// Turning the part end for end walks it the other way in a mirrored view, so only a
			// flip changes which way a fold goes.
			float fullTurn = FeatureTurn(feature);
			if (Math.Sign(fullTurn) * mirror <= 0)
			{
				result.Reason = "would fold the wrong way";
				return result;
			}

			List<PointF> front = WalkSide(features, turns, featureIndex, frontDirection, alreadyFolded, mirror);
			List<PointF> back = WalkSide(features, turns, featureIndex, -frontDirection, 180, -mirror);

			bool isGaugedOnSurface;
			bool isClampedOnHem;
			result.BackgaugePosition = FlatLength(features, turns, featureIndex, -frontDirection, settings.ClampingBeamSurfaceDimension,
				out isGaugedOnSurface, out isClampedOnHem);
			result.IsGaugedOnSurface = isGaugedOnSurface;
			result.IsClampedOnHem = isClampedOnHem;
			if (isClampedOnHem && !settings.AllowDoubleThicknessBends)
			{
				result.Reason = "would clamp on a closed hem";
				return result;
			}
			if (result.BackgaugePosition < settings.BackgaugeMinimumPosition - EPSILON ||
				result.BackgaugePosition > settings.BackgaugeMaximumPosition + EPSILON)
			{
				result.Reason = "cannot be gauged within the backgauge's travel";
				return result;
			}

			float highestUnderClamp = 0;
			foreach (PointF point in back)
			{
				if (point.Y < -EPSILON)
				{
					result.Reason = "would lay a flange bent down on the table";
					return result;
				}
				if (point.X > -settings.ClampingBeamSurfaceDimension + EPSILON)
				{
					if (point.Y > thickness + EPSILON)
					{
						result.Reason = "would put a bent flange under the clamping beam";
						return result;
					}
					highestUnderClamp = Math.Max(highestUnderClamp, point.Y);
				}
			}
			// A flange may hang down in front of the bending beam, not on it.
			for (int i = 1; i < front.Count; i++)
			{
				if (alreadyFolded == 0 && front[i].Y < -EPSILON && front[i].X < settings.BendingBeamWidth - EPSILON)
				{
					result.Reason = "would hang a flange bent down onto the bending beam";
					return result;
				}
			}

			// The flange next to the bend folds back over the clamping beam's nose by design; what
			// lies beyond it interferes when it swings behind the bend line, and may not go below
			// the table.
			for (int i = 2; i < front.Count; i++)
			{
				PointF folded = Rotate(front[i], result.FoldAngle);
				if (folded.Y < -EPSILON && folded.X < -EPSILON)
				{
					result.Reason = "would swing a flange into the table";
					return result;
				}
				if (folded.X < -EPSILON)
				{
					result.IsInterfering = true;
				}
			}

			if (stepType == SequenceStepType.Hem)
			{
				result.IsHemInside = SideLength(front) > SideLength(back);
			}
			result.ClampOpenPosition = Math.Max(settings.ClampingBeamMinimumOpeningHeight, highestUnderClamp + 2 * thickness);
			result.ClampClosedPosition = isClampedOnHem ? 2 * thickness : thickness;
			result.IsPossible = true;
			return result;
		}

		#endregion Step Evaluation

		#region Part Geometry

		/// <summary>
		/// A feature's whole signed turn in degrees, walked from the first feature to the last.
		/// </summary>
		internal static float FeatureTurn(IProfileFeature feature)
		{
			if (feature.IsAngle)
			{
				return Math.Sign(feature.Angle) * (180 - Math.Abs(feature.Angle));
			}
			if (feature.IsRadius)
			{
				return feature.Arc;
			}
			if (feature.IsHem)
			{
				return feature.AngleDirection == 0 ? 180 : -180;
			}
			return 0;
		}

		/// <summary>
		/// How far a step folds its feature, in degrees: a Hem closes what its Bend left open, a
		/// hem's Bend goes as far as the bending beam does, other bends go all the way (a first half
		/// bend half of it) from where they stand.
		/// </summary>
		internal static float FoldAngle(IProfileFeature feature, SequenceStepType stepType, SequenceBendType bendType, float alreadyFolded,
			float bendingBeamMaximumAngle)
		{
			if (stepType == SequenceStepType.Hem || stepType == SequenceStepType.End)
			{
				return 180 - alreadyFolded;
			}
			if (feature.IsHem)
			{
				return Math.Min(bendingBeamMaximumAngle, 180);
			}
			float target = Math.Abs(FeatureTurn(feature)) * (bendType == SequenceBendType.FirstHalf ? 0.5f : 1);
			return target - alreadyFolded;
		}

		/// <summary>
		/// Length a feature adds along the profile: a segment's length, a radius's arc.
		/// </summary>
		internal static float FeatureLength(IProfileFeature feature)
		{
			if (feature.IsSegment)
			{
				return Math.Max(0, feature.Length);
			}
			if (feature.IsRadius)
			{
				return (float)(Math.Abs(feature.Radius * feature.Arc) * Math.PI / 180.0);
			}
			return 0;
		}

		/// <summary>
		/// Distance along the profile from its start to the middle of a feature.
		/// </summary>
		internal static float DistanceAlongProfile(IList<IProfileFeature> features, int featureIndex)
		{
			float distance = 0;
			for (int i = 0; i < featureIndex; i++)
			{
				distance += FeatureLength(features[i]);
			}
			return distance + FeatureLength(features[featureIndex]) / 2;
		}

		/// <summary>
		/// The turns the steps done so far have given the features, signed as the features are.
		/// </summary>
		internal static float[] AppliedTurns(IList<IProfileFeature> features, IList<ISequenceStep> doneSteps, float bendingBeamMaximumAngle)
		{
			float[] turns = new float[features.Count];
			foreach (ISequenceStep step in doneSteps)
			{
				ApplyStep(features, turns, step.StepType, step.BendType, step.ProfileFeatureIndex, bendingBeamMaximumAngle);
				if (step.StepType == SequenceStepType.End)
				{
					ApplyStep(features, turns, SequenceStepType.Hem, SequenceBendType.FullBend, step.AdjacentProfileFeatureIndex, bendingBeamMaximumAngle);
				}
			}
			return turns;
		}

		/// <summary>
		/// Gives the feature the turn one step leaves it with.
		/// </summary>
		private static void ApplyStep(IList<IProfileFeature> features, float[] turns, SequenceStepType stepType, SequenceBendType bendType,
			int featureIndex, float bendingBeamMaximumAngle)
		{
			if (featureIndex < 0 || featureIndex >= features.Count)
			{
				return;
			}
			IProfileFeature feature = features[featureIndex];
			float fullTurn = FeatureTurn(feature);
			if (feature.IsHem && stepType == SequenceStepType.Bend)
			{
				turns[featureIndex] = Math.Sign(fullTurn) * Math.Min(bendingBeamMaximumAngle, 180);
			}
			else if (feature.IsAngle && bendType == SequenceBendType.FirstHalf)
			{
				turns[featureIndex] = fullTurn / 2;
			}
			else
			{
				turns[featureIndex] = fullTurn;
			}
		}

		/// <summary>
		/// The points of one side of the part, walked from the bend at featureIndex (the origin)
		/// toward the profile's end in indexDirection, starting at heading degrees. turnSign is 1
		/// where the features' turns show as they are (the side in front of an upright part) and -1
		/// where they show mirrored (behind the bend, or the part flipped). A radius turns at the
		/// middle of its arc.
		/// </summary>
		internal static List<PointF> WalkSide(IList<IProfileFeature> features, float[] turns, int featureIndex, int indexDirection, float heading, int turnSign)
		{
			return WalkSide(features, turns, featureIndex, indexDirection, heading, turnSign, new List<int>());
		}

		/// <summary>
		/// As WalkSide, also telling for each line between two points the feature it belongs to.
		/// </summary>
		internal static List<PointF> WalkSide(IList<IProfileFeature> features, float[] turns, int featureIndex, int indexDirection, float heading,
			int turnSign, List<int> lineFeatures)
		{
			List<PointF> points = new List<PointF>();
			PointF point = new PointF(0, 0);
			points.Add(point);
			double direction = heading;
			for (int k = featureIndex + indexDirection; k >= 0 && k < features.Count; k += indexDirection)
			{
				IProfileFeature feature = features[k];
				float length = FeatureLength(feature);
				if (feature.IsRadius)
				{
					point = Advance(point, direction, length / 2);
					points.Add(point);
					direction += turns[k] * turnSign;
					point = Advance(point, direction, length / 2);
					points.Add(point);
					lineFeatures.Add(k);
					lineFeatures.Add(k);
				}
				else if (feature.IsSegment)
				{
					point = Advance(point, direction, length);
					points.Add(point);
					lineFeatures.Add(k);
				}
				else
				{
					direction += turns[k] * turnSign;
				}
			}
			return points;
		}

		/// <summary>
		/// How far the part lies flat on the table behind the bend: to the first bent feature (an
		/// angled gauging surface), to a closed hem's fold, or to the blank's edge. Tells whether a
		/// closed hem lies within the clamping surface.
		/// </summary>
		private static float FlatLength(IList<IProfileFeature> features, float[] turns, int featureIndex, int indexDirection,
			float clampingSurface, out bool isGaugedOnSurface, out bool isClampedOnHem)
		{
			isGaugedOnSurface = false;
			isClampedOnHem = false;
			float length = 0;
			for (int k = featureIndex + indexDirection; k >= 0 && k < features.Count; k += indexDirection)
			{
				IProfileFeature feature = features[k];
				bool isBent = Math.Abs(turns[k]) > EPSILON;
				if (!isBent)
				{
					length += FeatureLength(feature);
					continue;
				}
				if (feature.IsHem && Math.Abs(Math.Abs(turns[k]) - 180) < EPSILON)
				{
					// A closed hem lies flat and its fold is a square gauging edge; within the
					// clamping surface the beam clamps on double thickness.
					isClampedOnHem = length < clampingSurface;
					break;
				}
				if (feature.IsRadius)
				{
					length += FeatureLength(feature) / 2;
				}
				isGaugedOnSurface = true;
				break;
			}
			return length;
		}

		/// <summary>
		/// The length of one side's polyline.
		/// </summary>
		private static float SideLength(List<PointF> points)
		{
			float length = 0;
			for (int i = 1; i < points.Count; i++)
			{
				float dx = points[i].X - points[i - 1].X;
				float dy = points[i].Y - points[i - 1].Y;
				length += (float)Math.Sqrt(dx * dx + dy * dy);
			}
			return length;
		}

		/// <summary>
		/// Whether a feature is the first or the last bend of the profile.
		/// </summary>
		private static bool IsFirstOrLastBend(IList<IProfileFeature> features, int featureIndex)
		{
			bool isFirst = true;
			bool isLast = true;
			for (int i = 0; i < features.Count; i++)
			{
				if (features[i].IsSegment)
				{
					continue;
				}
				if (i < featureIndex)
				{
					isFirst = false;
				}
				if (i > featureIndex)
				{
					isLast = false;
				}
			}
			return isFirst || isLast;
		}

		/// <summary>
		/// A point moved by length along direction degrees.
		/// </summary>
		internal static PointF Advance(PointF point, double direction, float length)
		{
			double radians = direction * Math.PI / 180.0;
			return new PointF((float)(point.X + length * Math.Cos(radians)), (float)(point.Y + length * Math.Sin(radians)));
		}

		/// <summary>
		/// A point turned counter-clockwise about the origin by degrees.
		/// </summary>
		internal static PointF Rotate(PointF point, float degrees)
		{
			double radians = degrees * Math.PI / 180.0;
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			return new PointF((float)(point.X * cos - point.Y * sin), (float)(point.X * sin + point.Y * cos));
		}

		#endregion Part Geometry
	}
}
