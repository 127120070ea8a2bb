namespace MelneDex.CommHelperTypes
{
	/// <summary>
	/// Black Box Shut off time in seconds.
	/// </summary>
	public enum BlackBoxShutOffTime : int
	{
		BLACK_BOX_SHUTOFF_TIME = 60
	}	
}
