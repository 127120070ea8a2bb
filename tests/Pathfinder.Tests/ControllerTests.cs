/*
 * Tests CommunicationProxy over FoldbusEthernet_IO against a ControllerStandIn on loopback UDP.
 * Each test takes a port pair, starts the controller and then polls proxy events or properties
 * with deadlines. FreePortPair supplies the ports, and WaitFor does the polling. ReferenceAxis
 * turns the proxy's asynchronous referencing callback into a return value. The cases cover system
 * information, the comm log in a temporary folder, machine referencing after both axes, and the
 * proxy staying disabled when replies stop or carry the wrong sequence number.
 */
extern alias standin;

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRADEREX.Pathfinder.Business.Communication;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using MelneDex.CommHelperTypes;
using MelneDex.Comm_IO;
using standin::FoldingMachineController;
using Xunit;

namespace Pathfinder.Tests
{
	public class ControllerTests
	{
		/// <summary>
		/// A free port P whose neighbour P+1 is free on loopback too (the program binds P, the controller P+1).
		/// </summary>
		internal static int FreePortPair()
		{
			// The loop repeats until a pair is found, because the port the OS hands out may have a
			// neighbour that is already bound.
			while (true)
			{
				// Binding to port 0 lets the OS choose a free port. The probe is disposed when the
				// using ends, so P is unbound again by the time it is returned.
				using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
				{
					int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
					try
					{
						// If P+1 is taken, the SocketException is swallowed and a new probe is
						// tried. For example, if the OS gives 50000 and 50001 is in use, the loop
						// tries another port.
						using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
						{
							// Returning inside the nested usings disposes both clients first, so
							// the caller gets two unbound ports.
							return port;
						}
					}
					catch (SocketException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Polls every 20 ms until the condition holds or the time is up. The closing evaluation
		/// lets a condition that turns true at the deadline still count, so the result is false
		/// only on a real timeout. A 3000 ms wait makes at most about 150 polls.
		/// </summary>
		private static bool WaitFor(Func<bool> condition, int milliseconds)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!condition() && clock.ElapsedMilliseconds < milliseconds)
			{
				Thread.Sleep(20);
			}
			return condition();
		}

		private static bool ReferenceAxis(CommunicationProxy proxy, MachineAxisType axis)
		{
			// A nullable flag separates "no answer yet" from an answer of false.
			bool? complete = null;
			// The handler is attached before the request is sent, so a fast completion cannot be
			// missed.
			proxy.ReferenceAxisEncoderComplete += isReferenced => complete = isReferenced;
			proxy.ReferenceAxisEncoder(axis);
			// Fails the test if no completion arrives within 5 s, so reading Value below cannot
			// throw.
			Assert.True(WaitFor(() => complete.HasValue, 5000));
			return complete.Value;
		}

		[Fact]
		public void SystemInformationArrivesFromTheController()
		{
			int port = FreePortPair();
			using (ControllerStandIn controller = new ControllerStandIn(port))
			using (CommunicationProxy proxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port)))
			{
				// The options are set before Start and are checked against the reply at the end of
				// the test.
				controller.Machine.ConfigOptions = (uint)(CurrentConfigOptions.SERCOS_Backgauge | CurrentConfigOptions.ShearOption);
				controller.Start();
				SystemInfoData info = null;
				// Subscribing before GetSystemInfo keeps an early reply from being lost.
				proxy.SystemInfoAvailable += data => info = data;
				proxy.GetSystemInfo();

				Assert.True(WaitFor(() => info != null, 3000));
				Assert.True(proxy.IsCommEnabled);
				Assert.Equal(controller.Machine.SerialNumber, info.ControllerSerialNumber);
				Assert.Equal(controller.Machine.ConfigOptions, info.ConfigOptions);
				Assert.Equal("5225BB.S19", info.AppFileName);
			}
		}

