/*
 * Geometry for the profile drawings, in inches with Y up (the drawing controls scale and turn Y
 * down). The first line of every wireframe is an Image line holding the drawing's extents
 * (StartPoint the maxima, EndPoint the minima); the drawing controls size and centre on it and
 * draw the lines after it. The finished profile walks the features from a start point and angle:
 * a segment is one line, an angle turns at its vertex, a radius is drawn as chords, a hem is a
 * short fold line across to its return leg. A sequence wireframe shows the part in the machine at
 * one step of a sequence: bent as the earlier steps left it, flipped and rotated as they put it,
 * the bend line at the origin (Linear lines), and as the step will leave it (AfterBendProfile).
 * Feature labels are letters in profile order: A, B, ... Z, AA, AB, ...
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// Builds profile and sequence wireframes and feature labels.
	/// </summary>
	public class WireframeManager
	{
		#region Constants

		/// <summary>
		/// Largest turn of one chord of a radius, degrees.
		/// </summary>
		private const float RADIUS_CHORD_ANGLE = 15;

		/// <summary>
		/// A hem with no gap of its own is drawn open by this part of the leg before it.
		/// </summary>
		private const float HEM_DRAWING_GAP_RATIO = 1 / 16f;

		#endregion Constants

		#region Private Members

		private static WireframeManager instance;

		// The last sequence wireframe and what it was built from.
		private WireframeLine[] lastSequenceWireframe;
		private int lastFeaturesFingerprint;
		private ISequence lastSequence;
		private int lastStepIndex;
		private int lastRadiusStepIndex;
		private float lastBendingBeamPosition;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one wireframe manager.
		/// </summary>
		public static WireframeManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new WireframeManager();
				}
				return instance;
			}
		}

		private WireframeManager()
		{
			lastSequenceWireframe = null;
		}

		#endregion Singleton

		#region Finished Profile

		/// <summary>
		/// The finished profile's lines, the extents line first.
		/// </summary>
		/// <param name="featureList">The profile's features.</param>
		/// <param name="startOrientationAngle">Direction of the first segment, degrees counter-clockwise.</param>
		/// <param name="startPoint">Where the first segment starts.</param>
		public WireframeLine[] GetFinishedProfile(IList<IProfileFeature> featureList, float startOrientationAngle, PointF startPoint)
		{
			List<WireframeLine> lines = new List<WireframeLine>();
			PointF point = startPoint;
			double direction = startOrientationAngle;
			float previousLength = 0;

			for (int i = 0; i < featureList.Count; i++)
			{
				IProfileFeature feature = featureList[i];
				float turn = Sequencer.Sequencer.FeatureTurn(feature);
				if (feature.IsSegment)
				{
					previousLength = Sequencer.Sequencer.FeatureLength(feature);
					PointF end = Sequencer.Sequencer.Advance(point, direction, previousLength);
					lines.Add(new WireframeLine(i, WireframeType.Segment, point, end, 0, 0));
					point = end;
				}
				else if (feature.IsRadius)
				{
					int chords = Math.Max(2, (int)Math.Ceiling(Math.Abs(turn) / RADIUS_CHORD_ANGLE));
					float chordTurn = turn / chords;
					float chordLength = (float)(2 * Math.Abs(feature.Radius) * Math.Sin(Math.Abs(chordTurn) * Math.PI / 360.0));
					float arcStart = (float)direction;
					for (int c = 0; c < chords; c++)
					{
						PointF end = Sequencer.Sequencer.Advance(point, direction + chordTurn / 2, chordLength);
						lines.Add(new WireframeLine(i, WireframeType.Segment, point, end, arcStart, turn));
						point = end;
						direction += chordTurn;
					}
				}
				else if (feature.IsHem)
				{
					float gap = (feature.ProfileFeatureType == ProfileFeatureType.TearDropHem) ? feature.HemOffset : feature.ClampClosedPosition;
					if (gap <= Sequencer.Sequencer.EPSILON)
					{
						gap = previousLength * HEM_DRAWING_GAP_RATIO;
					}
					PointF end = Sequencer.Sequencer.Advance(point, direction + Math.Sign(turn) * 90, gap);
					lines.Add(new WireframeLine(i, WireframeType.Segment, point, end, 0, 0));
					point = end;
					direction += turn;
				}
				else
				{
					direction += turn;
				}
			}

			lines.Insert(0, ExtentsLine(lines));
			return lines.ToArray();
		}

		#endregion Finished Profile

		#region Sequence Wireframe

		/// <summary>
		/// The part in the machine at one step of a sequence, the extents line first: Linear lines
		/// for the part as the earlier steps left it (its front side raised by the bending beam's
		/// position), AfterBendProfile lines for its front side after the step (a radius bend after
		/// radiusStepIndex of its sub-steps). The last wireframe is handed back again unless an input
		/// (the features' kinds and dimensions included) changed or a force flag is set.
		/// </summary>
		public WireframeLine[] BuildSequenceWireframeList(IList<IProfileFeature> featureList, int startIndex, ISequence sequence,
			int stepIndex, int radiusStepIndex, float bendingBeamPosition, bool forceAfterBendAngleRefresh, bool forceLineListRecalculate)
		{
			if (lastSequenceWireframe != null && !forceAfterBendAngleRefresh && !forceLineListRecalculate &&
				FeaturesFingerprint(featureList) == lastFeaturesFingerprint && sequence == lastSequence && stepIndex == lastStepIndex &&
				radiusStepIndex == lastRadiusStepIndex && bendingBeamPosition == lastBendingBeamPosition)
			{
				return lastSequenceWireframe;
			}

			List<WireframeLine> lines = new List<WireframeLine>();
			if (sequence.Steps.Count > 0 && stepIndex >= startIndex && stepIndex < sequence.Steps.Count)
			{
				float maximumAngle = SequenceManager.Instance.Settings.BendingBeamMaximumAngle;
				List<ISequenceStep> done = new List<ISequenceStep>();
				bool isFlipped = false;
				bool isRotated = false;
				for (int k = 0; k <= stepIndex; k++)
				{
					ISequenceStep earlier = sequence.Steps[k];
					isFlipped ^= (earlier.Manipulation & SequenceStepManipulation.FLIP) != 0;
					isRotated ^= (earlier.Manipulation & SequenceStepManipulation.ROTATE) != 0;
					if (k < stepIndex)
					{
						done.Add(earlier);
					}
				}

				ISequenceStep step = sequence.Steps[stepIndex];
				int featureIndex = step.ProfileFeatureIndex;
				IProfileFeature feature = featureList[featureIndex];
				float[] turns = Sequencer.Sequencer.AppliedTurns(featureList, done, maximumAngle);
				int frontDirection = isRotated ? -1 : 1;
				int mirror = isFlipped ? -1 : 1;
				float alreadyFolded = Math.Abs(turns[featureIndex]);

				float fold = Sequencer.Sequencer.FoldAngle(feature, step.StepType, step.BendType, alreadyFolded, maximumAngle);
				if (feature.IsRadius)
				{
					int subSteps = RadiusSubSteps(feature);
					fold = fold * Math.Min(Math.Max(radiusStepIndex, 1), subSteps) / subSteps;
				}

				List<int> backFeatures = new List<int>();
				List<int> frontFeatures = new List<int>();
				List<PointF> back = Sequencer.Sequencer.WalkSide(featureList, turns, featureIndex, -frontDirection, 180, -mirror, backFeatures);
				List<PointF> front = Sequencer.Sequencer.WalkSide(featureList, turns, featureIndex, frontDirection,
					alreadyFolded + bendingBeamPosition, mirror, frontFeatures);

				AddPolyline(lines, back, backFeatures, WireframeType.Linear, 0);
				AddPolyline(lines, front, frontFeatures, WireframeType.Linear, 0);
				AddPolyline(lines, front, frontFeatures, WireframeType.AfterBendProfile, fold - bendingBeamPosition);
			}

			lines.Insert(0, ExtentsLine(lines));
			lastSequenceWireframe = lines.ToArray();
			lastFeaturesFingerprint = FeaturesFingerprint(featureList);
			lastSequence = sequence;
			lastStepIndex = stepIndex;
			lastRadiusStepIndex = radiusStepIndex;
			lastBendingBeamPosition = bendingBeamPosition;
			return lastSequenceWireframe;
		}

		#endregion Sequence Wireframe

		#region Labels

		/// <summary>
		/// The feature's label: the one it carries, else its letter; empty for an index outside the
		/// profile.
		/// </summary>
		public string GetProfileFeatureLabel(IList<IProfileFeature> featureList, int featureIndex)
		{
			if (featureIndex < 0 || featureIndex >= featureList.Count)
			{
				return string.Empty;
			}
			string label = featureList[featureIndex].FeatureLabel;
			return string.IsNullOrEmpty(label) ? LetterLabel(featureIndex) : label;
		}

		/// <summary>
		/// The feature's dimension as shown on the drawing: a segment's length, an angle, a radius
		/// and its arc, a hem's opening.
		/// </summary>
		public string GetProfileFeatureDimensionLabel(IProfileFeature feature)
		{
			if (feature.IsSegment)
			{
				return FormatFunctions.ConvertToFormattedString(feature.Length, NumericTextDisplayFormats.BlankWidthFormat, true);
			}
			if (feature.IsAngle)
			{
				return FormatFunctions.ConvertToFormattedString(Math.Abs(feature.Angle), NumericTextDisplayFormats.BendAngleFormat, true);
			}
			if (feature.IsRadius)
			{
				return "R" + FormatFunctions.ConvertToFormattedString(feature.Radius, NumericTextDisplayFormats.RadiusFormat, true) + " " +
					FormatFunctions.ConvertToFormattedString(Math.Abs(feature.Arc), NumericTextDisplayFormats.RadiusArcFormat, true);
			}
			if (feature.ProfileFeatureType == ProfileFeatureType.TearDropHem)
			{
				return FormatFunctions.ConvertToFormattedString(feature.HemOffset, NumericTextDisplayFormats.HemOffsetFormat, true);
			}
			if (feature.ProfileFeatureType == ProfileFeatureType.OpenHem)
			{
				return FormatFunctions.ConvertToFormattedString(feature.ClampClosedPosition, NumericTextDisplayFormats.ClampPositionFormat, true);
			}
			return "Hem";
		}

		/// <summary>
		/// Gives every feature its letter label in profile order.
		/// </summary>
		public void UpdateProfileFeatureLabels(IList<IProfileFeature> featureList)
		{
			for (int i = 0; i < featureList.Count; i++)
			{
				featureList[i].FeatureLabel = LetterLabel(i);
			}
		}

		#endregion Labels

		#region Private Methods

		/// <summary>
		/// A, B, ... Z, AA, AB, ... for 0, 1, ...
		/// </summary>
		private static string LetterLabel(int index)
		{
			string label = string.Empty;
			int number = index + 1;
			while (number > 0)
			{
				number--;
				label = (char)('A' + number % 26) + label;
				number /= 26;
			}
			return label;
		}

		/// <summary>
		/// The Image line holding the extents of the lines: StartPoint the maxima, EndPoint the
		/// minima (all zero for no lines).
		/// </summary>
		private static WireframeLine ExtentsLine(IList<WireframeLine> lines)
		{
			if (lines.Count == 0)
			{
				return new WireframeLine(-1, WireframeType.Image, PointF.Empty, PointF.Empty, 0, 0);
			}
			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			foreach (WireframeLine line in lines)
			{
				foreach (PointF point in new PointF[] { line.StartPoint, line.EndPoint })
				{
					minX = Math.Min(minX, point.X);
					minY = Math.Min(minY, point.Y);
					maxX = Math.Max(maxX, point.X);
					maxY = Math.Max(maxY, point.Y);
				}
			}
			return new WireframeLine(-1, WireframeType.Image, new PointF(maxX, maxY), new PointF(minX, minY), 0, 0);
		}

		/// <summary>
		/// A number that changes when a feature's kind or dimensions change.
		/// </summary>
		private static int FeaturesFingerprint(IList<IProfileFeature> featureList)
		{
			int fingerprint = featureList.Count;
			foreach (IProfileFeature feature in featureList)
			{
				fingerprint = fingerprint * 31 + (int)feature.ProfileFeatureType;
				fingerprint = fingerprint * 31 + feature.Length.GetHashCode();
				fingerprint = fingerprint * 31 + feature.Angle.GetHashCode();
				fingerprint = fingerprint * 31 + feature.AngleDirection;
				fingerprint = fingerprint * 31 + feature.Radius.GetHashCode();
				fingerprint = fingerprint * 31 + feature.Arc.GetHashCode();
			}
			return fingerprint;
		}

		/// <summary>
		/// Adds a polyline's lines, turned counter-clockwise about the origin by degrees.
		/// </summary>
		private static void AddPolyline(List<WireframeLine> lines, List<PointF> points, List<int> lineFeatures, WireframeType type, float degrees)
		{
			for (int i = 1; i < points.Count; i++)
			{
				lines.Add(new WireframeLine(lineFeatures[i - 1], type, Sequencer.Sequencer.Rotate(points[i - 1], degrees),
					Sequencer.Sequencer.Rotate(points[i], degrees), 0, 0));
			}
		}

		/// <summary>
		/// Sub-steps a radius is bent in: its arc over the step length of its quality.
		/// </summary>
		private static int RadiusSubSteps(IProfileFeature feature)
		{
			float stepLength = CollectionManager.Instance.Parameters.GetRadiusStepLength(feature.Quality);
			if (stepLength <= 0)
			{
				return 1;
			}
			return Math.Max(1, (int)Math.Ceiling(Sequencer.Sequencer.FeatureLength(feature) / stepLength));
		}

		#endregion Private Methods
	}
}
