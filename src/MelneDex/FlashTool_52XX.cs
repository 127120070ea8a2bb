/*
 * Reprograms a controller's 128 KiB flash from an S-record file, over UDP or, when a UDP probe
 * gets no answer, over TCP. The constructor picks the transport. UpdateControllerFlashMemory then
 * runs build, erase, program and lock in that order, and the chain stops at the first step that
 * returns false. Every request goes through UDPTCPSend, which chooses its path by whether
 * udpclient_ is set and, on UDP, stamps each datagram with the shared Packet sequence byte.
 * RetrieveBoardData is a separate query for the board's revision and serial number.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MelneDex.CommHelperTypes;

namespace MelneDex
{
	public class FlashTool_52XX : FlashToolBase
	{
		/// <summary>
		/// When non-null the tool talks UDP, and every method tests this field to choose between
		/// datagrams and flashSocket_, which is used only when this is null.
		/// </summary>
		private UdpClient udpclient_ = null;
		private IPAddress controllerAddress_;
		private int flashPortNumber_;
		/// <summary>
		/// Sequence byte put in front of each UDP datagram and expected back as the first byte of
		/// the reply.
		/// </summary>
		private byte Packet = 0;

		private string revision_;
		private string serialNumber_;

		private string s_FileName_;
		/// <summary>
		/// Flash image indexed by flash address, rebuilt by each BuildCodeBuffer call; 0xFF marks
		/// bytes no record wrote.
		/// </summary>
		private byte[] codeBuffer_;
		private int recordCount_;
		/// <summary>
		/// One past the last data byte of the last S3 record read, used as the 100% mark for
		/// progress.
		/// </summary>
		private UInt32 finalAddress_;
		private Socket flashSocket_;
		private string flashIPAddress;

		public string SerialNumber 
		{
			get { return this.serialNumber_; }
		}
		public string Revision
		{
			get { return this.revision_; }
		}


        /// <summary>
        /// Connects at once, so a constructed tool already has its transport chosen;
        /// IPAddress.Parse throws on malformed address text.
        /// </summary>
        public FlashTool_52XX(string flashFileName, string flashIPAddress, int flashPortNumber)
        {
            this.s_FileName_ = flashFileName;
            this.finalAddress_ = 0;
            this.recordCount_ = 0;

            this.controllerAddress_ = IPAddress.Parse(flashIPAddress);
            this.flashPortNumber_ = flashPortNumber;
            this.flashIPAddress = flashIPAddress;
            this.SetUpConnection();
        }


		private FlashTool_52XX()
		{
		}

		/// <summary>
		/// Over TCP the whole sequence runs a second time after a fresh SetUpConnection, which
		/// probes UDP first again, so the second pass may go out over UDP.
		/// </summary>
		public override bool UpdateControllerFlashMemory()
		{
			if (udpclient_ == null)
			{
				if (BuildCodeBuffer() == true &&
					EraseControllerFlashMemory() == true &&
					SendProgram() == true &&
					SendLockCommand() == true)
				{
					// The progress display and the sequence counter are reset before reconnecting,
					// so the next probe starts from sequence 0.
					SendPercentCompleteEvent(0);
					this.Packet = 0;
					this.SetUpConnection();
					if (BuildCodeBuffer() == true &&
						EraseControllerFlashMemory() == true &&
						SendProgram() == true &&
						SendLockCommand() == true)
					{
						Dispose();
						SendFlashCompleteEvent(true);
						return true;
					}
					return false;
	
				}
				else
					return false;
			}
			else
			{
				if (BuildCodeBuffer() == true &&
					EraseControllerFlashMemory() == true &&
					SendProgram() == true &&
					SendLockCommand() == true)
				{
					Dispose();
					SendFlashCompleteEvent(true);
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// Allows up to 300000 ms for the three-byte reply and counts success only when byte 2 is
		/// 0x4F. An empty array means UDPTCPSend has already reported a timeout or a disconnect.
		/// </summary>
		public override bool EraseControllerFlashMemory()
		{
			bool status = false;
			byte[] responseBytes;

			Console.WriteLine("Sending Flash Erase");

			byte[] bytes = { 0x66, 0x65 };								// fe = flash erase
			responseBytes = UDPTCPSend(bytes, 300000, 3);

			 if (responseBytes.Length == 0 ||
				 responseBytes[2] != 0x4F)
			{
				// A failure closes the link and raises both the error and an erase-complete event
				// carrying false.
				Dispose();
			    SendFlashErrorEvent(CommLayerError.FlashProgramEraseFail);
				SendEraseCompleteEvent(status);
				return false;
			}

			Console.WriteLine("Flash erase successful");
			status = true;
			SendEraseCompleteEvent(status);
			return status;
		}

		/// <summary>
		/// Expects a 27-byte reply that ProcessCRC accepts. The revision is one ASCII character at
		/// offset 7, and the serial number is ASCII from offset 8 up to the first zero byte.
		/// </summary>
		public void RetrieveBoardData()
		{
			byte[] responseBytes;
			byte[] bytes = new byte[] { 0x66, 0x75, 0x04, 0x00, 0x00, 0x04, 0x20 };  //fu (board rev and serial num)
			int stringLength;

			if (udpclient_ == null)
				Console.WriteLine("TCP Retrieving Board Data");
			else
				Console.WriteLine("UDP Retrieving Board Data");

			responseBytes = UDPTCPSend(bytes, 500, 27);

			if (responseBytes.Length == 0 ||
				ProcessCRC(responseBytes) == false)
			{
				Dispose();
				SendFlashErrorEvent(CommLayerError.ChecksumError);
				return;
			}

			revision_ = Encoding.ASCII.GetString(responseBytes, 7, 1);
			// Turns the position of the first zero byte at or after offset 8 into a length; a zero
			// at offset 16 gives an 8-character serial.
			stringLength = Array.IndexOf(responseBytes, (byte) 0, 8) - 8;
			serialNumber_ = Encoding.ASCII.GetString(responseBytes, 8, stringLength);

			Console.WriteLine("Board Revision: {0}, Serial Number: {1}", revision_, serialNumber_);
		}

		/// <summary>
		/// Closes whichever transport is active; the fields are not cleared.
		/// </summary>
		public void Dispose()
		{
			if (udpclient_ != null)
				udpclient_.Close();
			else if (flashSocket_ != null)
				flashSocket_.Close();
		}

		/// <summary>
		/// Binds a UdpClient to local port flashPortNumber_, aimed at the controller's port
		/// flashPortNumber_ + 1. Any reply to the 5000 ms NoOp probe keeps UDP. Silence or a
		/// SocketException drops it and opens TCP to flashPortNumber_ itself, and a failed TCP
		/// connect propagates as an exception.
		/// </summary>
		private void SetUpConnection()
		{
			if (udpclient_ != null)
			{
				udpclient_.Close();
				udpclient_ = null;
			}

			if (flashSocket_ != null)
			{
				flashSocket_.Close();
				flashSocket_ = null;
			}

			IPEndPoint endPoint = new IPEndPoint(controllerAddress_.Address, flashPortNumber_ + 1);
			udpclient_ = new UdpClient(flashPortNumber_);
			udpclient_.DontFragment = true;
	
			try
			{
				udpclient_.Connect(endPoint);
				byte[] bytes = new byte[] { 0x00, 0x10, 0x00, 0x00 };			// NoOp command
				bool status = TestUDP(bytes, 5000);

				if (status == false)
				{
					udpclient_.Close();
					udpclient_ = null;
				}
				else
					return;
			}
			catch (SocketException)
			{
				udpclient_.Close();
				udpclient_ = null;
			}

			flashSocket_ = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			flashSocket_.Connect(this.flashIPAddress, this.flashPortNumber_);
		}

		/// <summary>
		/// Calculate CRC to see if code will run.
		/// </summary>
		/// <param name="responseBytes"></param>
		/// <returns></returns>
		private bool ProcessCRC(byte[] responseBytes)
		{
			// Starts from FlashAddress.FLASH_52XX_ADDRESS and adds the big-endian 32-bit words at
			// offsets 7, 11, 15 and 19. It compares the sum with the word at offset 23, where x
			// (now 4) points, and that word ends at byte 27.
			uint crcCheck = (uint) FlashAddress.FLASH_52XX_ADDRESS;
			byte[] buffer = new byte[4];

			int x;
			for (x=0; x<4; x++)
			{
				Array.Copy(responseBytes, 7 + (x*4), buffer, 0, 4);
				crcCheck += (uint) (buffer[0] << 24) +
							(uint) (buffer[1] << 16) +
							(uint) (buffer[2] << 8) +
							buffer[3];
			}

			Array.Copy(responseBytes, 7 + (x*4), buffer, 0, 4);
			uint crc = (uint) (buffer[0] << 24) +
						(uint) (buffer[1] << 16) +
						(uint) (buffer[2] << 8) +
						buffer[3];

			if (crcCheck != crc)
				return false;

			return true;
		}

		/// <summary>
		/// Builds the code buffer from the S-Record
		/// </summary>
		/// <returns></returns>
		private bool BuildCodeBuffer()
		{
			// Only S3 records are used and other lines are ignored. Each record is placed at its
			// own address, so order does not matter and a later record overwrites earlier bytes.
			Console.WriteLine("Building Code Buffer");

			// allocate space for code buffer
			codeBuffer_ = new byte[131072];				// 128k flash

			StreamReader reader = new StreamReader(s_FileName_);
			string line;

			byte byte1;
			byte byte2;
			int x;
			byte checkSum;
			UInt32 lineAddress = 0;

			// init codeBuffer_ to flash default for unused memory
			for (x=0; x < 131072; x++)
				codeBuffer_[x] = 0xFF;

			// read in S-Record file
			while ((line = reader.ReadLine()) != null)
			{
				if (line[0] == 'S' && line[1] == '3')
				{
					byte1 = Convert.ToByte(line.Substring(2, 2), 16);			// get byte count
					lineAddress = Convert.ToUInt32(line.Substring(4, 8), 16);	// get address

					// The checksum covers the count byte, the four address bytes and the data, and
					// must equal the one's complement of the sum's low byte. Count 09, address
					// 00000100 and data 01 02 03 04 sum to 0x14, so the record must end in EB.
					checkSum = (byte) (byte1 + (lineAddress & 0x000000FF) +
										((lineAddress & 0x0000FF00) >> 8) +
										((lineAddress & 0x00FF0000) >> 16) +
										((lineAddress & 0xFF000000) >> 24));

					// The count includes four address bytes and the checksum byte, so 0x09 leaves
					// four data bytes starting at character 12.
					byte1 -= 5;		// subtract bytecount, address and checksum
					for (x = 0; x < byte1; x++)
					{
						byte2 = Convert.ToByte(line.Substring((x*2) + 12, 2), 16);
						checkSum += byte2;

						// Any byte at or beyond 128 KiB aborts the whole build, with the offending
						// address in the error.
						if (lineAddress < 131072)							// check range
							codeBuffer_[lineAddress++] = byte2;
						else
						{
							SendFlashErrorEvent(CommLayerError.WrongDeviceAddress, lineAddress.ToString());
							return false;
						}
					}

					// After the loop x equals the data count, so this reads the two characters
					// just past the data.
					byte2 = Convert.ToByte(line.Substring((x*2) + 12, 2), 16);	// get checksum value
					if ((byte) ~checkSum != byte2)
					{
						SendFlashErrorEvent(CommLayerError.SRecordChecksumError, checkSum + " " + line);
						return false;
					}

					++this.recordCount_;
				}
			}

			reader.Close();

			// Taken from the last S3 record in the file, not the highest address written.
			finalAddress_ = lineAddress;

			Console.WriteLine("Read in {0} records.  Final Address: {1}", recordCount_,
				finalAddress_);

			return true;
		}

		/// <summary>
		/// Sends the program to the controller after we have erased the memory.
		/// </summary>
		/// <returns></returns>
		private bool SendProgram()
		{
			// Sends codeBuffer_ in 64-byte blocks, skipping runs of 0xFF. Each 'fp' packet holds
			// 0x10, the big-endian block address, sixteen words and a checksum: the address plus
			// those words read big-endian. Any reply other than 0x4F with the address echoed stops
			// the transfer.
			UInt32 x = 0;
			UInt32 checkSum;
			UInt32 sum;
			UInt32 lastUpdated = 0;
			byte[] bytes = new byte[128];
			byte[] chunk = new byte[4];
			byte[] responseBytes = new byte[7];
			int index = 0;
			float progress = 0;
			int programCounter = 0;

			do
			{
				programCounter++;

				// 131068 max - last few addresses are jump address, skip by four because we send 4 at a time
				for (; x < 131068 && codeBuffer_[x] == 0xFF; x++)
				{
				}
				// Clearing the low two bits moves the start back to a 4-byte boundary; a first
				// used byte at 0x1003 gives a block at 0x1000.
				x &= 0xFFFFFFFC;		// align to mod 4 boundary

				// With 16 or fewer addresses left before 131068 nothing is sent, and x is then
				// past 131008, so the loop ends.
				if (131068 - x > 16)		// send if we have more than 16 addresses of code to send
				{
					bytes[0] = 0x66;				// fp = flash program
					bytes[1] = 0x70;
					bytes[2] = 0x10;
					bytes[3] = (byte) (x >> 24);						// send address values - write to flash
					bytes[4] = (byte) (x >> 16);
					bytes[5] = (byte) (x >> 8);
					bytes[6] = (byte) x;
					index = 7;
	
					checkSum = x;						// calc CRC
					// The reply's bytes 3..6, read little-endian, must equal this swapped address;
					// block 0x00000400 must come back as 00 00 04 00.
					sum = Swap_Endian_DWord(x);			// decode to little endian
	
					// copy next 64 bytes
					for (int i = 0; i < 16; i++)
					{
						Array.Copy((Array) codeBuffer_, (Int32) (x + i*4), chunk, 0L, 4L);
						Array.Copy(chunk, 0, bytes, index, 4);
						index += 4;

						// calc CRC
						checkSum += (uint) (chunk[0] << 24) + 
							(uint) (chunk[1] << 16) + 
							(uint) (chunk[2] << 8) + 
							chunk[3];
					}

					// add CRC
					bytes[index++] = (byte) (checkSum >> 24);
					bytes[index++] = (byte) (checkSum >> 16);
					bytes[index++] = (byte) (checkSum >> 8);
					bytes[index++] = (byte) checkSum;

					responseBytes = UDPTCPSend(bytes, 2000, 7);

					if (responseBytes.Length == 0 ||
						responseBytes[2] != 0x4F)
					{
						Dispose();
						SendFlashErrorEvent(CommLayerError.FlashProgramWriteNewProgramFail);
						return false;
					}
					else if (sum != (uint) (responseBytes[3] + (responseBytes[4] << 8) +
											(responseBytes[5] << 16) + (responseBytes[6] << 24)))
					{
						// This path raises the error without closing the link, unlike the
						// failed-reply path above.
						SendFlashErrorEvent(CommLayerError.DataValueInvalid);
						return false;
					}

					x += 64;

					// Reports after more than 2048 bytes since the last report, as a share of
					// finalAddress_; x = 4096 with finalAddress_ 8192 reports 50.
					if (x - lastUpdated > 2048)
					{
						lastUpdated = x;
						progress = ((float) x / (float) this.finalAddress_) * 100;
						SendPercentCompleteEvent(Convert.ToInt32(progress));
					}
				}
			} while (x < 131008);

			SendPercentCompleteEvent(100);

			return true;
		}

		/// <summary>
		/// Locks the flash memory
		/// </summary>
		/// <returns></returns>
		private bool SendLockCommand()
		{
			// Gives the lock up to 60000 ms and, after a 0x4F reply, waits a further five seconds
			// before returning.
			Console.WriteLine("Sending Lock");

			byte[] bytes = { 0x66, 0x6c };								// fl = flash lock command
			byte[] responseBytes = UDPTCPSend(bytes, 60000, 3);

			if (responseBytes.Length == 0 ||
				responseBytes[2] != 0x4F)
			{
				Dispose();
				SendFlashErrorEvent(CommLayerError.FlashProgramWriteNewProgramFail);
				return false;
			}

			Thread.Sleep(5000);
			return true;
		}

		/// <summary>
		/// See if we can connect through UDP (only in new boards).
		/// </summary>
		/// <param name="sendData"></param>
		/// <param name="maxTime"></param>
		/// <returns></returns>
		private bool TestUDP(byte[] sendData, int maxTime)
		{
			// Frames and numbers the probe as UDPTCPSend does, resending it about every 25 ms
			// until a datagram waits or maxTime passes. The datagrams are then drained without
			// checking their sequence byte or contents.
			byte[] tempData = new byte[sendData.Length + 1];
			if (udpclient_ != null)
			{
				tempData[0] = Packet;
				Array.Copy(sendData, 0, tempData, 1, sendData.Length);
				this.Packet++;
				if (this.Packet == 0)
					this.Packet = 1;
				
				IPEndPoint remoteEndpoint = new IPEndPoint(controllerAddress_.Address, flashPortNumber_ + 1); 
				TimeSpan timeout;
				TimeSpan idleCheck;
				DateTime start = DateTime.Now;
				byte[] receiveData;

				do
				{
					try
					{
						udpclient_.Send(tempData, tempData.Length);
					}
					catch (SocketException except)
					{
						Console.WriteLine("Socket Exception received in FlashTool_52XX:TestUDP(send):" + except.Message);
						return false;
					}

					Thread.Sleep(25);
					timeout = DateTime.Now - start;
				} while (timeout.TotalMilliseconds < maxTime &&
					udpclient_.Available == 0);

				if (udpclient_.Available == 0)
					return false;

				// wait until data is finished coming in
				DateTime idleStart = DateTime.Now;
				do
				{
					try
					{
						receiveData = udpclient_.Receive(ref remoteEndpoint);
					}
					catch (SocketException except)
					{
						Console.WriteLine("Socket Exception received in FlashTool_52XX::TestUDP(receive):" + except.Message);
						return false;
					}

					Thread.Sleep(25);					// sleep 25ms before checking for more data
					idleCheck = DateTime.Now - idleStart;
				} while (idleCheck.TotalMilliseconds < maxTime && udpclient_.Available != 0);

				if (receiveData == null)
					return false;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Sends data through UDP if we can or TCP.  Since UDP is a connectionless connection, we need to
		/// keep track of response types.  This is the main method used to communicate with the controller.
		/// We need to fail gracefully when a timeout occurs.
		/// </summary>
		/// <param name="SendData"></param>
		/// <param name="MaxTime"></param>
		/// <param name="ResponceSize"></param>
		/// <returns></returns>
		private byte[] UDPTCPSend(byte[] SendData, int MaxTime, int ResponceSize)
		{
			// On UDP the request carries a leading sequence byte, the returned array drops that
			// byte, and ResponceSize is unused. On TCP the raw request is sent and exactly
			// ResponceSize bytes are read. A timeout, or a closed TCP socket, raises an event and
			// returns an empty array, while a UDP socket error throws CommException.
			byte[] rbuffer, UDPData;
			byte[] tempData = new byte[SendData.Length + 1];

			if (udpclient_ != null)
			{
				tempData[0] = Packet;
				Array.Copy(SendData, 0, tempData, 1, SendData.Length);
				// Sequence numbers wrap from 255 to 1, skipping 0.
				this.Packet++;
				if (this.Packet == 0)
					this.Packet = 1;

				IPEndPoint remoteEndpoint = new IPEndPoint(controllerAddress_.Address, flashPortNumber_ + 1); 

				while (true)
				{
					try
					{
						udpclient_.Send(tempData, tempData.Length);
					}
					catch (SocketException e)
					{
						Console.WriteLine("Socket Exception received in FoldbusEthernet_IO::SendCommand():" + e.Message);
						throw new CommException(CommLayerError.CommConnectionLost);
					}

					// test for response - we need to make sure the right response comes back
					DateTime start = DateTime.Now;
					TimeSpan timeout;
					do
					{
						Thread.Sleep(1);
						timeout = DateTime.Now - start;
					} while (timeout.TotalMilliseconds < MaxTime && udpclient_.Available == 0);

					if (udpclient_.Available != 0)
					{
						// Drains every waiting datagram and keeps only the last.
						do
						{
							try
							{
								UDPData = udpclient_.Receive(ref remoteEndpoint);
							}
							catch (SocketException e)
							{
								Console.WriteLine("Socket Exception received in FoldbusEthernet_IO::ReadResponse():" + e.Message);
								throw new CommException(CommLayerError.CommConnectionLost);
							}
						}  while (udpclient_.Available != 0);

						// A reply numbered 0 to a nonzero request resets both sides to 0 and is
						// accepted. After request 7 gets reply 0, Packet is 0 and the next request
						// goes out numbered 0.
						if (UDPData [0] != tempData [0] && UDPData [0] == (byte) 0)
						{
							// reset to allow new controller to be picked up and set responses back to Sequence ID = 1
							this.Packet = 0;
							tempData [0] = (byte) 0;
						}

						// Any other mismatch is treated as stale, and the same datagram is sent
						// again with a fresh MaxTime window.
						if (UDPData[0] == tempData[0])
							break;
					}
					else
					{
						// no answer within MaxTime: fail as the TCP branch does
						SendFlashErrorEvent(CommLayerError.Timeout);
						rbuffer = new byte[0];
						return rbuffer;
					}
				}

				rbuffer = new byte[UDPData.Length - 1];
				Array.Copy(UDPData, 1, rbuffer, 0, rbuffer.Length);
			}
			else
			{
				if (flashSocket_.Connected == false)
				{
					SendFlashErrorEvent(CommLayerError.SocketDisconnected);
					rbuffer = new byte[0];
					return rbuffer;
				}

				flashSocket_.Send(SendData);
			
				// wait for response
				while (flashSocket_.Available < ResponceSize)
				{
					Thread.Sleep(1);
					if (--MaxTime <= 0)
					{
						SendFlashErrorEvent(CommLayerError.Timeout);
						rbuffer = new byte[0];
						return rbuffer;
					}
				}

				rbuffer = new byte[ResponceSize];
				flashSocket_.Receive (rbuffer, ResponceSize, SocketFlags.None);
			}

			return rbuffer;
		}

		/// <summary>
		/// Reverses the byte order of a 32-bit value: 0x11223344 becomes 0x44332211.
		/// </summary>
		private UInt32 Swap_Endian_DWord ( UInt32 dLEVal )  
		{  
			return ((dLEVal & 0xFF)<<24 | (dLEVal & 0xFF00)<<8 |  (dLEVal & 0xFF0000)>>8 | (dLEVal & 0xFF000000)>>24);
		}
	}
}
