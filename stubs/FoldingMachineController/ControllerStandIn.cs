// Stands in for the folding machine's controller (a device): receives the program's Foldbus datagrams on
// 127.0.0.1, framed as FoldbusEthernet_IO frames them, and answers each from the simulated machine.

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MelneDex.CommHelperTypes;

namespace FoldingMachineController
{
	/// <summary>
	/// The controller's Ethernet side.  The program binds its port P and sends to P+1, so the stand-in listens
	/// on 127.0.0.1:P+1.  A datagram is [seq][fcHi][fcLo][reserved][len][data]; the reply echoes seq and the
	/// function code, reserved 0, with the reply data, to the sender.  An exception reply sets 0x80 in fcHi and
	/// carries the ExceptionResponses value.
	/// </summary>
	public class ControllerStandIn : IDisposable
	{
		private readonly UdpClient udpClient;
		private readonly SimulatedMachine machine = new SimulatedMachine();
		private Thread listenThread;
		private volatile bool running;

		public ControllerStandIn(int programPort)
		{
			this.udpClient = new UdpClient(new IPEndPoint(IPAddress.Loopback, programPort + 1));
			this.udpClient.Client.ReceiveTimeout = 100;
		}

		public SimulatedMachine Machine
		{
			get { return this.machine; }
		}

		public int ListenPort
		{
			get { return ((IPEndPoint)this.udpClient.Client.LocalEndPoint).Port; }
		}

		public void Start()
		{
			this.running = true;
			this.listenThread = new Thread(Listen);
			this.listenThread.IsBackground = true;
			this.listenThread.Start();
		}

		public void Dispose()
		{
			this.running = false;
			if (this.listenThread != null)
			{
				this.listenThread.Join();
			}
			this.udpClient.Close();
		}

		private void Listen()
		{
			while (this.running)
			{
				IPEndPoint sender = null;
				byte[] request;
				try
				{
					request = this.udpClient.Receive(ref sender);
				}
				catch (SocketException)
				{
					// receive timeout, or the program's port went away after a reply (port unreachable)
					continue;
				}

				byte[] reply = Answer(request);
				if (reply != null)
				{
					try
					{
						this.udpClient.Send(reply, reply.Length, sender);
					}
					catch (SocketException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Decodes one request datagram and builds the reply datagram; null for a datagram that is no frame.
		/// </summary>
		private byte[] Answer(byte[] request)
		{
			if (request.Length >= 3 && request[1] == (byte)'f')
			{
				return this.machine.Flash(request);
			}
			if (request.Length < 5 || request.Length < 5 + request[4])
			{
				this.machine.CountPacket(false);
				return null;
			}
			this.machine.CountPacket(true);

			byte[] data = new byte[request[4]];
			Array.Copy(request, 5, data, 0, data.Length);
			FoldbusFunctionCode code = (FoldbusFunctionCode)((request[1] << 8) | request[2]);

			byte functionCodeHigh = request[1];
			byte[] replyData;
			try
			{
				replyData = this.machine.Answer(code, data);
			}
			catch (ControllerException ex)
			{
				functionCodeHigh |= 0x80;
				replyData = new byte[] { (byte)ex.Response };
			}

			byte[] reply = new byte[5 + replyData.Length];
			reply[0] = request[0];
			reply[1] = functionCodeHigh;
			reply[2] = request[2];
			reply[3] = 0;
			reply[4] = (byte)replyData.Length;
			replyData.CopyTo(reply, 5);
			return reply;
		}
	}

	/// <summary>
	/// A request the controller refuses, answered with an exception reply.
	/// </summary>
	public class ControllerException : Exception
	{
		public ControllerException(ExceptionResponses response)
			: base(response.ToString())
		{
			this.Response = response;
		}

		public ExceptionResponses Response { get; private set; }
	}
}
