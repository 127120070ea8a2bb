namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// A list of the machine axis.
	/// </summary>
	public enum MachineAxisType
	{
		/// <summary>
		/// The back gauge axis ( X-Axis )
		/// </summary>
		Backgauge,
		/// <summary>
        /// The bending beam axis ( Y-Axis ) 
		/// </summary>
		BendingBeam,
		/// <summary>
		/// The clamping beam axis ( W-Axis ) position
		/// </summary>
		ClampingBeamPosition,
		/// <summary>
		/// The clamping beam radius horizontal adjustment axis ( V-Axis )
		/// </summary>
		RadiusAdjustment,
		/// <summary>
		/// The clamping beam axis ( W-Axis )  pressure
		/// </summary>
		ClampingBeamPressure,
		BackGauge = Backgauge,
		Ram = BendingBeam,
		ClampRam = ClampingBeamPosition,
		ClampRamPressure = ClampingBeamPressure,
		Radius = RadiusAdjustment,
		AxisZ = RadiusAdjustment
	}
}
