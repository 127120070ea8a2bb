extern alias standin;

using System;
using System.IO;
using System.Threading.Tasks;
using standin::FoldingMachineController;
using DRADEREX.Pathfinder.Utilities.Enums;
using MelneDex;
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

					Task<bool> flash = Task.Run(() => flashTool.UpdateControllerFlashMemory());
					Assert.True(flash.Wait(TimeSpan.FromSeconds(30)));
					Assert.True(flash.Result);
					Assert.Equal(100, percentComplete);
					Assert.Equal("5.2.1", standIn.Machine.ProgramVersion);
				}
			}
			finally
			{
				Directory.Delete(firmwareFolder, true);
			}
		}
	}
}
