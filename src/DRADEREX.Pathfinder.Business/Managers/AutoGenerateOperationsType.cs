namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// Outcome of SequenceManager.FindSequenceAndOperations.
	/// </summary>
	public enum AutoGenerateOperationsType
	{
		/// <summary>
		/// No sequence makes the profile; the text tells why when it can.
		/// </summary>
		InvalidProfile,
		/// <summary>
		/// The profile has no sequence and SmartPath is switched off, so none was searched.
		/// </summary>
		SmartPathDisabled,
		/// <summary>
		/// The profile has a sequence and its operations.
		/// </summary>
		Success
	}
}
