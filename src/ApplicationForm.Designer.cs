namespace RoomTool
{
	partial class ApplicationForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationForm));
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.configurationPage = new DevExpress.XtraTab.XtraTabPage();
			this.roomNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.rescanButton = new DevExpress.XtraEditors.SimpleButton();
			this.deployButton = new DevExpress.XtraEditors.SimpleButton();
			this.equipmentGridControl = new DevExpress.XtraGrid.GridControl();
			this.equipmentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.commissioningPage = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.connectedLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.roomAcoustics = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.noiseReductionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.volumeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.echoReductionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.resetAllButton = new DevExpress.XtraEditors.SimpleButton();
			this.aboutPage = new DevExpress.XtraTab.XtraTabPage();
			this.labelTesiraVersion = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.configurationPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roomNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.equipmentGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.equipmentGridView)).BeginInit();
			this.commissioningPage.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roomAcoustics.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseReductionRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.volumeRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.echoReductionRadioGroup.Properties)).BeginInit();
			this.aboutPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.configurationPage;
			this.tabControl.Size = new System.Drawing.Size(487, 398);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.configurationPage,
			this.commissioningPage,
			this.aboutPage});
			// 
			// configurationPage
			// 
			this.configurationPage.Controls.Add(this.roomNameTextEdit);
			this.configurationPage.Controls.Add(this.rescanButton);
			this.configurationPage.Controls.Add(this.deployButton);
			this.configurationPage.Controls.Add(this.equipmentGridControl);
			this.configurationPage.Controls.Add(this.labelControl9);
			this.configurationPage.Controls.Add(this.labelControl1);
			this.configurationPage.Name = "configurationPage";
			this.configurationPage.Size = new System.Drawing.Size(485, 369);
			this.configurationPage.Text = "Deploy";
			// 
			// roomNameTextEdit
			// 
			this.roomNameTextEdit.Location = new System.Drawing.Point(15, 22);
			this.roomNameTextEdit.Name = "roomNameTextEdit";
			this.roomNameTextEdit.Size = new System.Drawing.Size(214, 20);
			this.roomNameTextEdit.TabIndex = 5;
			// 
			// rescanButton
			// 
			this.rescanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rescanButton.Location = new System.Drawing.Point(376, 38);
			this.rescanButton.Name = "rescanButton";
			this.rescanButton.Size = new System.Drawing.Size(94, 23);
			this.rescanButton.TabIndex = 2;
			this.rescanButton.Text = "Rescan";
			// 
			// deployButton
			// 
			this.deployButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.deployButton.Location = new System.Drawing.Point(205, 342);
			this.deployButton.Name = "deployButton";
			this.deployButton.Size = new System.Drawing.Size(75, 23);
			this.deployButton.TabIndex = 3;
			this.deployButton.Text = "Deploy";
			// 
			// equipmentGridControl
			// 
			this.equipmentGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.equipmentGridControl.Location = new System.Drawing.Point(15, 67);
			this.equipmentGridControl.MainView = this.equipmentGridView;
			this.equipmentGridControl.Name = "equipmentGridControl";
			this.equipmentGridControl.Size = new System.Drawing.Size(455, 269);
			this.equipmentGridControl.TabIndex = 1;
			this.equipmentGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.equipmentGridView});
			// 
			// equipmentGridView
			// 
			this.equipmentGridView.GridControl = this.equipmentGridControl;
			this.equipmentGridView.LevelIndent = 0;
			this.equipmentGridView.Name = "equipmentGridView";
			this.equipmentGridView.OptionsView.ShowGroupPanel = false;
			this.equipmentGridView.PreviewIndent = 0;
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(15, 3);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(57, 13);
			this.labelControl9.TabIndex = 0;
			this.labelControl9.Text = "Room Name";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(15, 48);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(50, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Equipment";
			// 
			// commissioningPage
			// 
			this.commissioningPage.Controls.Add(this.tableLayoutPanel1);
			this.commissioningPage.Name = "commissioningPage";
			this.commissioningPage.Size = new System.Drawing.Size(485, 369);
			this.commissioningPage.Text = "Setup";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.60563F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.60563F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.60563F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.60563F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.60563F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.97183F));
			this.tableLayoutPanel1.Controls.Add(this.connectedLabelControl, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl11, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelControl12, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.roomAcoustics, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelControl15, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.noiseReductionRadioGroup, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.volumeRadioGroup, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelControl16, 0, 10);
			this.tableLayoutPanel1.Controls.Add(this.echoReductionRadioGroup, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.resetAllButton, 4, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 12;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(465, 339);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// connectedLabelControl
			// 
			this.connectedLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.connectedLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.tableLayoutPanel1.SetColumnSpan(this.connectedLabelControl, 3);
			this.connectedLabelControl.Location = new System.Drawing.Point(3, 7);
			this.connectedLabelControl.Name = "connectedLabelControl";
			this.connectedLabelControl.Size = new System.Drawing.Size(205, 13);
			this.connectedLabelControl.TabIndex = 5;
			this.connectedLabelControl.Text = "System Connection Status: Not Connected";
			// 
			// labelControl11
			// 
			this.labelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tableLayoutPanel1.SetColumnSpan(this.labelControl11, 6);
			this.labelControl11.LineVisible = true;
			this.labelControl11.Location = new System.Drawing.Point(3, 35);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(459, 13);
			this.labelControl11.TabIndex = 6;
			this.labelControl11.Text = "Volume";
			// 
			// labelControl12
			// 
			this.labelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tableLayoutPanel1.SetColumnSpan(this.labelControl12, 6);
			this.labelControl12.LineVisible = true;
			this.labelControl12.Location = new System.Drawing.Point(3, 119);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(459, 13);
			this.labelControl12.TabIndex = 7;
			this.labelControl12.Text = "Room Acoustics";
			// 
			// roomAcoustics
			// 
			this.roomAcoustics.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.roomAcoustics.AutoSizeInLayoutControl = true;
			this.tableLayoutPanel1.SetColumnSpan(this.roomAcoustics, 5);
			this.roomAcoustics.Location = new System.Drawing.Point(84, 144);
			this.roomAcoustics.Name = "roomAcoustics";
			this.roomAcoustics.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.roomAcoustics.Properties.Appearance.Options.UseBackColor = true;
			this.roomAcoustics.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.roomAcoustics.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Poor"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Fair"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Good"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Great"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Perfect")});
			this.roomAcoustics.Size = new System.Drawing.Size(350, 20);
			this.roomAcoustics.TabIndex = 11;
			// 
			// labelControl15
			// 
			this.labelControl15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tableLayoutPanel1.SetColumnSpan(this.labelControl15, 6);
			this.labelControl15.LineVisible = true;
			this.labelControl15.Location = new System.Drawing.Point(3, 203);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(459, 13);
			this.labelControl15.TabIndex = 7;
			this.labelControl15.Text = "Noise Reduction";
			// 
			// noiseReductionRadioGroup
			// 
			this.noiseReductionRadioGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel1.SetColumnSpan(this.noiseReductionRadioGroup, 5);
			this.noiseReductionRadioGroup.Location = new System.Drawing.Point(84, 228);
			this.noiseReductionRadioGroup.Name = "noiseReductionRadioGroup";
			this.noiseReductionRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.noiseReductionRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.noiseReductionRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.noiseReductionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Off"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Low"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Medium"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "High")});
			this.noiseReductionRadioGroup.Size = new System.Drawing.Size(282, 20);
			this.noiseReductionRadioGroup.TabIndex = 14;
			// 
			// volumeRadioGroup
			// 
			this.volumeRadioGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel1.SetColumnSpan(this.volumeRadioGroup, 5);
			this.volumeRadioGroup.Location = new System.Drawing.Point(84, 60);
			this.volumeRadioGroup.Name = "volumeRadioGroup";
			this.volumeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.volumeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.volumeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.volumeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Low"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Medium"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "High")});
			this.volumeRadioGroup.Size = new System.Drawing.Size(214, 20);
			this.volumeRadioGroup.TabIndex = 9;
			// 
			// labelControl16
			// 
			this.labelControl16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tableLayoutPanel1.SetColumnSpan(this.labelControl16, 6);
			this.labelControl16.LineVisible = true;
			this.labelControl16.Location = new System.Drawing.Point(3, 287);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(459, 13);
			this.labelControl16.TabIndex = 15;
			this.labelControl16.Text = "Echo Reduction";
			// 
			// echoReductionRadioGroup
			// 
			this.echoReductionRadioGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel1.SetColumnSpan(this.echoReductionRadioGroup, 5);
			this.echoReductionRadioGroup.Location = new System.Drawing.Point(84, 313);
			this.echoReductionRadioGroup.Name = "echoReductionRadioGroup";
			this.echoReductionRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.echoReductionRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.echoReductionRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.echoReductionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "None"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Low"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Medium"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "High")});
			this.echoReductionRadioGroup.Size = new System.Drawing.Size(282, 20);
			this.echoReductionRadioGroup.TabIndex = 16;
			// 
			// resetAllButton
			// 
			this.resetAllButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.tableLayoutPanel1.SetColumnSpan(this.resetAllButton, 2);
			this.resetAllButton.Location = new System.Drawing.Point(402, 4);
			this.resetAllButton.Name = "resetAllButton";
			this.resetAllButton.Size = new System.Drawing.Size(60, 20);
			this.resetAllButton.TabIndex = 3;
			this.resetAllButton.Text = "Reset All";
			// 
			// aboutPage
			// 
			this.aboutPage.Controls.Add(this.labelTesiraVersion);
			this.aboutPage.Controls.Add(this.labelControl5);
			this.aboutPage.Controls.Add(this.labelControl4);
			this.aboutPage.Controls.Add(this.labelControl3);
			this.aboutPage.Controls.Add(this.labelControl2);
			this.aboutPage.Name = "aboutPage";
			this.aboutPage.Size = new System.Drawing.Size(485, 369);
			this.aboutPage.Text = "About";
			// 
			// labelTesiraVersion
			// 
			this.labelTesiraVersion.Location = new System.Drawing.Point(191, 188);
			this.labelTesiraVersion.Name = "labelTesiraVersion";
			this.labelTesiraVersion.Size = new System.Drawing.Size(106, 13);
			this.labelTesiraVersion.TabIndex = 1;
			this.labelTesiraVersion.Text = "Tesira Version 1.x.x.x";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(198, 224);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(93, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "All Rights Reserved";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(155, 206);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(178, 13);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "Copyright ©2019 Welvitec Systems LLC";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(217, 170);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(54, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Version 1.2";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(150, 149);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(189, 16);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Welvitec Room Deployment Tool";
			// 
			// ApplicationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(511, 422);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ApplicationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Welvitec Room Deployment Tool";
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.configurationPage.ResumeLayout(false);
			this.configurationPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.roomNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.equipmentGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.equipmentGridView)).EndInit();
			this.commissioningPage.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.roomAcoustics.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseReductionRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.volumeRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.echoReductionRadioGroup.Properties)).EndInit();
			this.aboutPage.ResumeLayout(false);
			this.aboutPage.PerformLayout();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage configurationPage;
		private DevExpress.XtraTab.XtraTabPage commissioningPage;
		private DevExpress.XtraEditors.SimpleButton deployButton;
		private DevExpress.XtraGrid.GridControl equipmentGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView equipmentGridView;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton rescanButton;
		private DevExpress.XtraEditors.TextEdit roomNameTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.SimpleButton resetAllButton;
		private DevExpress.XtraEditors.LabelControl connectedLabelControl;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.RadioGroup roomAcoustics;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.RadioGroup noiseReductionRadioGroup;
		private DevExpress.XtraEditors.RadioGroup volumeRadioGroup;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.RadioGroup echoReductionRadioGroup;
		private DevExpress.XtraTab.XtraTabPage aboutPage;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelTesiraVersion;
	}
}
