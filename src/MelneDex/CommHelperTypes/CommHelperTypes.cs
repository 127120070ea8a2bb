/*
 * Declares callbacks that receive raw request or response bytes for logging, and fixed-numbered
 * exception-response codes whose values are not sequential.
 */
namespace MelneDex.CommHelperTypes
{
    public delegate void CommLogRequestCallback(byte[] binaryMessage);
    public delegate void CommLogResponseCallback(byte[] binaryMessage);

    public enum ExceptionResponses
    {
        UnsupportedFunction = 0x01,
        ReadWriteInvalidAddress = 0x02,
        InvalidInputForWriteFunction = 0x03,
        StatePreventFuncSlaveFault = 0x06,
        FlashFuncPreConditionCheckFail = 0x07,
        InvalidLowBitset = 0x0A,
        NonCorrespondingBit = 0x0B,
        NonEcho = 0x33
    }
}
