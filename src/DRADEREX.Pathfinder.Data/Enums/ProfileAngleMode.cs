namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Whether your angle is in degrees or In degrees OUT.
	/// </summary>
	public enum ProfileAngleMode
	{
		/// <summary>
		/// Part is 0 to 180 In
		/// </summary>
		Inside,
		/// <summary>
		/// Part is 0 to 180 Out
		/// </summary>
		Outside,
		Bending,
		Included
	}
}
