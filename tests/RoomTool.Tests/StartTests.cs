/*
 * Covers what happens from start until the window is ready: the EULA prompt and its answers, a
 * missing eula.pdf, and the scan that fills the grid. Each test opens its own Run, so Assemblies
 * is restored when the test ends. The missing-EULA test also moves eula.pdf aside and puts it back
 * in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace RoomTool.Tests
{
	public class StartTests
	{
		[Fact]
		public void CancellingTheEulaClosesWithoutTouchingSettings()
		{
			using (var run = new Run())
			{
				var settings = File.ReadAllText(Path.Combine(run.Assemblies, "Settings.ini"));
				run.Start();
				Assert.Contains("end-user licence agreement", run.Answer("Cancel"));
				Assert.True(run.Closed);
				// Cancelling leaves Settings.ini exactly as it was.
				Assert.Equal(settings, File.ReadAllText(Path.Combine(run.Assemblies, "Settings.ini")));
			}
		}

		[Fact]
		public void AnAcceptedEulaIsNotShownAgain()
		{
			using (var run = new Run())
			{
				run.StartAccepted();
				run.Close();
				run.Start();
				// Waiting for the four rows lets start-up finish before checking that no dialog is
				// open.
				Run.Until(() => run.Ui(() => run.Rows.Count) == 4);
				Assert.Null(run.Ui(run.Dialog));
			}
		}

		[Fact]
		public void AMissingEulaClosesTheProgram()
		{
			var eula = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eula.pdf");
			File.Move(eula, eula + ".away");
			try
			{
				using (var run = new Run())
				{
					run.Start();
					Assert.Equal("EULA was not found! Please reacquire package and try again.", run.Answer());
					Assert.True(run.Closed);
				}
			}
			finally
			{
				File.Move(eula + ".away", eula);
			}
		}

		[Fact]
		public void TheWindowListsTheRoomsEquipmentWhileScanning()
		{
			using (var run = new Run())
			{
				run.Start();
				// Press does not wait for the dialog to close, so the scanning box can still be
				// caught.
				run.Press();
				// The box shows while discovery keeps the UI thread busy, so it is looked for from here.
				Run.Until(() => Application.OpenForms.OfType<OneMomentPleaseForm>().Any(form => form.UserMessage == "Scanning for devices"));
				Run.Until(() => run.Ui(() => run.Rows.Count) == 4);
				Assert.Equal("Welvitec Room Deployment Tool for Huddle Room", run.Ui(() => run.Form.Text));
				Assert.Empty(run.Ui(() => Application.OpenForms.OfType<OneMomentPleaseForm>().ToList()));
				Assert.Equal(new[] { "Deploy", "Setup", "About" }, run.Find<XtraTabControl>("tabControl").TabPages.Cast<TabPage>().Select(page => page.Text));
				Assert.Equal(new[] { "1 Server FORTE_CI", "2 Table Microphones EX_MIC", "3 Ceiling Microphones EX_MIC", "4 Control Panel EX_LOGIC" },
					run.Ui(() => run.Rows.Select(row => $"{row.UnitNumber} {row.DeviceName} {row.DeviceType}").ToList()));
			}
		}
	}
}
