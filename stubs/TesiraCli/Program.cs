// Stand-in for the Tesira command-line program and, with the verb "device", for the Tesira
// server's Tesira Text Protocol port on 127.0.0.1. It keeps its devices in devices.json beside it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TesiraCli
{
	internal static class Program
	{
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
		private static readonly string DevicesFile = Path.Combine(Folder, "devices.json");

		// The presets of each logic meter, in the order of its states.
		private static readonly string[] Meters = { "Volume LM", "Room Acoustics LM", "NR LM", "NLP LM" };
		private static readonly string[][] Presets =
		{
			new[] { "Room Level Low", "Room Level Med", "Room Level High" },
			new[] { "Acoustics Poor", "Acoustics Fair", "Acoustics Good", "Acoustics Great", "Acoustics Perfect" },
			new[] { "NR Off", "NR Low", "NR Medium", "NR High" },
			new[] { "NLP None", "NLP Low", "NLP Medium", "NLP High" }
		};
		// The noise and echo reduction that suit each room acoustics, poorest room first.
		private static readonly int[] NoiseReductionForAcoustics = { 3, 2, 1, 1, 0 };
		private static readonly int[] EchoReductionForAcoustics = { 3, 3, 2, 1, 0 };
		private static readonly int[] ResetLevels = { 1, 2, 1, 2 };
		private static readonly int[] Levels = (int[])ResetLevels.Clone();

		private static int Main(string[] args)
		{
			Log("Start of run. Version " + Assembly.GetExecutingAssembly().GetName().Version);
			var devices = JArray.Parse(File.ReadAllText(DevicesFile));
			switch (args.FirstOrDefault())
			{
				case "discovery":
					Log("Discovering Devices");
					foreach (var device in devices)
					{
						Log(device.ToString(Formatting.None));
					}
					Log("Finished Discovering Devices");
					return 0;
				case "deploy" when args.Length == 3:
					return Deploy(devices, args[1], args[2]);
				case "telnet" when args.Length == 3:
					var server = devices.FirstOrDefault(device => (string)device["SerialNumber"] == args[1]);
					if (server == null)
					{
						Log("Error: no device with serial number " + args[1], "ERROR");
						return 1;
					}
					server["Telnet"] = args[2] == "on";
					File.WriteAllText(DevicesFile, devices.ToString());
					Log($"Telnet turned {(args[2] == "on" ? "on" : "off")} for device {args[1]}");
					return 0;
				case "device":
					ServeDevice();
					return 0;
				default:
					Log("Usage: discovery | deploy <config file> <systems file> | telnet <serial> on|off | device", "ERROR");
					return 1;
			}
		}

		private static void Log(string message, string level = "INFO")
		{
			Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}|{level}|TesiraCli|{message}");
		}

		/// <summary>
		/// The systems file holds the room name, then one "unit,hostname" line per device.
		/// </summary>
		private static int Deploy(JArray devices, string configFile, string systemsFile)
		{
			var lines = File.Exists(systemsFile) ? File.ReadAllLines(systemsFile) : new string[0];
			var known = devices.SelectTokens("$..Hostname").Select(token => (string)token).ToList();
			var unknown = lines.Skip(1).Select(line => line.Split(',').Last()).Where(hostname => !known.Contains(hostname)).ToList();
			if (!File.Exists(configFile))
			{
				Log("Configuration file not found: " + configFile, "ERROR");
			}
			else if (lines.Length < 2 || unknown.Any())
			{
				Log("Unknown devices in the systems file: " + string.Join(", ", unknown), "ERROR");
			}
			else
			{
				foreach (var server in devices.Where(device => lines.Skip(1).Any(line => line.EndsWith("," + device["Hostname"]))))
				{
					server["System"] = lines[0];
				}
				File.WriteAllText(DevicesFile, devices.ToString());
				Log("1 of 1 systems were configured successfully.");
				return 0;
			}
			Log("0 of 1 systems were configured successfully.");
			return 1;
		}

		private static void ServeDevice()
		{
			// This stub serves only on the loopback address, whereas a Tesira server takes Tesira
			// Text Protocol sessions on port 23 of its network address.
			var listener = new TcpListener(IPAddress.Loopback, 23);
			listener.Start();
			while (true)
			{
				var client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		private static JToken Server()
		{
			return JArray.Parse(File.ReadAllText(DevicesFile)).First(device => (string)device["IP"] == "127.0.0.1");
		}

		private static void Serve(TcpClient client)
		{
			using (client)
			{
				// A server with telnet off refuses the session.
				if (!(bool)Server()["Telnet"])
				{
					return;
				}
				var stream = client.GetStream();
				// WILL ECHO, WILL SUPPRESS-GO-AHEAD, DO TERMINAL-TYPE
				stream.Write(new byte[] { 255, 251, 1, 255, 251, 3, 255, 253, 24 }, 0, 9);
				var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
				writer.WriteLine("Welcome to the Tesira Text Protocol Server...");
				try
				{
					string line;
					while ((line = ReadLine(stream)) != null)
					{
						writer.WriteLine(line);
						writer.WriteLine(Answer(line.Trim()));
					}
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>
		/// Reads a command line, passing over the client's answers to the telnet options.
		/// </summary>
		private static string ReadLine(Stream stream)
		{
			var line = new StringBuilder();
			for (var next = stream.ReadByte(); next >= 0; next = stream.ReadByte())
			{
				if (next == 255)
				{
					stream.ReadByte();
					stream.ReadByte();
				}
				else if (next == '\n')
				{
					return line.ToString().TrimEnd('\r');
				}
				else
				{
					line.Append((char)next);
				}
			}
			return null;
		}

		private static string Answer(string command)
		{
			// A server with no system deployed has no presets, nor the system's logic meter.
			var deployed = !string.IsNullOrEmpty((string)Server()["System"]);
			var preset = Regex.Match(command, "^DEVICE recallPresetByName \"(.*)\"$");
			var tag = Regex.Match(command, "^\"(.*)\" get states$").Groups[1].Value;
			var meter = Array.IndexOf(Meters, tag);
			lock (Levels)
			{
				if (preset.Success)
				{
					return deployed && Recall(preset.Groups[1].Value) ? "+OK" : "-ERR invalid preset";
				}
				if (meter >= 0)
				{
					return "+OK \"value\":[" + string.Join(" ", Presets[meter].Select((name, level) => level == Levels[meter] ? "true" : "false")) + "]";
				}
			}
			// The deployed system's own logic meter is the one that Settings.ini beside this program
			// names.
			var systemId = File.ReadLines(Path.Combine(Folder, "Settings.ini")).First(line => line.StartsWith("SystemId=")).Substring(9).Trim('"');
			return deployed && tag == systemId ? "+OK \"value\":[true]" : "-ERR address not found";
		}

		private static bool Recall(string name)
		{
			if (name == "Reset All")
			{
				ResetLevels.CopyTo(Levels, 0);
				return true;
			}
			var meter = Array.FindIndex(Presets, presets => presets.Contains(name));
			if (meter < 0)
			{
				return false;
			}
			Levels[meter] = Array.IndexOf(Presets[meter], name);
			if (meter == 1)
			{
				Levels[2] = NoiseReductionForAcoustics[Levels[1]];
				Levels[3] = EchoReductionForAcoustics[Levels[1]];
			}
			return true;
		}
	}
}
