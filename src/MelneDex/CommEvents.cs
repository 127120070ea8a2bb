using System;

namespace MelneDex
{
	/// <summary>
	/// Handler for communications error events
	/// </summary>
	public delegate void CommErrorDelegate(object sender, CommErrorEventArgs args);

	/// <summary>
	/// Flash Hex Addresses
	/// </summary>
	public enum FlashAddress : int
	{
		FLASH_52XX_ADDRESS = 0x420												// hardware specific
	}

    /// <summary>
    /// Flash Tool Delegate
    /// </summary>
    public delegate void FlashStatusDelegate(FlashStatusMessages message);

    public enum FlashStatusMessages
    {
        ConnectionEstablished,
        ErasingFlashMemory,
        CompletedSuccessfully,
        TurnOffDIPSwitch10
    };
}
