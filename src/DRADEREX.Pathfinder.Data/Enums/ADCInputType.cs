namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Specifies the input type of a particular ADC input slot on our CSC card.
	/// </summary>
	public enum ADCInputType
	{
		/// <summary>
		/// Zero to Five volts
		/// </summary>
		ZeroToFiveVolts = 0,
		/// <summary>
		/// Zero to Ten milliamps
		/// </summary>
		ZeroToTenMilliamps = 1,
		/// <summary>
		/// Zero to Twenty milliamps
		/// </summary>
		ZeroToTwentyMilliamps = 2
	}
}
