namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// This defines the different types of operations that are supported by the software.
	/// </summary>
	public enum OperationType
	{
		/// <summary>
		/// Nothing.
		/// </summary>
		None,
		/// <summary>
		/// A normal power bend. This requires a material thickness, a bending angle, a backgauge position and
		/// a clamp open position.
		/// </summary>
		NormalBend,
		/// <summary>
		/// A radius bend ( requires that the machine have the Radius Adjustment option installed). A radius bend
		/// requires the same information as a normal bend, plus a hem height.
		/// </summary>
		RadiusBend,
		/// <summary>
		/// A close hem operation. This requires a material thickness, a hem height and a clamp open position.
		/// </summary>
		CloseHem,
		/// <summary>
		/// A shear operation (requires that the machine have the shear option installed).
		/// </summary>
		Shear,
		/// <summary>
		/// A reclamp operation. This requires a material thickness and a clamp open position.
		/// </summary>
		Reclamp,
		/// <summary>
		/// Flip operation. This requires a flip parameter
		/// </summary>
		Flip,
		/// <summary>
		/// Rotate operation. This requires a flip parameter
		/// </summary>
		Rotate,
		/// <summary>
		/// FlipAndRotate operation. This requires a flip avd rotate parameter
		/// </summary>
		FlipAndRotate
	}
}
