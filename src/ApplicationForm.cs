/*
 * Runs the room deployment window. After the EULA check it reads the expected equipment from the
 * settings "Equipment" section into grid rows, runs discovery through Tesira, and matches each row
 * to discovered units or their expanders by model, letting the user pick serials where the match
 * is unclear. Deploy writes a systems file from the room name and host names, runs Tesira's
 * deploy, and then calls CheckIfConfigured, which may turn telnet on, opens a session through Ttp
 * and enables the Setup controls. The Setup radio groups recall named presets through Ttp, and
 * UpdateStates reads logic meters back to select each group. IsChanging stops the code's own
 * SelectedIndex writes from recalling presets again, and TelnetState remembers that this tool
 * turned telnet on, so closing the form can turn it off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;

namespace RoomTool
{
	public partial class ApplicationForm : XtraForm
	{
		/// <summary>
		/// Units found by the last discovery. DoDeviceDiscovery clears and refills this list; each
		/// unit carries its expanders in TesiraExpanders.
		/// </summary>
		private List<TesiraDeviceInformation> Devices { get; } = new List<TesiraDeviceInformation>();
		/// <summary>
		/// One row per "Device" settings entry, bound to the grid. Grid edits land here, and
		/// GetServerIpAddress and OnDeploy read these rows.
		/// </summary>
		private List<GridData> Data { get; } = new List<GridData>();
		
		/// <summary>
		/// Ends with a path separator because of the trailing backslash in "Assemblies\", so the
		/// settings path can be built by plain concatenation.
		/// </summary>
		private string AssemblyLocation { get; }
		private Settings Settings { get; }

		/// <summary>
		/// Tesira returns text output that this form parses (discovery, deploy, telnet switching).
		/// Ttp holds the open session that the Setup page uses for presets and meters.
		/// </summary>
		private Tesira Tesira { get; } = new Tesira();
		private TesiraTelnet Ttp { get; } = new TesiraTelnet();

		/// <summary>
		/// True only after CheckIfConfigured reads the SystemId logic meter successfully.
		/// UpdateStates does nothing without it.
		/// </summary>
		private bool Configured { get; set; }
		/// <summary>
		/// Set when this tool turned telnet on for a configured server. Later checks then skip
		/// turning it on again, and OnFormClosing turns it back off.
		/// </summary>
		private bool TelnetState { get; set; }
		/// <summary>
		/// Re-entry guard. It is held while preset recalls or meter read-backs run, so radio group
		/// changes made by code return early from the Changing handlers.
		/// </summary>
		private bool IsChanging { get; set; }

		private Version MinimumFirmwareVersion { get; } = new Version("3.8.2.1");

		public ApplicationForm()
		{
			InitializeComponent();
			// Resolved against the executable's directory, like the EULA path.
			AssemblyLocation = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assemblies\"));
			Settings = new Settings(AssemblyLocation + @"Settings.ini");
			Tesira.ExeFolderLocation = AssemblyLocation;
			// Exceptions on the UI thread are shown by message only; exceptions from other threads
			// show the full ToString, including the stack trace.
			Application.ThreadException += (sender, args) =>
			{
				XtraMessageBox.Show(this, args.Exception.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
			{
				XtraMessageBox.Show(this, args.ExceptionObject.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Bound here while the list is still empty. LoadPackage binds it again after filling
			// it.
			equipmentGridControl.DataSource = Data;
			// Moving the work to the first Idle lets the form paint before the blocking EULA and
			// discovery steps. The handler removes itself, so it runs only once.
			Application.Idle += OnIdle;
		}

		private void OnIdle(object sender, EventArgs e)
		{
			Application.Idle -= OnIdle;
			Settings.Load();
			// ShowEula runs only if the EULA was not accepted before. Cancel or a missing EULA
			// returns false; acceptance is saved.
			if (!Settings.SeenEula && !ShowEula())
			{
				Close();
				return;
			}
			Cursor = Cursors.WaitCursor;
			if (!string.IsNullOrEmpty(Settings.RoomType))
			{
				// For example, a RoomType of "Huddle" appends " for Huddle" to the designer title.
				Text = Text + " for " + Settings.RoomType;
			}
			LoadPackage();
			// The buttons are wired only after loading ends, so clicks during loading, or on a
			// form that the EULA is closing, do nothing.
			rescanButton.Click += OnRescanForDevices;
			deployButton.Click += OnDeploy;
			Cursor = DefaultCursor;
		}

		/// <summary>
		/// Returns false when the EULA file is missing or the dialog is cancelled. Exceptions are
		/// swallowed, and the method returns whatever accepted holds at that point.
		/// </summary>
		private bool ShowEula()
		{
			var accepted = true;
			try
			{
				var eulaLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eula.pdf");
				if (!File.Exists(eulaLocation))
				{
					XtraMessageBox.Show(this, "EULA was not found! Please reacquire package and try again.");
					accepted = false;
				}
				else
				{
					using (var eulaForm = new TextDisplayForm())
					{
						eulaForm.Text = "EULA";
						eulaForm.UseOkCancel = true;
						eulaForm.ContentsFileName = eulaLocation;
						// Any result other than Cancel counts as acceptance and is saved, so the
						// dialog is not shown again.
						if (eulaForm.ShowDialog(this) == DialogResult.Cancel)
						{
							accepted = false;
						}
						else
						{
							Settings.SeenEula = true;
							Settings.Save();
						}
					}
				}
			}
			catch (Exception)
			{
				// Do nothing
			}

			return accepted;
		}

		private void LoadPackage()
		{
			Cursor = Cursors.WaitCursor;
			var oneMomentPleaseForm = new OneMomentPleaseForm
			{
				UserMessage = "Scanning for devices",
				StartPosition = FormStartPosition.Manual
			};
			// Centres the wait dialog over this form. For example, X 100, Width 511 and a dialog
			// width of 300 give 100 + 211 / 2 = 205.
			oneMomentPleaseForm.Location = new System.Drawing.Point(Location.X + (Width - oneMomentPleaseForm.Width) / 2, Location.Y + (Height - oneMomentPleaseForm.Height) / 2);
			oneMomentPleaseForm.Show(this);
			// Forces a paint now, because the work that follows blocks the UI thread and no
			// messages are pumped until it ends.
			oneMomentPleaseForm.Update();

			// Only keys starting with "Device" are used, and each value needs at least three comma
			// fields, "name,type,unitNumber"; for example "Main,FORTE_CI,1". With fewer fields,
			// the indexing below throws.
			foreach (var keyValuePair in Settings.ini["Equipment"])
			{
				if (keyValuePair.Key.StartsWith("Device"))
				{
					var info = keyValuePair.Value.Split(',');
					var name = info[0];
					var type = info[1];
					var unitNumber = info[2];
					Data.Add(new GridData{ UnitNumber = unitNumber, DeviceName = name, DeviceType = type });
				}
			}

			DiscoverDevices();

			// Rebinding after the rows are added lets the grid show them. The "SerialNumber"
			// column lookups below rely on the columns the grid created for GridData.
			equipmentGridControl.DataSource = Data;

			// DisableTextEditor allows only list items to be chosen. OnGridViewShownEditor refills
			// the list each time the editor opens.
			var comboBox = new RepositoryItemComboBox{TextEditStyle= TextEditStyles.DisableTextEditor};
			equipmentGridView.Columns["SerialNumber"].ColumnEdit = comboBox;

			// PostEditor commits the pick at once, so CellValueChanged fills HostName and
			// FirmwareVersion without the user leaving the cell.
			equipmentGridView.Columns["SerialNumber"].ColumnEdit.EditValueChanged += (sender, args) =>
			{
				equipmentGridView.PostEditor();
			};
			equipmentGridView.ShownEditor += OnGridViewShownEditor;
			equipmentGridView.CellValueChanged += OnGridViewCellValueChanged;

			// Sets the default selections before wiring the Changing handlers, so the defaults do
			// not recall presets.
			SetupForCommissioning();

			CheckIfConfigured();

			oneMomentPleaseForm.Close();
			oneMomentPleaseForm.Dispose();
			Cursor = DefaultCursor;
			BringToFront();
		}
		
		/// <summary>
		/// Auto-assigns a row only when exactly one unit or expander of its model was found. Rows
		/// with no candidate or several candidates are cleared, including a serial the user picked
		/// before a rescan.
		/// </summary>
		private void DiscoverDevices()
		{
			DoDeviceDiscovery();
			foreach (var row in Data)
			{
				var filteredSerials =
					Devices.Where(dev => dev.Model == row.DeviceType)
						.Select(dev => new BaseDeviceInformation {SerialNumber = dev.SerialNumber, FirmwareVersion = dev.FirmwareVersion, Hostname = dev.Hostname}).ToList();

				foreach (var dev in Devices)
				{
					foreach (var expander in dev.TesiraExpanders.Where(exp => exp.Model == row.DeviceType).Select(exp =>
						new BaseDeviceInformation {SerialNumber = exp.SerialNumber, FirmwareVersion = exp.FirmwareVersion, Hostname = exp.Hostname}).ToList())
					{
						// An expander is skipped when a unit or an earlier expander already lists
						// its serial.
						if (filteredSerials.All(device => device.SerialNumber != expander.SerialNumber))
						{
							filteredSerials.Add(expander);
						}
					}
				}
				
				filteredSerials = filteredSerials.Distinct().ToList();
				if (filteredSerials.Count == 1)
				{
					row.SerialNumber = filteredSerials[0].SerialNumber;
					row.HostName = filteredSerials[0].Hostname;
					row.FirmwareVersion = filteredSerials[0].FirmwareVersion;
				}
				else
				{
					row.SerialNumber = "";
					row.HostName = "";
					row.FirmwareVersion = "";
				}
			}
			equipmentGridView.RefreshData();
		}

		/// <summary>
		/// Each output line is split on '|' and the fourth field is read, so a line with fewer than
		/// four fields throws. Before "Discovering Devices", a "Start of run." line supplies the
		/// version label. After it, each line up to "Finished Discovering Devices" is one device
		/// JSON object. Empty output leaves Devices empty.
		/// </summary>
		private void DoDeviceDiscovery()
		{
			Devices.Clear();
			var resultString = Tesira.DoDeviceDiscovery();
			if (string.IsNullOrEmpty(resultString))
			{
				return;
			}
			
			var sr = new StringReader(resultString);
			var gettingJson = false;
			var jsonFinished = false;
			List<string> deviceJsonList = new List<string>();
			// Takes the first four-part dotted number in the message, such as 1.2.3.4.
			const string versionPattern = @"(\d+\.\d+\.\d+\.\d+)"; // Declare the regular expression pattern

			while (!jsonFinished)
			{
				var line = sr.ReadLine();
				if (line == null)
				{
					break;
				}
				if (!gettingJson)
				{
					var parts = line.Split('|');
					
					// Check if the line contains "Start of run" and extract the version
					if (parts[3].Contains("Start of run."))
					{
						var match = Regex.Match(parts[3], versionPattern);
						if (match.Success)
						{
							labelTesiraVersion.Text = $"Tesira Version {match.Value}";
						}
					}
					
					if (parts[3] == "Discovering Devices")
					{
						gettingJson = true;
					}
				}
				else if (gettingJson && !jsonFinished)
				{
					var parts = line.Split('|');
					if (parts[3] == "Finished Discovering Devices")
					{
						jsonFinished = true;
					}
					else
					{
						deviceJsonList.Add(parts[3]);
					}
				}
			}
			
			foreach (var jsonString in deviceJsonList)
			{
				var device = JsonConvert.DeserializeObject<TesiraDeviceInformation>(jsonString);
				Devices.Add(device);
			}
			equipmentGridView.RefreshData();
		}

		/// <summary>
		/// Rebuilds the serial list for the focused row each time its editor opens. The list holds
		/// units and expanders of the row's model, minus serials held by other rows, with an empty
		/// entry first for clearing the row.
		/// </summary>
		private void OnGridViewShownEditor(object sender, EventArgs e)
		{
			if (!(equipmentGridView.ActiveEditor is ComboBoxEdit edit))
			{
				return;
			}

			var shouldShowPopup = false;
			// Checks whether the click that opened the editor hit the drop-down button. If so, the
			// popup is opened after the editor settles, so one click shows the list.
			if (edit.GetViewInfo() is ComboBoxViewInfo viewInfo)
			{
				if (viewInfo.CalcHitInfo(edit.PointToClient(System.Windows.Forms.Control.MousePosition)).HitTest == EditHitTest.FixedButton)
				{
					shouldShowPopup = true;
				}
			}

			if (equipmentGridView.FocusedColumn.FieldName == "SerialNumber")
			{
				edit.Properties.Items.Clear();
				string deviceType = (string)equipmentGridView.GetRowCellValue(equipmentGridView.FocusedRowHandle, "DeviceType") ?? "";
				string currentSerial = (string)equipmentGridView.GetRowCellValue(equipmentGridView.FocusedRowHandle, "SerialNumber") ?? "";
				var serials = Devices.Where((dev) => dev.Model == deviceType).Select(dev => dev.SerialNumber).ToList();
				foreach (var dev in Devices)
				{
					var expanderSerials = dev.TesiraExpanders.Where((exp) => exp.Model == deviceType).Select(exp => exp.SerialNumber).ToList();
					serials.AddRange(expanderSerials);
				}
				serials = serials.Distinct().ToList();
				// With rows A holding SN1 and B empty, and candidates SN1 and SN2: editing B
				// offers "" and SN2, while editing A offers "", SN1 and SN2.
				serials = serials.Where((filt) => { return !Data.Any((eqt) => {return eqt.SerialNumber == filt && eqt.SerialNumber != currentSerial; });}).ToList();
				serials.Insert(0, string.Empty);
				edit.Properties.Items.AddRange(serials);
			}

			if (shouldShowPopup)
			{
				edit.BeginInvoke((MethodInvoker) edit.ShowPopup);
			}
		}

		/// <summary>
		/// Looks the new serial up among units first and then among each unit's expanders. The
		/// first match fills HostName and FirmwareVersion for the focused row.
		/// </summary>
		private void OnGridViewCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName != "SerialNumber")
			{
				return;
			}
			foreach (var dev in Devices)
			{
				if (dev.SerialNumber == (string)e.Value)
				{
					equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["HostName"], dev.Hostname);
					equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["FirmwareVersion"], dev.FirmwareVersion);
					return;
				}
				foreach (var expander in dev.TesiraExpanders)
				{
					if (expander.SerialNumber == (string)e.Value)
					{
						equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["HostName"], expander.Hostname);
						equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["FirmwareVersion"], expander.FirmwareVersion);
						return;
					}
				}
			}
			// No unit has this serial, as when the leading empty entry clears the row.
			equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["HostName"], "");
			equipmentGridView.SetRowCellValue(equipmentGridView.FocusedRowHandle, equipmentGridView.Columns["FirmwareVersion"], "");
		}

		/// <summary>
		/// Discovers again and rechecks the connection, because reassigned serials can change which
		/// server GetServerIpAddress selects.
		/// </summary>
		private void OnRescanForDevices(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			var oneMomentPleaseForm = new OneMomentPleaseForm
			{
				UserMessage = "Scanning for devices",
				StartPosition = FormStartPosition.Manual
			};
			oneMomentPleaseForm.Location = new System.Drawing.Point(Location.X + (Width - oneMomentPleaseForm.Width) / 2, Location.Y + (Height - oneMomentPleaseForm.Height) / 2);
			oneMomentPleaseForm.Show(this);
			oneMomentPleaseForm.Update();

			DiscoverDevices();
			CheckIfConfigured();

			oneMomentPleaseForm.Close();
			oneMomentPleaseForm.Dispose();
			Cursor = DefaultCursor;
			BringToFront();
		}

		/// <summary>
		/// Validates in order: a room name, a host name for every row, and a server firmware at
		/// least MinimumFirmwareVersion. Only then does it write the systems file and run the
		/// deploy.
		/// </summary>
		private void OnDeploy(object sender, EventArgs e)
		{
			var roomName = roomNameTextEdit.Text;
			if (string.IsNullOrEmpty(roomName))
			{
				XtraMessageBox.Show(this, "Please enter a name for the room.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				roomNameTextEdit.Focus();
				return;
			}

			var equipment = Data.Select((d) => new SystemsFileEquipment{Hostname = d.HostName, UnitNumber = d.UnitNumber}).ToList();
			if (equipment.Any((n) => { return (string.IsNullOrEmpty(n.Hostname)); }))
			{
				XtraMessageBox.Show(this, "All devices must have a serial number.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var serverIpAddress = GetServerIpAddress();
			// The server is the discovered unit whose IP GetServerIpAddress found from the
			// server-type grid row. Single throws when no unit or several units match.
			var firmwareVersion = Devices.Where(device => device.IP == serverIpAddress).Select(dev => dev.FirmwareVersion).Single();
			if (new Version(firmwareVersion) < MinimumFirmwareVersion)
			{
				XtraMessageBox.Show(this, $"In order to deploy, the server must have firmware version {MinimumFirmwareVersion} or higher.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Cursor = Cursors.WaitCursor;
			var oneMomentPleaseForm = new OneMomentPleaseForm
			{
				UserMessage = "Deploying system to devices",
				StartPosition = FormStartPosition.Manual
			};
			oneMomentPleaseForm.Location = new System.Drawing.Point(Location.X + (Width - oneMomentPleaseForm.Width) / 2, Location.Y + (Height - oneMomentPleaseForm.Height) / 2);
			oneMomentPleaseForm.Show(this);
			oneMomentPleaseForm.Update();

			// Write the systems file
			var systemsFileLocation = Path.Combine(AssemblyLocation, "Systems.txt");
			var systemsFile = new SystemsFile(systemsFileLocation);
			systemsFile.WriteSystemsFile(roomName, equipment);

			// Run the tesira file
			var configFile = Settings.ini["Files"]["Tesira"];
			// The configuration file name comes from the "Tesira" key in the settings "Files"
			// section, resolved under AssemblyLocation.
			var resultString = Tesira.DoSystemDeploy(Path.Combine(AssemblyLocation, configFile), systemsFileLocation);

			oneMomentPleaseForm.Close();
			oneMomentPleaseForm.Dispose();
			Cursor = DefaultCursor;
			BringToFront();

			// Log stuff
			File.WriteAllText(Path.Combine(AssemblyLocation, "DeployLog.txt"), resultString);

			// Fill out the setup page and hop to it
			const string tesiraSuccess = "1 of 1 systems were configured successfully.";
			// Success is detected only by this exact sentence in the deploy output; any other
			// output counts as a failure.
			if (resultString.Contains(tesiraSuccess))
			{
				var server = Devices.FirstOrDefault(device => device.IP == serverIpAddress);
				if (server != null)
				{
					// Updates the cached system name, which CheckIfConfigured copies into the room
					// name box.
					server.System = roomNameTextEdit.Text;
				}
				XtraMessageBox.Show(this, "Deploy was successful.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor = Cursors.WaitCursor;
				oneMomentPleaseForm = new OneMomentPleaseForm
				{
					UserMessage = "Getting ready for setup",
					StartPosition = FormStartPosition.Manual
				};
				oneMomentPleaseForm.Location = new System.Drawing.Point(Location.X + (Width - oneMomentPleaseForm.Width) / 2, Location.Y + (Height - oneMomentPleaseForm.Height) / 2);
				oneMomentPleaseForm.Show(this);
				oneMomentPleaseForm.Update();

				CheckIfConfigured();
				if (Configured)
				{
					tabControl.SelectedTabPage = commissioningPage;
				}
				
				oneMomentPleaseForm.Close();
				oneMomentPleaseForm.Dispose();
				Cursor = DefaultCursor;
				BringToFront();

				if (!Configured)
				{
					XtraMessageBox.Show(this, "Setup is currently not available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				XtraMessageBox.Show(this, "Deploy failed!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Defaults: volume Medium, acoustics Good, noise reduction Low, echo reduction Medium,
		/// each set before its handler is attached.
		/// </summary>
		private void SetupForCommissioning()
		{
			resetAllButton.Click += OnResetAll;

			volumeRadioGroup.SelectedIndex = 1;
			volumeRadioGroup.EditValueChanging += OnVolumeChanging;

			roomAcoustics.SelectedIndex = 2;
			roomAcoustics.EditValueChanging += OnRoomAcousticsChanging;

			noiseReductionRadioGroup.SelectedIndex = 1;
			noiseReductionRadioGroup.EditValueChanging += OnNoiseReductionChanging;
			
			echoReductionRadioGroup.SelectedIndex = 2;
			echoReductionRadioGroup.EditValueChanging += OnEchoReductionChanging;
		}

		/// <summary>
		/// Detaches each handler before resetting its index, so the resets do not recall presets,
		/// then disables the control.
		/// </summary>
		private void TeardownOfCommissioning()
		{
			Configured = false;
			connectedLabelControl.Text = "System Connection Status: Not Connected";

			resetAllButton.Click -= OnResetAll;

			volumeRadioGroup.EditValueChanging -= OnVolumeChanging;
			volumeRadioGroup.SelectedIndex = 1;
			volumeRadioGroup.Enabled = false;

			roomAcoustics.EditValueChanging -= OnRoomAcousticsChanging;
			roomAcoustics.SelectedIndex = 2;
			roomAcoustics.Enabled = false;

			noiseReductionRadioGroup.EditValueChanging -= OnNoiseReductionChanging;
			noiseReductionRadioGroup.SelectedIndex = 1;
			noiseReductionRadioGroup.Enabled = false;

			echoReductionRadioGroup.EditValueChanging -= OnEchoReductionChanging;
			echoReductionRadioGroup.SelectedIndex = 2;
			echoReductionRadioGroup.Enabled = false;
		}

		/// <summary>
		/// Recalls the "Reset All" preset, then reads all four meters back to sync the groups.
		/// IsChanging stays set so those selections do not recall presets. If a read fails, Setup
		/// is torn down.
		/// </summary>
		private void OnResetAll(object sender, EventArgs args)
		{
			if (IsChanging)
			{
				return;
			}
			IsChanging = true;
			
			if (DoRadioGroupSelectedIndexChanged("Reset All", "Failed to reset all setup items."))
			{
				Cursor = Cursors.WaitCursor;
				var allGood = UpdateStates();
				Cursor = DefaultCursor;

				if (!allGood)
				{
					TeardownOfCommissioning();
					XtraMessageBox.Show(this, "Failed to reset all settings", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			IsChanging = false;
		}

		/// <summary>
		/// The new radio item value indexes the names list; for example, value 2 recalls "Room
		/// Level High". On failure, Cancel keeps the old selection.
		/// </summary>
		private void OnVolumeChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs args)
		{
			var names = new List<string> {"Room Level Low", "Room Level Med", "Room Level High"};

			if (IsChanging)
			{
				return;
			}
			IsChanging = true;
			
			if (!DoRadioGroupSelectedIndexChanged(names[(int)args.NewValue], "Failed to change the room level."))
			{
				args.Cancel = true;
			}

			IsChanging = false;
		}

		/// <summary>
		/// After a successful recall, all four meters are read again, so every group shows what the
		/// device reports.
		/// </summary>
		private void OnRoomAcousticsChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs args)
		{
			var names = new List<string> {"Acoustics Poor", "Acoustics Fair", "Acoustics Good", "Acoustics Great", "Acoustics Perfect"};

			if (IsChanging)
			{
				return;
			}
			IsChanging = true;
			
			if (!DoRadioGroupSelectedIndexChanged(names[(int)args.NewValue], "Failed to change the room acoustics."))
			{
				args.Cancel = true;
			}
			else
			{
				UpdateStates();
			}

			IsChanging = false;
		}

		/// <summary>
		/// Values 0 to 3 map to "NR Off" through "NR High".
		/// </summary>
		private void OnNoiseReductionChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs args)
		{
			var names = new List<string> {"NR Off", "NR Low", "NR Medium", "NR High"};

			if (IsChanging)
			{
				return;
			}
			IsChanging = true;
			
			if (!DoRadioGroupSelectedIndexChanged(names[(int)args.NewValue], "Failed to change the room noise reduction."))
			{
				args.Cancel = true;
			}

			IsChanging = false;
		}

		/// <summary>
		/// Values 0 to 3 map to "NLP None" through "NLP High".
		/// </summary>
		private void OnEchoReductionChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs args)
		{
			var names = new List<string> {"NLP None", "NLP Low", "NLP Medium", "NLP High"};

			if (IsChanging)
			{
				return;
			}
			IsChanging = true;
			
			if (!DoRadioGroupSelectedIndexChanged(names[(int)args.NewValue], "Failed to change the room echo reduction."))
			{
				args.Cancel = true;
			}

			IsChanging = false;
		}

		/// <summary>
		/// The recall runs on a pool thread, but Wait blocks the UI thread until it ends. On
		/// failure it shows the message, and it tears Setup down if Ttp reports the connection
		/// lost.
		/// </summary>
		private bool DoRadioGroupSelectedIndexChanged(string presetName, string errorMessage)
		{
			Cursor = Cursors.WaitCursor;
			var result = false;
			Task.Run(() =>
			{
				result = Ttp.RecallPreset(presetName);
			}).Wait();
			if (!result)
			{
				XtraMessageBox.Show(this, errorMessage, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (!Ttp.Connected)
				{
					TeardownOfCommissioning();
				}
			}
			Cursor = DefaultCursor;
			return result;
		}

		/// <summary>
		/// Starts from the disconnected state and enables Setup only when every step succeeds.
		/// Telnet is turned on only when the server reports it off and TelnetState is not set, and
		/// it is turned off again if the session or the SystemId check fails. Any exception ends
		/// the check with Configured false.
		/// </summary>
		private void CheckIfConfigured()
		{
			Configured = false;
			connectedLabelControl.Text = "System Connection Status: Not Connected";
			resetAllButton.Enabled = volumeRadioGroup.Enabled = roomAcoustics.Enabled = noiseReductionRadioGroup.Enabled = echoReductionRadioGroup.Enabled = false;
			try
			{
				// Check for telnet turned on.
				var serverIpAddress = GetServerIpAddress();
				if (string.IsNullOrEmpty(serverIpAddress))
				{
					return;
				}
				var serverSerialNumber = Devices.Where(device => device.IP == serverIpAddress).Select(dev => dev.SerialNumber).Single();
				var telnetOn = Devices.Where(device => device.IP == serverIpAddress).Select(dev => dev.Telnet).Single();
				var turningTelnetOn = false;
				if (!telnetOn && !TelnetState)
				{
					var resultString = Tesira.SetTelnet(serverSerialNumber, true);
					if (!resultString.Contains("Telnet turned on for device"))
					{
						return;
					}
					turningTelnetOn = true;
				}

				// Try the Text Protocol session over telnet.
				var initialized = false;
				Task.Run(() =>
				{
					initialized = Ttp.OpenConnection(serverIpAddress);
				}).Wait();

				if (!initialized)
				{
					if (turningTelnetOn)
					{
						Tesira.SetTelnet(serverSerialNumber, false);
					}
					return;
				}

				var systemId = Settings.ini["Application"]["SystemId"];
				if (!string.IsNullOrEmpty(systemId))
				{
					// Only the success flag of the SystemId meter decides Configured; its state
					// text is ignored.
					var result = (false, string.Empty);
					Task.Run(() =>
					{
						result = Ttp.GetLogicMeterState(systemId);
					}).Wait();

					(Configured, _) = result;
				}

				if (Configured)
				{
					// IsChanging keeps the selections made by UpdateStates from recalling presets
					// through the Changing handlers.
					IsChanging = true;
					if (!UpdateStates())
					{
						TeardownOfCommissioning();
					}
					IsChanging = false;

					roomNameTextEdit.Text = Devices.Where(device => device.IP == serverIpAddress).Select(dev => dev.System).Single();
					connectedLabelControl.Text = "System Connection Status: Connected";
					resetAllButton.Enabled = volumeRadioGroup.Enabled = roomAcoustics.Enabled = noiseReductionRadioGroup.Enabled = echoReductionRadioGroup.Enabled = true;

					// TelnetState is set once and stays set, so later rechecks do not toggle
					// telnet again.
					if (!TelnetState)
					{
						TelnetState = turningTelnetOn;
					}

				}
				else if (turningTelnetOn)
				{
					Tesira.SetTelnet(serverSerialNumber, false);
				}
			}
			catch (Exception)
			{
				Configured = false;
			}
		}

		/// <summary>
		/// The last grid row of type FORTE_4X4, FORTE_VT or FORTE_CI supplies the server serial.
		/// The result is empty when no such row has a serial, and null when the serial matches no
		/// discovered unit; expanders are not searched.
		/// </summary>
		private string GetServerIpAddress()
		{
			var ipAddress = string.Empty;
			var serverSerial = string.Empty;

			foreach (var datum in Data)
			{
				if (datum.DeviceType == "FORTE_4X4" || datum.DeviceType == "FORTE_VT" || datum.DeviceType == "FORTE_CI")
				{
					serverSerial = datum.SerialNumber;
				}
			}

			if (serverSerial != string.Empty)
			{
				ipAddress = Devices.Where(dev => dev.SerialNumber == serverSerial).Select(dev => dev.IP).FirstOrDefault();
			}

			return ipAddress;
		}

		/// <summary>
		/// Each meter returns a success flag and a state text. The selected index is the count of
		/// leading false states; for example, "[false true false]" selects index 1.
		/// </summary>
		private bool UpdateStates()
		{
			if (!Configured)
			{
				return false;
			}

			var volumeResult = (false, string.Empty);
			var roomAcousticsResult = (false, string.Empty);
			var noiseReductionResult = (false, string.Empty);
			var echoReductionResult = (false, string.Empty);
			// All four meters are read one after another in a single background task, while the UI
			// thread waits.
			Task.Run(() =>
			{
				volumeResult = Ttp.GetLogicMeterState("Volume LM");
				roomAcousticsResult = Ttp.GetLogicMeterState("Room Acoustics LM");
				noiseReductionResult = Ttp.GetLogicMeterState("NR LM");
				echoReductionResult = Ttp.GetLogicMeterState("NLP LM");
			}).Wait();

			if (volumeResult.Item1)
			{
				var states = GetStates(volumeResult.Item2);
				volumeRadioGroup.SelectedIndex = states.TakeWhile(state => !state).Count();
			}

			if (roomAcousticsResult.Item1)
			{
				var states = GetStates(roomAcousticsResult.Item2);
				roomAcoustics.SelectedIndex = states.TakeWhile(state => !state).Count();

			}

			if (noiseReductionResult.Item1)
			{
				var states = GetStates(noiseReductionResult.Item2);
				noiseReductionRadioGroup.SelectedIndex = states.TakeWhile(state => !state).Count();
			}

			if (echoReductionResult.Item1)
			{
				var states = GetStates(echoReductionResult.Item2);
				echoReductionRadioGroup.SelectedIndex = states.TakeWhile(state => !state).Count();
			}

			// True only when all four reads succeeded. Groups whose read failed keep their current
			// selection.
			return volumeResult.Item1 && roomAcousticsResult.Item1 && noiseReductionResult.Item1 && echoReductionResult.Item1;
		}

		/// <summary>
		/// Parses the text between the first '[' and the first ']' as booleans separated by single
		/// spaces; for example, "x [false true]" gives false, true. Null or empty text gives an
		/// empty list, which makes the caller select index 0.
		/// </summary>
		private IEnumerable<bool> GetStates(string stateString)
		{
			if (string.IsNullOrEmpty(stateString))
			{
				return new List<bool>();
			}

			var start = stateString.IndexOf('[') + 1;
			var end = stateString.IndexOf(']');
			return stateString.Substring(start, end - start).Split(' ').Select(Convert.ToBoolean).ToList();
		}

		/// <summary>
		/// Runs on the UI thread and blocks it until telnet is switched and the session is closed.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			if (TelnetState)
			{
				var serverIpAddress = GetServerIpAddress();
				var serverSerialNumber = Devices.Where(device => device.IP == serverIpAddress).Select(dev => dev.SerialNumber).Single();
				// First restore the telnet state
				Tesira.SetTelnet(serverSerialNumber, false);
			}

			// Then close our socket (which turns telnet back on depending where we are in the process)
			Task.Run(() =>
			{
				Ttp.CloseConnection();
			}).Wait();

			Cursor = DefaultCursor;
			base.OnFormClosing(e);
		}
	}
}
