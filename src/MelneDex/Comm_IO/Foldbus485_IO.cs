/*
 * Drives a serial port with a binary request/response protocol. Each request carries a fixed
 * device address, a rolling packet ID, two function-code bytes, a zero reserved byte, a length,
 * the data, and a one-byte checksum that makes the frame's byte sum zero modulo 256.
 * SetCommPortSettings must run first (the public constructor calls it), then OpenCommDevice, which
 * opens the port and sets isCommOpen_. SendCommand builds and writes a frame and advances
 * packetID_. ReadResponse must follow it: it polls for the reply, rejects one whose address or
 * packet ID differs from what was just sent, checks the checksum, and turns an error-flagged reply
 * into an exception.
 */
using System;
using System.IO.Ports;
using System.Threading;
using MelneDex.CommHelperTypes;
using MelneDex.Message;

namespace MelneDex.Comm_IO
{
    public class Foldbus485_IO : iComm_IO
    {
        /// <summary>
        /// Configured by SetCommPortSettings; opened and closed only through OpenCommDevice and
        /// CloseCommDevice, which keep isCommOpen_ in step with it.
        /// </summary>
        private SerialPort mySP_ = new SerialPort();

        /// <summary>
        /// Static, so the count of UnauthorizedAccessException retries is shared by every instance;
        /// it goes back to 0 on a successful open or once the retry limit is reached.
        /// </summary>
        private static int commPortOpenRetries_ = 0;
        private bool isCommOpen_ = false;
        /// <summary>
        /// Written as the first byte of every request; a reply whose first byte differs is rejected
        /// with WrongDeviceAddress.
        /// </summary>
        private byte deviceAddress_ = 0x01;
        /// <summary>
        /// Incremented before each send and wraps from 255 to 0; ReadResponse compares the reply's
        /// second byte against it, so it must hold the ID of the most recent request.
        /// </summary>
        private byte packetID_;
        private CommLogRequestCallback loggingRequestCallback_;
        private CommLogResponseCallback loggingResponseCallback_;

        public Foldbus485_IO(RS485_spec rs485_spec)
        {
            SetCommPortSettings(rs485_spec);
        }

        private Foldbus485_IO()
        {
        }

        /// <summary>
        /// A null spec throws before any port property is touched; calling this again before
        /// OpenCommDevice replaces every setting.
        /// </summary>
        public void SetCommPortSettings(RS485_spec rs485_spec)
        {
            if (null == rs485_spec)
                throw new Exception("RS485 Settings not set");

            mySP_.PortName = rs485_spec.CommPort;
            mySP_.BaudRate = rs485_spec.BaudRate;
            mySP_.DataBits = rs485_spec.DataBits;
            mySP_.StopBits = rs485_spec.StopBits;
            mySP_.Parity = rs485_spec.Parity;
            mySP_.Handshake = System.IO.Ports.Handshake.None;
            mySP_.ReadTimeout = 250; //Time in ms
            // DiscardNull stays at its default, false: Mono's SerialPort does not implement its setter.
            mySP_.ReadBufferSize = 128;
            mySP_.WriteBufferSize = 128;
            mySP_.RtsEnable = true;  //Request to Send
        }

        /// <summary>
        /// Returns an indication if the physical device is open and communication with the device is possible.
        /// </summary>
        /// <returns></returns>
        public bool IsCommOpen()
        {
            return isCommOpen_;
        }

        /// <summary>
        /// Checks that the port settings are non-empty, then opens the port; if isCommOpen_ is
        /// already true it returns true without touching the port.
        /// </summary>
        public bool OpenCommDevice()
        {
            if ((null == mySP_.PortName) || (0 == mySP_.BaudRate) || (0 == mySP_.DataBits) || (0 == mySP_.ReadTimeout))
            {
                throw new Exception("Comm Port Settings not set");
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
                    throw new CommException(CommLayerError.CommPortOpenFailed, e);
                }
                catch (System.UnauthorizedAccessException e)
                {
                    Console.WriteLine("UnauthorizedException received trying to open comm port {0}. Retry #{1}", mySP_.PortName, commPortOpenRetries_+1);
                    // Retries by recursion after a one-second pause. The first failure makes the
                    // count 1, and the fifth consecutive failure reaches 5, resets the count and
                    // throws, so at most five open attempts are made. A success inside the
                    // recursive call sets isCommOpen_, and this outer call then returns true.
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
                    throw new CommException(CommLayerError.CommPortOpenFailed);
                }
            }

            return true;
        }

        /// <summary>
        /// Clears isCommOpen_ in finally, so the object reports closed even when Close raises
        /// UnauthorizedAccessException, which is swallowed; the method always returns true.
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

