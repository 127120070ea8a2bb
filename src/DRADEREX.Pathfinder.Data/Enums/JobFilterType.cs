namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// This type is used to determine what type of filter will be 
	/// applied to the GetJobList query. A value of "All" will not
	/// increase the complexity of the query, it will only add to a given
	/// list. Other types will tend to reduce the size of the resulting
	/// set.
	/// </summary>
	public enum JobFilterType
	{
		/// <summary>
		/// All records.
		/// </summary>
		All,
		/// <summary>
		/// This filter specifies records for any job that has not been completed
		/// </summary>
		NotCompleted,
		/// <summary>
		/// This filter specifies records for any job that has been completed
		/// </summary>
		Completed,
		/// <summary>
		/// This filter specifies records for any job that has not been started
		/// </summary>
		NotStarted,
		/// <summary>
		/// This filter specifies records for any job that has been started
		/// </summary>
		Started,
		/// <summary>
		/// This filter specifies records for any job that has been started and has unconfirmed parts.
		/// </summary>
		WithUnconfirmed,
		/// <summary>
		/// This filter specifies records for any job that is due before tonight at midnight.
		/// </summary>
		DueToday,
		/// <summary>
		/// This filter specifies records for any job that has been archived
		/// </summary>
		Archived,
		/// <summary>
		/// This filter specifies records for any job that has not been archived
		/// </summary>
		NotArchived,
		/// <summary>
		/// This filter specifies records for any job that has been cancelled
		/// </summary>
		Cancelled,
		/// <summary>
		/// This filter specifies records for any job that has not been cancelled
		/// </summary>
		NotCancelled
	}
}
