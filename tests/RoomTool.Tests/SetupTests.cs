/*
 * Checks the Setup tab's four radio groups, its connection label and the Telnet flag kept in
 * devices.json, then drives TesiraTelnet on its own. Tests on a configured server use
 * StartDeployed, which marks the server's System as set before starting the device process and the
 * program, then selects the second tab. Levels reads the selected index of each group in Groups
 * order, so every expected array lists volume, acoustics, noise reduction and echo reduction.
 * After a deploy or a reset they read 1, 2, 1, 2.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace RoomTool.Tests
{
	public class SetupTests
	{
		private static readonly string[] Groups = { "volumeRadioGroup", "roomAcoustics", "noiseReductionRadioGroup", "echoReductionRadioGroup" };

		private static int[] Levels(Run run)
		{
			return run.Ui(() => Groups.Select(name => run.Find<RadioGroup>(name).SelectedIndex).ToArray());
		}

		private static void Choose(Run run, string group, int level)
		{
			// The click is posted rather than invoked because a refused preset shows a modal
			// message that would hold the UI thread until it is answered.
			run.Post(((RadioButton)run.Find<RadioGroup>(group).Controls[level]).PerformClick);
		}

		/// <summary>
		/// Starts the program with the stand-in device, on a server that a deploy has configured.
		/// </summary>
		private static Run StartDeployed()
		{
			var run = new Run();
			// This is set in devices.json before the program starts, so the start-up scan already
			// finds a configured system.
			run.Server(server => server["System"] = "Board Room");
			run.StartDevice();
			run.StartAccepted();
			// Index 1 is the Setup tab.
			run.Ui(() => run.Find<XtraTabControl>("tabControl").SelectedIndex = 1);
			return run;
		}

		[Fact]
		public void SetupStaysDisconnectedBeforeADeploy()
		{
			using (var run = new Run())
			{
				run.StartDevice();
				run.StartAccepted();
				Assert.Equal("System Connection Status: Not Connected", run.Ui(() => run.Find<LabelControl>("connectedLabelControl").Text));
				Assert.DoesNotContain(true, run.Ui(() => Groups.Select(name => run.Find<RadioGroup>(name).Enabled).ToList()));
				// The server's Telnet stays off while nothing has been deployed.
				Assert.False((bool)run.Server()["Telnet"]);
			}
		}

		[Fact]
		public void ADeployWritesTheSystemsFileAndConnectsSetup()
		{
			using (var run = new Run())
			{
				run.StartDevice();
				run.StartAccepted();
				Assert.Equal("Deploy was successful.", run.Deploy());
				// The file holds the room name, then one line per unit with its number and host
				// name, in unit order.
				Assert.Equal(new[] { "Board Room", "1,TesiraForte03115001", "2,TesiraEX04220011", "3,TesiraEX04220012", "4,TesiraEX05330021" },
					File.ReadAllLines(Path.Combine(run.Assemblies, "Systems.txt")));
				Assert.Contains("1 of 1 systems were configured successfully.", File.ReadAllText(Path.Combine(run.Assemblies, "DeployLog.txt")));
				Assert.Equal("System Connection Status: Connected", run.Ui(() => run.Find<LabelControl>("connectedLabelControl").Text));
				Assert.Equal("Setup", run.Ui(() => run.Find<XtraTabControl>("tabControl").SelectedTabPage.Text));
				Assert.Equal(new[] { 1, 2, 1, 2 }, Levels(run));
				Assert.True(run.Ui(() => run.Find<RadioGroup>("roomAcoustics").Enabled && run.Find<SimpleButton>("resetAllButton").Enabled));
			}
		}

		[Fact]
		public void AStartAfterADeployShowsTheRoomAndItsLevels()
		{
			using (var run = StartDeployed())
			{
				Assert.Equal("Board Room", run.Ui(() => run.Find<TextEdit>("roomNameTextEdit").Text));
				Assert.Equal("System Connection Status: Connected", run.Ui(() => run.Find<LabelControl>("connectedLabelControl").Text));
			}
		}

		[Fact]
		public void ALevelPickedIsRecalledOnTheDevice()
		{
			using (var run = StartDeployed())
			{
				Choose(run, "volumeRadioGroup", 2);
				// A poor room takes the highest noise and echo reduction.
				Choose(run, "roomAcoustics", 0);
				Assert.Equal(new[] { 2, 0, 3, 3 }, Levels(run));
				Choose(run, "noiseReductionRadioGroup", 0);
				// Choosing a reduction level afterwards changes only that group.
				Assert.Equal(new[] { 2, 0, 0, 3 }, Levels(run));
			}
		}

		[Fact]
		public void ARefusedPresetKeepsTheSelection()
		{
			using (var run = StartDeployed())
			{
				// Clearing System after start makes the next preset recall fail.
				run.Server(server => server["System"] = "");
				Choose(run, "echoReductionRadioGroup", 0);
				Assert.Equal("Failed to change the room echo reduction.", run.Answer());
				// The echo group stays on 2, and the other groups keep their levels too.
				Assert.Equal(new[] { 1, 2, 1, 2 }, Levels(run));
				Assert.Equal("System Connection Status: Connected", run.Ui(() => run.Find<LabelControl>("connectedLabelControl").Text));
			}
		}

		[Fact]
		public void ResetAllReadsTheDefaultLevelsBack()
		{
			using (var run = StartDeployed())
			{
				Choose(run, "roomAcoustics", 4);
				Choose(run, "volumeRadioGroup", 0);
				// Acoustics 4 takes noise and echo reduction down to 0.
				Assert.Equal(new[] { 0, 4, 0, 0 }, Levels(run));
				run.Post(run.Find<SimpleButton>("resetAllButton").PerformClick);
				Assert.Equal(new[] { 1, 2, 1, 2 }, Levels(run));
			}
		}

		[Fact]
		public void ClosingTurnsTheServersTelnetBackOff()
		{
			using (var run = StartDeployed())
			{
				Assert.True((bool)run.Server()["Telnet"]);
				run.Close();
				Assert.False((bool)run.Server()["Telnet"]);
			}
		}

		[Fact]
		public void TesiraTelnetReadsTheDevicesReplies()
		{
			using (var run = new Run())
			{
				run.StartDevice();
				var telnet = new TesiraTelnet();
				// Opening fails while the server's Telnet is off.
				Assert.False(telnet.OpenConnection("localhost"));
				run.Server(server =>
				{
					server["Telnet"] = true;
					server["System"] = "Board Room";
				});
				// Opening answers the device's option negotiation and reads past its banner; every
				// answer after that comes behind the device's echo of the command.
				Assert.True(telnet.OpenConnection("localhost"));
				Assert.True(telnet.RecallPreset("Room Level High"));
				// The pair is the success flag and the device's reply line.
				Assert.Equal((true, "+OK \"value\":[false false true]"), telnet.GetLogicMeterState("Volume LM"));
				Assert.False(telnet.RecallPreset("Room Level Loud"));
				Assert.Equal((false, "-ERR address not found"), telnet.GetLogicMeterState("Loudness LM"));
				Assert.True(telnet.Connected);
				telnet.CloseConnection();
				Assert.False(telnet.Connected);
				// Once the connection is closed, commands fail instead of reaching the device.
				Assert.False(telnet.RecallPreset("Room Level Low"));
			}
		}
	}
}
