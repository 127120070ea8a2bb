namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// This is used to specify which of the fields in a job should be searched on.
	/// </summary>
	public enum JobSearchType
	{
		/// <summary>
		/// Match against any text field (JobID, OrderName, ProductCode, CustomerName, MaterialType).
		/// </summary>
		All,
		/// <summary>
		/// Match against the Job ID.
		/// </summary>
		JobIdentifier,
        /// <summary>
        /// Match against profile description or name.
        /// </summary>
        ProfileName,
		/// <summary>
		/// Match against Order Name.
		/// </summary>
		OrderName,
		/// <summary>
		/// Match against product code.
		/// </summary>
		ProductCode,
		/// <summary>
		/// Match against customer name.
		/// </summary>
		CustomerName,
		/// <summary>
		/// Match against material type.
		/// </summary>
		MaterialType,
		/// <summary>
		/// Match against material thickness.
		/// </summary>
		MaterialThickness,
		/// <summary>
		/// Match against material length.
		/// </summary>
		MaterialLength,
		/// <summary>
		/// Match against material color.
		/// </summary>
		MaterialColor,
		JobNumber = JobIdentifier
	}
}
