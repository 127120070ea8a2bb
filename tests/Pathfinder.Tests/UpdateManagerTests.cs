/*
 * Tests UpdateManager's search of its update folder and the program's update flow, using
 * executables compiled at run time with a chosen AssemblyFileVersion. Each test creates
 * UpdateManager.Instance.UpdateFolder, fills it, and deletes it recursively in finally. The first
 * test requires that the folder does not exist beforehand.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Updater.Updaters;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using Microsoft.CSharp;
using Xunit;

namespace Pathfinder.Tests
{
	public class UpdateManagerTests
	{
		/// <summary>
		/// Compiles an exe whose file version comes from the assembly attribute and whose Main body
		/// is the given code. An empty main gives an exe that does nothing, and a compile error
		/// fails the test at once.
		/// </summary>
		static void CompileExe(string fileName, string fileVersion, string main = "")
		{
			CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = fileName };
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
				"[assembly: System.Reflection.AssemblyFileVersion(\"" + fileVersion + "\")] class P { static void Main(string[] args) {" + main + "} }");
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

				// an exe of the running program's own version is no update
				CompileExe(Path.Combine(folder, "Same.exe"), FileVersionInfo.GetVersionInfo(typeof(UpdateManager).Assembly.Location).FileVersion);
				Assert.Equal(0, manager.LocateApplicationUpdates("Pathfinder", DRADEREXProduct.PATHFINDER));

				CompileExe(Path.Combine(folder, "Newer.exe"), "9.1.0.0");
				Assert.Equal(1, manager.LocateApplicationUpdates("Pathfinder", DRADEREXProduct.PATHFINDER));
				Assert.Contains("9.1.0.0", manager.AvailableUpdate.Description);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void UpdateFoundIsStartedAfterYesAndTheProgramCloses()
		{
			string folder = UpdateManager.Instance.UpdateFolder;
			string started = Path.Combine(folder, "started.txt");
			Directory.CreateDirectory(folder);
			// The update's Main writes its first argument to started.txt, which shows both that it
			// ran and what it was given.
			CompileExe(Path.Combine(folder, "Update.exe"), "9.1.0.0", "System.IO.File.WriteAllText(@\"" + started + "\", args[0]);");
			try
			{
				// The first-start dialogs and the update's Yes/No (or an OK message) are answered by a timer.
				StartTests.StartOnNewDatabase(delegate
				{
					StartTests.AnswerFirstStartDialogs();
					foreach (Form form in Application.OpenForms)
						if (form is OKMessageDialog)
						{
							StartTests.Click(form, "okButton");
							return;
						}
				}, delegate (Form mainDialog)
				{
					mainDialog.Show();
					StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
					StartTests.Pump();

					Program.OnCheckForUpdatesRequested();

					// The program has closed its main dialog after the update was accepted, before
					// the update's output is checked.
					Assert.True(mainDialog.IsDisposed);
					// the update writes its file after creating it: wait for the text, not for the file
					for (int i = 0; i < 100 && !(File.Exists(started) && new FileInfo(started).Length > 0); i++)
						System.Threading.Thread.Sleep(100);
					// The argument passed to the update must be the application name.
					Assert.Equal("Pathfinder", File.ReadAllText(started));
				});
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
