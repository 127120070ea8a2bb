using System.IO;
using MelneDex.Message;
using System.IO.Ports;
using MelneDex.Comm_IO;
using DRADEREX.Pathfinder.Utilities.Delegates;
using System;

namespace MelneDex
{
    /// <summary>
    /// Provides the mechanism to perform the Firmware UPDATE command over the RS485 Totable Protocol (PCE2)
    /// interface.  Allows the UI / user to specify a communication port, along with the firmware update file
    /// and performs the FLASH command on the PCE address specified.
    /// </summary>
    public class FlashTool_XL250 : FlashToolBase
    {
        // the folding machine to communicate with
        FoldingMachinePhysicalDevice thePhysicalDevice_;
        int timeoutRetries_;
        string flashFileName_;
        bool isRevDBlackBox_;
        #region constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashTool_XL250"/> class.
        /// </summary>
        /// <param name="CommPort">The name of the communication port, i.e. "COM1"</param>
        /// <param name="BaudRate">The baud rate for communications (defaults to the PCE default)</param>
        /// <param name="Parity">The comm parity  (defaults to the PCE default)</param>
        /// <param name="DataBits">The data bits.  (defaults to the PCE default)</param>
        /// <param name="StopBits">The stop bits.  (defaults to the PCE default)</param>
        /// <param name="flashFileName">Name of the flash file.</param>
        public FlashTool_XL250(string CommPort,
                        int BaudRate,
                        Parity Parity,
                        int DataBits,
                        StopBits StopBits,
                        string flashFileName)
        {
            iComm_IO dev = new RS485_Comm_IO(CommPort, BaudRate, Parity, DataBits, StopBits);
            this.thePhysicalDevice_ = new FoldingMachinePhysicalDevice(dev);
            this.flashFileName_ = flashFileName;
        }
        #endregion
        #region public methods

        /// <summary>
        /// Opens the communication device and prepares it for performing a firmware update on a PCE exchanger's SUB
        /// </summary>
        public bool OpenCommDevice()
        {
            try
            {
                this.thePhysicalDevice_.OpenCommDevice();
                return true;
            }
            catch (AccessViolationException)
            {
                SendFlashErrorEvent(CommHelperTypes.CommLayerError.CommPortOpenFailed);
                return false;
            }
        }

        /// <summary>
        /// Closes the communication device - use this to clean up.
        /// </summary>
        public void CloseCommDevice()
        {
            this.thePhysicalDevice_.CloseCommDevice();
        }

        /// <summary>
        /// Determines whether the Folding machine is in firmware update mode.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is controller in flash mode]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsControllerInFlashMode()
        {
            Console.WriteLine("Connecting to Controller in order to FLASH with new software");
            bool returnValue = this.thePhysicalDevice_.EstablishFlashControllerConnection();

            if (!returnValue)
                SendFlashErrorEvent(CommHelperTypes.CommLayerError.FlashProgrammingConnectionDenied);
            else
                SendStatusUpdateEvent(FlashStatusMessages.ConnectionEstablished);
            return returnValue;
        }

        public override bool EraseControllerFlashMemory()
        {
            SendStatusUpdateEvent(FlashStatusMessages.ErasingFlashMemory);
            bool returnValue = this.thePhysicalDevice_.EraseFlashMemory();
            if (!returnValue)
                SendFlashErrorEvent(CommHelperTypes.CommLayerError.FlashProgramEraseFail);
            SendEraseCompleteEvent(returnValue);
            return returnValue;
        }

        public override bool UpdateControllerFlashMemory()
        {
            bool returnValue = EraseControllerFlashMemory();
            if (returnValue)
            {
                returnValue = this.SendTheFile(flashFileName_);
            }
            else
                SendFlashErrorEvent(CommHelperTypes.CommLayerError.FlashProgramWriteNewProgramFail);
            SendFlashCompleteEvent(returnValue);
            if (returnValue)
            {
                this.SendStatusUpdateEvent(FlashStatusMessages.CompletedSuccessfully);
                if (this.IsRevDBlackBox)
                {
                    // send black box controller restart so we don't have to cylce power
                    FlashCommand fcmd = new FlashCommand(0x0, 0x0, 0x12, 0x0);
                    Uart485_Msg msg = new Uart485_Msg();
                    msg.Initialize(fcmd.ComputeSendString());

                    this.thePhysicalDevice_.SendRawCommand(msg);
                }
                else  // assume this is the XL PLC
                    SendStatusUpdateEvent(FlashStatusMessages.TurnOffDIPSwitch10);
            }
            this.thePhysicalDevice_.CurrentCommDevice.CloseCommDevice();
            return returnValue;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Automatically send the Folding machine firmware update file .. stopping at an error or end of file
        /// </summary>
        /// <param name="FMF_File">The FMF_ file.</param>
        /// <returns>returns true if successful in sending the specified file.</returns>
        bool SendTheFile(string FMF_File)
        {
            string line;
            bool success = true;
            int lineNo = 0;
            int numLines = this.CountLines(FMF_File);

            // shorten our timeout during this command
            this.thePhysicalDevice_.SetResponseTimeout(500);
            using (StreamReader fmfFile = new StreamReader(FMF_File))
            {

                while (((line = fmfFile.ReadLine()) != null) && (success != false))
                {
                    // send this line
                    success = SendThisLine(line);
                    lineNo++;
                    // increment the completion percent
                    float temp = (((float)lineNo / (float)numLines) * 100);
                    SendPercentCompleteEvent(Convert.ToInt32(temp));
                }
                return success;
            }
        }   // end of SendTheFile

        private bool SendThisLine(string line)
        {
            int errorCount = 0;
            bool success = false;
            try
            {
                Uart485_Msg sendmsg = new Uart485_Msg();
                sendmsg.Initialize("FP" + line);

                this.thePhysicalDevice_.SendRawCommand(sendmsg);

                bool gotGoodResponse;
                while (!(gotGoodResponse = (((Uart485_Msg)this.thePhysicalDevice_.ReadRawResponse()).CommandString == "FP0")) && (errorCount < 4))
                {
                    errorCount++;
                    Console.WriteLine("Got a bad response.  Retry {0}", errorCount);
                    this.thePhysicalDevice_.SendRawCommand(sendmsg);
                }

                if (!gotGoodResponse)
                {
                    success = false;
                }
                else
                {
                    errorCount = 0;
                    this.timeoutRetries_ = 0;
                    success = true;
                }

            }
            catch (CommTimeoutException)
            {
                // timeout from the above code
                Console.WriteLine("Timeout occurred sending the file.  Retry {0}", this.timeoutRetries_);
                if (this.timeoutRetries_++ < 10)
                {
                    success = this.SendThisLine(line);
                }
                else
                {
                    success = false;
                }
            }
            return success;
        }

        private int CountLines(string FMF_File)
        {
            int cnt = 0;
            using (StreamReader fmfFile = new StreamReader(FMF_File))
            {
                while ((fmfFile.ReadLine()) != null)
                {
                    cnt++;
                }
            }
            return cnt;
        }
        #endregion


        // --------------------- Getter/Setters -----------------------------

        public bool IsRevDBlackBox
        {
            get { return isRevDBlackBox_; }
            set { isRevDBlackBox_ = value; }
        }
    }   // end of class
}   // end of namespace
