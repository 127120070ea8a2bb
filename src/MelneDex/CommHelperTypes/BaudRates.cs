namespace MelneDex.CommHelperTypes
{
	public enum BaudRates : int
	{
		NORMAL_BAUDRATE = 115200,
		SLOW_BAUDRATE = 9600,
		// changed for new board from 19200 to 115200
		FLASH_BAUDRATE = 115200
	}
}
