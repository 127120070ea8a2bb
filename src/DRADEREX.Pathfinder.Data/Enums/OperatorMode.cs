namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Used to describe the operator mode which determines how a machine and our controller, since we have direct control over those types of things.
	/// </summary>
	public enum OperatorMode	
	{ 
		/// <summary>
		/// the machine is operated by a single person.
		/// </summary>
		OneMan = 0, 
		/// <summary>
        /// the machine is operated by two people. One working on any given side of the machine.
		/// </summary>
		TwoMan,
		KeySwitch
	}
}
