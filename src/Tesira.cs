/*
 * Builds the argument string for each command, starts TesiraCli.exe from ExeFolderLocation and
 * returns everything it printed once it exits. ExeFolderLocation must be set first, since
 * Path.Combine throws on null.
 */
using System.Diagnostics;
using System.IO;

namespace RoomTool
{
	/// <summary>
	/// Runs the Tesira command-line program and returns what it printed.
	/// </summary>
	public class Tesira
	{
		private const string ExeName = "TesiraCli.exe";

		public string ExeFolderLocation { get; set; }

		public string DoDeviceDiscovery()
		{
			return Run("discovery");
		}

		public string DoSystemDeploy(string configFile, string systemsFile)
		{
			return Run($"deploy \"{configFile}\" \"{systemsFile}\"");
		}

		public string SetTelnet(string serialNumber, bool on)
		{
			return Run($"telnet {serialNumber} {(on ? "on" : "off")}");
		}

		private string Run(string arguments)
		{
			var startInfo = new ProcessStartInfo(Path.Combine(ExeFolderLocation, ExeName), arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				CreateNoWindow = true
			};
			using (var process = Process.Start(startInfo))
			{
				// Reading to the end before WaitForExit keeps the child from blocking on a full
				// output pipe while this waits for it.
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}
	}
}
