namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Specifies the initial screen that is shown after the main form appears.
	/// </summary>
	public enum InitialView
	{
		/// <summary>
		/// Show the new or open profile screen when the program comes up.
		/// </summary>
		NewProfile,
		/// <summary>
		/// Go straight to the list of libarary profiles and show the currently open profile
		/// </summary>
		OpenProfile,
		/// <summary>
		/// Show the list of jobs and the currently open job.
		/// </summary>
		OpenJobList,
		/// <summary>
		/// Go Straight into using the One Step tool.
		/// </summary>
		RunOneStep,
		Default
	}
}
