namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// An enumerated type used to denote Yes/No, True/False type decisions.
	/// </summary>
	public enum Choice
	{ 
		/// <summary>
		/// Answer to question is NO.
		/// </summary>
		No = 0,
		/// <summary>
		/// Answer to question is YES.
		/// </summary>
		Yes = 1
	}
}
