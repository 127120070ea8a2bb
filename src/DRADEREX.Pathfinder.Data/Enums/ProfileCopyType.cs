namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// When copying a library profile, this determines where we are copying it.
	/// </summary>
	public enum ProfileCopyType
	{
		/// <summary>
		/// Do Not Do a Copy.
		/// </summary>
		None,
		/// <summary>
		/// Make a dual part graphical copy.
		/// </summary>
		Normal,
		/// <summary>
		/// Make a non-graphical copy.
		/// </summary>
		CopyToNonGraphical,
		/// <summary>
		/// Copy to our local network database
		/// </summary>
		CopyToShared,
		/// <summary>
		/// Copy to our local database
		/// </summary>
		CopyToLocal,
		/// <summary>
		/// The names the copy dialog sets for the same choices.
		/// </summary>
		CopyLocal = CopyToLocal,
		CopyShared = CopyToShared,
		Graphical = Normal,
		NonGraphical = CopyToNonGraphical
	}
}
