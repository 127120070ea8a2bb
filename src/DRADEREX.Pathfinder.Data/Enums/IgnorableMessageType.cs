namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Used to identify a message that may have been marked as ignorable.
	/// </summary>
	public enum IgnorableMessageType
	{
		/// <summary>
		/// Undefined or unassigned.
		/// </summary>
		None,
		/// <summary>
		/// This message is informing the user that they are connected to a shared database and that changes
		/// they make may affect other users.
		/// </summary>
		ConnectedToSharedDatabase,
		/// <summary>
		/// This message is informing the user that they are working on the machine in simulation mode and any features
		/// they create will not be use able on the actual machine.
		/// </summary>
		SimulationModeActive
	}
}
