namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Describes the type of output signal or voltage we are sending to a particular inverter so that it knows what to expect.
	/// </summary>
	public enum OutputVoltage	
	{ 
		/// <summary>
		/// Valid voltage range is zero to plus ten volts
		/// </summary>
		ZeroToPlusTen = 0, 
		/// <summary>
		/// Valid voltage range is minus ten to plus ten volts
		/// </summary>
		MinusTenToPlusTen 
	}
}
