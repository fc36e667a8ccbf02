/*
 * Main monitor window. It arranges one camera control per connected camera in a grid and drives a
 * side control panel for whichever camera is primary-selected. Startup runs from the Shown event:
 * user settings are loaded, remembered cameras are reconnected through SetupSelectedCameras, and
 * the zoom list is filled. The Connect menu feeds the same SetupSelectedCameras path from a
 * selection dialog, which reuses, creates or disposes controls. Events from each camera control
 * then pick the primary camera, rebuild the panel, or move a control into a separate viewer form.
 * Closing saves settings and disposes every control.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Monitor.Forms;
using log4net;
using VALVOBEX.LiveNET;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;


namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {
        internal const string REGKEY_MONITOR = @"SOFTWARE\VALVOBEX Systems\Monitor";
        /// <summary>
        /// Win32 system-command message number; WndProc compares it with SC_SCREENSAVE to keep the
        /// screen saver from starting while the window gets messages.
        /// </summary>
        private const uint WM_SYSCOMMAND = 274;
        private const uint SC_SCREENSAVE = 61760;

        /// <summary>
        /// Created on demand by ViewPrimaryCamForm and created again once the previous instance has
        /// been disposed.
        /// </summary>
        private PrimaryCamViewerForm _primaryCamViewerForm;
        /// <summary>
        /// One control per camera, in creation order; the grid cell of each comes from its own Row
        /// and Col, not from its place in this list.
        /// </summary>
        private List<CameraControl> _cameraControls = new List<CameraControl>();
        /// <summary>
        /// Set by SetSelectedCameraControl; the parameterless ViewPrimaryCamForm moves this control
        /// into the viewer form.
        /// </summary>
        private CameraControl _primarySelectedCameraControl;

        private List<Languages> _languages = new List<Languages>();

        /// <summary>
        /// References to the tab pages that InitControlPanel may remove from tabControl1 and later
        /// insert again.
        /// </summary>
        private List<TabPage> _avoidDisposeOfTabPages = new List<TabPage>();

        /// <summary>
        /// Screening-mode state; InitControlPanel clears the first two flags each time it rebuilds
        /// the panel for a primary camera.
        /// </summary>
        private bool _screeningSettingsOk;
        private bool _screeningAlarmTrigged;
        private bool _screeningColorAlarm;
        private bool _screeningBeep;

        /// <summary>
        /// While true, the first camera control to report initialization is made primary; it is set
        /// back to true each time a new camera selection is applied.
        /// </summary>
        private bool _firstConnection = true;

        private bool _adminMode = true;
        /// <summary>
        /// Attached to listViewLog in the constructor, with a date comparer registered for the
        /// "Date" column.
        /// </summary>
        private ListViewSorter _listViewSorter = new ListViewSorter();

        /// <summary>
        /// Designer-managed component container and controls; InitializeComponent assigns all of
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip mnuMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutMonitorToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabAlarms;
        private TabPage tabMeasurements;
        private GroupBox grpCameraControl;
        private Label lblZoom;
        private Label labelFocus;
        private Button btnFreeze;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button btnNuc;
        private Button btnSave;
        private TableLayoutPanel tableLayoutPanel;
        private Button btnFocusAuto;
        private Button btnFocusFar;
        private Button btnFocusNear;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblStatusMsg;
        private TabPage tabImageSettings;
        private TabPage tabObject;
        private ToolStripMenuItem saveSettingsAsStripMenuItem2;
        private ToolStripMenuItem openSettingsStripMenuItem1;
        private ComboBox cboZoom;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private Button btnGridEditor;
        private OjectParameterControl objectParameterControl1;
        private ImageSettingsControl imageSettingsControl1;
        private CheckBox chkUseGrid;
        private Button btnCopyObjectParameters;
        private Button btnOverlayGraphics;
        private Button btnSchedule;
        private Button btnCameraSettings;
        private ToolStripMenuItem iRMonitorHelpToolStripMenuItem;
        private ToolStripMenuItem completeManualAsAdobePDFToolStripMenuItem;
        private Button btnAlarmEmailFTPSettings;
        private ImageAdjustControl imageAdjustControl1;
        private Label labelSelectCamera;
        private ToolStripMenuItem cameraToolStripMenuItem;
        private GroupBox grpAnalysisSettings;
        private CheckBox chkShowGraphics;
        private TableLayoutPanel tableLayoutPanelControlPanel;
        private ToolStripMenuItem restrictPermissionToolStripMenuItem;
        private SplitContainer splitContainer1;
        private ListView listViewLog;
        private ListBox lbAlarms;
        private Button btnEditAlarm;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderDate;
        private ColumnHeader columnHeaderCamera;
        private ColumnHeader columnHeaderEvent;
        private ImageList imageListLog;
        private ToolStripMenuItem eventLogToolStripMenuItem;
        private ToolStripMenuItem clearAllEventsToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ListBox lbMeasObjects;
        private Button btnEditMeasObject;
        private ContextMenuStrip contextMenuMeasObjects;
        private ToolStripMenuItem activeToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ImageList imageListSymbols;
        private ContextMenuStrip contextMenuAlarms;
        private ToolStripMenuItem activeAlarmToolStripMenuItem;
        private ToolStripMenuItem editAlarmToolStripMenuItem;
        private TabPage tabPageScreen;
        private Label labelThresholdValue;
        private Label labelRefValue;
        private Label labelThresholdTemp;
        private Label labelReferenceTemp;
        private Button buttonUpdateReference;
        private Label labelMaintainScreeningAccuracy;
        private GroupBox groupBoxAlarmSetup;
        private Label lblUnit;
        private TextBox textBoxAlarmDiff;
        private Label labelAlarmDiff;
        private CheckBox checkBoxBeep;
        private Button buttonApplyAlarmSettings;
        private Button buttonResetReference;
        private Label labelUnitRef;
        private Label labelUnitThreshold;
        private Label labelAlarmWarning;
        private CheckBox checkBoxEnableScreeningMode;
        private CheckBox checkBoxColorAlarm;
        private Label labelOk;
        private Label labelWarm;


        public MainForm()
        {
            // This must run first, because every later statement uses controls that only exist
            // after it.
            this.InitializeComponent();

            this._listViewSorter.ListView = this.listViewLog;
            this._listViewSorter.ColumnComparerCollection["Date"] = new DateComparer();
            // Hands this form to the event log singleton.
            MonitorEventLog.Instance.SetMainForm(this);

            // Only these four pages are held here; tabPageScreen, which InitControlPanel also
            // removes and inserts, is not in the list.
            this._avoidDisposeOfTabPages.Add(tabImageSettings);
            this._avoidDisposeOfTabPages.Add(tabMeasurements);
            this._avoidDisposeOfTabPages.Add(tabAlarms);
            this._avoidDisposeOfTabPages.Add(tabObject);

            //Get path of user config
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
            // Writes the per-user roaming and local configuration file path to the console, as a
            // diagnostic only.
            Console.WriteLine("Local user config path: {0}", config.FilePath);

            this.labelSelectCamera.Dock = DockStyle.Fill;
            this.labelSelectCamera.Visible = true;

            // SystemEvents.SessionSwitch is static, so the subscription references this form until
            // it is detached.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            // Both parameter controls send their illegal-value reports to the same handler.
            objectParameterControl1.OnIllegalValue += new OjectParameterControl.IllegalValueHandler(OnIllegalUserControlValue);
            imageAdjustControl1.OnIllegalValue += new ImageAdjustControl.IllegalValueHandler(OnIllegalUserControlValue);

            // Names the UI thread so it can be told apart in logs and the debugger.
            Thread.CurrentThread.Name = "MainFormGui";
        }


        /// <summary>
        /// Initialization waits for Shown, so settings load and reconnection start with the window
        /// already on screen; any exception goes to HandleException instead of escaping the event.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                InitForm();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Example: a message with Msg 274 and WParam 61760 sets bCancelSS, so it never reaches
            // base.WndProc and the screen saver request is dropped. Every other message is passed
            // on unchanged.
            bool bCancelSS = false;
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam == (IntPtr)SC_SCREENSAVE)
                {
                    bCancelSS = true;
                }
            }
            if (!bCancelSS)
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            //Replace image with label
            ShowHideCameraSelectedMessage(true);
            this.labelSelectCamera.Text = VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.MESSAGE_CLOSING_CONNECTIONS;
            this.labelSelectCamera.Cursor = Cursors.WaitCursor;
            this.labelSelectCamera.Refresh();

            base.OnClosing(e);
            // Settings are saved before the controls are disposed, through the same UserCall
            // wrapper the menu handlers use.
            UserCall(delegate { SaveAndClear(); });
        }

        /// <summary>
        /// Initiate the main form
        /// </summary>
        private void InitForm()
        {
            // The panel is hidden and the title reset before any camera is reconnected; a later
            // primary selection shows it again.
            InitPrimaryCameraControlPanel(false, false);
            GetSettings();
        }

        private void SaveAndClear()
        {
            UserSettings.SaveSettings(this.CamerasToRemember);
            ClearCameraControls();
        }

        private void GetSettings()
        {
            try
            {
                // The steps run in order inside one try: if reconnection throws, SetupGUI is
                // skipped and the zoom list stays empty.
                UserSettings.GetSettings(true);
                _log.Debug("Starting application. Version: " + Assembly.GetExecutingAssembly().GetName().Version);
                ReconnectFromSettings();
                SetupGUI();
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        private void SetupGUI()
        {
            GetZoomFactors();
        }

        private void GetZoomFactors()
        {
            // Clearing first keeps repeated calls from adding each zoom factor twice.
            this.cboZoom.Items.Clear();
            foreach (GUIZoomFactor zoomFactor in GUIZoomFactor.Items)
            {
                this.cboZoom.Items.Add(zoomFactor);
            }
        }

        private void ShowCameraSelectionForm()
        {
            // With no cameras the dialog starts from a 1 x 1 grid; otherwise it starts from the
            // current grid size.
            int rows;
            int cols;
            if (_cameraControls.Count == 0)
            {
                rows = 1;
                cols = 1;
            }
            else
            {
                rows = this.tableLayoutPanel.RowCount;
                cols = this.tableLayoutPanel.ColumnCount;
            }

            using (CameraSelectionForm cameraSelection = new CameraSelectionForm(this._cameraControls, rows, cols))
            {
                // The streaming flag goes into the dialog and is read back only when the dialog
                // returns OK.
                cameraSelection.DisableStreaming = bDisableStreaming;

                //Since CameraSelection form always is shown on top, we must disable "TopMost"-property on
                //the primary selected cam form
                SetPrimaryCamViewerFormNotTopMost();
                // The viewer form's TopMost is lifted for the time of the modal dialog and
                // restored right after it closes, whatever the result.
                DialogResult result = cameraSelection.ShowDialog();
                SetPrimaryCamViewerFormTopMost();

                if (result == DialogResult.OK)
                {
                    bDisableStreaming = cameraSelection.DisableStreaming;
                    // Reset so that the first control from the new selection to initialize becomes
                    // primary.
                    _firstConnection = true;
                    SetupSelectedCameras(cameraSelection.SelectedCameras, cameraSelection.Rows, cameraSelection.Cols);
                }
            }
        }

        /// <summary>
        /// Applies a camera selection. It resizes the grid, reuses the control of each camera
        /// already shown, creates controls for new cameras, disposes the controls of cameras that
        /// were dropped, rebuilds the grid and initializes every control. Example: with controls
        /// for A and B and a new selection of A and C, A's control moves to its new cell, C gets a
        /// new control and B's control is disposed.
        /// </summary>
        private void SetupSelectedCameras(List<ICamera> camerasToSetup, int rows, int columns)
        {
            // Holds only the last failure; each failing camera is logged and the loop goes on with
            // the next one.
            string msgFailedConnect = "";

            this.CreateCameraControlCells(rows, columns);

            //Make copy of "old" control collection
            List<CameraControl> oldControls = new List<CameraControl>();
            foreach (CameraControl control in this._cameraControls)
            {
                oldControls.Add(control);
            }

            foreach (ICamera cam in camerasToSetup)
            {
                try
                {
                    CameraControl con = GetControlForCamera(cam);
                    if (con == null)
                    {
                        // The streaming flag is static on CameraControl, so setting it affects
                        // every control, not just the one being created.
                        CameraControl.bEnableStreaming = !bDisableStreaming;
                        CreateCameraControl(cam);
                        cam.EnableStreaming = !bDisableStreaming;
                    }
                    else
                    {
                        CameraControl.bEnableStreaming = !bDisableStreaming;
                        // A reused control takes the camera's new cell;
                        // SetupGridAndStartDisplaying places it there.
                        con.Row = cam.Row;
                        con.Col = cam.Column;
                        cam.EnableStreaming = !bDisableStreaming;

                        bool bOldControlEnableStreaming = con.EnableStreaming;
                        con.EnableStreaming = cam.EnableStreaming;

                        // Display is restarted or stopped on the reused control according to the
                        // shared streaming flag.
                        if (CameraControl.bEnableStreaming)
                            con.StartDisplaying();
                        else
                            con.StopDisplaying();

                        oldControls.Remove(con);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("Failed to connect to camera", ex);
                    msgFailedConnect = string.Format(VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.FAILED_CONNECT_CAMERA_X, cam.Name);
                }
            }
            // Unused controls are disposed before the grid is rebuilt, so only surviving controls
            // are added back.
            RemoveUnusedControls(oldControls);
            SetupGridAndStartDisplaying();
            //Hide the label and show the images if camera is selected
            ShowHideCameraSelectedMessage(false);

            //Init
            foreach (CameraControl cc in _cameraControls)
            {
                try
                {
                    cc.Init(cc.Camera);
                }
                catch (Exception ex)
                {
                    _log.Error(ex);
                }
            }

            // When nothing is connected, for example an empty selection, the panel is hidden and
            // the label is shown again.
            if (_cameraControls.Count == 0)
            {
                InitPrimaryCameraControlPanel(false, false);
                ShowHideCameraSelectedMessage(true);
            }

            if (msgFailedConnect.Length > 0)
            {
                ShowUserMessage(msgFailedConnect);
            }
        }

        /// <summary>
        /// Defaults to the current grid size and an empty camera list, so without remembered
        /// cameras or with AutoConnect off, SetupSelectedCameras removes every control and shows
        /// the label.
        /// </summary>
        private void ReconnectFromSettings()
        {
            int rows = this.tableLayoutPanel.RowCount;
            int cols = this.tableLayoutPanel.ColumnCount;
            List<ICamera> camsToReconnect = new List<ICamera>();
            if (UserSettings.RememberedCameras != null && UserSettings.RememberedCameras.HasCameras && UserSettings.AutoConnect)
            {
                camsToReconnect = CameraController.Instance.ReconnectToCamerasAtStartup(UserSettings.RememberedCameras);
                rows = UserSettings.Rows;
                cols = UserSettings.Columns;
            }
            this.SetupSelectedCameras(camsToReconnect, rows, cols);
        }

        /// <summary>
        /// Empties the grid and re-adds each control at its own Col and Row, so those must be set
        /// before this runs.
        /// </summary>
        private void SetupGridAndStartDisplaying()
        {
            _log.Debug("Setting up grid");
            tableLayoutPanel.Controls.Clear();

            foreach (CameraControl con in this._cameraControls)
            {
                _log.Debug("Adding control to panel");
                if (!this.tableLayoutPanel.Controls.Contains(con))
                {
                    this.tableLayoutPanel.Controls.Add(con, con.Col, con.Row);
                    con.Dock = DockStyle.Fill;
                    _log.Debug("Control added. Will start displaying");
                }
            }
        }

        private void RemoveUnusedControls(List<CameraControl> controlsToClear)
        {
            // Each control leaves both the list and the grid before it is disposed.
            foreach (CameraControl con in controlsToClear)
            {
                this._cameraControls.Remove(con);
                this.tableLayoutPanel.Controls.Remove(con);

                con.Dispose();
            }
        }

        /// <summary>
        /// Matches by MAC address when the control has one, and by IP address only when the
        /// control's MAC is empty. A control whose MAC differs is never matched by IP. Controls
        /// without an Identity are skipped, and null means a new control is needed.
        /// </summary>
        private CameraControl GetControlForCamera(ICamera camera)
        {
            foreach (CameraControl con in this._cameraControls)
            {
                if (con.Identity != null)
                {
                    if (!string.IsNullOrEmpty(con.Identity.IPInfo.MacAddress))
                    {
                        if (con.Identity.IPInfo.MacAddress.Equals(camera.Identity.IPInfo.MacAddress))
                        {
                            return con;
                        }
                    }
                    else if (!string.IsNullOrEmpty(con.Identity.IPInfo.IpAddress) && con.Identity.IPInfo.IpAddress.Equals(camera.Identity.IPInfo.IpAddress))
                    {
                        return con;
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Order: hide the panel, empty the grid, dispose every control, clear the list, then show
        /// the select-camera label.
        /// </summary>
        private void ClearCameraControls()
        {
            _log.Debug("Clearing all camera controls");
            InitPrimaryCameraControlPanel(false, false);
            this.tableLayoutPanel.Controls.Clear();
            foreach (CameraControl control in this._cameraControls)
            {
                control.Dispose();
            }
            this._cameraControls.Clear();
            ShowHideCameraSelectedMessage(true);
        }

        /// <summary>
        /// Sets the grid size and gives each row and column an equal percentage by integer
        /// division, for example 3 rows gives 100 / 3 = 33 percent each. The new size is also
        /// stored in UserSettings.
        /// </summary>
        private void CreateCameraControlCells(int rows, int columns)
        {
            this.tableLayoutPanel.RowCount = rows;
            this.tableLayoutPanel.ColumnCount = columns;

            this.tableLayoutPanel.RowStyles.Clear();
            for (int row = 0; row < this.tableLayoutPanel.RowCount; row++)
            {
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / this.tableLayoutPanel.RowCount));
            }

            this.tableLayoutPanel.ColumnStyles.Clear();
            for (int col = 0; col < this.tableLayoutPanel.ColumnCount; col++)
            {
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / this.tableLayoutPanel.ColumnCount));
            }

            UserSettings.Rows = this.tableLayoutPanel.RowCount;
            UserSettings.Columns = this.tableLayoutPanel.ColumnCount;
        }

        /// <summary>
        /// Builds a control for a camera, wires all of its events to this form, places it at the
        /// camera's cell and adds it to the list. If the camera is already the controller's primary
        /// selection, the control is selected at once, which rebuilds the panel.
        /// </summary>
        private void CreateCameraControl(ICamera camera)
        {
            CameraControl.bEnableStreaming = !bDisableStreaming;
            CameraControl con = new CameraControl();
            con.OnInitialized += new CameraControl.InitializedHandler(this.c_OnInitialized);
            con.OnPrimarySelected += new CameraControl.PrimarySelectedHandler(this.OnPrimarySelected);
            con.OnPrimaryView += new CameraControl.PrimaryViewHandler(this.OnPrimaryView);
            con.OnPrimaryViewbyRightClick += new CameraControl.PrimaryViewHandler1(c_OnPrimaryViewbyRightClick);
            con.OnPosition += new CameraControl.PositionHandler(c_OnPosition);
            con.OnDisconnected += new CameraControl.DisconnectedHandler(c_OnDisconnected);
            con.OnMeasurementUpdated += new EventHandler(c_OnMeasurementUpdated);
            con.OnAlarmTrigged += new CameraControl.AlarmTrigged(c_OnAlarmTrigged);
            con.Dock = DockStyle.Fill;
            con.Row = camera.Row;
            con.Col = camera.Column;
            con.Camera = camera;
            _cameraControls.Add(con);
            ShowHideCameraSelectedMessage(false);
            con.EnableStreaming = !bDisableStreaming;
            if (camera == CameraController.Instance.PrimarySelected)
            {
                SetSelectedCameraControl(con);
            }
            _log.Debug("Camera control created OK");
        }

        /// <summary>
        /// The control to move is taken from sender, not from the selected argument.
        /// </summary>
        private void c_OnPrimaryViewbyRightClick(object sender, EventArgs e, CameraControl selected)
        {
            try
            {
                this.ViewPrimaryCamForm(sender as CameraControl);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void c_OnDisconnected(object sender, EventArgs e)
        {
            // Only losing the primary camera hides the panel; other disconnections leave it as it
            // is.
            if (((CameraControl)sender).IsPrimarySelected())
            {
                InitPrimaryCameraControlPanel(false, false);
            }
        }

        private void ShowHideCameraSelectedMessage(bool show)
        {
            // The camera grid and the select-camera label are always shown one at a time.
            this.tableLayoutPanel.Visible = !show;
            this.tableLayoutPanelControlPanel.Visible = !show;
            this.labelSelectCamera.Visible = show;
            if (this.tableLayoutPanel.Visible)
                this.tableLayoutPanel.Dock = DockStyle.Fill;
            if (this.labelSelectCamera.Visible)
                this.labelSelectCamera.Dock = DockStyle.Fill;
        }

        private void c_OnInitialized(object sender, EventArgs e, ICamera camera)
        {
            // Example: after a new selection the first control to initialize becomes primary and
            // clears the flag; later ones are ignored unless exactly one control exists.
            if (this._firstConnection || this._cameraControls.Count == 1)
            {
                CameraControl cc = sender as CameraControl;
                if (cc != null)
                {
                    cc.SelectAsPrimary();
                }
                this._firstConnection = false;
            }
        }

        /// <summary>
        /// Rebuilds the side panel for the controller's primary camera. Cameras without setup
        /// support only get their name shown. Image-only cameras lose the alarm, object and
        /// screening tabs and the analysis tools. Other cameras get the alarm and object tabs back,
        /// plus the screening tab when they report IsSarsCamera. The panel stays hidden during the
        /// rebuild and is shown at the end.
        /// </summary>
        private void InitControlPanel()
        {
            this._screeningSettingsOk = false;
            this._screeningAlarmTrigged = false;
            ICamera primarySelectedCamera = CameraController.Instance.PrimarySelected;
            if (primarySelectedCamera != null)
            {
                SetCameraName(primarySelectedCamera);
                if (primarySelectedCamera.SupportsSetup)
                {
                    // Indexes above 1 point at pages that may be removed below.
                    if (this.tabControl1.SelectedIndex > 1)
                        this.tabControl1.TabPages[0].Select();
                    // Hidden while the panel is rebuilt; shown again with the camera name at the
                    // end.
                    InitPrimaryCameraControlPanel(false, false);
                    DisplayCurrentFocus(primarySelectedCamera);
                    CheckShowGraphics(primarySelectedCamera);
                    if (primarySelectedCamera.Frozen)
                        this.btnFreeze.Text = VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RUN;
                    else
                        this.btnFreeze.Text = VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.FREEZE;

                    GetImageProperties();
                    // A primary camera that supports setup but is not a ValvobexCamera gives null
                    // here, which the null check further down handles.
                    ValvobexCamera valvobex = CameraController.Instance.PrimarySelected as ValvobexCamera;
                    bool bScreening = false;
                    // The image-only layout removes the alarm, object and screening pages,
                    // disables the analysis tools and moves the measurement list up into the space
                    // of the hidden analysis group.
                    if (primarySelectedCamera.SupportsOnlyImage)
                    {
                        if (this.tabControl1.TabPages.Contains(this.tabAlarms))
                            this.tabControl1.TabPages.Remove(this.tabAlarms);
                        if (this.tabControl1.TabPages.Contains(this.tabObject))
                            this.tabControl1.TabPages.Remove(this.tabObject);
                        if (this.tabControl1.TabPages.Contains(this.tabPageScreen))
                            this.tabControl1.TabPages.Remove(this.tabPageScreen);

                        this.btnOverlayGraphics.Enabled = false;
                        this.imageAdjustControl1.Enabled = false;
                        this.btnGridEditor.Enabled = false;
                        this.chkUseGrid.Enabled = false;
                        this.btnSchedule.Enabled = false;
                        this.btnSchedule.Visible = false;
                        this.grpAnalysisSettings.Visible = false;
                        this.lbMeasObjects.Top = this.grpAnalysisSettings.Top;
                        // The button sits 218 below the list, the same gap as in the full layout
                        // (Top + 100 and Top + 318).
                        this.btnEditMeasObject.Top = this.grpAnalysisSettings.Top + 218;
                    }
                    else
                    {
                        // Fixed insertion positions: alarms at 2, objects at 3, and screening at 4
                        // further down. Each one needs at least that many pages in front of it.
                        if (!this.tabControl1.TabPages.Contains(this.tabAlarms))
                            this.tabControl1.TabPages.Insert(2, this.tabAlarms);
                        if (!this.tabControl1.TabPages.Contains(this.tabObject))
                            this.tabControl1.TabPages.Insert(3, this.tabObject);

                        // Screening applies only to a ValvobexCamera that reports IsSarsCamera;
                        // any other camera leaves bScreening false.
                        if (valvobex != null)
                            bScreening = valvobex.IsSarsCamera;

                        if (bScreening)
                        {
                            if (!this.tabControl1.TabPages.Contains(this.tabPageScreen))
                                this.tabControl1.TabPages.Insert(4, this.tabPageScreen);
                        }
                        else
                        {
                            if (this.tabControl1.TabPages.Contains(this.tabPageScreen))
                                this.tabControl1.TabPages.Remove(this.tabPageScreen);
                        }

                        this.btnGridEditor.Enabled = true;
                        this.chkUseGrid.Enabled = true;
                        this.btnSchedule.Enabled = true;
                        this.btnSchedule.Visible = true;
                        this.grpAnalysisSettings.Visible = true;
                        this.lbMeasObjects.Top = this.grpAnalysisSettings.Top + 100;
                        this.btnEditMeasObject.Top = this.grpAnalysisSettings.Top + 318;

                        this.btnOverlayGraphics.Enabled = true;
                        this.imageAdjustControl1.Enabled = true;
                        GetAlarmsIfPrimarySelected(primarySelectedCamera);
                        GetObjectParameters(primarySelectedCamera);
                    }
                    if (bScreening)
                    {
                        SetupScreening();
                    }
                    this.FillMeasurementObjects();
                    // Shows the camera name and the controls once every part of the panel is
                    // filled.
                    InitPrimaryCameraControlPanel(true, true);
                }
                else
                {
                    //Hide measurement/alarms panel:
                    InitPrimaryCameraControlPanel(true, false);
                }
            }
        }

        private void SetCameraName(ICamera primarySelectedCamera)
        {
            if (primarySelectedCamera != null)
            {
                // The title is built from the camera's long name and IP address.
                this.Text = "IR Monitor - " + primarySelectedCamera.LongName + " (" + primarySelectedCamera.IPAddress + ")";
            }
            else
            {
                this.Text = "IR Monitor";
            }
        }

        private void DisplayCurrentFocus(ICamera camera)
        {
            try
            {
                // The zoom list is active only for cameras with full setup; a failure mapping the
                // camera's zoom factor is logged and the list keeps its previous selection.
                if (camera.SupportsSetup && !camera.SupportsOnlyImage)
                {
                    this.cboZoom.Enabled = true;
                    ZoomFactor zm = camera.ZoomFactor;
                    GUIZoomFactor guiZoomFactor = GUIZoomFactor.GetForFactor(zm);
                    this.cboZoom.SelectedItem = guiZoomFactor;
                }
                else
                {
                    this.cboZoom.Enabled = false;
                }
            }
            catch (Exception e)
            {
                _log.Error("Illegal zoomfactor", e);
            }
        }

        /// <summary>
        /// Updates the graphics checkbox without running its handler. The handler is detached while
        /// Checked is set, so loading the camera's value does not write it back to the camera. A
        /// camera that supports setup but is not a ValvobexCamera leaves the checkbox as it was.
        /// </summary>
        private void CheckShowGraphics(ICamera camera)
        {
            if (camera.SupportsSetup && !camera.SupportsOnlyImage)
            {
                ValvobexCamera valvobexCamera = camera as ValvobexCamera;
                if (valvobexCamera != null)
                {
                    this.chkShowGraphics.Enabled = true;
                    OverlayGraphics og = valvobexCamera.OverlayGraphics;
                    this.chkShowGraphics.CheckedChanged -= this.chkShowGraphics_CheckedChanged;
                    this.chkShowGraphics.Checked = og.ShowAllGraphics;
                    this.chkShowGraphics.CheckedChanged += this.chkShowGraphics_CheckedChanged;
                }
            }
            else
            {
                this.chkShowGraphics.Enabled = false;
                this.chkShowGraphics.Checked = false;
            }
        }

        private void chkShowGraphics_CheckedChanged(object sender, EventArgs e)
        {
            // Paints the new check state before the camera call below runs.
            this.chkShowGraphics.Refresh();
            UserCall(delegate { ShowAllGraphics(); });
        }

        private void ShowAllGraphics()
        {
            // Applies to the camera that is primary when this runs; other camera types are
            // ignored.
            ValvobexCamera valvobexCamera = CameraController.Instance.PrimarySelected as ValvobexCamera;
            if (valvobexCamera != null)
            {
                OverlayGraphics og = valvobexCamera.OverlayGraphics;
                og.ShowAllGraphics = this.chkShowGraphics.Checked;
                og.Apply();
            }
        }

        private void OnPrimaryView(object sender, EventArgs e, ICamera selected)
        {
            try
            {
                // The selected argument is ignored; the control moved is the one recorded as
                // primary-selected.
                this.ViewPrimaryCamForm();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void OnPrimarySelected(object sender, EventArgs e, CameraControl selected)
        {
            try
            {
                SetSelectedCameraControl(selected);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void InitPrimaryCameraControlPanel(bool showPrimaryCamName, bool showControls)
        {
            // Off the UI thread, the call is queued with BeginInvoke and returns before the panel
            // changes.
            if (this.InvokeRequired)
            {
                InitPrimaryCameraControlPanelDelegate d = new InitPrimaryCameraControlPanelDelegate(this.InitPrimaryCameraControlPanel);
                this.BeginInvoke(d, new object[] { showPrimaryCamName, showControls });
                return;
            }
            // The control group and the tabs are always shown or hidden together.
            this.grpCameraControl.Visible = showControls;
            this.tabControl1.Visible = showControls;
            ICamera primarySelectedCamera = CameraController.Instance.PrimarySelected;
            if (showPrimaryCamName)
            {
                this.SetCameraName(primarySelectedCamera);
            }
            else
            {
                this.Text = "IR Monitor";
            }
        }

        /// <summary>
        /// Pops up the new instance that shows the primary cam
        /// </summary>
        private void ViewPrimaryCamForm()
        {
            // An open viewer is reused. The control it currently holds goes back into the grid,
            // and the primary control takes its place in the viewer.
            if (!this.PrimaryCamViewerVisible())
            {
                this._primaryCamViewerForm = new PrimaryCamViewerForm();
                this._primaryCamViewerForm.OnPrimaryViewerClosed += new EventHandler(_primaryCamViewerForm_OnPrimaryViewerClosed);
                this._primaryCamViewerForm.Size = new Size(640, 480);
            }
            CameraControl exchangeControl = this._primaryCamViewerForm.CamControl;
            this.tableLayoutPanel.Controls.Remove(this._primarySelectedCameraControl);
            this._primaryCamViewerForm.CamControl = this._primarySelectedCameraControl;
            this.tableLayoutPanel.Controls.Add(exchangeControl);
            this._primaryCamViewerForm.Show();
        }

        /// <summary>
        /// Pops up the new instance that shows the primary cam
        /// </summary>
        public void ViewPrimaryCamForm(CameraControl c)
        {
            // Same swap as the parameterless overload, but with the given control instead of the
            // recorded primary one.
            if (!this.PrimaryCamViewerVisible())
            {
                this._primaryCamViewerForm = new PrimaryCamViewerForm();
                this._primaryCamViewerForm.OnPrimaryViewerClosed += new EventHandler(_primaryCamViewerForm_OnPrimaryViewerClosed);
                this._primaryCamViewerForm.Size = new Size(640, 480);
            }
            CameraControl exchangeControl = this._primaryCamViewerForm.CamControl;
            this.tableLayoutPanel.Controls.Remove(c);
            this._primaryCamViewerForm.CamControl = c;
            this.tableLayoutPanel.Controls.Add(exchangeControl);
            this._primaryCamViewerForm.Show();
        }

        private void _primaryCamViewerForm_OnPrimaryViewerClosed(object sender, EventArgs e)
        {
            // When the viewer closes, its control is added back to the grid.
            this.tableLayoutPanel.Controls.Add(this._primaryCamViewerForm.CamControl);
        }


        private bool PrimaryCamViewerVisible()
        {
            // A viewer counts as open when it exists and has not been disposed.
            return (this._primaryCamViewerForm != null && !this._primaryCamViewerForm.IsDisposed);
        }

        /// <summary>
        /// Highlights only the selected control, records it, rebuilds the panel for it and, if the
        /// viewer is open, moves the new primary control into the viewer.
        /// </summary>
        private void SetSelectedCameraControl(CameraControl selected)
        {
            foreach (CameraControl con in this._cameraControls)
            {
                con.ShowAsPrimarySelected(con == selected);
            }
            _primarySelectedCameraControl = selected;
            InitControlPanel();

            if (PrimaryCamViewerVisible())
            {
                ViewPrimaryCamForm();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises OnClosing, which saves settings and disposes the camera controls.
            Close();
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selection dialog runs through UserCall, like the other menu actions.
            UserCall(delegate { ShowCameraSelectionForm(); });
        }

        private void aboutMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenAboutForm(); });
        }
    }
}
