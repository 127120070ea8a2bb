/*
 * The rules and machine limits one SmartPath search runs under. SequenceManager fills it from the
 * operator's SmartPath rules (MachineProfile, set on the SequencerSettings page: each a weight from
 * 0 to 100) and from the machine parameters (backgauge travel, bending beam angle, clamping beam).
 */
namespace DRADEREX.Pathfinder.Sequencer
{
	/// <summary>
	/// SmartPath rule weights (percent) and the machine limits a sequence must keep to.
	/// </summary>
	internal class SmartPathSettings
	{
		#region Rule Weights

		/// <summary>How strongly a flip of the part is avoided.</summary>
		public int AvoidFlipPercent;
		/// <summary>How strongly an end-for-end rotation of the part is avoided.</summary>
		public int AvoidRotatePercent;
		/// <summary>How strongly a flip and rotation together (a turn) is avoided.</summary>
		public int AvoidTurnPercent;
		/// <summary>How strongly a step whose bent flanges swing back over the clamping beam is avoided.</summary>
		public int AvoidInterferencePercent;
		/// <summary>How strongly the middle of a blank wider than the backgauge travel is bent first.</summary>
		public int BendWideProfileMiddleFirstPercent;
		/// <summary>How strongly backgauge travel between steps is kept short.</summary>
		public int MinBackgaugeMovePercent;
		/// <summary>How strongly gauging against a bent flange (instead of the blank's edge) is avoided.</summary>
		public int AvoidAngledBackgaugeSurfacePercent;
		/// <summary>How strongly hems at the ends of the profile are done early.</summary>
		public int DoEndHemsFirstPercent;
		/// <summary>How strongly hems are closed with the short side outside the machine.</summary>
		public int DoHemsOutsideMachinePercent;
		/// <summary>How strongly clamping on a closed hem is avoided.</summary>
		public int AvoidClampingOnHemPercent;
		/// <summary>Whether the clamping beam may clamp on a closed hem (double thickness) at all.</summary>
		public bool AllowDoubleThicknessBends;
		/// <summary>Whether an angle may be bent in two halves at different points of the sequence.</summary>
		public bool AllowHalfBends;

		#endregion Rule Weights

		#region Machine Limits

		/// <summary>Nearest backgauge position to the bend line, inches.</summary>
		public float BackgaugeMinimumPosition;
		/// <summary>Farthest backgauge position from the bend line, inches.</summary>
		public float BackgaugeMaximumPosition;
		/// <summary>Largest angle the bending beam can fold, degrees.</summary>
		public float BendingBeamMaximumAngle;
		/// <summary>Depth of the clamping beam's clamping surface behind the bend line, inches.</summary>
		public float ClampingBeamSurfaceDimension;
		/// <summary>Smallest opening of the clamping beam, inches.</summary>
		public float ClampingBeamMinimumOpeningHeight;
		/// <summary>How far the bending beam reaches in front of the bend line, inches.</summary>
		public float BendingBeamWidth;

		#endregion Machine Limits

		/// <summary>Whether SmartPath may search at all (the SmartPath preference).</summary>
		public bool IsSmartPathEnabled;
		/// <summary>Most sequences a search hands back.</summary>
		public int MaximumSequences;
	}
}
