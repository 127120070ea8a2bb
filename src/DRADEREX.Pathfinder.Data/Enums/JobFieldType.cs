namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// This is used to specify which of the fields in a job should be searched on.
	/// </summary>
	public enum JobFieldType
	{
		/// <summary>
		/// This is for serialization when we don't want to do a search on the result
		/// </summary>
		None=0,
		/// <summary>
		/// If the query is using this type, it is searching on the ID of the job.
		/// </summary>
		JobIdentifier,
		/// <summary>
		/// If the query is using this type, it is searching on the Quantity of the job.
		/// </summary>
		Quantity,
		/// <summary>
		/// If the query is using this type, it is searching on the ProfileID (Identifier) of the job
		/// </summary>
		Profile,
		/// <summary>
		/// If the query is using this type, it is searching on the DueDate of the job
		/// </summary>
		DueDate,
		/// <summary>
		/// If the query is using this type, it is searching on the OrderName of the job
		/// </summary>
		OrderName,
		/// <summary>
		/// If the query is using this type, it is searching on the ProductCode of the job
		/// </summary>
		ProductCode,
		/// <summary>
		/// If the query is using this type, it is searching on the CustomerName of the job
		/// </summary>
		CustomerName,
		/// <summary>
		/// If the query is using this type, it is searching on the MaterialType of the job
		/// </summary>
		MaterialType,
		/// <summary>
		/// If the query is using this type, it is searching on the material thickness of the job
		/// </summary>
		MaterialThickness,
		/// <summary>
		/// If the query is using this type, it is searching on the material length of the job
		/// </summary>
		MaterialLength,
		/// <summary>
		/// If the query is using this type, it is searching on the material color of the job
		/// </summary>
		MaterialColor,
		/// <summary>
		/// If the query is using this type, it is searching on the cancelled status of the job
		/// </summary>
		Cancelled,
		/// <summary>
		/// If the query is using this type, it is searching on the archived status of the job
		/// </summary>
		Archived,
		CreateDate
	}
}
