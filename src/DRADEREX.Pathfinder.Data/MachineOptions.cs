using System;using System.Collections.Generic;using System.Text;namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Flagged values indicating what options the machine has.
	/// </summary>
	[Flags]
	public enum MachineOptions : uint
	{
		/// <summary>
		/// None of the options are installed on the machine.
		/// </summary>
		NONE = 0,
		/// <summary>
		/// Machine has SERCOS installed.
		/// </summary>
		SERCOS = 0x01,
		/// <summary>
		/// Machine is radius adjustment enabled.
		/// </summary>
		RADIUSADJUSTMENT = 0x02,
		/// <summary>
		/// Machine is shear enabled.
		/// </summary>
		SHEAR = 0x04,
		BEAM_GUARDING = 0x08,
		EMP2T = 0x10,
		STORM = 0x20
	}
}
