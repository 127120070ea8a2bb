namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// An enumerate type that describes which side of the material is painted.
	/// </summary>
	public enum PaintedSide	
	{ 
		/// <summary>
		/// Painted side with bend relief up.
		/// </summary>
		UP = 0, 
		/// <summary>
		/// Painted side with bend relief down.
		/// </summary>
		DOWN,
		/// <summary>
		/// There is no painted side.
		/// </summary>
		NONE,
		None = NONE,
		PaintedSideNone = NONE,
		Inside,
		Outside,
		Both
	}
}
