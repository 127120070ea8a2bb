/*
 * Speaks an ASCII framed protocol over a serial port. SendCommand puts the two-character unit ID
 * "01" in front of the command and frames it as STX, unit ID and command, two hex-character
 * checksum, and ETX. ReadResponse reads up to the next ETX, checks the STX and the checksum, and
 * returns the payload with the unit ID removed. SendRawCommand and ReadRawResponse use STX and ETX
 * only, with no unit ID or checksum. EstablishFlashControllerConnection and EraseFlashMemory build
 * on these calls to reach the flash controller, changing the port's baud rate and read timeout
 * along the way. The port must be opened through OpenCommDevice before any exchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using MelneDex.CommHelperTypes;
using MelneDex.Message;


namespace MelneDex.Comm_IO
{
    public class RS485_Comm_IO : iComm_IO
    {
        #region Private Fields

        /// <summary>
        /// Its ReadTimeout bounds every ReadTo in ReadResponse and ReadRawResponse;
        /// EraseFlashMemory raises it temporarily and then resets it to 250 ms.
        /// </summary>
        private SerialPort mySP_ = new SerialPort();
        /// <summary>
        /// Set to "01" by both constructors and placed in front of each checksummed command.
        /// </summary>
        private string unit_ID_;
        private ASCIIEncoding asciiTool_ = new ASCIIEncoding();
        /// <summary>
        /// Static, so open retries after UnauthorizedAccessException are counted across all
        /// instances.
        /// </summary>
        private static int commPortOpenRetries_ = 0;
        private bool isCommOpen_ = false;
        private CommLogRequestCallback loggingRequestCallback_;
        private CommLogResponseCallback loggingResponseCallback_;

        #endregion

        #region Constructors and Destructors

        public RS485_Comm_IO(string CommPort, int BaudRate, Parity Parity, int DataBits, StopBits StopBits)
        {
            SetCommPortSettings(CommPort, BaudRate, Parity, DataBits, StopBits);
            unit_ID_ = "01";
        }

        private RS485_Comm_IO()
        {
            unit_ID_ = "01";
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Takes the values directly with no null check, and also resets the read timeout to 250
        /// ms.
        /// </summary>
        public void SetCommPortSettings(string CommPort, int BaudRate, Parity Parity, int DataBits, StopBits StopBits)
        {
            //RS485 Comm Port
            mySP_.PortName = CommPort;
            mySP_.BaudRate = BaudRate;
            mySP_.Parity = Parity;
            mySP_.DataBits = DataBits;
            mySP_.StopBits = StopBits;
            mySP_.Handshake = System.IO.Ports.Handshake.None;
            mySP_.ReadTimeout = 250; //ms
        }

        public string Unit_ID_
        {
            get { return unit_ID_; }
        }

        public int ReceivedBytesCount()
        {
            return mySP_.BytesToRead;
        }

        public bool IsCommOpen()
        {
            return isCommOpen_;
        }

        /// <summary>
        /// Missing settings throw CommPortSettingsNotSet; if the port is already open, this returns
        /// true at once.
        /// </summary>
        public bool OpenCommDevice()
        {
            if ((null == mySP_.PortName) || (0 == mySP_.BaudRate) || (0 == mySP_.DataBits) || (0 == mySP_.ReadTimeout))
            {
                throw new CommException(CommLayerError.CommPortSettingsNotSet);
            }

            if (false == isCommOpen_)
            {
                try
                {
                    mySP_.Open();
                    commPortOpenRetries_ = 0;
                    isCommOpen_ = true;
                }
                catch (System.IO.IOException e)
                {
                    throw new CommException(CommLayerError.CommPortOpenFailed,e);
                }
                catch (System.UnauthorizedAccessException e)
                {
                    Console.WriteLine("UnauthorizedException received trying to open comm port {0}. Retry #{1}", mySP_.PortName, commPortOpenRetries_+1);
                    // Makes up to five open attempts, one second apart, by recursion; the fifth
                    // failure resets the shared count and throws.
                    if (++commPortOpenRetries_ < 5)
                    {
                        if (mySP_.IsOpen)
                        {
                            mySP_.Close();
                        }
                        Thread.Sleep(1000);
                        OpenCommDevice();
                    }
                    else
                    {
                        commPortOpenRetries_ = 0;
                        throw new CommException(CommLayerError.CommPortUnauthorizedException);
                    }

                }
                catch (ArgumentException e)
                {
                    throw new CommException(CommLayerError.CommPortOpenFailed,e);
                }
            }
            return true;
        }

        /// <summary>
        /// UnauthorizedAccessException from Close is swallowed and the flag is cleared in finally,
        /// so this always returns true.
        /// </summary>
        public bool CloseCommDevice()
        {
            if (isCommOpen_ == true)
            {
                try
                {
                    mySP_.Close();
                }
                catch (UnauthorizedAccessException e)
                {
                    //Doing nothing here! It should be okay.
                }
                finally
                {
                    isCommOpen_ = false;
                    Console.WriteLine("Comm port closed");
                }
              
            }
            return true;
        }

        public void SetResponseTimeout(int milliSeconds)
        {
            mySP_.ReadTimeout = milliSeconds;
        }

        public void SetLoggingRequestCallback(CommLogRequestCallback callback)
        {
            loggingRequestCallback_ = callback;
        }

        public void SetLoggingResponseCallback(CommLogResponseCallback callback)
        {
            loggingResponseCallback_ = callback;
        }

        /// <summary>
        /// Frames the command as STX, command, ETX in a 128-byte buffer and writes command.Length +
        /// 2 bytes. ASCII encoding gives one byte per character, so the lengths line up; for
        /// example, "AB" goes out as 02 41 42 03.
        /// </summary>
        public void SendRawCommand(DRADEREX_Msg aMessage)
        {
            Uart485_Msg myRequest = (Uart485_Msg)aMessage;
            string command = myRequest.CommandString;

            byte[] _writeBuffer_;

            _writeBuffer_ = new byte[128];

            //----------------IMPORTANT!!!---
            //Ethernet flash controller does not use the checksum, but does expect the
            //command string to start with the STX (0x02) and end with the ETX (0x03)
            byte[] commandBytes = asciiTool_.GetBytes(command);
            _writeBuffer_[0] = 0x02;
            commandBytes.CopyTo(_writeBuffer_, 1);
            _writeBuffer_[commandBytes.Length + 1] = 0x03;
            //---------------------------

            mySP_.DiscardInBuffer();
            mySP_.Write(_writeBuffer_, 0, (command.Length + 2));
            // Waits until the driver has sent every byte before returning.
            while (mySP_.BytesToWrite > 0)
            {
                Thread.Sleep(1);
            }
        }


        /// <summary>
        /// Sends a command, ensures proper formation of command buffer and checksum.
        /// </summary>
        /// <param name="aMessage"></param>
        public void SendCommand(DRADEREX_Msg aMessage)
        {
            Uart485_Msg myRequest = (Uart485_Msg)aMessage;
            string command = myRequest.CommandString;
            // The unit ID goes first so that the checksum covers it.
            command = command.Insert(0, unit_ID_);

            // 485 specification Request Packet: STX(0x02) + Destination_ID + Command + "SUM" + ETX(0x03)
            byte[] _writeBuffer_;

            _writeBuffer_ = new byte[128];
            byte[] _checksumBytes_ = new byte[2];

            // STX(0X02) + Destination_ID + ... 
            _writeBuffer_[0] = 0x02;
            byte[] commandBytes = asciiTool_.GetBytes(command);
            // The checksum covers the unit ID and the command, but not STX or ETX.
            ComputeCheckSum(commandBytes, _checksumBytes_);

            commandBytes = asciiTool_.GetBytes(command);
            commandBytes.CopyTo(_writeBuffer_, 1);
            // The checksum characters follow the command text at index command.Length + 1 (the +1
            // skips STX), and ETX comes two places later. Example: command "AB" becomes "01AB",
            // whose bytes sum to 228; the checksum is "1C", and the frame is 02 '0' '1' 'A' 'B'
            // '1' 'C' 03, eight bytes, matching command.Length + 4.
            _checksumBytes_.CopyTo(_writeBuffer_, command.Length + 1);

            _writeBuffer_[command.Length+3] = 0x03; // ETX

            try
            {
                // Clears unread input so that ReadResponse sees only the reply to this command.
                mySP_.DiscardInBuffer();
                mySP_.Write(_writeBuffer_, 0, (command.Length + 4));
                while (mySP_.BytesToWrite > 0)
                {
                    Thread.Sleep(1);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw new CommException(CommLayerError.CommPortUnauthorizedException);
            }
            catch (System.IO.IOException e)
            {
                throw new CommException(CommLayerError.CommPortUnauthorizedException);
            }

        }

        /// <summary>
        /// Reads response, checks byte lengths and checksums.
        /// </summary>
        /// <returns></returns>
        public DRADEREX_Msg ReadResponse()
        {
            string endOfMessage;
            string responseString;
            byte[] bytes;
            byte[] commandBytes;
            byte[] checkSum = new byte[2];


            Uart485_Msg myMessage;

            try
            {
                // Discards any unsent output before waiting for the reply.
                mySP_.DiscardOutBuffer();
                endOfMessage = ((char)0x03).ToString();
                // Blocks until ETX arrives or ReadTimeout passes. The returned string excludes the
                // ETX, and a timeout becomes CommTimeoutException below.
                responseString = mySP_.ReadTo(endOfMessage);

                // The shortest accepted text before ETX is STX, two unit-ID characters and two
                // checksum characters: 5 characters.
                if (responseString.Length < 5)
                {
                    throw new CommException(CommLayerError.ZeroLengthResponseReceived);
                }

                bytes = asciiTool_.GetBytes(responseString);

                if (bytes[0] != 0x02)
                {
                    // Flushes the rest of the input so the next read starts from fresh bytes.
                    mySP_.DiscardInBuffer();
                    throw new CommException(CommLayerError.StxNotAtFrontOfIncomingBytes);
                }

                // Takes everything between STX and the two checksum characters, unit ID included.
                commandBytes = new byte[bytes.Length - 3];

                Array.Copy(bytes, 1, commandBytes, 0, (bytes.Length - 3));

                ComputeCheckSum(commandBytes, checkSum);

                // The checksum characters are the last two before ETX, and they must equal the
                // ones recomputed from the payload.
                if ((bytes[bytes.Length - 2] != checkSum[0]) || (bytes[bytes.Length - 1] != checkSum[1]))
                {
                    //CheckSum is 0x3030 = 48 48 = "00"
                    byte[] response_cs = new byte[2];

                    Array.Copy(bytes, bytes.Length - 2, response_cs, 0, 2);

                    Console.WriteLine("Checksum Error! Response: {0}, Response checksum {1}, Calculated Checksum {2}",
                        asciiTool_.GetString(bytes), asciiTool_.GetString(response_cs), asciiTool_.GetString(checkSum));
                    throw new CommException(CommLayerError.ChecksumError);
                }

                myMessage = new Uart485_Msg();
                // Skips the first two characters, the unit ID, without checking their value; for
                // "01FP0" plus its checksum, the message holds "FP0".
                myMessage.Initialize(asciiTool_.GetString(commandBytes, 2, (commandBytes.Length - 2)));
            }
            catch (TimeoutException e)
            {
                throw new CommTimeoutException();
            }

            return myMessage;
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// Negates the byte sum and writes its low byte as two uppercase hex ASCII digits, the high
        /// nibble in checkSum[0] and the low nibble in checkSum[1]. Digits 0–9 add 0x30, and 10–15
        /// add 0x37 to give 'A'–'F'. A zero sum gives "00"; a sum of 228 gives -228, whose low byte
        /// is 0x1C, so the result is "1C".
        /// </summary>
        private void ComputeCheckSum(byte[] msgBytes, byte[] checkSum) //msgBytes should include unit_id & command
        {
            int arraySum = 0;
            for (int i = 0; i < msgBytes.Length; i++)
            {
                arraySum += msgBytes[i];
            }
            arraySum = (-1) * arraySum;
            int byte_0 = (arraySum & 0x0F);
            if (byte_0 < 10)
            {
                checkSum[1] = Convert.ToByte(byte_0 + 0x30);
            }
            else
            {
                checkSum[1] = Convert.ToByte(byte_0 + 0x37);
            } 
            int byte_1 = (arraySum >> 4) & 0x0F;
            if (byte_1 < 10)
            {
                checkSum[0] = Convert.ToByte(byte_1 + 0x30);
            }
            else
            {
                checkSum[0] = Convert.ToByte(byte_1 + 0x37);
            }
        }

        /// <summary>
        /// Reads up to ETX and drops only the first character, without checking that it is STX;
        /// there is no unit ID or checksum to strip.
        /// </summary>
        public DRADEREX_Msg ReadRawResponse()
        {
            string endOfMessage;
            string responseString;
            byte[] bytes;
            byte[] commandBytes;

            Uart485_Msg myMessage;

            try
            {
                mySP_.DiscardOutBuffer();
                endOfMessage = ((char)0x03).ToString();
                responseString = mySP_.ReadTo(endOfMessage);
                bytes = asciiTool_.GetBytes(responseString);

                // Only an empty read is rejected; a lone STX yields an empty message.
                if (bytes.Length == 0)
                {
                    throw new CommException(CommLayerError.ZeroLengthResponseReceived);
                }

                commandBytes = new byte[bytes.Length - 1];

                Array.Copy(bytes, 1, commandBytes, 0, (bytes.Length - 1));

                string commandResponseString = asciiTool_.GetString(commandBytes, 0, commandBytes.Length);

                myMessage = new Uart485_Msg();
                myMessage.Initialize(commandResponseString);
            }
            catch (TimeoutException e)
            {
                throw new CommTimeoutException();
            }

            return myMessage;
        }

        /// <summary>
        /// Forces the Power PMAC to shift baud rate from 38400 to 115200 so that accurate Comm Timings can be ensured.
        /// </summary>
        /// <returns></returns>
        public bool EstablishFlashControllerConnection()
        {
            // Sends the raw connect command at the current baud rate first; any reply counts as
            // connected.
            FlashCommand Connect = new FlashCommand(0x00, 0x00, 0x0C, 0x00);
            Uart485_Msg connect = new Uart485_Msg();
            connect.Initialize(Connect.ComputeSendString());

            try
            {
                //Try sending firmware update request at 115200 baud rate.
                SendRawCommand(connect);
                Thread.Sleep(250);
                Uart485_Msg response = (Uart485_Msg)ReadRawResponse();

                return true;
            }
            catch (CommTimeoutException ex)
            {
                //FlashController is at 38400 baud, but we want to be at 115200, so send shift baud command and run again.
                int previousBaudRate = mySP_.BaudRate;
                mySP_.BaudRate = 9600; //Must change mySP_ to 9600 baud to send at 38400 baud
                // On a second timeout, the original rate is restored and the method reports
                // failure.
                try
                {
                    SendRawCommand(connect);
                    Thread.Sleep(250);
                    Uart485_Msg response = (Uart485_Msg)ReadRawResponse();
                }
                catch (CommTimeoutException e)
                {
                    mySP_.BaudRate = previousBaudRate;
                    return false;
                }

                // Once the controller answers at the slower setting, it is told to switch to
                // 115200. No reply to this command is read; after a 250 ms pause, the local port
                // follows.
                FlashCommand shiftBaudCommand = new FlashCommand(0x04, 0x00, 0x0D, 115200);
                Uart485_Msg shiftBaud = new Uart485_Msg();
                shiftBaud.Initialize(shiftBaudCommand.ComputeSendString());

                SendRawCommand(shiftBaud);
                Thread.Sleep(250);
                mySP_.BaudRate = 115200;

                return true;
            }
            catch (CommException ex)
            {
                // Other comm errors, such as a malformed reply, are only logged and still count as
                // connected.
                Console.WriteLine("Comm Exception: {0}", ex.ErrorType.ToString());
                return true;
            }
        }

        /// <summary>
        /// Called after EstablishFlashControllerConnection command has been ensured and all of the flashing data has been transmitted to the Power PMAC.
        /// </summary>
        /// <returns></returns>
        public bool EraseFlashMemory()
        {
            FlashCommand eraseFlashCommand = new FlashCommand(0x00, 0x00, 0x06, 0x00);
            Uart485_Msg eraseFlash = new Uart485_Msg();
            eraseFlash.Initialize(eraseFlashCommand.ComputeSendString());

            // Sent raw, but the reply is read with the checksummed ReadResponse, so it must carry
            // a unit ID and a valid checksum.
            SendRawCommand(eraseFlash);
            mySP_.ReadTimeout = 180000; //Erasing flash could take up to 3 minutes.

            try
            {
                // The long timeout applies to the blocking ReadTo inside ReadResponse.
                Uart485_Msg response = (Uart485_Msg)ReadResponse();

                //Response from Board is returned as FP_ + CheckSum, which we expect to be FP0~~
                return ((response.CommandString == "FP0") ? true : false);
            }
            catch (CommTimeoutException ex)
            {
                // A timeout means no answer arrived within the long timeout, and the method
                // reports failure.
                return false;
            }
            catch (CommException ex)
            {
                Console.WriteLine("Comm Exception: {0}", ex.ErrorType.ToString());
                // Other comm errors are logged and still reported as success.
                return true;
            }
            finally
            {
                // Restores 250 ms in every case, replacing any timeout set earlier through
                // SetResponseTimeout.
                mySP_.ReadTimeout = 250;
            }
        }

        #endregion
    }
}
