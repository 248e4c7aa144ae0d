using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoomTool.Tests
{
	/// <summary>
	/// The program in its run folder, started as Program starts it from another working directory,
	/// on one UI thread that all tests share; with the stand-in Tesira device when a test asks for
	/// it. Its Assemblies folder is put back as it was when the test ends.
	/// </summary>
	public sealed class Run : IDisposable
	{
		private static readonly Control UiThread = StartUiThread();
		private readonly ManualResetEventSlim closed = new ManualResetEventSlim(true);
		private Process device;

		/// <summary>
		/// One message loop for all the tests, which each show their window in it.
		/// </summary>
		private static Control StartUiThread()
		{
			var ready = new ManualResetEventSlim();
			Control control = null;
			var thread = new Thread(() =>
			{
				control = new Control();
				control.CreateControl();
				ready.Set();
				Application.Run();
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.Wait();
			return control;
		}

		public Run()
		{
			Folder = Path.Combine(Path.GetTempPath(), "roomtool-" + Guid.NewGuid());
			Copy(Assemblies, Folder);
			Environment.CurrentDirectory = Folder;
		}

		/// <summary>
		/// The copy of the run folder's Assemblies, and the working directory.
		/// </summary>
		public string Folder { get; }
		public string Assemblies { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assemblies");
		public ApplicationForm Form { get; private set; }
		public GridView GridView => Find<GridControl>("equipmentGridControl").MainView as GridView;
		public List<GridData> Rows => (List<GridData>)Find<GridControl>("equipmentGridControl").DataSource;

		/// <summary>
		/// The stand-in's devices, after an optional change that is saved.
		/// </summary>
		public JToken Server(Action<JToken> change = null)
		{
			var path = Path.Combine(Assemblies, "devices.json");
			var devices = JArray.Parse(File.ReadAllText(path));
			if (change != null)
			{
				change(devices[0]);
				File.WriteAllText(path, devices.ToString());
			}
			return devices[0];
		}

		public void StartDevice()
		{
			device = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Assemblies, "TesiraCli.exe")}\" device") { UseShellExecute = false, RedirectStandardOutput = true });
			Until(() =>
			{
				try
				{
					new TcpClient("localhost", 23).Close();
					return true;
				}
				catch (SocketException)
				{
					return false;
				}
			});
		}

		public void Start()
		{
			closed.Reset();
			Form = (ApplicationForm)UiThread.Invoke((Func<ApplicationForm>)(() =>
			{
				var form = new ApplicationForm();
				form.FormClosed += (sender, args) => closed.Set();
				form.Show();
				return form;
			}));
		}

		/// <summary>
		/// Starts the program, accepts the EULA and waits until the window has loaded.
		/// </summary>
		public void StartAccepted()
		{
			Start();
			Assert.Contains("end-user licence agreement", Answer());
			// Nothing pumps the UI thread's messages after the rows are listed until the window has
			// loaded, so they are seen only once it has.
			Until(() => Ui(() => Rows.Count) > 0);
		}

		/// <summary>
		/// Puts a serial into a row as the grid's editor posts it.
		/// </summary>
		public void Pick(int row, string serial)
		{
			Ui(() =>
			{
				GridView.FocusedRowHandle = row;
				GridView.SetRowCellValue(row, GridView.Columns["SerialNumber"], serial);
				return 0;
			});
		}

		/// <summary>
		/// Names the room, fills the rows that discovery left empty and deploys.
		/// </summary>
		public string Deploy()
		{
			Pick(1, "04220011");
			Pick(2, "04220012");
			Ui(() => Find<TextEdit>("roomNameTextEdit").Text = "Board Room");
			Post(Find<SimpleButton>("deployButton").PerformClick);
			return Answer();
		}

		public T Ui<T>(Func<T> work)
		{
			return (T)Form.Invoke(work);
		}

		public T Find<T>(string name) where T : Control
		{
			return Ui(() => (T)Form.Controls.Find(name, true)[0]);
		}

		/// <summary>
		/// Runs the work on the UI thread without waiting, for work that shows a modal dialog.
		/// </summary>
		public void Post(Action work)
		{
			Form.BeginInvoke(work);
		}

		/// <summary>
		/// Waits for the program's modal dialog, presses its button and returns its text once the
		/// dialog has gone.
		/// </summary>
		public string Answer(string button = "OK")
		{
			var text = Press(button);
			Until(() => Ui(Dialog) == null);
			return text;
		}

		/// <summary>
		/// Presses the button of the program's modal dialog and returns its text, without waiting for
		/// what the program does next.
		/// </summary>
		public string Press(string button = "OK")
		{
			string text = null;
			Until(() => (text = Ui(() =>
			{
				var dialog = Dialog();
				dialog?.Controls.OfType<Button>().First(each => each.Text == button).PerformClick();
				return dialog == null ? null : string.Join("\n", dialog.Controls.Cast<Control>().Where(control => control is Label || control is TextBox).Select(control => control.Text));
			})) != null);
			return text;
		}

		public Form Dialog()
		{
			return Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
		}

		public bool Closed => closed.Wait(30000);

		public void Close()
		{
			Post(Form.Close);
			Assert.True(Closed);
		}

		public static void Until(Func<bool> condition)
		{
			var clock = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(clock.Elapsed.TotalSeconds < 30, "Timed out");
				Thread.Sleep(50);
			}
		}

		public void Dispose()
		{
			if (!closed.IsSet)
			{
				Form.BeginInvoke((Action)Form.Close);
				closed.Wait(30000);
			}
			Directory.Delete(Assemblies, true);
			Copy(Folder, Assemblies);
			if (device != null)
			{
				device.Kill();
				device.WaitForExit();
			}
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(Folder, true);
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (var file in Directory.GetFiles(from))
			{
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			}
		}
	}
}
