/*
 * Drives the equipment grid through Run: discovery on start, choosing serials from a cell's
 * drop-down with real mouse clicks, rescanning, and the checks made before a deploy. Each test
 * starts with StartAccepted and edits device data in devices.json through Run.Server. Clicks that
 * raise a modal message are posted and then read with Answer. Disposing the Run puts the
 * Assemblies folder back.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace RoomTool.Tests
{
	public class DeviceTests
	{
		[Fact]
		public void DiscoveryFillsTheRowsWhoseModelHasOneUnit()
		{
			using (var run = new Run())
			{
				run.StartAccepted();
				// Rows 1 and 2 come back with serial, host name and firmware all empty, so each
				// formats as two spaces.
				Assert.Equal(new[] { "03115001 TesiraForte03115001 3.10.1.2", "  ", "  ", "05330021 TesiraEX05330021 3.10.1.2" },
					run.Ui(() => run.Rows.Select(row => $"{row.SerialNumber} {row.HostName} {row.FirmwareVersion}").ToList()));
				Assert.Equal("Tesira Version 4.2.0.7", run.Ui(() => run.Find<LabelControl>("labelTesiraVersion").Text));
			}
		}

		[Fact]
		public void PickingASerialFillsTheRowAndTakesTheSerialFromTheOthers()
		{
			using (var run = new Run())
			{
				run.StartAccepted();
				// Row 1's list holds a leading empty entry and then both serials that no row has
				// taken yet.
				Assert.Equal(new object[] { "", "04220011", "04220012" }, OpenSerialDropDown(run, 1));
				PickSecondEntry(run);
				// The host name is filled in after the pick, so it is polled rather than read
				// once.
				Run.Until(() => run.Ui(() => run.Rows[1].HostName) == "TesiraEX04220011");
				Assert.Equal("04220011 3.10.1.2", run.Ui(() => $"{run.Rows[1].SerialNumber} {run.Rows[1].FirmwareVersion}"));
				// Once row 1 holds 04220011, that serial is gone from row 2's list.
				Assert.Equal(new object[] { "", "04220012" }, OpenSerialDropDown(run, 2));
				PickSecondEntry(run);
				Run.Until(() => run.Ui(() => run.Rows[2].HostName) == "TesiraEX04220012");
			}
		}

		/// <summary>
		/// Clicks the drop-down button at the right end of a row's SerialNumber cell and returns the
		/// list that opens.
		/// </summary>
		private static object[] OpenSerialDropDown(Run run, int row)
		{
			var point = run.Ui(() =>
			{
				var grid = run.Find<GridControl>("equipmentGridControl");
				var cell = grid.GetCellDisplayRectangle(grid.Columns["SerialNumber"].Index, row, false);
				// The drop-down button sits five pixels in from the cell's right edge, halfway
				// down. Screen coordinates are needed because xdotool moves the real pointer.
				return grid.PointToScreen(new Point(cell.Right - 5, cell.Top + cell.Height / 2));
			});
			Click(point);
			Run.Until(() => run.Ui(() => run.GridView.ActiveEditor is ComboBoxEdit editor && editor.DroppedDown));
			return run.Ui(() => ((ComboBoxEdit)run.GridView.ActiveEditor).Items.Cast<object>().ToArray());
		}

		private static void PickSecondEntry(Run run)
		{
			Click(run.Ui(() =>
			{
				var editor = (ComboBoxEdit)run.GridView.ActiveEditor;
				// Aims one and a half item heights below the editor's bottom, plus 2 pixels, which
				// is the middle of the second entry of a list that opens right under the editor.
				return editor.PointToScreen(new Point(editor.Width / 2, editor.Height + editor.ItemHeight * 3 / 2 + 2));
			}));
		}

		private static void Click(Point point)
		{
			Process.Start("xdotool", $"mousemove {point.X} {point.Y} click 1").WaitForExit();
		}

		[Fact]
		public void RescanShowsTheDevicesAnew()
		{
			using (var run = new Run())
			{
				run.StartAccepted();
				// The value is changed while the window is open, so only a rescan can show it.
				run.Server(server => server["TesiraExpanders"][2]["FirmwareVersion"] = "3.11.0.1");
				run.Post(run.Find<SimpleButton>("rescanButton").PerformClick);
				Assert.Equal("3.11.0.1", run.Ui(() => run.Rows[3].FirmwareVersion));
			}
		}

		[Fact]
		public void DeployNeedsARoomNameAndEverySerial()
		{
			using (var run = new Run())
			{
				run.StartAccepted();
				run.Post(run.Find<SimpleButton>("deployButton").PerformClick);
				Assert.Equal("Please enter a name for the room.", run.Answer());
				run.Ui(() => run.Find<TextEdit>("roomNameTextEdit").Text = "Board Room");
				run.Post(run.Find<SimpleButton>("deployButton").PerformClick);
				Assert.Equal("All devices must have a serial number.", run.Answer());
				// Picking the leading empty entry clears the row again.
				run.Pick(1, "04220011");
				run.Pick(2, "04220012");
				run.Pick(1, "");
				// Clearing the serial empties the host name and firmware too, leaving one space.
				Assert.Equal(" ", run.Ui(() => $"{run.Rows[1].HostName} {run.Rows[1].FirmwareVersion}"));
				run.Post(run.Find<SimpleButton>("deployButton").PerformClick);
				Assert.Equal("All devices must have a serial number.", run.Answer());
				// A refused deploy writes no Systems.txt.
				Assert.False(File.Exists(Path.Combine(run.Assemblies, "Systems.txt")));
			}
		}

		[Fact]
		public void DeployRefusesAServerBelowTheMinimumFirmware()
		{
			using (var run = new Run())
			{
				run.Server(server => server["FirmwareVersion"] = "3.8.2.0");
				run.StartAccepted();
				Assert.Equal("In order to deploy, the server must have firmware version 3.8.2.1 or higher.", run.Deploy());
			}
		}

		[Fact]
		public void DeployFailsWhenNoSystemIsConfigured()
		{
			using (var run = new Run())
			{
				File.Delete(Path.Combine(run.Assemblies, "Room.cfg"));
				run.StartAccepted();
				Assert.Equal("Deploy failed!", run.Deploy());
				Assert.Contains("0 of 1 systems were configured successfully.", File.ReadAllText(Path.Combine(run.Assemblies, "DeployLog.txt")));
				Assert.Equal("", (string)run.Server()["System"]);
			}
		}
	}
}
