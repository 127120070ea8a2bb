/*
 * Flashes a three-record S-record image to a controller with FlashTool_52XX. The cases check a
 * successful flash that changes the program version, refusal of a record with a bad checksum,
 * failure instead of a hang when the controller goes silent, and the program start offering and
 * flashing newer black-box software. ProgramSettings reaches the configuration Mono keeps in
 * memory, so a port setting can be injected. Tests that write to the real update file path create
 * its folder and delete it again in finally.
 */
extern alias standin;

using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ControllerStandIn = standin::FoldingMachineController.ControllerStandIn;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Business.Communication;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using MelneDex;
using MelneDex.CommHelperTypes;
using MelneDex.Comm_IO;
using Xunit;

namespace Pathfinder.Tests
{
	public class FirmwareFlashTests
	{
		[Fact]
		public void A52XXFirmwareImageIsFlashedToTheControllerWhichRunsTheNewVersion()
		{
			string firmwareFile = DRADEREXBlackBoxHelper.GetUpdateFileName(DRADEREXBlackBox.DRADEREX_5225_REV_A);
			string firmwareFolder = Path.GetDirectoryName(firmwareFile);
			// The folder must not already exist, because the finally block deletes it recursively.
			Assert.False(Directory.Exists(firmwareFolder));
			int port = ControllerTests.FreePortPair();
			try
			{
				Directory.CreateDirectory(firmwareFolder);
				File.WriteAllText(firmwareFile, "S00600004844521B\nS31500000100303132333435363738393A3B3C3D3E3F71\nS70500000000FA\n");
				using (ControllerStandIn standIn = new ControllerStandIn(port))
				{
					standIn.Start();
					FlashTool_52XX flashTool = new FlashTool_52XX(firmwareFile, "127.0.0.1", port);
					int percentComplete = 0;
					flashTool.PercentCompleteEvent += percent => percentComplete = percent;

					// The flash runs on a task so that a hang is bounded by the 30 s wait instead
					// of blocking the test.
					Task<bool> flash = Task.Run(() => flashTool.UpdateControllerFlashMemory());
					Assert.True(flash.Wait(TimeSpan.FromSeconds(30)));
					Assert.True(flash.Result);
					Assert.Equal(100, percentComplete);
					// The same image fails in the checksum test, where the version stays at 5.2.0.
					// Here the successful flash moves it to 5.2.1.
					Assert.Equal("5.2.1", standIn.Machine.ProgramVersion);
				}
			}
			finally
			{
				Directory.Delete(firmwareFolder, true);
			}
		}

		[Fact]
		public void AFirmwareImageWithAWrongChecksumIsRefusedAndNotFlashed()
		{
			// A temporary file is enough here, because the tool is given the path directly.
			string firmwareFile = Path.GetTempFileName();
			int port = ControllerTests.FreePortPair();
			try
			{
				// The data record's checksum is one more than the ones' complement of its bytes' sum (71).
				File.WriteAllText(firmwareFile, "S00600004844521B\nS31500000100303132333435363738393A3B3C3D3E3F72\nS70500000000FA\n");
				using (ControllerStandIn standIn = new ControllerStandIn(port))
				{
					standIn.Start();
					FlashTool_52XX flashTool = new FlashTool_52XX(firmwareFile, "127.0.0.1", port);
					CommErrorEventArgs error = null;
					flashTool.FlashErrorEvent += (sender, e) => error = e;

					Assert.False(flashTool.UpdateControllerFlashMemory());
					flashTool.Dispose();
					Assert.Equal(CommLayerError.SRecordChecksumError, error.Error);
					// An unchanged version shows that nothing was written.
					Assert.Equal("5.2.0", standIn.Machine.ProgramVersion);
				}
			}
			finally
			{
				File.Delete(firmwareFile);
			}
		}

		[Fact]
		public void AFlashThatTheControllerStopsAnsweringFailsInsteadOfWaitingForever()
		{
			string firmwareFile = Path.GetTempFileName();
			int port = ControllerTests.FreePortPair();
			try
			{
				File.WriteAllText(firmwareFile, "S00600004844521B\nS31500000100303132333435363738393A3B3C3D3E3F71\nS70500000000FA\n");
				// A controller that answers the connection test and the erase, then no program command.
				using (UdpClient controller = new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
				{
					// The responder runs in the background. Disposing the UdpClient at the end of
					// the using makes Receive throw, and the catch blocks below end the task
					// quietly.
					Task.Run(delegate
					{
						IPEndPoint sender = null;
						try
						{
							while (true)
							{
								byte[] request = controller.Receive(ref sender);
								// Requests whose bytes 1 and 2 are 0x66 and 0x70 get no reply.
								// Every other request is echoed with its first three bytes and the
								// status byte 0x4F.
								if (request[1] != 0x66 || request[2] != 0x70)
								{
									controller.Send(new byte[] { request[0], request[1], request[2], 0x4F }, 4, sender);
								}
							}
						}
						catch (ObjectDisposedException)
						{
						}
						catch (SocketException)
						{
						}
					});
					FlashTool_52XX flashTool = new FlashTool_52XX(firmwareFile, "127.0.0.1", port);
					CommErrorEventArgs error = null;
					flashTool.FlashErrorEvent += (sender, e) => error = e;

					Task<bool> flash = Task.Run(() => flashTool.UpdateControllerFlashMemory());
					Assert.True(flash.Wait(TimeSpan.FromSeconds(30)));
					Assert.False(flash.Result);
					// The tool must give up by itself within 30 s and report this specific error.
					Assert.Equal(CommLayerError.FlashProgramWriteNewProgramFail, error.Error);
				}
			}
			finally
			{
				File.Delete(firmwareFile);
			}
		}
	
		/// <summary>
		/// The program's settings as Mono keeps them read (it reads no change of the file).
		/// </summary>
		internal static KeyValueConfigurationCollection ProgramSettings()
		{
			// Reads Mono's private configSystem field and then its cfg field. Where either field
			// is missing, GetField returns null and the call throws a NullReferenceException.
			object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			return ((Configuration)configSystem.GetType()
				.GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem)).AppSettings.Settings;
		}

