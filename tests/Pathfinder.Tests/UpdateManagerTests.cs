using System.CodeDom.Compiler;
using System.IO;
using DRADEREX.Pathfinder.Updater.Updaters;
using DRADEREX.Pathfinder.Utilities.Enums;
using Microsoft.CSharp;
using Xunit;

namespace Pathfinder.Tests
{
	public class UpdateManagerTests
	{
		static void CompileExe(string fileName, string fileVersion)
		{
			CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = fileName };
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
				"[assembly: System.Reflection.AssemblyFileVersion(\"" + fileVersion + "\")] class P { static void Main() {} }");
			Assert.False(results.Errors.HasErrors);
		}

		[Fact]
		public void CheckForUpdatesFindsOnlyANewerExeInTheUpdateFolder()
		{
			UpdateManager manager = UpdateManager.Instance;
			string folder = manager.UpdateFolder;
			Assert.False(Directory.Exists(folder));
			try
			{
				Directory.CreateDirectory(folder);
				Assert.Equal(0, manager.LocateApplicationUpdates("Pathfinder", DRADEREXProduct.PATHFINDER));

				CompileExe(Path.Combine(folder, "Older.exe"), "0.9.0.0");
				Assert.Equal(0, manager.LocateApplicationUpdates("Pathfinder", DRADEREXProduct.PATHFINDER));
				Assert.Null(manager.AvailableUpdate);

				CompileExe(Path.Combine(folder, "Newer.exe"), "9.1.0.0");
				Assert.Equal(1, manager.LocateApplicationUpdates("Pathfinder", DRADEREXProduct.PATHFINDER));
				Assert.Contains("9.1.0.0", manager.AvailableUpdate.Description);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
