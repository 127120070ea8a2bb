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
		CopyLocal,
		CopyShared,
		Graphical,
		NonGraphical
	}
}