		[Fact]
		public void TheStartOffersNewerBlackBoxSoftwareAndUpdateNowFlashesIt()
		{
			string firmwareFile = DRADEREXBlackBoxHelper.GetUpdateFileName(DRADEREXBlackBox.DRADEREX_5225_REV_A);
			// The database path variable is saved so the finally block can point later tests back
			// to it.
			string previousDatabase = Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting);
			LocalDatabaseTests.StartInNewFolder();
			int port = ControllerTests.FreePortPair();
			KeyValueConfigurationCollection settings = ProgramSettings();
			// The port goes into the settings held in memory, so Program.Start connects to this
			// controller. It is removed again in finally.
			settings.Add("ControllerPortNumber", port.ToString());
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(firmwareFile));
				File.WriteAllText(firmwareFile, "S00600004844521B\nS31500000100303132333435363738393A3B3C3D3E3F71\nS70500000000FA\n");
				using (ControllerStandIn standIn = new ControllerStandIn(port))
				{
					standIn.Start();
					// The first exchange runs the link's and the controller's code for the first time; under load that
					// took longer than the start waits for the controller's program, and nothing was offered.
					using (CommunicationProxy link = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port)))
					{
						// SpinUntil polls for up to 10 s for the first exchange.
						Assert.True(System.Threading.SpinWait.SpinUntil(() => link.IsCommEnabled, 10000));
					}
					MachineManager.Instance.CommunicationProxy = null;
					bool wasOffered = false;
					// This is a Windows Forms timer, so it ticks on the UI thread while
					// Program.Start shows its dialogs. Every 50 ms it answers the first-start
					// dialogs, presses Now on the flash offer or OK on a message, and clicks at
					// most one form per tick.
					Timer answerer = new Timer();
					answerer.Interval = 50;
					answerer.Tick += delegate
					{
						StartTests.AnswerFirstStartDialogs();
						foreach (Form form in Application.OpenForms)
						{
							if (form is AvailableFlashDialog)
							{
								wasOffered = true;
								StartTests.Click(form, "nowButton");
								return;
							}
							if (form is OKMessageDialog)
							{
								StartTests.Click(form, "okButton");
								return;
							}
						}
					};
					answerer.Start();
					// Program.Start returns only after the dialogs are answered, and the flash
					// happens during it. The main dialog is then closed, the program stopped and
					// pending messages pumped.
					Form mainDialog = Program.Start();
					answerer.Stop();
					mainDialog.Close();
					Program.Stop();
					StartTests.Pump();

					Assert.True(wasOffered);
					Assert.Equal("5.2.1", standIn.Machine.ProgramVersion);
				}
			}
			finally
			{
				settings.Remove("ControllerPortNumber");
				Directory.Delete(Path.GetDirectoryName(firmwareFile), true);
				Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting, previousDatabase);
				// Restart clears the singletons that were built against this test's database.
				LocalDatabaseTests.Restart();
			}
		}
	
		[Fact]
		public void BlackBoxSoftwareIsNewOnlyWhenTheFileIsNewerThanTheControllersProgram()
		{
			string firmwareFile = Path.GetTempFileName();
			try
			{
				// The controller's program is set one second older than the file, then to the same
				// second, and finally is null. An update is available only in the first case.
				File.SetLastWriteTime(firmwareFile, new DateTime(2026, 3, 1, 12, 0, 0));
				SystemInfoData loadedProgram = new SystemInfoData { AppCreationDate = "2026-03-01", AppCreationTime = "11:59:59" };
				Assert.True(Program.IsBlackBoxUpdateAvailable(firmwareFile, loadedProgram));
				loadedProgram.AppCreationTime = "12:00:00";
				Assert.False(Program.IsBlackBoxUpdateAvailable(firmwareFile, loadedProgram));
				Assert.False(Program.IsBlackBoxUpdateAvailable(firmwareFile, null));
			}
			finally
			{
				File.Delete(firmwareFile);
			}
		}
	}
}
