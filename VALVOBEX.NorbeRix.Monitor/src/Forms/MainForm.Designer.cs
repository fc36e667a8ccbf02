using System;
using System.Windows.Forms;
using System.Drawing;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    partial class MainForm
    {
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSettingsStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.saveSettingsAsStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.restrictPermissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.clearAllEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iRMonitorHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.completeManualAsAdobePDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grpCameraControl = new System.Windows.Forms.GroupBox();
			this.chkShowGraphics = new System.Windows.Forms.CheckBox();
			this.cboZoom = new System.Windows.Forms.ComboBox();
			this.btnFocusAuto = new System.Windows.Forms.Button();
			this.btnFocusFar = new System.Windows.Forms.Button();
			this.btnFocusNear = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnNuc = new System.Windows.Forms.Button();
			this.btnFreeze = new System.Windows.Forms.Button();
			this.lblZoom = new System.Windows.Forms.Label();
			this.labelFocus = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabImageSettings = new System.Windows.Forms.TabPage();
			this.imageAdjustControl1 = new VALVOBEX.NorbeRix.Monitor.Controls.ImageAdjustControl();
			this.btnOverlayGraphics = new System.Windows.Forms.Button();
			this.imageSettingsControl1 = new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl();
			this.tabMeasurements = new System.Windows.Forms.TabPage();
			this.btnEditMeasObject = new System.Windows.Forms.Button();
			this.lbMeasObjects = new System.Windows.Forms.ListBox();
			this.contextMenuMeasObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.activeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grpAnalysisSettings = new System.Windows.Forms.GroupBox();
			this.chkUseGrid = new System.Windows.Forms.CheckBox();
			this.btnSchedule = new System.Windows.Forms.Button();
			this.btnGridEditor = new System.Windows.Forms.Button();
			this.tabAlarms = new System.Windows.Forms.TabPage();
			this.btnEditAlarm = new System.Windows.Forms.Button();
			this.lbAlarms = new System.Windows.Forms.ListBox();
			this.contextMenuAlarms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.activeAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAlarmEmailFTPSettings = new System.Windows.Forms.Button();
			this.tabObject = new System.Windows.Forms.TabPage();
			this.btnCameraSettings = new System.Windows.Forms.Button();
			this.btnCopyObjectParameters = new System.Windows.Forms.Button();
			this.objectParameterControl1 = new VALVOBEX.NorbeRix.Monitor.Controls.OjectParameterControl();
			this.tabPageScreen = new System.Windows.Forms.TabPage();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.checkBoxColorAlarm = new System.Windows.Forms.CheckBox();
			this.labelAlarmWarning = new System.Windows.Forms.Label();
			this.labelWarm = new System.Windows.Forms.Label();
			this.labelOk = new System.Windows.Forms.Label();
			this.checkBoxEnableScreeningMode = new System.Windows.Forms.CheckBox();
			this.checkBoxBeep = new System.Windows.Forms.CheckBox();
			this.labelUnitRef = new System.Windows.Forms.Label();
			this.labelUnitThreshold = new System.Windows.Forms.Label();
			this.buttonResetReference = new System.Windows.Forms.Button();
			this.labelThresholdValue = new System.Windows.Forms.Label();
			this.labelRefValue = new System.Windows.Forms.Label();
			this.labelThresholdTemp = new System.Windows.Forms.Label();
			this.labelReferenceTemp = new System.Windows.Forms.Label();
			this.buttonUpdateReference = new System.Windows.Forms.Button();
			this.labelMaintainScreeningAccuracy = new System.Windows.Forms.Label();
			this.groupBoxAlarmSetup = new System.Windows.Forms.GroupBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.textBoxAlarmDiff = new System.Windows.Forms.TextBox();
			this.labelAlarmDiff = new System.Windows.Forms.Label();
			this.buttonApplyAlarmSettings = new System.Windows.Forms.Button();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelSelectCamera = new System.Windows.Forms.Label();
			this.tableLayoutPanelControlPanel = new System.Windows.Forms.TableLayoutPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.listViewLog = new System.Windows.Forms.ListView();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCamera = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEvent = new System.Windows.Forms.ColumnHeader();
			this.imageListLog = new System.Windows.Forms.ImageList(this.components);
			this.imageListSymbols = new System.Windows.Forms.ImageList(this.components);
			this.mnuMain.SuspendLayout();
			this.grpCameraControl.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabImageSettings.SuspendLayout();
			this.tabMeasurements.SuspendLayout();
			this.contextMenuMeasObjects.SuspendLayout();
			this.grpAnalysisSettings.SuspendLayout();
			this.tabAlarms.SuspendLayout();
			this.contextMenuAlarms.SuspendLayout();
			this.tabObject.SuspendLayout();
			this.tabPageScreen.SuspendLayout();
			this.groupBoxAlarmSetup.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.tableLayoutPanelControlPanel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.cameraToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.eventLogToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
			this.mnuMain.Size = new System.Drawing.Size(985, 24);
			this.mnuMain.TabIndex = 0;
			this.mnuMain.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSettingsStripMenuItem1,
            this.saveSettingsAsStripMenuItem2,
            toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openSettingsStripMenuItem1
			// 
			this.openSettingsStripMenuItem1.Name = "openSettingsStripMenuItem1";
			this.openSettingsStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.openSettingsStripMenuItem1.Size = new System.Drawing.Size(230, 22);
			this.openSettingsStripMenuItem1.Text = "Open User Settings...";
			this.openSettingsStripMenuItem1.Click += new System.EventHandler(this.openSettingsStripMenuItem1_Click);
			// 
			// saveSettingsAsStripMenuItem2
			// 
			this.saveSettingsAsStripMenuItem2.Name = "saveSettingsAsStripMenuItem2";
			this.saveSettingsAsStripMenuItem2.Size = new System.Drawing.Size(230, 22);
			this.saveSettingsAsStripMenuItem2.Text = "Save User Settings As...";
			this.saveSettingsAsStripMenuItem2.Click += new System.EventHandler(this.saveSettingsAsStripMenuItem2_Click);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(265, 6);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// cameraToolStripMenuItem
			// 
			this.cameraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem});
			this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
			this.cameraToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
			this.cameraToolStripMenuItem.Text = "Camera";
			// 
			// connectToolStripMenuItem
			// 
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.connectToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.connectToolStripMenuItem.Text = "Connect...";
			this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            toolStripSeparator3,
            this.restrictPermissionToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.optionsToolStripMenuItem.Text = "Options...";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
			// 
			// restrictPermissionToolStripMenuItem
			// 
			this.restrictPermissionToolStripMenuItem.Name = "restrictPermissionToolStripMenuItem";
			this.restrictPermissionToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.restrictPermissionToolStripMenuItem.Text = "Lock application...";
			this.restrictPermissionToolStripMenuItem.Click += new System.EventHandler(this.restrictPermissionToolStripMenuItem_Click);
			// 
			// eventLogToolStripMenuItem
			// 
			this.eventLogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem,
            toolStripMenuItem3,
            this.clearAllEventsToolStripMenuItem});
			this.eventLogToolStripMenuItem.Name = "eventLogToolStripMenuItem";
			this.eventLogToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
			this.eventLogToolStripMenuItem.Text = "Event Log";
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.saveAsToolStripMenuItem.Text = "Save As...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new System.Drawing.Size(156, 6);
			// 
			// clearAllEventsToolStripMenuItem
			// 
			this.clearAllEventsToolStripMenuItem.Name = "clearAllEventsToolStripMenuItem";
			this.clearAllEventsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.clearAllEventsToolStripMenuItem.Text = "Clear all Events";
			this.clearAllEventsToolStripMenuItem.Click += new System.EventHandler(this.clearAllEventsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iRMonitorHelpToolStripMenuItem,
            this.completeManualAsAdobePDFToolStripMenuItem,
            toolStripMenuItem1,
            this.aboutMonitorToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// iRMonitorHelpToolStripMenuItem
			// 
			this.iRMonitorHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("iRMonitorHelpToolStripMenuItem.Image")));
			this.iRMonitorHelpToolStripMenuItem.Name = "iRMonitorHelpToolStripMenuItem";
			this.iRMonitorHelpToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.iRMonitorHelpToolStripMenuItem.Text = "Manual as HTML Help";
			this.iRMonitorHelpToolStripMenuItem.Click += new System.EventHandler(this.iRMonitorHelpToolStripMenuItem_Click);
			// 
			// completeManualAsAdobePDFToolStripMenuItem
			// 
			this.completeManualAsAdobePDFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("completeManualAsAdobePDFToolStripMenuItem.Image")));
			this.completeManualAsAdobePDFToolStripMenuItem.Name = "completeManualAsAdobePDFToolStripMenuItem";
			this.completeManualAsAdobePDFToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.completeManualAsAdobePDFToolStripMenuItem.Text = "Manual as Adobe PDF file";
			this.completeManualAsAdobePDFToolStripMenuItem.Click += new System.EventHandler(this.completeManualAsAdobePDFToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new System.Drawing.Size(203, 6);
			// 
			// aboutMonitorToolStripMenuItem
			// 
			this.aboutMonitorToolStripMenuItem.Name = "aboutMonitorToolStripMenuItem";
			this.aboutMonitorToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.aboutMonitorToolStripMenuItem.Text = "About IR Monitor";
			this.aboutMonitorToolStripMenuItem.Click += new System.EventHandler(this.aboutMonitorToolStripMenuItem_Click);
			// 
			// grpCameraControl
			// 
			this.grpCameraControl.Controls.Add(this.chkShowGraphics);
			this.grpCameraControl.Controls.Add(this.cboZoom);
			this.grpCameraControl.Controls.Add(this.btnFocusAuto);
			this.grpCameraControl.Controls.Add(this.btnFocusFar);
			this.grpCameraControl.Controls.Add(this.btnFocusNear);
			this.grpCameraControl.Controls.Add(this.btnSave);
			this.grpCameraControl.Controls.Add(this.btnNuc);
			this.grpCameraControl.Controls.Add(this.btnFreeze);
			this.grpCameraControl.Controls.Add(this.lblZoom);
			this.grpCameraControl.Controls.Add(this.labelFocus);
			this.grpCameraControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCameraControl.Location = new System.Drawing.Point(2, 2);
			this.grpCameraControl.Margin = new System.Windows.Forms.Padding(2);
			this.grpCameraControl.Name = "grpCameraControl";
			this.grpCameraControl.Padding = new System.Windows.Forms.Padding(2);
			this.grpCameraControl.Size = new System.Drawing.Size(247, 102);
			this.grpCameraControl.TabIndex = 1;
			this.grpCameraControl.TabStop = false;
			this.grpCameraControl.Text = "Camera control";
			// 
			// chkShowGraphics
			// 
			this.chkShowGraphics.Location = new System.Drawing.Point(98, 40);
			this.chkShowGraphics.Name = "chkShowGraphics";
			this.chkShowGraphics.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkShowGraphics.Size = new System.Drawing.Size(111, 30);
			this.chkShowGraphics.TabIndex = 6;
			this.chkShowGraphics.Text = "Afficher les graphiques";
			this.chkShowGraphics.UseVisualStyleBackColor = true;
			this.chkShowGraphics.CheckedChanged += new System.EventHandler(this.chkShowGraphics_CheckedChanged);
			// 
			// cboZoom
			// 
			this.cboZoom.DisplayMember = "FriendlyName";
			this.cboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboZoom.FormattingEnabled = true;
			this.cboZoom.Location = new System.Drawing.Point(44, 47);
			this.cboZoom.Margin = new System.Windows.Forms.Padding(2);
			this.cboZoom.Name = "cboZoom";
			this.cboZoom.Size = new System.Drawing.Size(49, 21);
			this.cboZoom.TabIndex = 5;
			this.cboZoom.ValueMember = "this";
			this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
			// 
			// btnFocusAuto
			// 
			this.btnFocusAuto.Location = new System.Drawing.Point(115, 20);
			this.btnFocusAuto.Margin = new System.Windows.Forms.Padding(2);
			this.btnFocusAuto.Name = "btnFocusAuto";
			this.btnFocusAuto.Size = new System.Drawing.Size(47, 21);
			this.btnFocusAuto.TabIndex = 2;
			this.btnFocusAuto.Text = "Auto";
			this.btnFocusAuto.UseVisualStyleBackColor = true;
			this.btnFocusAuto.Click += new System.EventHandler(this.btnFocusAuto_Click);
			// 
			// btnFocusFar
			// 
			this.btnFocusFar.Location = new System.Drawing.Point(163, 20);
			this.btnFocusFar.Margin = new System.Windows.Forms.Padding(2);
			this.btnFocusFar.Name = "btnFocusFar";
			this.btnFocusFar.Size = new System.Drawing.Size(47, 21);
			this.btnFocusFar.TabIndex = 3;
			this.btnFocusFar.Text = "Far";
			this.btnFocusFar.UseVisualStyleBackColor = true;
			this.btnFocusFar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusFar_MouseDown);
			this.btnFocusFar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFocusFar_MouseUp);
			// 
			// btnFocusNear
			// 
			this.btnFocusNear.Location = new System.Drawing.Point(67, 20);
			this.btnFocusNear.Margin = new System.Windows.Forms.Padding(2);
			this.btnFocusNear.Name = "btnFocusNear";
			this.btnFocusNear.Size = new System.Drawing.Size(47, 21);
			this.btnFocusNear.TabIndex = 1;
			this.btnFocusNear.Text = "Near";
			this.btnFocusNear.UseVisualStyleBackColor = true;
			this.btnFocusNear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusNear_MouseDown);
			this.btnFocusNear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFocusNear_MouseUp);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(65, 75);
			this.btnSave.Margin = new System.Windows.Forms.Padding(2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(54, 24);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnNuc
			// 
			this.btnNuc.Location = new System.Drawing.Point(155, 75);
			this.btnNuc.Margin = new System.Windows.Forms.Padding(2);
			this.btnNuc.Name = "btnNuc";
			this.btnNuc.Size = new System.Drawing.Size(54, 24);
			this.btnNuc.TabIndex = 9;
			this.btnNuc.Text = "NUC";
			this.btnNuc.UseVisualStyleBackColor = true;
			this.btnNuc.Click += new System.EventHandler(this.btnNuc_Click);
			// 
			// btnFreeze
			// 
			this.btnFreeze.Location = new System.Drawing.Point(7, 75);
			this.btnFreeze.Margin = new System.Windows.Forms.Padding(2);
			this.btnFreeze.Name = "btnFreeze";
			this.btnFreeze.Size = new System.Drawing.Size(54, 24);
			this.btnFreeze.TabIndex = 7;
			this.btnFreeze.Text = "Freeze";
			this.btnFreeze.UseVisualStyleBackColor = true;
			this.btnFreeze.Click += new System.EventHandler(this.btnFreeze_Click);
			// 
			// lblZoom
			// 
			this.lblZoom.AutoSize = true;
			this.lblZoom.Location = new System.Drawing.Point(7, 50);
			this.lblZoom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(34, 13);
			this.lblZoom.TabIndex = 4;
			this.lblZoom.Text = "Zoom";
			// 
			// labelFocus
			// 
			this.labelFocus.AutoSize = true;
			this.labelFocus.Location = new System.Drawing.Point(6, 24);
			this.labelFocus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelFocus.Name = "labelFocus";
			this.labelFocus.Size = new System.Drawing.Size(36, 13);
			this.labelFocus.TabIndex = 0;
			this.labelFocus.Text = "Focus";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabImageSettings);
			this.tabControl1.Controls.Add(this.tabMeasurements);
			this.tabControl1.Controls.Add(this.tabAlarms);
			this.tabControl1.Controls.Add(this.tabObject);
			this.tabControl1.Controls.Add(this.tabPageScreen);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(2, 108);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(247, 427);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.Visible = false;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
			// 
			// tabImageSettings
			// 
			this.tabImageSettings.AutoScroll = true;
			this.tabImageSettings.Controls.Add(this.imageAdjustControl1);
			this.tabImageSettings.Controls.Add(this.btnOverlayGraphics);
			this.tabImageSettings.Controls.Add(this.imageSettingsControl1);
			this.tabImageSettings.Location = new System.Drawing.Point(4, 22);
			this.tabImageSettings.Margin = new System.Windows.Forms.Padding(2);
			this.tabImageSettings.Name = "tabImageSettings";
			this.tabImageSettings.Size = new System.Drawing.Size(239, 401);
			this.tabImageSettings.TabIndex = 3;
			this.tabImageSettings.Text = "Image";
			this.tabImageSettings.UseVisualStyleBackColor = true;
			// 
			// imageAdjustControl1
			// 
			this.imageAdjustControl1.Location = new System.Drawing.Point(1, 221);
			this.imageAdjustControl1.Margin = new System.Windows.Forms.Padding(4);
			this.imageAdjustControl1.Name = "imageAdjustControl1";
			this.imageAdjustControl1.Size = new System.Drawing.Size(187, 180);
			this.imageAdjustControl1.TabIndex = 2;
			// 
			// btnOverlayGraphics
			// 
			this.btnOverlayGraphics.Location = new System.Drawing.Point(1, 195);
			this.btnOverlayGraphics.Margin = new System.Windows.Forms.Padding(2);
			this.btnOverlayGraphics.Name = "btnOverlayGraphics";
			this.btnOverlayGraphics.Size = new System.Drawing.Size(187, 24);
			this.btnOverlayGraphics.TabIndex = 1;
			this.btnOverlayGraphics.Text = "Overlay Graphics...";
			this.btnOverlayGraphics.UseVisualStyleBackColor = true;
			this.btnOverlayGraphics.Click += new System.EventHandler(this.btnOverlayGraphics_Click);
			// 
			// imageSettingsControl1
			// 
			this.imageSettingsControl1.Location = new System.Drawing.Point(1, 4);
			this.imageSettingsControl1.Margin = new System.Windows.Forms.Padding(4);
			this.imageSettingsControl1.Name = "imageSettingsControl1";
			this.imageSettingsControl1.Size = new System.Drawing.Size(187, 197);
			this.imageSettingsControl1.TabIndex = 0;
			this.imageSettingsControl1.OnFrameRateChanged += new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl.FrameRateChangedHandler(this.imageSettingsControl1_OnFrameRateChanged);
			this.imageSettingsControl1.OnReversedPaletteChanged += new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl.ReversedPaletteChangedHandler(this.imageSettingsControl1_OnReversedPaletteChanged);
			this.imageSettingsControl1.OnCompRatioChanged += new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl.CompRatioChangedHandler(this.imageSettingsControl1_OnCompRatioChanged);
			this.imageSettingsControl1.OnTempRangeChanged += new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl.TempRangeChangedHandler(this.imageSettingsControl1_OnTempRangeChanged);
			this.imageSettingsControl1.OnPaletteChanged += new VALVOBEX.NorbeRix.Monitor.Controls.ImageSettingsControl.PaletteChangedHandler(this.imageSettingsControl1_OnPaletteChanged);
			// 
			// tabMeasurements
			// 
			this.tabMeasurements.AutoScroll = true;
			this.tabMeasurements.Controls.Add(this.btnEditMeasObject);
			this.tabMeasurements.Controls.Add(this.lbMeasObjects);
			this.tabMeasurements.Controls.Add(this.grpAnalysisSettings);
			this.tabMeasurements.Location = new System.Drawing.Point(4, 22);
			this.tabMeasurements.Margin = new System.Windows.Forms.Padding(2);
			this.tabMeasurements.Name = "tabMeasurements";
			this.tabMeasurements.Padding = new System.Windows.Forms.Padding(2);
			this.tabMeasurements.Size = new System.Drawing.Size(239, 401);
			this.tabMeasurements.TabIndex = 1;
			this.tabMeasurements.Text = "Analysis";
			this.tabMeasurements.UseVisualStyleBackColor = true;
			// 
			// btnEditMeasObject
			// 
			this.btnEditMeasObject.Location = new System.Drawing.Point(5, 322);
			this.btnEditMeasObject.Name = "btnEditMeasObject";
			this.btnEditMeasObject.Size = new System.Drawing.Size(80, 24);
			this.btnEditMeasObject.TabIndex = 3;
			this.btnEditMeasObject.Text = "Edit...";
			this.btnEditMeasObject.UseVisualStyleBackColor = true;
			this.btnEditMeasObject.Click += new System.EventHandler(this.btnEditMeasObject_Click);
			// 
			// lbMeasObjects
			// 
			this.lbMeasObjects.ContextMenuStrip = this.contextMenuMeasObjects;
			this.lbMeasObjects.DisplayMember = "FriendlyName";
			this.lbMeasObjects.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lbMeasObjects.FormattingEnabled = true;
			this.lbMeasObjects.Location = new System.Drawing.Point(5, 104);
			this.lbMeasObjects.Name = "lbMeasObjects";
			this.lbMeasObjects.Size = new System.Drawing.Size(173, 212);
			this.lbMeasObjects.TabIndex = 2;
			this.lbMeasObjects.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbMeasObjects_DrawItem);
			this.lbMeasObjects.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbMeasObjects_MeasureItem);
			this.lbMeasObjects.DoubleClick += new System.EventHandler(this.lbMeasObjects_DoubleClick);
			this.lbMeasObjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbMeasObjects_MouseDown);
			// 
			// contextMenuMeasObjects
			// 
			this.contextMenuMeasObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeToolStripMenuItem,
            this.editToolStripMenuItem});
			this.contextMenuMeasObjects.Name = "contextMenuMeasObjects";
			this.contextMenuMeasObjects.Size = new System.Drawing.Size(116, 48);
			this.contextMenuMeasObjects.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMeasObjects_Opening);
			// 
			// activeToolStripMenuItem
			// 
			this.activeToolStripMenuItem.CheckOnClick = true;
			this.activeToolStripMenuItem.Name = "activeToolStripMenuItem";
			this.activeToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.activeToolStripMenuItem.Text = "Active";
			this.activeToolStripMenuItem.Click += new System.EventHandler(this.activeToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.editToolStripMenuItem.Text = "Edit...";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// grpAnalysisSettings
			// 
			this.grpAnalysisSettings.Controls.Add(this.chkUseGrid);
			this.grpAnalysisSettings.Controls.Add(this.btnSchedule);
			this.grpAnalysisSettings.Controls.Add(this.btnGridEditor);
			this.grpAnalysisSettings.Location = new System.Drawing.Point(4, 4);
			this.grpAnalysisSettings.Margin = new System.Windows.Forms.Padding(2);
			this.grpAnalysisSettings.Name = "grpAnalysisSettings";
			this.grpAnalysisSettings.Padding = new System.Windows.Forms.Padding(2);
			this.grpAnalysisSettings.Size = new System.Drawing.Size(174, 95);
			this.grpAnalysisSettings.TabIndex = 0;
			this.grpAnalysisSettings.TabStop = false;
			this.grpAnalysisSettings.Text = "Analysis Settings";
			// 
			// chkUseGrid
			// 
			this.chkUseGrid.AutoSize = true;
			this.chkUseGrid.Location = new System.Drawing.Point(6, 18);
			this.chkUseGrid.Name = "chkUseGrid";
			this.chkUseGrid.Size = new System.Drawing.Size(141, 17);
			this.chkUseGrid.TabIndex = 0;
			this.chkUseGrid.Text = "Use Measurement Mask";
			this.chkUseGrid.UseVisualStyleBackColor = true;
			this.chkUseGrid.CheckedChanged += new System.EventHandler(this.chkUseGrid_CheckedChanged);
			// 
			// btnSchedule
			// 
			this.btnSchedule.Location = new System.Drawing.Point(4, 65);
			this.btnSchedule.Margin = new System.Windows.Forms.Padding(2);
			this.btnSchedule.Name = "btnSchedule";
			this.btnSchedule.Size = new System.Drawing.Size(140, 24);
			this.btnSchedule.TabIndex = 2;
			this.btnSchedule.Text = "Schedule...";
			this.btnSchedule.UseVisualStyleBackColor = true;
			this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
			// 
			// btnGridEditor
			// 
			this.btnGridEditor.Location = new System.Drawing.Point(4, 38);
			this.btnGridEditor.Margin = new System.Windows.Forms.Padding(2);
			this.btnGridEditor.Name = "btnGridEditor";
			this.btnGridEditor.Size = new System.Drawing.Size(141, 24);
			this.btnGridEditor.TabIndex = 1;
			this.btnGridEditor.Text = "Measurement Mask...";
			this.btnGridEditor.UseVisualStyleBackColor = true;
			this.btnGridEditor.Click += new System.EventHandler(this.btnGridEditor_Click);
			// 
			// tabAlarms
			// 
			this.tabAlarms.AutoScroll = true;
			this.tabAlarms.Controls.Add(this.btnEditAlarm);
			this.tabAlarms.Controls.Add(this.lbAlarms);
			this.tabAlarms.Controls.Add(this.btnAlarmEmailFTPSettings);
			this.tabAlarms.Location = new System.Drawing.Point(4, 22);
			this.tabAlarms.Margin = new System.Windows.Forms.Padding(2);
			this.tabAlarms.Name = "tabAlarms";
			this.tabAlarms.Padding = new System.Windows.Forms.Padding(2);
			this.tabAlarms.Size = new System.Drawing.Size(239, 401);
			this.tabAlarms.TabIndex = 0;
			this.tabAlarms.Text = "Alarms";
			this.tabAlarms.UseVisualStyleBackColor = true;
			// 
			// btnEditAlarm
			// 
			this.btnEditAlarm.Location = new System.Drawing.Point(5, 167);
			this.btnEditAlarm.Name = "btnEditAlarm";
			this.btnEditAlarm.Size = new System.Drawing.Size(80, 24);
			this.btnEditAlarm.TabIndex = 1;
			this.btnEditAlarm.Text = "Edit...";
			this.btnEditAlarm.UseVisualStyleBackColor = true;
			this.btnEditAlarm.Click += new System.EventHandler(this.btnEditAlarm_Click);
			// 
			// lbAlarms
			// 
			this.lbAlarms.ContextMenuStrip = this.contextMenuAlarms;
			this.lbAlarms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lbAlarms.FormattingEnabled = true;
			this.lbAlarms.Location = new System.Drawing.Point(5, 14);
			this.lbAlarms.Name = "lbAlarms";
			this.lbAlarms.Size = new System.Drawing.Size(174, 147);
			this.lbAlarms.TabIndex = 0;
			this.lbAlarms.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbAlarms_DrawItem);
			this.lbAlarms.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbAlarms_MeasureItem);
			this.lbAlarms.DoubleClick += new System.EventHandler(this.lbAlarms_DoubleClick);
			this.lbAlarms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbAlarms_MouseDown);
			// 
			// contextMenuAlarms
			// 
			this.contextMenuAlarms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeAlarmToolStripMenuItem,
            this.editAlarmToolStripMenuItem});
			this.contextMenuAlarms.Name = "contextMenuAlarms";
			this.contextMenuAlarms.Size = new System.Drawing.Size(116, 48);
			this.contextMenuAlarms.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAlarms_Opening);
			// 
			// activeAlarmToolStripMenuItem
			// 
			this.activeAlarmToolStripMenuItem.CheckOnClick = true;
			this.activeAlarmToolStripMenuItem.Name = "activeAlarmToolStripMenuItem";
			this.activeAlarmToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.activeAlarmToolStripMenuItem.Text = "Active";
			this.activeAlarmToolStripMenuItem.Click += new System.EventHandler(this.activeAlarmToolStripMenuItem_Click);
			// 
			// editAlarmToolStripMenuItem
			// 
			this.editAlarmToolStripMenuItem.Name = "editAlarmToolStripMenuItem";
			this.editAlarmToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.editAlarmToolStripMenuItem.Text = "Edit...";
			this.editAlarmToolStripMenuItem.Click += new System.EventHandler(this.editAlarmToolStripMenuItem_Click);
			// 
			// btnAlarmEmailFTPSettings
			// 
			this.btnAlarmEmailFTPSettings.Location = new System.Drawing.Point(5, 204);
			this.btnAlarmEmailFTPSettings.Margin = new System.Windows.Forms.Padding(2);
			this.btnAlarmEmailFTPSettings.Name = "btnAlarmEmailFTPSettings";
			this.btnAlarmEmailFTPSettings.Size = new System.Drawing.Size(174, 24);
			this.btnAlarmEmailFTPSettings.TabIndex = 0;
			this.btnAlarmEmailFTPSettings.Text = "Advanced Settings...";
			this.btnAlarmEmailFTPSettings.UseVisualStyleBackColor = true;
			this.btnAlarmEmailFTPSettings.Click += new System.EventHandler(this.btnAlarmActionSettings_Click);
			// 
			// tabObject
			// 
			this.tabObject.AutoScroll = true;
			this.tabObject.Controls.Add(this.btnCameraSettings);
			this.tabObject.Controls.Add(this.btnCopyObjectParameters);
			this.tabObject.Controls.Add(this.objectParameterControl1);
			this.tabObject.Location = new System.Drawing.Point(4, 22);
			this.tabObject.Margin = new System.Windows.Forms.Padding(2);
			this.tabObject.Name = "tabObject";
			this.tabObject.Size = new System.Drawing.Size(239, 401);
			this.tabObject.TabIndex = 4;
			this.tabObject.Text = "Setup";
			this.tabObject.UseVisualStyleBackColor = true;
			// 
			// btnCameraSettings
			// 
			this.btnCameraSettings.Location = new System.Drawing.Point(5, 285);
			this.btnCameraSettings.Margin = new System.Windows.Forms.Padding(2);
			this.btnCameraSettings.Name = "btnCameraSettings";
			this.btnCameraSettings.Size = new System.Drawing.Size(181, 24);
			this.btnCameraSettings.TabIndex = 2;
			this.btnCameraSettings.Text = "Camera Settings...";
			this.btnCameraSettings.UseVisualStyleBackColor = true;
			this.btnCameraSettings.Click += new System.EventHandler(this.cameraSettingsToolStripMenuItem_Click);
			// 
			// btnCopyObjectParameters
			// 
			this.btnCopyObjectParameters.Location = new System.Drawing.Point(5, 257);
			this.btnCopyObjectParameters.Margin = new System.Windows.Forms.Padding(2);
			this.btnCopyObjectParameters.Name = "btnCopyObjectParameters";
			this.btnCopyObjectParameters.Size = new System.Drawing.Size(181, 24);
			this.btnCopyObjectParameters.TabIndex = 1;
			this.btnCopyObjectParameters.Text = "Copy to...";
			this.btnCopyObjectParameters.UseVisualStyleBackColor = true;
			this.btnCopyObjectParameters.Click += new System.EventHandler(this.btnCopyObjectParameters_Click);
			// 
			// objectParameterControl1
			// 
			this.objectParameterControl1.Location = new System.Drawing.Point(1, 4);
			this.objectParameterControl1.Margin = new System.Windows.Forms.Padding(4);
			this.objectParameterControl1.Name = "objectParameterControl1";
			this.objectParameterControl1.Size = new System.Drawing.Size(185, 247);
			this.objectParameterControl1.TabIndex = 0;
			// 
			// tabPageScreen
			// 
			this.tabPageScreen.Controls.Add(this.checkBoxColorAlarm);
			this.tabPageScreen.Controls.Add(this.labelAlarmWarning);
			this.tabPageScreen.Controls.Add(this.labelWarm);
			this.tabPageScreen.Controls.Add(this.labelOk);
			this.tabPageScreen.Controls.Add(this.checkBoxEnableScreeningMode);
			this.tabPageScreen.Controls.Add(this.checkBoxBeep);
			this.tabPageScreen.Controls.Add(this.labelUnitRef);
			this.tabPageScreen.Controls.Add(this.labelUnitThreshold);
			this.tabPageScreen.Controls.Add(this.buttonResetReference);
			this.tabPageScreen.Controls.Add(this.labelThresholdValue);
			this.tabPageScreen.Controls.Add(this.labelRefValue);
			this.tabPageScreen.Controls.Add(this.labelThresholdTemp);
			this.tabPageScreen.Controls.Add(this.labelReferenceTemp);
			this.tabPageScreen.Controls.Add(this.buttonUpdateReference);
			this.tabPageScreen.Controls.Add(this.labelMaintainScreeningAccuracy);
			this.tabPageScreen.Controls.Add(this.groupBoxAlarmSetup);
			this.tabPageScreen.Location = new System.Drawing.Point(4, 22);
			this.tabPageScreen.Name = "tabPageScreen";
			this.tabPageScreen.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageScreen.Size = new System.Drawing.Size(239, 401);
			this.tabPageScreen.TabIndex = 5;
			this.tabPageScreen.Text = "Screening";
			this.tabPageScreen.UseVisualStyleBackColor = true;
			// 
			// checkBoxColorAlarm
			// 
			this.checkBoxColorAlarm.AutoSize = true;
			this.checkBoxColorAlarm.Location = new System.Drawing.Point(19, 299);
			this.checkBoxColorAlarm.Name = "checkBoxColorAlarm";
			this.checkBoxColorAlarm.Size = new System.Drawing.Size(78, 17);
			this.checkBoxColorAlarm.TabIndex = 13;
			this.checkBoxColorAlarm.Text = "Color alarm";
			this.checkBoxColorAlarm.UseVisualStyleBackColor = true;
			this.checkBoxColorAlarm.CheckedChanged += new System.EventHandler(this.checkBoxColorAlarm_CheckedChanged);
			// 
			// labelAlarmWarning
			// 
			this.labelAlarmWarning.BackColor = System.Drawing.Color.Yellow;
			this.labelAlarmWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelAlarmWarning.Location = new System.Drawing.Point(7, 178);
			this.labelAlarmWarning.Name = "labelAlarmWarning";
			this.labelAlarmWarning.Size = new System.Drawing.Size(218, 64);
			this.labelAlarmWarning.TabIndex = 18;
			this.labelAlarmWarning.Text = "Camera is not configured for screening. Enter value for Alarm difference and clic" +
    "k Apply.";
			this.labelAlarmWarning.Visible = false;
			// 
			// labelWarm
			// 
			this.labelWarm.BackColor = System.Drawing.Color.Gray;
			this.labelWarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWarm.Font = new System.Drawing.Font("Verdana", 18F);
			this.labelWarm.ForeColor = System.Drawing.Color.DarkGray;
			this.labelWarm.Location = new System.Drawing.Point(16, 208);
			this.labelWarm.Name = "labelWarm";
			this.labelWarm.Size = new System.Drawing.Size(200, 56);
			this.labelWarm.TabIndex = 20;
			this.labelWarm.Text = "Warm";
			this.labelWarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelWarm.Paint += new System.Windows.Forms.PaintEventHandler(this.labelWarm_Paint);
			// 
			// labelOk
			// 
			this.labelOk.BackColor = System.Drawing.Color.LawnGreen;
			this.labelOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelOk.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOk.Location = new System.Drawing.Point(16, 152);
			this.labelOk.Name = "labelOk";
			this.labelOk.Size = new System.Drawing.Size(200, 56);
			this.labelOk.TabIndex = 20;
			this.labelOk.Text = "OK";
			this.labelOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelOk.Paint += new System.Windows.Forms.PaintEventHandler(this.labelOk_Paint);
			// 
			// checkBoxEnableScreeningMode
			// 
			this.checkBoxEnableScreeningMode.AutoSize = true;
			this.checkBoxEnableScreeningMode.Location = new System.Drawing.Point(16, 13);
			this.checkBoxEnableScreeningMode.Name = "checkBoxEnableScreeningMode";
			this.checkBoxEnableScreeningMode.Size = new System.Drawing.Size(137, 17);
			this.checkBoxEnableScreeningMode.TabIndex = 19;
			this.checkBoxEnableScreeningMode.Text = "Enable screening mode";
			this.checkBoxEnableScreeningMode.UseVisualStyleBackColor = true;
			this.checkBoxEnableScreeningMode.CheckedChanged += new System.EventHandler(this.checkBoxEnableScreeningMode_CheckedChanged);
			// 
			// checkBoxBeep
			// 
			this.checkBoxBeep.AutoSize = true;
			this.checkBoxBeep.Location = new System.Drawing.Point(19, 276);
			this.checkBoxBeep.Name = "checkBoxBeep";
			this.checkBoxBeep.Size = new System.Drawing.Size(51, 17);
			this.checkBoxBeep.TabIndex = 1;
			this.checkBoxBeep.Text = "Beep";
			this.checkBoxBeep.UseVisualStyleBackColor = true;
			this.checkBoxBeep.CheckedChanged += new System.EventHandler(this.checkBoxBeep_CheckedChanged);
			// 
			// labelUnitRef
			// 
			this.labelUnitRef.AutoSize = true;
			this.labelUnitRef.Location = new System.Drawing.Point(200, 78);
			this.labelUnitRef.Name = "labelUnitRef";
			this.labelUnitRef.Size = new System.Drawing.Size(14, 13);
			this.labelUnitRef.TabIndex = 12;
			this.labelUnitRef.Text = "C";
			// 
			// labelUnitThreshold
			// 
			this.labelUnitThreshold.AutoSize = true;
			this.labelUnitThreshold.Location = new System.Drawing.Point(200, 98);
			this.labelUnitThreshold.Name = "labelUnitThreshold";
			this.labelUnitThreshold.Size = new System.Drawing.Size(14, 13);
			this.labelUnitThreshold.TabIndex = 12;
			this.labelUnitThreshold.Text = "C";
			// 
			// buttonResetReference
			// 
			this.buttonResetReference.Location = new System.Drawing.Point(16, 117);
			this.buttonResetReference.Name = "buttonResetReference";
			this.buttonResetReference.Size = new System.Drawing.Size(200, 23);
			this.buttonResetReference.TabIndex = 17;
			this.buttonResetReference.Text = "Reset reference temp";
			this.buttonResetReference.UseVisualStyleBackColor = true;
			this.buttonResetReference.Click += new System.EventHandler(this.buttonResetReference_Click);
			// 
			// labelThresholdValue
			// 
			this.labelThresholdValue.Location = new System.Drawing.Point(144, 98);
			this.labelThresholdValue.Name = "labelThresholdValue";
			this.labelThresholdValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelThresholdValue.Size = new System.Drawing.Size(52, 13);
			this.labelThresholdValue.TabIndex = 16;
			this.labelThresholdValue.Text = "12.34";
			// 
			// labelRefValue
			// 
			this.labelRefValue.Location = new System.Drawing.Point(144, 78);
			this.labelRefValue.Name = "labelRefValue";
			this.labelRefValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelRefValue.Size = new System.Drawing.Size(52, 13);
			this.labelRefValue.TabIndex = 15;
			this.labelRefValue.Text = "12.34";
			// 
			// labelThresholdTemp
			// 
			this.labelThresholdTemp.AutoSize = true;
			this.labelThresholdTemp.Location = new System.Drawing.Point(16, 98);
			this.labelThresholdTemp.Name = "labelThresholdTemp";
			this.labelThresholdTemp.Size = new System.Drawing.Size(83, 13);
			this.labelThresholdTemp.TabIndex = 14;
			this.labelThresholdTemp.Text = "Threshold temp:";
			// 
			// labelReferenceTemp
			// 
			this.labelReferenceTemp.AutoSize = true;
			this.labelReferenceTemp.Location = new System.Drawing.Point(16, 78);
			this.labelReferenceTemp.Name = "labelReferenceTemp";
			this.labelReferenceTemp.Size = new System.Drawing.Size(86, 13);
			this.labelReferenceTemp.TabIndex = 13;
			this.labelReferenceTemp.Text = "Reference temp:";
			// 
			// buttonUpdateReference
			// 
			this.buttonUpdateReference.Location = new System.Drawing.Point(16, 49);
			this.buttonUpdateReference.Name = "buttonUpdateReference";
			this.buttonUpdateReference.Size = new System.Drawing.Size(200, 23);
			this.buttonUpdateReference.TabIndex = 12;
			this.buttonUpdateReference.Text = "Update reference";
			this.buttonUpdateReference.UseVisualStyleBackColor = true;
			this.buttonUpdateReference.Click += new System.EventHandler(this.buttonUpdateReference_Click);
			// 
			// labelMaintainScreeningAccuracy
			// 
			this.labelMaintainScreeningAccuracy.AutoSize = true;
			this.labelMaintainScreeningAccuracy.Location = new System.Drawing.Point(13, 33);
			this.labelMaintainScreeningAccuracy.Name = "labelMaintainScreeningAccuracy";
			this.labelMaintainScreeningAccuracy.Size = new System.Drawing.Size(143, 13);
			this.labelMaintainScreeningAccuracy.TabIndex = 11;
			this.labelMaintainScreeningAccuracy.Text = "Maintain screening accuracy";
			// 
			// groupBoxAlarmSetup
			// 
			this.groupBoxAlarmSetup.Controls.Add(this.lblUnit);
			this.groupBoxAlarmSetup.Controls.Add(this.textBoxAlarmDiff);
			this.groupBoxAlarmSetup.Controls.Add(this.labelAlarmDiff);
			this.groupBoxAlarmSetup.Controls.Add(this.buttonApplyAlarmSettings);
			this.groupBoxAlarmSetup.Location = new System.Drawing.Point(5, 324);
			this.groupBoxAlarmSetup.Name = "groupBoxAlarmSetup";
			this.groupBoxAlarmSetup.Size = new System.Drawing.Size(228, 74);
			this.groupBoxAlarmSetup.TabIndex = 10;
			this.groupBoxAlarmSetup.TabStop = false;
			this.groupBoxAlarmSetup.Text = "Alarm Setup";
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(210, 23);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(14, 13);
			this.lblUnit.TabIndex = 12;
			this.lblUnit.Text = "C";
			// 
			// textBoxAlarmDiff
			// 
			this.textBoxAlarmDiff.Location = new System.Drawing.Point(143, 20);
			this.textBoxAlarmDiff.Name = "textBoxAlarmDiff";
			this.textBoxAlarmDiff.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxAlarmDiff.Size = new System.Drawing.Size(61, 20);
			this.textBoxAlarmDiff.TabIndex = 4;
			this.textBoxAlarmDiff.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxAlarmDiff_KeyUp);
			// 
			// labelAlarmDiff
			// 
			this.labelAlarmDiff.AutoSize = true;
			this.labelAlarmDiff.Location = new System.Drawing.Point(12, 20);
			this.labelAlarmDiff.Name = "labelAlarmDiff";
			this.labelAlarmDiff.Size = new System.Drawing.Size(86, 13);
			this.labelAlarmDiff.TabIndex = 3;
			this.labelAlarmDiff.Text = "Alarm difference:";
			// 
			// buttonApplyAlarmSettings
			// 
			this.buttonApplyAlarmSettings.Location = new System.Drawing.Point(72, 45);
			this.buttonApplyAlarmSettings.Name = "buttonApplyAlarmSettings";
			this.buttonApplyAlarmSettings.Size = new System.Drawing.Size(75, 23);
			this.buttonApplyAlarmSettings.TabIndex = 0;
			this.buttonApplyAlarmSettings.Text = "Apply";
			this.buttonApplyAlarmSettings.UseVisualStyleBackColor = true;
			this.buttonApplyAlarmSettings.Visible = false;
			this.buttonApplyAlarmSettings.Click += new System.EventHandler(this.buttonApplyAlarmSettings_Click);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Gray;
			this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Location = new System.Drawing.Point(46, 133);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(61, 104);
			this.tableLayoutPanel.TabIndex = 1;
			this.tableLayoutPanel.Visible = false;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusMsg});
			this.statusStrip1.Location = new System.Drawing.Point(0, 677);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
			this.statusStrip1.Size = new System.Drawing.Size(985, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblStatusMsg
			// 
			this.lblStatusMsg.Name = "lblStatusMsg";
			this.lblStatusMsg.Size = new System.Drawing.Size(0, 17);
			// 
			// labelSelectCamera
			// 
			this.labelSelectCamera.BackColor = System.Drawing.Color.Gray;
			this.labelSelectCamera.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelSelectCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSelectCamera.ForeColor = System.Drawing.Color.White;
			this.labelSelectCamera.Location = new System.Drawing.Point(93, 103);
			this.labelSelectCamera.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelSelectCamera.Name = "labelSelectCamera";
			this.labelSelectCamera.Size = new System.Drawing.Size(75, 19);
			this.labelSelectCamera.TabIndex = 2;
			this.labelSelectCamera.Text = "No camera selected, click here to select a camera.";
			this.labelSelectCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelSelectCamera.Visible = false;
			this.labelSelectCamera.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			// 
			// tableLayoutPanelControlPanel
			// 
			this.tableLayoutPanelControlPanel.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelControlPanel.ColumnCount = 1;
			this.tableLayoutPanelControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelControlPanel.Controls.Add(this.tabControl1, 0, 1);
			this.tableLayoutPanelControlPanel.Controls.Add(this.grpCameraControl, 0, 0);
			this.tableLayoutPanelControlPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.tableLayoutPanelControlPanel.Location = new System.Drawing.Point(734, 0);
			this.tableLayoutPanelControlPanel.Name = "tableLayoutPanelControlPanel";
			this.tableLayoutPanelControlPanel.RowCount = 2;
			this.tableLayoutPanelControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
			this.tableLayoutPanelControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelControlPanel.Size = new System.Drawing.Size(251, 537);
			this.tableLayoutPanelControlPanel.TabIndex = 4;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel);
			this.splitContainer1.Panel1.Controls.Add(this.labelSelectCamera);
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelControlPanel);
			this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Gray;
			this.splitContainer1.Panel2.Controls.Add(this.listViewLog);
			this.splitContainer1.Size = new System.Drawing.Size(985, 653);
			this.splitContainer1.SplitterDistance = 537;
			this.splitContainer1.TabIndex = 5;
			// 
			// listViewLog
			// 
			this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderType,
            this.columnHeaderDate,
            this.columnHeaderCamera,
            this.columnHeaderEvent});
			this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewLog.FullRowSelect = true;
			this.listViewLog.Location = new System.Drawing.Point(0, 0);
			this.listViewLog.Name = "listViewLog";
			this.listViewLog.Size = new System.Drawing.Size(985, 112);
			this.listViewLog.SmallImageList = this.imageListLog;
			this.listViewLog.TabIndex = 1;
			this.listViewLog.UseCompatibleStateImageBehavior = false;
			this.listViewLog.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 96;
			// 
			// columnHeaderDate
			// 
			this.columnHeaderDate.Text = "Date";
			this.columnHeaderDate.Width = 108;
			// 
			// columnHeaderCamera
			// 
			this.columnHeaderCamera.Text = "Camera";
			this.columnHeaderCamera.Width = 152;
			// 
			// columnHeaderEvent
			// 
			this.columnHeaderEvent.Text = "Event";
			this.columnHeaderEvent.Width = 587;
			// 
			// imageListLog
			// 
			foreach (string key in new string[] { "error", "Warning", "Info", "bell", "belloff", "User", "up", "down", "lock", "unlock" })
				this.imageListLog.Images.Add((System.Drawing.Image)(resources.GetObject("imageListLog." + key)));
			this.imageListLog.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListLog.Images.SetKeyName(0, "error.png");
			this.imageListLog.Images.SetKeyName(1, "Warning.png");
			this.imageListLog.Images.SetKeyName(2, "Info.png");
			this.imageListLog.Images.SetKeyName(3, "bell.png");
			this.imageListLog.Images.SetKeyName(4, "belloff.png");
			this.imageListLog.Images.SetKeyName(5, "User.png");
			this.imageListLog.Images.SetKeyName(6, "up.png");
			this.imageListLog.Images.SetKeyName(7, "down.png");
			this.imageListLog.Images.SetKeyName(8, "lock.png");
			this.imageListLog.Images.SetKeyName(9, "unlock.png");
			// 
			// imageListSymbols
			// 
			foreach (string key in new string[] { "active", "inactive" })
				this.imageListSymbols.Images.Add((System.Drawing.Image)(resources.GetObject("imageListSymbols." + key)));
			this.imageListSymbols.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSymbols.Images.SetKeyName(0, "active.png");
			this.imageListSymbols.Images.SetKeyName(1, "inactive.png");
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(985, 699);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.mnuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mnuMain;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "MainForm";
			this.Text = "VALVOBEX IR Monitor";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.grpCameraControl.ResumeLayout(false);
			this.grpCameraControl.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabImageSettings.ResumeLayout(false);
			this.tabMeasurements.ResumeLayout(false);
			this.contextMenuMeasObjects.ResumeLayout(false);
			this.grpAnalysisSettings.ResumeLayout(false);
			this.grpAnalysisSettings.PerformLayout();
			this.tabAlarms.ResumeLayout(false);
			this.contextMenuAlarms.ResumeLayout(false);
			this.tabObject.ResumeLayout(false);
			this.tabPageScreen.ResumeLayout(false);
			this.tabPageScreen.PerformLayout();
			this.groupBoxAlarmSetup.ResumeLayout(false);
			this.groupBoxAlarmSetup.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.tableLayoutPanelControlPanel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
