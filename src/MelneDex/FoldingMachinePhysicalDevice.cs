using System;
using MelneDex.Comm_IO;
using MelneDex.Message;

namespace MelneDex
{
    /// <summary>
    /// FoldingMachinePhysicalDevice
    /// 
    /// Models the physical hardware of this folding machine,  providing methods to move information along the communication layers
    /// between serial port communication and binary messages of different protocols
    /// 
    /// Communication Methods:
    /// 
    ///         PCE-2
    ///          
    ///  
    /// </summary>
    public class FoldingMachinePhysicalDevice
    {
        #region Events

        /// <summary>
        /// Notification when status changes temporarily due to detection of COMM being started / and not started.
        /// </summary>
        public event DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate TemporaryStatusChange;
      
        /// <summary>
        /// Provides notification when a message is logged during communication sessions
        /// </summary>
        public event DRADEREX.Pathfinder.Utilities.Delegates.StringDelegate UARTMessageLoggedEvent;
        #endregion

        #region Private data members

        private bool stopCommunicating;
        private iComm_IO theCurrentCommDevice_;
        private MessageFactory theMessageFactory_;
        #endregion

        #region Getters/Setters

        /// <summary>
        /// returns the comm device that this device controls
        /// </summary>
        public iComm_IO CurrentCommDevice
        {
            get
            {
                return this.theCurrentCommDevice_;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FoldingMachinePhysicalDevice"/> class.
        /// </summary>
        /// <param name="CommDevice">The comm device.</param>
        public FoldingMachinePhysicalDevice(iComm_IO CommDevice)
        {
            this.theCurrentCommDevice_ = CommDevice;
            this.theMessageFactory_ = new MessageFactory(this.theCurrentCommDevice_.GetType());

            if (CommDevice is FoldbusEthernet_IO)
            {
                (CommDevice as FoldbusEthernet_IO).PhysicalDevice = this;
                ((FoldbusEthernet_IO)CommDevice).TemporaryStatusChange += new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(ForceTemporaryStatusChange);
            }

        }
        #endregion

        /* Don't allow a parameterless constructor */
        private FoldingMachinePhysicalDevice()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether [stop communicating].
        /// </summary>
        /// <value><c>true</c> if [stop communicating]; otherwise, <c>false</c>.</value>
        public bool StopCommunicating
        {
            get
            {
                return this.stopCommunicating;
            }
            set { this.stopCommunicating = value; }
        }

        #region Physical Device Methods

        /// <summary>
        /// Determines whether [is comm open].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is comm open]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsCommOpen()
        {
            return this.theCurrentCommDevice_ == null ? false : this.theCurrentCommDevice_.IsCommOpen();
        }

        /// <summary>
        /// Opens the comm device.
        /// </summary>
        public void OpenCommDevice()
        {
            if (this.theCurrentCommDevice_ != null)
            {
                this.theCurrentCommDevice_.OpenCommDevice();
            }
            else
            {
                throw new CommException(CommHelperTypes.CommLayerError.CommDeviceNotSet);
            }
        }

        /// <summary>
        /// Closes the comm device.
        /// </summary>
        public void CloseCommDevice()
        {
            if (this.theCurrentCommDevice_ != null)
            {
                this.theCurrentCommDevice_.CloseCommDevice();
            }
            else
            {
                throw new CommException(CommHelperTypes.CommLayerError.CommDeviceNotSet);
            }
        }

        /// <summary>
        /// Sends the command.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void SendCommand(MelneDex.Message.DRADEREX_Msg msg)
        {
            this.theCurrentCommDevice_.SendCommand(msg);
            UARTMessageLogged(msg, true);

        }

        /// <summary>
        /// Sends the raw command.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void SendRawCommand(DRADEREX_Msg msg)
        {
            ((RS485_Comm_IO)this.theCurrentCommDevice_).SendRawCommand(msg);
        }

        /// <summary>
        /// Reads the response to the previously sent command.
        /// </summary>
        /// <returns></returns>
        public DRADEREX_Msg ReadResponse()
        {
            DRADEREX_Msg tempResponse = this.theCurrentCommDevice_.ReadResponse();
            UARTMessageLogged(tempResponse, false);
            return tempResponse;
        }

        public DRADEREX_Msg ReadRawResponse()
        {
            return ((RS485_Comm_IO)this.theCurrentCommDevice_).ReadRawResponse();
        }

        /// <summary>
        /// Sets the response timeout.
        /// </summary>
        /// <param name="milliSeconds">The value to set the response timeout for commands such as ReadResponse.</param>
        public void SetResponseTimeout(int milliSeconds)
        {
            this.theCurrentCommDevice_.SetResponseTimeout(milliSeconds);
        }

        /// <summary>
        /// Sets the comm log request binary callback.
        /// </summary>
        /// <param name="commLogCallback">The comm log callback.</param>
        public void SetCommLogRequestBinaryCallback(CommHelperTypes.CommLogRequestCallback commLogCallback)
        {
            this.theCurrentCommDevice_.SetLoggingRequestCallback(commLogCallback);
        }

        /// <summary>
        /// Sets the comm log response binary callback.
        /// </summary>
        /// <param name="commLogCallback">The comm log callback.</param>
        public void SetCommLogResponseBinaryCallback(CommHelperTypes.CommLogResponseCallback commLogCallback)
        {
            this.theCurrentCommDevice_.SetLoggingResponseCallback(commLogCallback);
        }


        /*
         *  ------------------------  The all important FLASH folding machine software commands ---------------------
         */

        /// <summary>
        /// Establishes the connection to the controller for flash programming.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance [is folding machine in flash mode]; otherwise, <c>false</c>.
        /// </returns>
        public bool EstablishFlashControllerConnection()
        {
            return ((RS485_Comm_IO)this.theCurrentCommDevice_).EstablishFlashControllerConnection();
        }

        /// <summary>
        /// Erases the flash memory.
        /// </summary>
        /// <returns>true if success, false otherwise.</returns>
        public bool EraseFlashMemory()
        {
            return ((RS485_Comm_IO)this.theCurrentCommDevice_).EraseFlashMemory();
        }

        /*  End of Flash methods */
        #endregion

        #region General Methods
        /// <summary>
        /// Creates the new empty message.
        /// </summary>
        /// <returns>returns a new message that is not initialized of the proper type for the current device communications protocol</returns>
        public DRADEREX_Msg CreateNewEmptyMessage()
        {
            return this.theMessageFactory_.GetNewMessage();
        }
        #endregion

        /// <summary>
        /// Used to log messages that appear on the UART
        /// </summary>
        /// <param name="msg">message that is being logged</param>
        /// <param name="isRequest">if value is true, this message is a request to another device, otherwise, this is a response</param>
        private void UARTMessageLogged(DRADEREX_Msg msg, bool isRequest)
        {
            if (this.UARTMessageLoggedEvent != null)
            {
                String tempString=null;

                if (msg == null)
                {
                    tempString = "NULL Message";
                }
                else if (isRequest == true)
                {
                    tempString = String.Format(">> {0}", msg.ToString());                    
                }
                else
                {
                    tempString = String.Format("<< {0}", msg.ToString());
                }
                this.UARTMessageLoggedEvent(tempString);
           }


        }

        private void DebugMessage(DRADEREX_Msg msg, bool Request)
        {
            string tempString;
            if (msg == null)
            {
                tempString = "null Message";
            }
            else
            {
                tempString = msg.ToString();                
            }

            if (Request == true)
            {
                Console.WriteLine(">> " + tempString);
            }
            else
            {
                Console.WriteLine("<< " + tempString);
            }
        }

        /// <summary>
        /// Forces the temporary change when the communications are being terminated..  We temporarily set the offline flag so the user sees this
        /// </summary>
        /// <param name="isOffline">if set to <c>true</c> the device is offline.</param>
        private void ForceTemporaryStatusChange(bool isOffline)
        {

            if (this.TemporaryStatusChange != null)
            {
                this.TemporaryStatusChange(isOffline);
            }
        }
    }   //End of class
}   //End of namespace
