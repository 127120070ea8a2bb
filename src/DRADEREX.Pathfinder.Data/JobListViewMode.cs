using System;using System.Collections.Generic;using System.Text;namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// View mode for the job list view.
	/// </summary>
	public enum JobListViewMode
	{
		/// <summary>
		/// Show all jobs.
		/// </summary>
		All,
		/// <summary>
		/// Show only jobs that have not been started.
		/// </summary>
		NotStarted,
		/// <summary>
		/// Show only jobs that are partially complete.
		/// </summary>
		PartiallyComplete,
		/// <summary>
		/// Show only jobs that are complete.
		/// </summary>
		Complete,
	}
}
