/*
 * Carries the Foldbus protocol over UDP. OpenCommDevice binds a UdpClient to the configured local
 * port and connects it to the controller at that port plus one. SendCommand performs the whole
 * exchange: it sends a frame of packet ID, two function-code bytes, a reserved byte, a length and
 * the data, resends until a reply with the same packet ID arrives, and stores that reply's header
 * and data in fields. ReadResponse only turns those fields into a message, so it must follow
 * SendCommand. PhysicalDevice must be set first, because both methods read its StopCommunicating
 * flag, which makes them return early; TemporaryStatusChange reports a controller that is slow to
 * answer.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Threading;
using MelneDex.CommHelperTypes;
using MelneDex.Message;
using DRADEREX.Pathfinder.Utilities;
using Delegates = DRADEREX.Pathfinder.Utilities.Delegates;

namespace MelneDex.Comm_IO
{
    /// <summary>
    /// Provides the interface to the Ethernet physical layer as defined by the 
    /// Foldbus protocol specifications.   The specification states that the 
    /// message sent contains a header - which consists of four bytes plus a 
    /// number of datagram bytes.
    /// </summary>
    public class FoldbusEthernet_IO : iComm_IO, IDisposable
    {
        /// <summary>
        /// OpenCommDevice accepts ports from 1023 through 65536 inclusive.
        /// </summary>
        private const int MIN_PORT              = 1023;
        private const int MAX_PORT              = 65536;
        private const string PORT_OUTSIDE_RANGE = "PORT Number Must be Between 1024 And 65536";
        private const string SEND_BUFFER_NULL   = "The Send Byte Array can not be NULL when Sending";
        private const string DISPOSED           = "Object is already disposed";

        #region Private Fields

        private FoldingMachinePhysicalDevice physicalDevice;
        /// <summary>
        /// Reply header without the packet ID: funcHigh, funcLow, reserved, length. Written by
        /// SendCommand and read by ReadResponse and ReceivedBytesCount.
        /// </summary>
        private byte[] headerBytes = new byte[4];

        private UdpClient udpclient_;
        /// <summary>
        /// Rolling byte-sized packet ID. SendCommand skips 0 when it wraps from 255, so 0 is sent
        /// only as the very first ID or after a zero-ID reply resets it.
        /// </summary>
        private byte Packet = 0;
        private byte[] dataBytes;
        private byte dataLength;

        private IPAddress controllerAddress_;
        private int portNumber_;
        private CommLogRequestCallback loggingRequestCallback_;
        private CommLogResponseCallback loggingResponseCallback_;
        #endregion

        /// <summary>
        /// Raised with true after the eleventh send of one request has been waited on, and with
        /// false when SendCommand later leaves its loop without an exception.
        /// </summary>
        public event Delegates.BoolDelegate TemporaryStatusChange;
        
        
        
        #region Public Properties
        public FoldingMachinePhysicalDevice PhysicalDevice
        {
            get { return physicalDevice; }
            set { physicalDevice = value; }
        }

        /// <summary>
        /// True while a UdpClient exists, that is, while the connection is open.
        /// </summary>
        protected bool Disposed
        {
            get { lock( this ) return ( udpclient_ != null ); }
        }
        #endregion

        #region Constructor / Destructor
        public FoldbusEthernet_IO(string controllerAddress, int portNumber)
        {
            //Assumes a valid, fully constructed IP Address - no checking at this point.
            controllerAddress_ = IPAddress.Parse(controllerAddress);
            portNumber_ = portNumber;
        }

        /// <summary>
        /// Default Constructor - Made private because we must be assigned to a valid address or portnumber.
        /// </summary>
        private FoldbusEthernet_IO()
        {
        }

        /// <summary>
        /// The finalizer closes the socket when Dispose was never called.
        /// </summary>
        ~FoldbusEthernet_IO()
        {
            Cleanup();
        }
        #endregion

        #region IComm_IO Interface Members

        /// <summary>
        /// Opens the specified connection.
        /// </summary>
        /// <returns></returns>
        public bool OpenCommDevice()
        {
            // Calling this while a client already exists throws ObjectDisposedException, so
            // CloseCommDevice must run before reopening.
            if (portNumber_ < MIN_PORT || portNumber_ > MAX_PORT)
            {
                throw new ArgumentOutOfRangeException( PORT_OUTSIDE_RANGE );
            }

            if (udpclient_ != null)
            {
                throw new ObjectDisposedException( DISPOSED );
            }

            // The controller endpoint is the local port plus one; for example, local port 5000
            // talks to remote port 5001.
            IPEndPoint myEndPoint = new IPEndPoint( controllerAddress_.Address , portNumber_+1);
            this.udpclient_ = new UdpClient( portNumber_ );
            udpclient_.DontFragment = true;

            try
            {
                // Connect on UDP only fixes the default remote endpoint. On failure the client is
                // closed and nulled, so IsCommOpen stays false and a later open can try again.
                udpclient_.Connect( myEndPoint );

                //if we get this far, return true.
                return true;
            }
            catch( SocketException ex )
            {
                udpclient_.Close();
                udpclient_ = null;
                throw new CommException( CommLayerError.SocketCouldNotConnect , ex );
            }
        }

        /// <summary>
        /// Send a command.
        /// </summary>
        /// <param name="sendMessage"></param>
        public void SendCommand(DRADEREX_Msg sendMessage)
        {
            if( udpclient_ == null )
            {
                throw new ObjectDisposedException( DISPOSED );
            }
            FoldbusMessage request = (FoldbusMessage)sendMessage;
            // Request layout is [packetID, funcHigh, funcLow, reserved, N, data...], 5 + N bytes;
            // unlike the serial frame, it has no address and no checksum.
            int requestLength = request.GetDataLength() + 5;
            byte[] requestBuffer = new byte[requestLength];

            requestBuffer[0] = Packet;
            requestBuffer[1] = request.FunctionCodeHigh;
            requestBuffer[2] = request.FunctionCodeLow;
            requestBuffer[3] = request.ReservedByte;
            requestBuffer[4] = request.DataLength;
           
            // The ID is advanced right after being written, so requestBuffer[0] keeps this
            // request's ID for matching the reply.
            Packet++;
            if (Packet == 0)
            {
                Packet = 1;
            }
            
            if (request.DataLength > 0)
            {
                Array.Copy( request.Data , 0 , requestBuffer , 5 , request.DataLength );
            }
            
            IPEndPoint myEndPoint = new IPEndPoint( controllerAddress_.Address , portNumber_+1);
            byte[] responseBuffer = null;
            int retryCount = 0;
            // Resend interval: each pass sends, then waits up to this long for data, and a silent
            // pass loops back and sends again. The loop has no retry cap; it ends only on a
            // matching reply, the stop flag or a socket exception.
            int resendTimeOut = 50; /* ms */
            while( true ) 
            {
                if( !physicalDevice.StopCommunicating )
                {
                    try
                    {
                        udpclient_.Send( requestBuffer , requestBuffer.Length );
                    }
                    catch( SocketException ex )
                    {
                        Console.WriteLine("Socket Exception received in FoldbusEthernet_IO::SendCommand():" + ex.Message);
                        throw new CommException( CommLayerError.CommConnectionLost );
                    }

                    // there are two modes of response.  we may be waiting for the response or we may need to retransmit the request
                    DateTime waitStartTime = DateTime.Now;
                    TimeSpan waitSpan;
                    do
                    {
                        Thread.Sleep( 1 );  // this sleep is multithreading related.  could be much shorter granted
                        waitSpan = DateTime.Now - waitStartTime;
                    }
                    while( waitSpan.TotalMilliseconds < resendTimeOut && udpclient_.Available == 0 );

                    // The post-increment compares the old count, so this branch fires once per
                    // call, on the eleventh send; after that, each resend waits 500 ms.
                    if( (retryCount++ ) == 10 )
                    {
                        resendTimeOut = 500;
                        ForceTemporaryStatusChange( true );
                    }

                    if( udpclient_.Available == 0 )
                    {
                        continue;
                    }
                }

                //refresh
                do 
                {
                    // Drains every queued datagram and keeps only the last one. This loop is
                    // reached either with data available or with StopCommunicating set, in which
                    // case it breaks without receiving.
                    if( physicalDevice.StopCommunicating )
                    {
                        break;
                    }

                    try
                    {
                        responseBuffer = udpclient_.Receive( ref myEndPoint );
                    }
                    catch( SocketException ex)
                    {
                        Console.WriteLine("Socket Exception received in FoldbusEthernet_IO::ReadResponse():" + ex.Message);
                        throw new CommException(CommLayerError.CommConnectionLost);
                    }
                }
                while( udpclient_.Available != 0 );

                // When the stop flag is set, the method leaves without storing a reply or logging
                // the request.
                if( physicalDevice.StopCommunicating )
                {
                    break;
                }

                // a reply shorter than its header or its announced data length is treated like a lost reply
                if( responseBuffer == null || responseBuffer.Length < 5 || responseBuffer.Length < 5 + responseBuffer[4] )
                {
                    // Continuing returns to the top of the loop, which sends the request again.
                    continue;
                }

                // A non-matching reply with ID 0 resets the counter: Packet and this request's ID
                // both become 0, so the check below accepts it and the next request goes out with
                // ID 0. Example: request 7 receives reply 0, which is accepted; the next request
                // uses 0, and the one after that uses 1.
                if( responseBuffer[0] != requestBuffer[0] && responseBuffer[0] == 0 )
                {
                    // either send all 0's or we received a reply from an earlier request that was sent prior to loosing the controller.
                    Packet = 0;
                    requestBuffer[0] = 0;
                }

                // A nonzero mismatched ID falls through to the top of the loop and triggers
                // another send.
                if( responseBuffer[0] == requestBuffer[0] )
                {
                    break;
                }
            }

            // Only the slow-path branch sets the 500 ms interval, so this pairs its offline notice
            // with an online one.
            if( resendTimeOut == 500 )
            {
                ForceTemporaryStatusChange( false );
            }

            if( physicalDevice.StopCommunicating )
            {
                return;
            }

            // Skips the packet ID at index 0. The stored header holds the function codes, reserved
            // byte and length, and the data starts at index 5.
            headerBytes[0] = responseBuffer[1];
            headerBytes[1] = responseBuffer[2];
            headerBytes[2] = responseBuffer[3];
            headerBytes[3] = responseBuffer[4];

            //assign the length of incoming data.
            dataLength = headerBytes[3];

            if (dataLength > 0)
            {
                dataBytes = new byte[dataLength];
                Array.Copy(responseBuffer, 5, dataBytes, 0, dataLength);
            }
            else
            {
                dataBytes = new byte[0];   
                //If no data is coming back.
            }

            // The request is logged only after a matching reply, with the buffer holding the ID
            // actually used.
            if ( loggingRequestCallback_ != null)
            {
                loggingRequestCallback_(requestBuffer);
            }
        }

        /// <summary>
        /// Always starts out with a packet of 4 bytes + N datagram bytes.
        /// </summary>
        /// <returns></returns>
        public DRADEREX_Msg ReadResponse()
        {
            // Returns null rather than a message while communication is stopped, so callers must
            // handle null.
            if( physicalDevice.StopCommunicating )
            {
                return null;
            }

            if( udpclient_ == null )
            {
                throw new ObjectDisposedException( DISPOSED );
            }

            
            // Logs the stored reply before the error check, so error replies are logged too.
            if (loggingResponseCallback_ != null)
            {
                loggingResponseCallback_(headerBytes, dataBytes);
            }
      

            // The high bit of the high function-code byte marks an error reply. The first data
            // byte is thrown as ExceptionResponses, and an error reply with no data is treated as
            // a format error.
            if ((headerBytes[0] & 0x80) > 0) //MS Bit is set
            {
                //Was an Exception code and we are in formation.
                if (dataLength > 0)
                {
                    Console.WriteLine("Black Box Exception Response: {0}", ((ExceptionResponses)dataBytes[0]).ToString());
                    throw new LowLayerCommException( ( ExceptionResponses )( int )dataBytes[0] );
                }
                else
                {
                    throw new CommException(CommLayerError.DataFormatIncorrect);
                }
            }
            
            
            // Uses the fields from the last SendCommand, so calling this twice returns the same
            // reply again.
            return new FoldbusMessage( headerBytes[0] , headerBytes[1] , headerBytes[2] , headerBytes[3] , dataBytes );
        }

        public bool IsCommOpen()
        {
            return ( udpclient_ != null );
        }

        /// <summary>
        /// Dispose nulls the client, so this returns false after closing.
        /// </summary>
        public bool CloseCommDevice()
        {
            Dispose();
            return ( udpclient_ != null );
        }

        public int ReceivedBytesCount()
        {
            if( udpclient_ == null )
            {
                throw new ObjectDisposedException( DISPOSED );
            }
            // Counts the stored reply's four header bytes plus its data, not the bytes waiting on
            // the socket.
            return dataLength+4;
        }

        public void SetResponseTimeout(int milliSeconds)
        {
            // Only checks that the client exists; reply timing is governed by the resend intervals
            // in SendCommand.
            if( udpclient_ == null )
            {
                throw new ObjectDisposedException( DISPOSED );
            }
            //no-op
        }

        #endregion

        public void SetLoggingRequestCallback(CommLogRequestCallback callback)
        {
            loggingRequestCallback_ = callback;
        }

        public void SetLoggingResponseCallback(CommLogResponseCallback callback)
        {
            loggingResponseCallback_ = callback;
        }

        #region IDisposable Members

        /// <summary>
        /// Locks on this so that concurrent Dispose calls close the socket once; the finalizer is
        /// suppressed only when there was a client to close.
        /// </summary>
        public void Dispose()
        {
            lock( this )
            {
                if( udpclient_ != null )
                {
                    Cleanup();
                    GC.SuppressFinalize( this );
                }
            }
        }

        #endregion

        /// <summary>
        /// Virtual so that a subclass can release more; it does nothing when the client is already
        /// null.
        /// </summary>
        protected virtual void Cleanup()
        {
            if( udpclient_ != null )
            {
                udpclient_.Close();
                udpclient_ = null;
            }
        }

        /// <summary>
        /// Raises TemporaryStatusChange only when a handler is attached.
        /// </summary>
        private void ForceTemporaryStatusChange( bool isOffline )
        {
            if( TemporaryStatusChange != null )
            {
                TemporaryStatusChange( isOffline );
            }
        }
    }
} // end of namespace
