extern alias standin;

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using standin::FoldingMachineController;
using MelneDex;
using MelneDex.CommHelperTypes;
using MelneDex.Comm_IO;
using MelneDex.Message;
using Xunit;

namespace Pathfinder.Tests
{
	public class ControllerTests
	{
		/// <summary>
		/// A free loopback port P whose neighbour P+1 is free too (the program binds P, the controller P+1).
		/// </summary>
		internal static int FreePortPair()
		{
			for (int tries = 0; ; tries++)
			{
				using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				{
					int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
					if (port < 65000)
					{
						try
						{
							using (new UdpClient(new IPEndPoint(IPAddress.Any, port + 1)))
							{
								return port;
							}
						}
						catch (SocketException)
						{
						}
					}
				}
			}
		}

		private static byte[] Exchange(FoldingMachinePhysicalDevice device, FoldbusFunctionCode code, params byte[] data)
		{
			DRADEREX_Msg request = device.CreateNewEmptyMessage();
			request.Initialize((ushort)code, data);
			device.SendCommand(request);
			DRADEREX_Msg reply = device.ReadResponse();
			Assert.Equal((ushort)code, reply.CommandID());
			return reply.GetData();
		}

		[Fact]
		public void StandInAnswersThroughMelneDexAndAnAxisReachesItsTargetOverTime()
		{
			int port = FreePortPair();
			using (ControllerStandIn standIn = new ControllerStandIn(port))
			{
				standIn.Start();
				FoldbusEthernet_IO io = new FoldbusEthernet_IO("127.0.0.1", port);
				FoldingMachinePhysicalDevice device = new FoldingMachinePhysicalDevice(io);
				device.OpenCommDevice();
				try
				{
					Assert.Empty(Exchange(device, FoldbusFunctionCode.NoOp));
					Exchange(device, FoldbusFunctionCode.RunState, (byte)ControllerRunState.AutoRefBendingBeam);
					byte[] status = Exchange(device, FoldbusFunctionCode.Status);
					Assert.Equal((byte)ControllerRunState.AutoRefBendingBeam, status[0]);
					float start = BitConverter.ToSingle(status, 15);

					Thread.Sleep(200);
					status = Exchange(device, FoldbusFunctionCode.Status);
					Assert.InRange(BitConverter.ToSingle(status, 15), 0.01f, start - 1f);
					Thread.Sleep(600);
					status = Exchange(device, FoldbusFunctionCode.Status);
					Assert.Equal(0f, BitConverter.ToSingle(status, 15));
					Assert.Equal((byte)ControllerRunState.Halt, status[0]);

					LowLayerCommException refused = Assert.Throws<LowLayerCommException>(() => Exchange(device, (FoldbusFunctionCode)0x0999));
					Assert.Equal(ExceptionResponses.IllegalFunction, refused.ErrorType);
				}
				finally
				{
					device.CloseCommDevice();
				}
			}
		}
	}
}
