/*
 * Declares the callback signatures for communication-error and flash-status notifications, and the
 * status steps that a flash update reports through them.
 */
namespace MelneDex
{
    public delegate void CommErrorDelegate(object sender, CommErrorEventArgs e);

    public delegate void FlashStatusDelegate(FlashStatusMessages msg);
    public enum FlashStatusMessages
    {
        TurnOnDIPSwitch09,
        ConnectionEstablished,
        ErasingFlashMemory,
        PreparingToSendNewProgram,
        SendingNewProgram,
        CompletedSuccessfully,
        TurnOffDIPSwitch10
    }
}