		[Fact]
		public void RequestsAndResponsesGoToTheCommLogInTheLogFolder()
		{
			// The current log folder is kept so the finally block can restore the shared
			// LoggingManager even when an assertion fails.
			string folder = LoggingManager.Instance.LogFolder;
			// A folder named by a GUID keeps this test's log file apart from any other run.
			LoggingManager.Instance.LogFolder = Path.Combine(Path.GetTempPath(), "PathfinderLogs-" + Guid.NewGuid().ToString("N"));
			int port = FreePortPair();
			try
			{
				using (ControllerStandIn controller = new ControllerStandIn(port))
				using (CommunicationProxy proxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port)))
				{
					controller.Start();
					Assert.True(WaitFor(() => proxy.IsCommEnabled, 3000));
				}
				// Flushing after the proxy is disposed puts the buffered entries on disk before
				// the file is read.
				LoggingManager.Instance.FlushLogBuffers();

				string log = File.ReadAllText(LoggingManager.Instance.CommLogFilePath);
				Assert.Contains(" Request  ", log);
				Assert.Contains(" Response ", log);
				Directory.Delete(LoggingManager.Instance.LogFolder, true);
			}
			finally
			{
				LoggingManager.Instance.LogFolder = folder;
			}
		}

		[Fact]
		public void ReferencingBendingBeamAndBackgaugeReferencesTheMachine()
		{
			int port = FreePortPair();
			using (ControllerStandIn controller = new ControllerStandIn(port))
			using (CommunicationProxy proxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port)))
			{
				controller.Start();
				Assert.True(WaitFor(() => proxy.IsCommEnabled, 3000));
				Assert.False(proxy.MachineIsReferenced);

				// Referencing only the bending beam must leave the machine unreferenced. The
				// backgauge is still needed.
				Assert.True(ReferenceAxis(proxy, MachineAxisType.BendingBeam));
				Assert.False(proxy.MachineIsReferenced);
				Assert.True(ReferenceAxis(proxy, MachineAxisType.Backgauge));
				// This is polled because MachineIsReferenced can update after the completion
				// callback returns.
				Assert.True(WaitFor(() => proxy.MachineIsReferenced, 1000));
			}
		}

		[Fact]
		public void AMissingOrWrongReplyLeavesCommunicationDisabled()
		{
			int port = FreePortPair();
			// The proxy is not in a using, so that its Dispose can be timed at the end of the
			// test.
			CommunicationProxy proxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port));
			using (ControllerStandIn controller = new ControllerStandIn(port))
			{
				controller.Start();
				Assert.True(WaitFor(() => proxy.IsCommEnabled, 3000));
			}
			// Once the controller is disposed, replies stop, and the proxy must drop IsCommEnabled
			// within 2 s.
			Assert.True(WaitFor(() => !proxy.IsCommEnabled, 2000));

			// a controller whose every reply carries another request's sequence number
			int requests = 0;
			// The test binds the controller port P+1 itself, so it can send crafted replies.
			using (UdpClient wrongController = new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
			{
				// If the proxy stops sending, Receive throws after 2 s, so the test fails instead
				// of hanging.
				wrongController.Client.ReceiveTimeout = 2000;
				Stopwatch clock = Stopwatch.StartNew();
				while (clock.ElapsedMilliseconds < 1000)
				{
					IPEndPoint sender = null;
					byte[] request = wrongController.Receive(ref sender);
					// The reply copies bytes 1 and 2 but adds one to byte 0. A request starting
					// 0x07 gets a reply starting 0x08, and 0xFF wraps to 0x00 through the byte
					// cast.
					wrongController.Send(new byte[] { (byte)(request[0] + 1), request[1], request[2], 0, 0 }, 5, sender);
					requests++;
					Assert.False(proxy.IsCommEnabled);
				}
			}
			// More than one request inside the second shows that the proxy keeps retrying after a
			// wrong reply.
			Assert.True(requests > 1);

			Stopwatch disposing = Stopwatch.StartNew();
			proxy.Dispose();
			// Dispose must return within 1.5 s even while an exchange is outstanding.
			Assert.InRange(disposing.ElapsedMilliseconds, 0, 1500);
			Assert.False(proxy.IsCommEnabled);
		}
	}
}
