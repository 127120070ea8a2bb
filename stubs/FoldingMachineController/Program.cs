// Stands in for the folding machine's controller (a device): the console program that runs the stand-in until
// it is stopped (Ctrl+C); a line 'pedal' on its input steps on the operator's pedal.

using System;
using System.Threading;
using MelneDex.CommHelperTypes;

namespace FoldingMachineController
{
	public static class Program
	{
		/// <summary>
		/// Usage: FoldingMachineController.exe [port [options]].  The port is the program's ControllerPortNumber setting
		/// (default 1234); the stand-in listens on 127.0.0.1 at port + 1, where the program sends.  The options are the
		/// CurrentConfigOptions the controller reports (names joined by commas, or the number; default None).
		/// </summary>
		public static int Main(string[] args)
		{
			int port = 1234;
			CurrentConfigOptions options = CurrentConfigOptions.None;
			if ((args.Length > 0 && !int.TryParse(args[0], out port)) || (args.Length > 1 && !Enum.TryParse(args[1], out options)))
			{
				Console.Error.WriteLine("usage: FoldingMachineController.exe [port [options]]   (the program's ControllerPortNumber, default 1234;");
				Console.Error.WriteLine("       the config options reported, e.g. ShearOption or SERCOS_Backgauge,AutoRadiusAdjOption or 4, default None)");
				return 2;
			}

			ControllerStandIn standIn = new ControllerStandIn(port);
			standIn.Machine.ConfigOptions = (uint)options;
			standIn.Start();
			Console.WriteLine("Folding machine controller stand-in listening on 127.0.0.1:{0} (program port {1}, options {2}); Ctrl+C stops it.", standIn.ListenPort, port, options);
			Console.WriteLine("Type 'pedal' and Enter to step on the pedal (bends the loaded step).");

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "pedal")
				{
					Console.WriteLine(standIn.Machine.PressPedal() ? "pedal: bending" : "pedal: no step waits, or the axes still move");
				}
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
