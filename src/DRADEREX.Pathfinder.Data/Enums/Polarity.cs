namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Used to describe the polarity of a signal.
	/// </summary>
	public enum Polarity	
	{ 
		/// <summary>
		/// Signal is normal polarity.
		/// </summary>
		Normal = 0, 
		/// <summary>
		/// Signal is inverted polarity.
		/// </summary>
		Inverted 
	}
}