        /// <summary>
        /// Sets the SerialPort read timeout. ReadResponse waits with its own polling counter and
        /// calls Read only once the bytes are already buffered.
        /// </summary>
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

        public int ReceivedBytesCount()
        {
            return mySP_.BytesToRead;
        }

        /// <summary>
        /// Frame layout is [address, packetID, funcHigh, funcLow, 0, N, data..., checksum], 7 + N
        /// bytes; for N = 2 the array is 9 bytes and the checksum lands at index 8.
        /// </summary>
        public void SendCommand(DRADEREX_Msg sendMessage)
        {
            FoldbusMessage request = (FoldbusMessage)sendMessage;

            // Computer the total length of the message
            byte[] bytes = null;
            int messageLength = 7 + request.DataLength;

            bytes = new byte[messageLength];

            // Incremented before the frame is built, so the frame and the later ReadResponse check
            // both use the new value.
            packetID_++;

            // create the request packet
            byte funcCodeHigh = request.FunctionCodeHigh;
            byte funcCodeLow = request.FunctionCodeLow;
            byte reservedByte = 0;
            byte dataLength = request.DataLength;
            byte[] dataBytes = request.Data;

            bytes[0] = deviceAddress_;
            bytes[1] = packetID_;
            bytes[2] = funcCodeHigh;
            bytes[3] = funcCodeLow;
            bytes[4] = reservedByte;
            bytes[5] = dataLength;

            if (dataLength != 0)
                Array.Copy(dataBytes, 0, bytes, 6, dataLength);

            // Computed over the whole array while its last slot is still 0, so the sum covers
            // exactly the header and data bytes.
            byte checksumByte = ComputeChecksum(bytes);
            bytes[6 + dataLength] = checksumByte;

            try
            {
                // Drops any unread bytes so that ReadResponse sees only the reply to this request.
                mySP_.DiscardInBuffer();

                mySP_.Write(bytes,0,bytes.Length);

                // Blocks until the driver has sent every byte, so the reply wait starts only after
                // transmission ends.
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
            finally
            {
                // Runs whether the write succeeded or threw, so the log sees every frame that was
                // attempted.
                if (loggingRequestCallback_ != null)
                {
                    loggingRequestCallback_(bytes);
                }
            }
        }

        /// <summary>
        /// Reads the 6-byte header, then N data bytes and the checksum byte; each wait polls
        /// BytesToRead once per one-millisecond sleep.
        /// </summary>
        public DRADEREX_Msg ReadResponse()
        {
            byte[] headerBytes = new byte[6];
            byte[] dataBytes = null;
            // A single budget of 250 sleep iterations, shared by the header, data and checksum
            // waits and not reset between them.
            int timeOut = 250;


            mySP_.DiscardOutBuffer();

            while (mySP_.BytesToWrite > 0)
            {
                Thread.Sleep(1);
            }

            int messageLength = 6; //Header byte length is 6 bytes + N number of bytes (read until we have) + checks for checksum byte (1 byte)

            while (mySP_.BytesToRead < messageLength)
            {
                Thread.Sleep(1);
                if( --timeOut <= 0 ) {
                    Console.WriteLine( "Timed out waiting for header" );
                    throw new CommTimeoutException();
                }
            }

            mySP_.Read(headerBytes , 0, messageLength);

            byte devAddress = headerBytes[0];
            byte packetId = headerBytes[1];
            byte dataLength = headerBytes[5];

            // Address and packet checks run before the data and checksum are read, so on either
            // failure those bytes stay in the input buffer until the next SendCommand discards
            // them.
            if (devAddress != deviceAddress_)
            {
                throw new CommException(CommLayerError.WrongDeviceAddress);
            }

            if (packetId != packetID_)
            {
                throw new CommException(CommLayerError.PacketMismatch);
            }

            if (dataLength > 0)
            {
                dataBytes = new byte[dataLength];

                // Waits for N data bytes plus the trailing checksum, so the checksum read below
                // finds its byte already buffered.
                while (mySP_.BytesToRead < (dataLength+1)) {   // one extra byte for checksum
                    Thread.Sleep( 1 );
                    if( --timeOut <= 0 ) {
                        Console.WriteLine( "Timed out waiting for Data" );
                        throw new CommTimeoutException();
                    }
                }

                mySP_.Read(dataBytes, 0, dataLength);
            }
            else
            {
                dataBytes = new byte[0];

                while (mySP_.BytesToRead < 1) {   // checksum byte
                    Thread.Sleep( 1 );
                    if( --timeOut <= 0 ) {
                        Console.WriteLine( "Timed out waiting for Checksum" );
                        throw new CommTimeoutException();
                    }
                }
            }

            if (mySP_.BytesToRead < 1) //Check Checksum value to see if we are okay.
            {
                throw new CommException(CommLayerError.ChecksumError);
            }

            byte[] checksum = new byte[1];
            mySP_.Read(checksum, 0, 1); //Read last byte, which is the Checksum.

            // Example: header and data that sum to 0x1F4 need checksum 0x0C, giving 0x200, whose
            // low byte is 0, so validation passes.
            bool result = ValidateIncomingBytes(headerBytes, dataBytes, checksum);

            if (!result) //All the bytes don't add up to 0xFF, which is what we expect.
            {
                throw new CommException(CommLayerError.ChecksumError);
            }

            // A set high bit in the echoed high function-code byte marks an error reply. Its first
            // data byte is cast to ExceptionResponses and thrown; an error reply with no data is
            // treated as a format error.
            if ((headerBytes[2] & 0x80) > 0) //MS Bit is set
            {
                //Was an Exception code and we are in formation.
                if (dataLength > 0)
                {
                    Console.WriteLine("Black Box Exception Response: {0}", ((ExceptionResponses)dataBytes[0]).ToString());
                    throw new LowLayerCommException((ExceptionResponses)dataBytes[0]);
                }
                else
                {
                    throw new CommException(CommLayerError.DataFormatIncorrect);
                }
            }

            // Logged only for replies that passed every check and carry no error flag; the
            // checksum byte is not passed to the callback.
            if (loggingResponseCallback_ != null)
            {
                loggingResponseCallback_(headerBytes, dataBytes);
            }

            // Built from the reply's function codes, reserved byte, length and data; the address,
            // packet ID and checksum are dropped.
            FoldbusMessage response = new FoldbusMessage(headerBytes[2], headerBytes[3], headerBytes[4], dataLength, dataBytes);

            return response;
        }

        /// <summary>
        /// Adds every header, data and checksum byte in an int and accepts the frame only when the
        /// low 8 bits of the total are zero.
        /// </summary>
        private bool ValidateIncomingBytes(byte[] headerBytes, byte[] dataBytes, byte[] checksum)
        {
            int wheresMyChecksum = 0;
            int j=0;

            for (j = 0; j < headerBytes.Length; j++)
            {
                wheresMyChecksum += headerBytes[j];
            }

            for (j = 0; j < dataBytes.Length; j++)
            {
                wheresMyChecksum += dataBytes[j];
            }

            for (j = 0; j < checksum.Length; j++)
            {
                wheresMyChecksum += checksum[j];
            }

            if (0 != (wheresMyChecksum & 0x00FF)) return false;

            return true;
        }

        /// <summary>
        /// Adds the bytes in a byte, so the sum wraps modulo 256, then returns its two's complement
        /// so that sum plus checksum is 0 modulo 256.
        /// </summary>
        private byte ComputeChecksum(byte[] byteList)
        {
            byte retVal = 0;
            for (int i = 0; i < byteList.Length; i++)
            {
                retVal += byteList[i];
            }

            return TwosComplementByte(retVal);
        }

        /// <summary>
        /// Negates a byte bit by bit: it keeps every bit up to and including the lowest set bit and
        /// inverts the rest. Example: 0x06 (00000110) keeps the low 10 and inverts the upper six
        /// bits, giving 0xFA, and 0x06 + 0xFA = 0x100. An input of 0 leaves bitVal at 0x100 after
        /// the first loop, and the final mask turns that back into 0.
        /// </summary>
        private byte TwosComplementByte(byte aByte)
        {
            int tempByte = Convert.ToInt16(aByte);
            int j = 0;
            int retVal = 0;
            int bitVal = 0x01;
            // Scans upward for the lowest set bit; j ends at its index, or at 8 if no bit is set.
            while ((j < 8) && (0 == (tempByte & bitVal)))
                bitVal = (0x01 << (++j));

            retVal |= bitVal;
            // Each higher bit of the result is the inverse of the matching input bit.
            while (++j < 8)
            {
                bitVal = (0x01 << j);
                retVal |= (0 == (tempByte & bitVal)) ? bitVal : 0x00;
            }

            return Convert.ToByte(retVal & 0xFF);
        }

        #region METHODS NOT USED ON THIS INTERFACE

        /// <summary>
        /// Raw frames are not supported by this driver, and this call always throws.
        /// </summary>
        public void SendRawCommand(DRADEREX_Msg msg)
        {
            throw new Exception("Raw commands not implemented yet.");
        }
        #endregion

    }
}
