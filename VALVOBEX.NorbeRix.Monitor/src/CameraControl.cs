/*
 * Shows one camera's live video, its connection state, its analysis values and its alarm list, and
 * runs the camera's connect, dispose and reconnect cycle. Init hands a camera to a background
 * worker that connects and initializes it; on completion the UI thread registers camera events,
 * subscribes alarms and starts the display. A disconnect event resets the UI to the reconnect
 * label and passes the camera to a dispose worker, which can start a reconnect worker that pings
 * until the camera answers and then calls Init with a new camera. Camera callbacks reach the
 * controls through BeginInvoke. Triggered alarms set a flag that a one-second timer uses to flash
 * the frame until AckAlarm clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.LiveNET;
using VALVOBEX.LiveNET.Interfaces;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.IO;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor
{
    public partial class CameraControl :System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The position is in detector pixel coordinates, computed by GetPosition from a mouse
        /// click on the video.
        /// </summary>
        public delegate void PositionHandler(object sender, EventArgs e, Point position);
        public delegate void PrimarySelectedHandler(object sender, EventArgs e, CameraControl selected);
        public delegate void DisconnectedHandler(object sender, EventArgs e);
        public delegate void InitializedHandler(object sender, EventArgs e ,ICamera camera);
        /// <summary>
        /// Raised through BroadCastAlarmMessage on the UI thread, once for each alarm event whose
        /// id matches an alarm in the camera's list.
        /// </summary>
        public delegate void AlarmTrigged(object sender, EventArgs e, IAlarm alarm);
        /// <summary>
        /// OnPrimaryView passes the camera on a double click; PrimaryViewHandler1 passes this
        /// control itself and is used by the context menu item.
        /// </summary>
        public delegate void PrimaryViewHandler(object sender, EventArgs e, ICamera selected);
        public delegate void PrimaryViewHandler1(object sender, EventArgs e, CameraControl selected);
        
        /// <summary>
        /// Set by the init worker under lock(this) and set to null by CameraDisconnected after it
        /// is handed to the dispose worker. The control outlives each camera, so most members check
        /// it for null.
        /// </summary>
        private ICamera _camera = null;
        /// <summary>
        /// True while no display has been started on the camera. OnPaint, Refresh and OnResize read
        /// it to choose between painting the control and letting the camera paint the video.
        /// </summary>
        private bool _paused = false;
        /// <summary>
        /// Set by PerformAlarmActions and cleared by AckAlarm. While set, a left click on the video
        /// also acknowledges, a click on the reconnect label only acknowledges, and SelectPrimary
        /// does not report click positions.
        /// </summary>
        private bool _alarmTrigged = false;
        /// <summary>
        /// The frame flashes only while both this flag and _alarmTrigged are true.
        /// </summary>
        private bool _visualAlarm = false;

        /// <summary>
        /// Loaded once from embedded resources and swapped into pictConnectionStatus on each
        /// connect and disconnect.
        /// </summary>
        private Bitmap _connectedBitmap;
        private Bitmap _disconnectedBitmap;

        /// <summary>
        /// Shared by the manual reconnect on the UI thread and by the reconnect worker.
        /// </summary>
        private Ping _ping;
        /// <summary>
        /// Taken from the camera at the start of the init worker and kept after _camera is cleared,
        /// so the dispose and reconnect paths still have the name and network info to log and to
        /// rebuild a camera from.
        /// </summary>
        private Identity _identity;
        
        /// <summary>
        /// Set by CameraConnected and cleared by CameraDisconnected; it keeps repeated connect
        /// events from being handled twice.
        /// </summary>
        private bool _isConnected = false;
        /// <summary>
        /// The designer width of the results column (132), captured in the constructor so the
        /// column can be collapsed to 0 and later restored. An image-only camera that is not a
        /// ValvobexCamera sets it to 0.
        /// </summary>
        private float _resultTableWidth = 0;
        /// <summary>
        /// Init ignores calls while this is true. It becomes true after init completes and false on
        /// disconnect, so a new camera is accepted only after the old one has been dropped.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// While true, UpdateMeasureValues drops incoming measurement values.
        /// </summary>
        private bool _frozen = false;
        /// <summary>
        /// The frame color is one of these three; ToggleBackgroundColor compares against
        /// ALARM_COLOR to decide which way to switch.
        /// </summary>
        private static Color ALARM_COLOR = Color.Red;
        private static Color PRIMARY_SELECTED_COLOR = Color.Lime;
        private static Color NOT_PRIMARY_SELECTED_COLOR = Color.DimGray;
        /// <summary>
        /// Loops the alarm sound until AckAlarm, CameraDisconnected or Dispose stops it.
        /// </summary>
        System.Media.SoundPlayer _myPlayer = new System.Media.SoundPlayer();
        /// <summary>
        /// Row and column are copied onto every camera before it is initialized.
        /// </summary>
        int _row = 1;
        int _column = 1;
        /// <summary>
        /// Set first in Dispose; the init and reconnect workers check it when they start and abort.
        /// </summary>
        bool _disposing = false;
        /// <summary>
        /// Filled by SetVideoSizeString from a size string.
        /// </summary>
        private Size _videoSize;

        public event PositionHandler OnPosition;
        public event PrimarySelectedHandler OnPrimarySelected;
        public event DisconnectedHandler OnDisconnected;
        public event EventHandler OnMeasurementUpdated;
        public event AlarmTrigged OnAlarmTrigged;
        /// <summary>
        /// Backing field for ScreeningMode.
        /// </summary>
        private bool _screeningModeEnabled;
        public event InitializedHandler OnInitialized;

        /// <summary>
        /// Each worker is paired with an AutoResetEvent that its completion handler sets, so
        /// Dispose can wait for a running worker to finish.
        /// </summary>
        private BackgroundWorker bgwDisposeCamera = new BackgroundWorker();
        private AutoResetEvent autoEventDisposeCamera = new AutoResetEvent(false);
        private BackgroundWorker bgwInitializeCamera = new BackgroundWorker();
        private AutoResetEvent autoEventInitCamera = new AutoResetEvent(false);
        private BackgroundWorker bgwReconnect = new BackgroundWorker();
        private AutoResetEvent autoEventReconnect = new AutoResetEvent(false);
        private bool enableStreaming = true;
        /// <summary>
        /// Static, so one value is shared by every CameraControl; the EnableStreaming property
        /// reads it and StartDisplaying copies it onto the camera.
        /// </summary>
        public static bool bEnableStreaming = true; //for cross thread access
        /// <summary>
        /// One logger for the class, named after the declaring type.
        /// </summary>
        private static new readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        #region Constructor
        public CameraControl()
        {
            // Must run first because every following line uses designer-created controls.
            InitializeComponent();

            //Double buffer, this prevents Flickering
            // ControlStyles.AllPaintingInWmPaint -> Makes the control never handle WM_ERASEBACKGROUND message even though if e.Graphics.IsVisibleClipEmpty was true
            // ControlStyles.ResizeRedraw -> Redraws entire control when resized
            // ControlStyles.UserPaint -> Specifies whether the control paints itself rather than the operating system doing so , true if the control paints itself; otherwise, false.The default is false.
            
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // The reconnect and streaming labels start hidden and fill panel1, so when shown they
            // cover pbDisplay, which also fills the panel.
            _ping = new Ping();
            labelReconnect.Visible = false;
            labelReconnect.Dock = DockStyle.Fill;
            labelStreaming.Visible = false;
            labelStreaming.Dock = DockStyle.Fill;
            pbDisplay.Dock = DockStyle.Fill;
            
            // Set list view color (grey)
            listViewAlarms.BackColor = Color.FromArgb(160, 160, 160);
            listViewAnalysis.BackColor = Color.FromArgb(160, 160, 160);
            
            // The order matters: the width (132 in the designer) is saved before the column is
            // collapsed, otherwise 0 would be stored and the results column could never be
            // restored.
            _resultTableWidth = this.tableLayoutPanel1.ColumnStyles[3].Width;
            tableLayoutPanel1.ColumnStyles[3].Width = 0;
            // Loads the connected and disconnected icons before any connect event can need them.
            LoadBitmaps();

            this.bgwDisposeCamera.WorkerReportsProgress = true;
            this.bgwDisposeCamera.WorkerSupportsCancellation = true;
            // The dispose worker is started from CameraDisconnected on the UI thread, so its
            // completion handler runs on the UI thread.
            this.bgwDisposeCamera.DoWork += new DoWorkEventHandler(bgwDisposeCamera_DoWork);
            this.bgwDisposeCamera.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDisposeCamera_RunWorkerCompleted);

            this.bgwInitializeCamera.WorkerSupportsCancellation = true;
            this.bgwInitializeCamera.DoWork += new DoWorkEventHandler(bgwInitializeCamera_DoWork);
            // Started from Init on the UI thread; its DoWork connects and initializes the camera
            // off the UI thread.
            this.bgwInitializeCamera.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwInitializeCamera_RunWorkerCompleted);

            this.bgwReconnect.WorkerReportsProgress = true;
            this.bgwReconnect.WorkerSupportsCancellation = true;
            this.bgwReconnect.DoWork += new DoWorkEventHandler(bgwReconnect_DoWork);
            // Started from inside the dispose worker, so its completion handler runs without the
            // UI synchronization context; this is why Init marshals itself with BeginInvoke.
            this.bgwReconnect.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwReconnect_RunWorkerCompleted);
        }

        /// <summary>
        /// Replaces the designer texts with the current localized strings; it can be called again
        /// to apply a changed language.
        /// </summary>
        public void LoadResourceStrings()
        {
            labelAlarms.Text = MonitorResources.LABEL_ALARMS;
            labelAnalysis.Text = MonitorResources.LABEL_ANALYSIS;
            itemPrimaryViewer.Text = MonitorResources.MENU_VIEW_IN_SEPARATE_WINDOW;
        }

        /// <summary>
        /// The manifest resource names must match the embedded file names;
        /// GetManifestResourceStream returns null for an unknown name, and Image.FromStream then
        /// throws.
        /// </summary>
        private void LoadBitmaps()
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            _connectedBitmap = new System.Drawing.Bitmap(Image.FromStream(currentAssembly.GetManifestResourceStream("VALVOBEX.NorbeRix.Monitor.img.Connected.png")));
            _disconnectedBitmap = new System.Drawing.Bitmap(Image.FromStream(currentAssembly.GetManifestResourceStream("VALVOBEX.NorbeRix.Monitor.img.Disconnected.png")));
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Shuts the control down in order: it marks disposal, stops the reconnect worker, waits
        /// for the init and dispose workers, then releases the camera. The init and dispose
        /// completion handlers run on the UI thread, so the waits loop every 50 ms through
        /// Application.DoEvents to let those handlers run and set their events; a plain blocking
        /// wait on the UI thread would never see them.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _disposing = true;

                bgwReconnect.CancelAsync();
                // The reconnect completion handler does not need the UI thread, so a plain WaitOne
                // is used. The worker checks for cancellation only after each ping, so the wait
                // can last up to a ping timeout plus its 2 second pause.
                if (bgwReconnect.IsBusy) autoEventReconnect.WaitOne();

                while (bgwInitializeCamera.IsBusy && !autoEventInitCamera.WaitOne(50)) Application.DoEvents();
                while (bgwDisposeCamera.IsBusy && !autoEventDisposeCamera.WaitOne(50)) Application.DoEvents();

                // Must stop alarms from being triggered from another thread before disposing camera
                
                if (_camera != null)
                {
                    // Only a ValvobexCamera has an alarm engine to unregister.
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                        cam.Alarms.Unregister();

                    // The display is stopped before the camera is disposed.
                    this.StopDisplaying();

                    ((IDisposable)_camera).Dispose();
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, Camera.Identity.Name, "Disconnected");
                    _camera = null;
                    // The name is logged from _identity because _camera has just been set to null.
                    _log.Debug("CameraControl disposed: " + _identity.Name);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the finally block still stops the alarm sound.
                _log.Error("Camera control dispose: ", ex);
            }
            finally
            {
                _myPlayer.Stop();
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Only stores the flag. SetScreeningMode applies it to the layout, and Alarms_Alarm reads
        /// it to acknowledge an alarm when its condition goes off.
        /// </summary>
        public bool ScreeningMode
        {
            get { return _screeningModeEnabled; }
            set { this._screeningModeEnabled = value; }
        }

        /// <summary>
        /// Has effect only for a ValvobexCamera. It hides or shows both lists and their labels, and
        /// sets the results column to 0 or back to _resultTableWidth, which may itself be 0 after
        /// an image-only init.
        /// </summary>
        public void SetScreeningMode()
        {
            if (_camera is ValvobexCamera)
            {
                if (ScreeningMode)
                {
                    labelAlarms.Visible = false;
                    listViewAlarms.Visible = false;
                    listViewAnalysis.Visible = false;
                    labelAnalysis.Visible = false;

                    tableLayoutPanel1.ColumnStyles[3].Width = 0;
                }
                else
                {
                    labelAlarms.Visible = true;
                    listViewAlarms.Visible = true;
                    listViewAnalysis.Visible = true;
                    labelAnalysis.Visible = true;

                    tableLayoutPanel1.ColumnStyles[3].Width = _resultTableWidth;
                }

                this.Invalidate();
            }
        }

        delegate void InitCompletedDelegate(bool error);

        /// <summary>
        /// Runs on the UI thread. A failed init goes through the normal disconnect path, so the
        /// reconnect label, the dispose worker and any auto reconnect follow just as for a lost
        /// connection. On success the order is: alarms, camera event handlers, description, display
        /// start, then _initialized and OnInitialized.
        /// </summary>
        private void initializeCameraCompleted(bool error)
        {
            if (this.InvokeRequired)
            {
                InitCompletedDelegate d = new InitCompletedDelegate(initializeCameraCompleted);
                this.BeginInvoke(d, new object[] { error });
            }
            else
            {
                if (error)
                {
                    valvobexCam_OnDisconnected(this, null);
                }
                else
                {
                    // Image-only cameras never show alarms. The analysis column stays only for
                    // ValvobexCamera. Storing 0 in _resultTableWidth keeps the column hidden on
                    // every later restore.
                    if (_camera.SupportsOnlyImage)
                    {
                        labelAlarms.Visible = false;
                        listViewAlarms.Visible = false;
                        if (!(_camera is ValvobexCamera))
                        {
                            listViewAnalysis.Visible = false;
                            labelAnalysis.Visible = false;
                            tableLayoutPanel1.ColumnStyles[3].Width = 0;
                            _resultTableWidth = 0;
                        }
                    }
                    else
                    {
                        // SubscribeAlarms acts only on a ValvobexCamera; for other cameras it does
                        // nothing.
                        SubscribeAlarms();
                    }

                    this.RegisterEventHandlers();
                    this.SetDescription();
                    _paused = true;
                    // StartDisplaying can block for about 5 seconds while it retries. If it gets
                    // no video it leaves a message, but init still completes and sets
                    // _initialized.
                    StartDisplaying();

                    _initialized = true;

                    if (OnInitialized != null)
                    {
                        // Subscribers receive the camera that was just initialized.
                        OnInitialized(this, null, _camera);
                    }
                }
            }
        }

        /// <summary>
        /// The DoWork result is 1 on success and 0 on failure or disposal, so a result of 0 becomes
        /// error = true. The event is set in finally, so a waiting Dispose is released even if the
        /// completion handling throws.
        /// </summary>
        private void bgwInitializeCamera_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _log.Debug("bgwInitializeCamera_RunWorkerCompleted");
            try
            {
                initializeCameraCompleted((int)e.Result == 0 ? true : false);
            }
            catch (Exception ex)
            {
                _log.Error("bgwInitializeCamera_RunWorkerCompleted", ex);
            }
            finally
            {
                autoEventInitCamera.Set();
            }
        }

        /// <summary>
        /// Runs on a pool thread and holds lock(this), the same lock that Init takes. The camera is
        /// connected and initialized first and gets the control's row and column; only then is it
        /// published to _camera and the result set to 1.
        /// </summary>
        private void bgwInitializeCamera_DoWork(object sender, DoWorkEventArgs e)
        {
            _log.Debug("bgwInitializeCamera_DoWork");
            
            // Result 0 sends the completion down the error path.
            if (_disposing)
            {
                e.Result = 0;

                _log.Debug("Control is being disposed. Abort initialize thread work");

                return;
            }
            
            lock (this)
            {
                ICamera camera = e.Argument as ICamera;

                try
                {
                    _identity = camera.Identity;
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, _identity.Name, "Connecting...");

                    camera.Connect();

                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, _identity.Name, "Initializing...");

                    camera.Init();
                    camera.Row = this.Row; 
                    camera.Column = this.Col;
                    _camera = camera;
                    
                    e.Result = 1;

                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, _identity.Name, "Initialized");
                }
                catch (Exception ex)
                {
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, _identity.Name, "Failed to initialize");
                    // The failed camera is still stored so the error path's CameraDisconnected can
                    // remove it from the controller and pass it to the dispose worker.
                    _camera = camera;
                    e.Result = 0;
                    _log.Error("bgwInitializeCamera_DoWork failed", ex);
                }
            }
        }

        delegate void InitDelegate(ICamera camera);
        /// <summary>
        /// Marshals to the UI thread, then, under lock(this), starts the init worker only if the
        /// control is not initialized and the camera is not null. The video is hidden, the results
        /// column collapsed and the connecting text painted at once by Refresh. If the init worker
        /// is still busy from an earlier call, RunWorkerAsync throws InvalidOperationException,
        /// which the catch logs.
        /// </summary>
        public void Init(ICamera camera)
        {
            _log.Debug("Init");
            if (this.InvokeRequired)
            {
                InitDelegate d = new InitDelegate(Init);
                this.BeginInvoke(d, new object[] { camera });
            }
            else
            {
                lock (this)
                {
                    try
                    {
                        if (!_initialized && camera != null)
                        {
                            pbDisplay.Visible = false;
                            tableLayoutPanel1.ColumnStyles[3].Width = 0;
                            labelReconnect.Visible = true;
                            labelReconnect.Text = MonitorResources.STATUS_CONNECTING;
                            labelReconnect.Refresh();
                            bgwInitializeCamera.RunWorkerAsync(camera);
                        }
                        else
                        {
                            _log.Debug("Control already initialized.");
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Debug("Cameracontrol::Init failed: " + ex.Message);
                    }
                }
            }
        }
        #endregion

        #region Camera
        /// <summary>
        /// A ValvobexCamera gets disconnect, connect and measurement handlers. Any other camera is
        /// cast to AxisCamera, so it must be of that type. Both kinds route into the same connect
        /// and disconnect handlers.
        /// </summary>
        private void RegisterEventHandlers()
        {
            if (_camera != null)
            {
                if (_camera is ValvobexCamera)
                {
                    ((ValvobexCamera)_camera).OnDisconnected += new ValvobexCamera.DisconnectedHandler(valvobexCam_OnDisconnected);
                    ((ValvobexCamera)_camera).OnConnected += new ValvobexCamera.ConnectedHandler(valvobexCam_OnConnected);
                    ((ValvobexCamera)_camera).OnMeasureValues += new ValvobexCamera.MeasureValuesHandler(valvobexCam_OnMeasureValues);
                }
                else
                {
                    ((AxisCamera)_camera).OnAxisDisconnected += new AxisCamera.AxisDisconnectedHandler(valvobexCam_OnDisconnected);
                    ((AxisCamera)_camera).OnAxisConnected += new AxisCamera.AxisConnectedHandler(valvobexCam_OnConnected);
                }
            }
        }

        /// <summary>
        /// Removal with a new delegate instance works because delegates are equal when their target
        /// and method match.
        /// </summary>
        private void UnregisterEventHandlers()
        {
            if (_camera != null)
            {
                if (_camera is ValvobexCamera)
                {
                    ((ValvobexCamera)_camera).OnDisconnected -= new ValvobexCamera.DisconnectedHandler(valvobexCam_OnDisconnected);
                    ((ValvobexCamera)_camera).OnConnected -= new ValvobexCamera.ConnectedHandler(valvobexCam_OnConnected);
                    ((ValvobexCamera)_camera).OnMeasureValues -= new ValvobexCamera.MeasureValuesHandler(valvobexCam_OnMeasureValues);
                }
            }
        }

        /// <summary>
        /// Measurement strings are '&amp;'-separated, and UpdateMeasureValues ignores the first
        /// part. For example "a&amp;b&amp;c" gives three parts and two list items, "b" and "c".
        /// </summary>
        private void valvobexCam_OnMeasureValues(object sender, MeasureEventArgs e)
        {
            string[] values = e.Measure.Split('&');
            UpdateMeasureValues(values);
        }

        //Update the result list
        private delegate void UpdateMeasureValuesDelegate(string[] values);
        /// <summary>
        /// The frozen check runs on the calling thread, before marshaling. With N items already in
        /// the list and a string of N+1 parts, the texts are updated in place; any other count
        /// rebuilds the list. For example, 3 items and "a&amp;b&amp;c&amp;d" (4 parts) updates in
        /// place, while "a&amp;b" rebuilds with one item. A string without '&amp;' clears the list.
        /// OnMeasurementUpdated is raised on the UI thread after either path.
        /// </summary>
        private void UpdateMeasureValues(string[] values)
        {
            if (_frozen)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                UpdateMeasureValuesDelegate d = new UpdateMeasureValuesDelegate(UpdateMeasureValues);
                this.BeginInvoke(d, new object[] { values });
            }
            else
            {
                try
                {
                    //Update the x,y,minmax results if the amount of results is the same, else create new result list
                    if (listViewAnalysis.Items.Count == values.Length - 1)
                    {
                        UpdateAnalysisLists(values);
                    }
                    else
                    {
                    // BeginUpdate and EndUpdate wrap the rebuild so the list repaints once, not
                    // once per item. The designer sets ascending sorting, so items are reordered
                    // as they are added.
                    listViewAnalysis.BeginUpdate();
                    listViewAnalysis.Items.Clear();
                    if (values.Length > 1)
                    {
                        for (int i = 1; i < values.Length; i++)
                        {
                            listViewAnalysis.Items.Add(values[i]);
                        }
                    }
                    listViewAnalysis.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    listViewAnalysis.EndUpdate();
                    }

                    if (OnMeasurementUpdated != null)
                    {
                        OnMeasurementUpdated(this, null);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("UpdateMeasureValues failed", ex);
                }
            }
        }

        //Get actual id number and text from values, update text - performance reasons - no resorting of lists each measurement instance.
        private void UpdateAnalysisLists(string[] values)
        {
            // Matches each new value to an existing item by its first 6 characters, ignoring case,
            // and replaces the item text; the list is not re-sorted. For example "ABCDEF 12"
            // replaces "abcdef 10". A value that matches no item is dropped, and when two items
            // share a prefix only the first is updated.
            if (values.Length > 1)
            {
                for (int i = 1; i < values.Length; i++)
                {
                    string value = values[i];
                    foreach (ListViewItem lvi in listViewAnalysis.Items)
                    {
                        if (string.Compare(value, 0, lvi.Text, 0, 6, true) == 0)
                        {
                            lvi.Text = value;
                            break;
                        }
                    }
                }
            }
        }

        #region Camera
        /// <summary>
        /// Disposes the camera off the UI thread. "Camera disposed" is logged even when disposal
        /// throws. With auto reconnect on, this worker then starts the reconnect worker unless it
        /// is already running; that reconnect uses _identity, so an init must have run at least
        /// once.
        /// </summary>
        private void bgwDisposeCamera_DoWork(object sender, DoWorkEventArgs e)
        {
            _log.Debug("bgwDisposeCamera_DoWork");

            string camName = "Unknown";
            try
            {
                ICamera camera = (ICamera)e.Argument;
                if (camera != null)
                {
                    camName = camera.Name;
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, camera.Name, "Disposing camera...");
                    ((IDisposable)camera).Dispose();
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, camName, "Camera disposed");
                }
            }
            catch (Exception ex)
            {
                _log.Error("bgwDisposeCamera_DoWork", ex);
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, camName, "Camera disposed");
            }

            if (UserSettings.AutoReconnect && !bgwReconnect.IsBusy)
            {
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Auto reconnect initiated");

                bgwReconnect.RunWorkerAsync();
            }
        }

        delegate void DisposeCameraCompletedDelegate();
        /// <summary>
        /// Only with auto reconnect off does the label become the clickable reconnect prompt; with
        /// auto reconnect on it keeps the trying-to-reconnect text set by CameraDisconnected.
        /// </summary>
        private void disposeCameraCompleted()
        {
            if (this.InvokeRequired)
            {
                DisposeCameraCompletedDelegate d = new DisposeCameraCompletedDelegate(disposeCameraCompleted);
                this.BeginInvoke(d);
            }
            else
            {
                if (!UserSettings.AutoReconnect)
                {
                    labelReconnect.Cursor = Cursors.Hand;
                    labelReconnect.Text = MonitorResources.STATUS_CLICK_HERE_TO_RECONNECT;
                    labelReconnect.Refresh();
                }
            }
        }

        private void bgwDisposeCamera_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _log.Debug("bgwDisposeCamera_RunWorkerCompleted");
            disposeCameraCompleted();
            // Set after the UI update so a waiting Dispose sees the label work finished.
            autoEventDisposeCamera.Set();
        }
        #endregion
        #endregion

        #region Camera Event Handlers
        /// <summary>
        /// Used for both camera kinds; all the work is done in CameraConnected.
        /// </summary>
        void valvobexCam_OnConnected(object sender, EventArgs e)
        {
            CameraConnected();
        }

        delegate void CameraConnectedDelegate();
        /// <summary>
        /// Marshals to the UI thread. The _isConnected guard means repeated connect events log and
        /// change the UI only once until a disconnect clears the flag. The results column is
        /// restored to _resultTableWidth, which is 0 for an image-only camera that is not a
        /// ValvobexCamera.
        /// </summary>
        private void CameraConnected()
        {
            if (this.InvokeRequired)
            {
                var d = new CameraConnectedDelegate(CameraConnected);
                this.BeginInvoke(d);
            }
            else if (!_isConnected)
            {
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._camera.Name, MonitorResources.STATUS_CONNECTED);

                _isConnected = true;
                try
                {
                    pictConnectionStatus.Image = _connectedBitmap;
                    lblConnectionStatus.Text = MonitorResources.STATUS_CONNECTED;
                }
                catch (Exception ex)
                {
                    _log.Error("failed to set connected bitmap", ex);
                }

                tableLayoutPanel1.ColumnStyles[3].Width = _resultTableWidth;
            }
        }

        /// <summary>
        /// Applies the status text for the current state from the current resources, for example
        /// after LoadResourceStrings.
        /// </summary>
        public void RefreshConnectionStatusText()
        {
            if (_isConnected)
                lblConnectionStatus.Text = MonitorResources.STATUS_CONNECTED;
            else
                lblConnectionStatus.Text = MonitorResources.STATUS_DISCONNECTED;
        }

        /// <summary>
        /// Called from camera threads and from initializeCameraCompleted on the init error path.
        /// </summary>
        void valvobexCam_OnDisconnected(object sender, EventArgs e)
        {
            this.CameraDisconnected();
        }
        
        delegate void CameraDisconnectedDelegate();
        /// <summary>
        /// Marshals to the UI thread, then clears the connected and initialized flags so Init will
        /// accept a new camera. It stops the sound, notifies listeners, removes the camera from the
        /// controller, shows the disconnected state, unregisters handlers, passes the camera to the
        /// dispose worker and drops its own reference.
        /// </summary>
        private void CameraDisconnected()
        {
            if (this.InvokeRequired)
            {
                var d = new CameraDisconnectedDelegate(CameraDisconnected);
                this.BeginInvoke(d);
                return;
            }

            // The camera can be null here, for example when init aborted during disposal.
            var camName = _camera != null ? _camera.Name : "Unknown";
            MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, camName, MonitorResources.STATUS_DISCONNECTED);

            _log.Debug("valvobexCam_OnDisconnected");
            _isConnected = false;
            _initialized = false;
            try
            {
                _myPlayer.Stop();
            }
            catch (Exception ex)
            {
                _log.Error("_myPlayer.Stop failed", ex);
            }
            if (OnDisconnected != null)
            {
                OnDisconnected(this, null);
            }

            try
            {
                CameraController.Instance.RemoveCamera(_camera);
            }
            catch (Exception ex)
            {
                _log.Error("CameraController.Instance.RemoveCamera failed", ex);
            }
            pictConnectionStatus.Image = _disconnectedBitmap;
            pictConnectionStatus.Refresh();
            lblConnectionStatus.Text = MonitorResources.STATUS_DISCONNECTED;
            lblConnectionStatus.Refresh();
            tableLayoutPanel1.ColumnStyles[3].Width = 0;

            // With auto reconnect off, the label text is set later by disposeCameraCompleted.
            if (UserSettings.AutoReconnect)
            {
                labelReconnect.Text = MonitorResources.STATUS_TRYING_TO_RECONNECT;
                labelReconnect.Cursor = Cursors.Default;
            }
            pbDisplay.Visible = false;
            labelReconnect.Visible = true;
            labelReconnect.Refresh();

            // Only ValvobexCamera handlers are removed. AxisCamera handlers added in
            // RegisterEventHandlers stay attached to the old instance.
            try
            {
                ValvobexCamera valvobexCam = (_camera as ValvobexCamera);
                if (valvobexCam != null)
                {
                    UnregisterEventHandlers();
                }
            }
            catch (Exception ex)
            {
                _log.Error("CameraDisconnect UnregisterEventHandlers failed", ex);
            }

            // The worker receives its own reference before the field is cleared on the next line,
            // so the old camera can still be disposed.
            bgwDisposeCamera.RunWorkerAsync(_camera);
            _camera = null;
        }
        #endregion

        #region Camera properties

        /// <summary>
        /// Reflects Freeze and Continue on this control, not the camera's own Frozen state.
        /// </summary>
        public bool Frozen
        {
            get
            {
                return _frozen;
            }
        }

        /// <summary>
        /// Copied to the camera only at init or reconnect; changing it later does not reach the
        /// current camera.
        /// </summary>
        public int Row
        {
            get { return this._row; }
            set { this._row = value; }
        }

        public int Col
        {
            get { return this._column; }
            set { this._column = value; }
        }

        /// <summary>
        /// Requires a non-null camera.
        /// </summary>
        public void SetDescription()
        {
            this.lblCameraName.Text = _camera.LongName;
        }

        /// <summary>
        /// Reading Handle creates pbDisplay's window handle if it does not exist yet.
        /// </summary>
        public IntPtr VideoWindow
        {
            get
            {
                return pbDisplay.Handle;
            }
        }

        /// <summary>
        /// The setter only replaces the reference; it does not register handlers or start a
        /// display.
        /// </summary>
        public ICamera Camera
        {
            get { return this._camera; }
            set { this._camera = value; }
        }

        /// <summary>
        /// Null until the first init worker has run.
        /// </summary>
        public Identity Identity
        {
            get { return this._identity; }
        }

        /// <summary>
        /// The timer tick resets the frame color every second from IsPrimarySelected, so this
        /// mainly gives immediate feedback before the next tick.
        /// </summary>
        public void ShowAsPrimarySelected(bool primarySelected)
        {
            if (primarySelected)
            {
                tableLayoutPanel2.BackColor = PRIMARY_SELECTED_COLOR;
            }
            else
            {
                tableLayoutPanel2.BackColor = NOT_PRIMARY_SELECTED_COLOR;
            }

            RepaintCamera();
        }

        public bool IsConnected()
        {
            return _isConnected;
        }

        /// <summary>
        /// The alarm argument is not used; the whole list is rebuilt from the camera.
        /// </summary>
        public void UpdateAlarmListTable(IAlarm alarm)
        {
            ShowAllActiveAlarms();
        }

        /// <summary>
        /// Rebuilds the alarm list, then, for a ValvobexCamera, copies the temperature unit from
        /// the camera settings and reinitializes the temperature ranges.
        /// </summary>
        public void TunitChanged()
        {
            ShowAllActiveAlarms();

            ValvobexCamera cam = _camera as ValvobexCamera;
            if (cam != null)
            {
                cam.TempUnit = cam.CameraSettings.GetTempUnit();
                cam.ReInitTempRanges();
            }
        }

        /// <summary>
        /// Add Alarm information to Alarm tab
        /// </summary>
        /// <param name="alarm"></param>
        private void AddAlarm(IAlarm alarm)
        {
            // Produces text such as "#3 " followed by the condition in the camera's unit. The
            // index goes into Tag so listViewAlarms_DrawItem can find the alarm and pick its
            // color. Requires a non-null camera.
            string alarmText = "#" + alarm.Index.ToString() + " " + alarm.FriendlyCondition(_camera.TempUnit);
            ListViewItem lvw = listViewAlarms.Items.Add(alarmText);
            lvw.Tag = alarm.Index;
        }

        /// <summary>
        /// Add all enabled alarms from the camera
        /// </summary>

        private void ShowAllActiveAlarms()
        {
            // The list is cleared for every camera, so a camera that is not a ValvobexCamera
            // leaves it empty; only active alarms are added back.
            listViewAlarms.BeginUpdate();
            listViewAlarms.Items.Clear();

            ValvobexCamera valvobexCam = _camera as ValvobexCamera;
            if (valvobexCam != null)
            {
                foreach (IAlarm alarm in valvobexCam.Alarms.AlarmList)
                {
                    if (alarm.Active)
                        AddAlarm(alarm);
                }
                listViewAlarms.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            listViewAlarms.EndUpdate();
        }
        #endregion

        #region Handle click on camera
        /// <summary>
        /// Makes the camera as the primary 
        /// </summary>
        /// <param name="e"></param>
        private void SelectPrimary(EventArgs e)
        {
            // A click on a camera that is not primary selects it. A further mouse click on the
            // primary camera reports a detector position only when setup is supported, no alarm is
            // pending and the user setting allows it. SelectAsPrimary passes plain EventArgs, so
            // it never reports a position.
            if (!this.IsPrimarySelected())
            {
                CameraController.Instance.SelectPrimary(_camera);
                if (OnPrimarySelected != null)
                {
                    OnPrimarySelected(this, e, this);
                }
            }
            else if (e is MouseEventArgs && _camera.SupportsSetup && !_alarmTrigged && UserSettings.MoveAnalysisWhenClicking)
            {
                GetPosition((MouseEventArgs)e);
            }
        }

        /// <summary>
        /// Compares references as objects, so no overloaded equality is used; no camera means not
        /// primary.
        /// </summary>
        public bool IsPrimarySelected()
        {
            if (_camera == null)
            {
                return false;
            }
            return (object)_camera == (object)CameraController.Instance.PrimarySelected;
        }

        /// <summary>
        /// Maps a click to detector pixels. For example, with a 400x400 box the display area is
        /// 400x300 at Y = 50; a click at (200,200) gives (200,150), and with a 320x240 detector
        /// both factors are 0.8, giving (160,120). Clicks in the empty bands give negative or
        /// too-large values. The cast needs a ValvobexCamera; SelectPrimary's SupportsSetup check
        /// is the only guard before this call.
        /// </summary>
        private void GetPosition(MouseEventArgs e)
        {
            ValvobexCamera cam = (ValvobexCamera)_camera;
            Rectangle displayArea = GetDisplayingArea(pbDisplay.ClientRectangle);

            int xMouse = e.X - displayArea.X;
            int yMouse = e.Y - displayArea.Y;

            float factor = (float)cam.DetectorSize.Width / (float)(displayArea.Width);
            int x = Convert.ToInt32((factor * xMouse));

            float factor2 = (float)cam.DetectorSize.Height / (float)displayArea.Height;

            int y = Convert.ToInt32((factor2 * yMouse));

            if (OnPosition != null)
            {
                OnPosition(this, e, new Point(x, y));
            }
        }

        /// <summary>
        /// Get the displayed area in the picturebox
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private Rectangle GetDisplayingArea(Rectangle rectangle)
        {
            // Fits the largest centered 4:3 rectangle inside the box. For 400x400 the ratio is 1 >
            // 0.75, so width 400, height 300, Y = 50. For 400x200 the ratio is 0.5, so height 200,
            // width 266, X = 67. A zero-size box gives a zero-size result.
            double ariFactor = (double)rectangle.Height / (double)rectangle.Width;
            Rectangle result = new Rectangle();

            if (ariFactor > 0.75)
            {
                result.X = 0;
                result.Width = rectangle.Width;
                result.Height = (int)(rectangle.Width * 0.75);
                result.Y = (rectangle.Height - result.Height) / 2;
            }
            else
            {
                result.Y = 0;
                result.Height = rectangle.Height;
                result.Width = (int)(rectangle.Height / 0.75);
                result.X = (rectangle.Width - result.Width) / 2;
            }

            return result;
        }
        #endregion

        #region Open camera in a separate viewer
        public event PrimaryViewHandler OnPrimaryView;
        public event PrimaryViewHandler1 OnPrimaryViewbyRightClick;

        /// <summary>
        /// Fire to open up camera in the separate viewer
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoubleClick(EventArgs e)
        {
            // Handles double clicks on the control itself; double clicks on the video go through
            // pbDisplay_DoubleClick.
            base.OnDoubleClick(e);
            ViewPrimary(e);
        }

        /// <summary>
        /// Selects first so the controller's primary camera is this one before listeners open the
        /// viewer; the camera passed on may be null.
        /// </summary>
        private void ViewPrimary(EventArgs e)
        {
            SelectPrimary(e);
            if (this.OnPrimaryView != null)
            {
                this.OnPrimaryView(this, e, _camera);
            }
        }
        #endregion

        #region Displaying
        /// <summary>
        /// The streaming label is sized over the video and shown only when streaming is globally
        /// disabled.
        /// </summary>
        public void StopDisplaying()
        {
            if (_camera != null) _camera.StopDisplaying();
            labelStreaming.Size = pbDisplay.Size;
            labelStreaming.Dock = DockStyle.Fill;
            labelStreaming.Visible = !EnableStreaming ;
            labelStreaming.Refresh();
        }
        
        /// <summary>
        /// Tries up to 10 times, 500 ms apart, to start the camera display on pbDisplay, so it can
        /// block the calling thread for about 5 seconds; with no camera it uses all 10 waits.
        /// _paused becoming false marks success. On success it applies the streaming setting,
        /// re-applies the camera's freeze state, restores the results column, hides the reconnect
        /// label and resizes the video. On failure the reconnect label shows the no-video message
        /// and pbDisplay stays as it was.
        /// </summary>
        public void StartDisplaying()
        {
            _paused = true; //Reset if StartDisplaying was called after Stop
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    if (_camera != null)
                    {
                        _camera.EnableStreaming = CameraControl.bEnableStreaming;
                        _camera.StartDisplaying(pbDisplay.Handle);
                        _paused = false;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("Startdisplaying failed", ex);
                }
                System.Threading.Thread.Sleep(500);
            }
            if (!_paused)
            {
                labelStreaming.Visible = !EnableStreaming;
                bool enableStream = this.EnableStreaming;
                if (!enableStream) 
                {
                    _camera.EnableStreaming = false;
                    labelStreaming.Dock = DockStyle.Fill;
                    labelStreaming.Visible = true;                    
                }
                else
                {
                    _camera.EnableStreaming = true;
                    pbDisplay.Visible = true;
                    pbDisplay.Dock = DockStyle.Fill;
                }

                // Re-applies the camera's own Frozen state after the display restart.
                if (_camera.Frozen)
                    _camera.Freeze();
                else
                    _camera.Continue();

                labelStreaming.Refresh();
                this.tableLayoutPanel1.ColumnStyles[3].Width = _resultTableWidth;
                labelReconnect.Visible = false;
                _camera.ResizeDisplay(pbDisplay.Handle);
            }
            else
            {
                labelReconnect.Text = MonitorResources.MESSAGE_NO_VIDEO_FROM_CAMERA;
                labelReconnect.Refresh();
                labelStreaming.Visible = false;
            }
        }

        /// <summary>
        /// Defines in what display the camera is shown in
        /// </summary>
        public void SetAsDisplayWindow()
        {
            // Requires a non-null camera.
            _camera.SetDisplayWindow(pbDisplay.Handle);
        }

        /// <summary>
        /// Handles the left and right on mouse click on the video display (picture window).
        /// </summary>
        /// <param name="sender">the object that invoked the event </param>
        /// <param name="e">Details of the event</param>
        private void pbDisplay_Click(object sender, EventArgs e)
        {
            // Also handles clicks on labelStreaming. A click that did not come from the mouse
            // fails the cast to MouseEventArgs and is only logged. A left click selects this
            // camera and acknowledges any pending alarm; a right click opens the context menu only
            // when the parent is a TableLayoutPanel.
            try
            {
                MouseEventArgs ev = (MouseEventArgs)e;
                
                //Select primary
                if (ev.Button == MouseButtons.Left)
                {
                    SelectPrimary(e);
                    if (_alarmTrigged)
                    {
                        MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.User, _camera.Name, "Alarm acknowledge");
                        AckAlarm();
                    }
                }

                //Show popup menu
                else if (ev.Button == MouseButtons.Right)
                {
                    if (this.Parent is TableLayoutPanel)
                        mnuPopup.Show(
                            this,
                            ev.X,
                            ev.Y);

                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to select primary or ack alarm", ex);
            }
        }

        /// <summary>
        /// Opens the viewer only when the parent is a TableLayoutPanel, the same condition that
        /// gates the context menu.
        /// </summary>
        private void pbDisplay_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent is TableLayoutPanel)
                {
                    ViewPrimary(e);
                }

            }
            catch (Exception ex)
            {
                _log.Error("Failed to view as primary", ex);
            }
        }

        /// <summary>
        /// The flag is set even without a camera, so measurement updates stop either way.
        /// </summary>
        public void Freeze()
        {
            _frozen = true;
            if (_camera != null)
            {
                _camera.Freeze();
            }
        }

        public void Continue()
        {
            _frozen = false;
            if (_camera != null)
            {
                _camera.Continue();
            }
        }
        #endregion

        #region Camera Settings Actions
        /// <summary>
        /// Restarting the display after the format change can block for up to about 5 seconds in
        /// StartDisplaying.
        /// </summary>
        public void SetVideoFormat(VideoFormat videoFormat)
        {
            this.StopDisplaying();
            if (_camera != null)
            {
                ValvobexCamera cam = _camera as ValvobexCamera;
                if (cam != null)
                    cam.VideoFormat = videoFormat;
            }
            this.StartDisplaying();
        }

        public void ReInitVideoSize()
        {
            if (_camera != null)
            {
                ValvobexCamera cam = _camera as ValvobexCamera;
                if (cam != null)
                    cam.ReInitVideoSize();
            }
        }

        /// <summary>
        /// Expects exactly 9 characters, with the width in the first 3 and the height in the last
        /// 3; "640 x 480" gives 640 by 480. Any other length is ignored. Non-digits in those places
        /// make Convert.ToInt32 throw FormatException, which SetVideoSize catches.
        /// </summary>
        public void SetVideoSizeString(string sizeString)
        {
            if (sizeString.Length != 9)
            {
                return;
            }

            string WidthString = sizeString.Substring(0, 3);
            int width = Convert.ToInt32(WidthString);
            
            string HeightString = sizeString.Substring((sizeString.Length - 3), 3);
            int height = Convert.ToInt32(HeightString);
            
            _videoSize = new Size(width, height);
        }

        /// <summary>
        /// Changes the size only when it differs from the camera's, and parses the size string only
        /// after the camera has accepted the new size.
        /// </summary>
        public void SetVideoSize(int size, string sizeString)
        {
            try
            {
                ICamera primaryCameraSelected = CameraController.Instance.PrimarySelected;
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                        if (cam.VideoSize != size)
                        {
                            cam.SetVideoSize(size, pbDisplay.Handle);
                            SetVideoSizeString(sizeString); 
                        }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to set video size", ex);
            }
        }

        /// <summary>
        /// Writes the rate only when it changes. If it already equals index and the camera is
        /// progressive, the rate is switched to another value and back with 3 second pauses,
        /// blocking the caller for about 6 seconds. For example, index 0 sets 1, waits, sets 0 and
        /// waits.
        /// </summary>
        public void SetFramerate(int index)
        {
            try
            {
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                    {
                        int currFrameRate = cam.FrameRate;
                        if (currFrameRate != index)
                            cam.FrameRate = index;
                        else if (cam.VideoFormat == VideoFormat.Progressive) //Temporary fix to Progressive -> Windowed -> Progressive
                        {
                            if (index == 0)
                                cam.FrameRate = 1;
                            else
                                cam.FrameRate = 0;
                            Thread.Sleep(3000);
                            cam.FrameRate = index;
                            Thread.Sleep(3000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to set frame rate", ex);
            }
        }

        /// <summary>
        /// Shows a wait cursor, then stops the display, sets the ratio, pauses 2 seconds and starts
        /// the display again. The cursor is restored after the catch, so it is also restored after
        /// a logged failure.
        /// </summary>
        public void SetCompRatio(CompRatio compRatio)
        {
            Cursor currentCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                    {
                        this.StopDisplaying();
                        cam.CompRatio = compRatio;
                        Thread.Sleep(2000);//Streaming for some reason does not show image with compratio set right after disable
                        this.StartDisplaying();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to set comp ration", ex);
            }
            this.Cursor = currentCursor;
        }

        /// <summary>
        /// Writes only when the value differs; any failure is logged.
        /// </summary>
        public void SetPalette(int index)
        {
            try
            {
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                        if (cam.Palette != index)
                            cam.Palette = index;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to set palette", ex);
            }
        }

        /// <summary>
        /// Writes only when the value differs; any failure is logged.
        /// </summary>
        public void SetTempRange(int index)
        {
            try
            {
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                        if (cam.TempRange != index)
                            cam.TempRange = index;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to set temp range", ex);
            }
        }

        /// <summary>
        /// Applies to a ValvobexCamera only and writes without comparing first.
        /// </summary>
        public void SetReversedPalette(bool @checked)
        {
            if (_camera != null)
            {
                ValvobexCamera cam = _camera as ValvobexCamera;
                if (cam != null)
                    cam.InvertedPalette = @checked; 
            }
        }
        #endregion

        private void itemPrimaryViewer_Click(object sender, EventArgs e)
        {
            if (OnPrimaryViewbyRightClick != null)
            {
                // Passes this control, not the camera, to the listener.
                OnPrimaryViewbyRightClick(this, e, this);
            }
        }

        /// <summary>
        /// Grabs a frame first so Image holds a current picture, then saves it locally; exceptions
        /// reach the caller.
        /// </summary>
        public void SaveImage(String filename, System.Drawing.Imaging.ImageFormat format)
        {
            if (_camera != null)
            {
                _camera.Grab();
                _camera.Image.Save(filename, format);
            }
        }

        /// <summary>
        /// Configures the camera's image settings (JPEG, overlay, quality 85, overwrite) and asks
        /// the camera to save the image under the configured name. Returns true only for a
        /// ValvobexCamera when no step throws.
        /// </summary>
        public bool SaveImage()
        {
            bool ok = false;
            try
            {
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                    {
                        cam.CameraSettings.SetImageFileName("\\temp\\irmon.jpg");
                        cam.CameraSettings.SetImageFormat(FileImageFormat.JPEG);
                        cam.CameraSettings.SetImageOverlay(true);
                        cam.CameraSettings.SetImageQuality(85);
                        cam.CameraSettings.SetImageOverwrite(true);
                        cam.CameraControl.SaveImage(); 
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ok = false;
                _log.Error("Failed to save image in camera", ex);
            }
            return ok;
        }

        /// <summary>
        /// Same as the JPEG overload, but the extension and format are passed in; "png" makes the
        /// name "\temp\irmon.png".
        /// </summary>
        public bool SaveImage(String extension, FileImageFormat fileImageFormat)
        {
            bool ok = false;
            try
            {
                if (_camera != null)
                {
                    ValvobexCamera cam = _camera as ValvobexCamera;
                    if (cam != null)
                    {
                        cam.CameraSettings.SetImageFileName("\\temp\\irmon." + extension);
                        cam.CameraSettings.SetImageFormat(fileImageFormat);
                        cam.CameraSettings.SetImageOverlay(true);
                        cam.CameraSettings.SetImageQuality(85);
                        cam.CameraSettings.SetImageOverwrite(true);
                        cam.CameraControl.SaveImage();
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ok = false;
                _log.Error("Failed to save image in camera", ex);
            }
            return ok;
        }

        #region Overrides
        /// <summary>
        /// Tells the camera to fit the video to pbDisplay only while a display is running.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);
                if (!_paused)
                {
                    if (_camera != null)
                    {
                        _camera.ResizeDisplay(pbDisplay.Handle);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to resize control", ex);
            }
        }

        /// <summary>
        /// The control paints itself only when no video is being displayed, so it does not draw
        /// over the camera's picture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if ((_paused || _camera == null || !_isConnected))
                    base.OnPaint(e);
            }
            catch (Exception ex)
            {
                _log.Error("Failed to paint control", ex);
            }
        }

        /// <summary>
        /// Left empty so the background is never erased over the video surface.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        public override void Refresh()
        {
            try
            {
                if (!_paused && _camera != null && _isConnected)
                {
                    // Just repaint main surface, there is no need to redraw all sub controls.
                    _camera.RepaintDisplay();
                }
                else
                {
                    // If not, repaint everything
                    base.Refresh();
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to refresh control", ex);
            }
        }

        /// <summary>
        /// After a handle is (re)created, the camera is pointed at this control's handle.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            if (_camera != null)
                _camera.SetDisplayWindow(this.Handle);
        }
        
        protected override void DestroyHandle()
        {
            base.DestroyHandle();
        }
        #endregion

        public void SelectAsPrimary()
        {
            // Plain EventArgs, so this selection never reports a click position.
            SelectPrimary(new EventArgs());
        }

        public void RepaintCamera()
        {
            if (_camera != null)
            {
                // The camera redraws its own display surface.
                _camera.RepaintDisplay();
            }
        }

        #region Alarms
        /// <summary>
        /// Attach to camera alarm engine events.
        /// </summary>
        private void SubscribeAlarms()
        {
            // Registration and the alarm handler are attached only when the camera has at least
            // one alarm; the list is rebuilt for any ValvobexCamera. Failures are logged and leave
            // init running.
            try
            {
                ValvobexCamera camera = _camera as ValvobexCamera;
                if (camera != null)
                {
                    if (camera.Alarms.AlarmList.Count > 0)
                    {
                        //Get the alarm set from the camera
                        camera.Alarms.Register();
                        //Attach to the internal alarm engine
                        camera.Alarms.Alarm += new EventHandler<AlarmEventArgs>(Alarms_Alarm);
                        //See if the camera was sampled while some alarm was still alarming, then set the app in alarm mode also...
                        PerformAlarmActionsOnAlreadyTriggedAlarms(camera);
                    }
                    ShowAllActiveAlarms();
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to get alarms", ex);
            }
        }

        /// <summary>
        /// Perform actions if an alarm is still alarming when the app and camera are connected
        /// </summary>
        /// <param name="cam"></param>
        private void PerformAlarmActionsOnAlreadyTriggedAlarms(ValvobexCamera cam)
        {
            // Each alarm that is already triggered is logged and runs PerformAlarmActions, so
            // several triggered alarms each select this camera and restart the sound.
            foreach (IAlarm alarm in cam.Alarms.AlarmList)
            {
                if (alarm.Trigged)
                {
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.AlarmOn, _camera.Name, "#" + alarm.Index.ToString() + " " + alarm.FriendlyCondition(_camera.TempUnit));
                    this.PerformAlarmActions(alarm.AudioBeep, alarm.VisualBeep);
                    _log.Debug("Alarm trigged at startup: " + alarm.Index);
                }
            }
        }

        /// <summary>
        /// Looks up the alarm whose index equals the event id to get its text, sound and flash
        /// settings and to broadcast it. If none matches, the log text has an empty condition and a
        /// triggered event still marks the alarm with no sound or flash. An alarm going off is
        /// acknowledged automatically in screening mode.
        /// </summary>
        private void Alarms_Alarm(object sender, AlarmEventArgs e)
        {
            bool playSound = false;
            bool flashFrame = false;
            try
            {
                ValvobexCamera cam = _camera as ValvobexCamera;
                string friendlyCondition = string.Empty;
                if (cam != null)
                {
                    foreach (IAlarm alarm in cam.Alarms.AlarmList)
                    {
                        if (alarm.Index == e.AlarmEvent.Id)
                        {
                            friendlyCondition = alarm.FriendlyCondition(_camera.TempUnit);
                            playSound = alarm.AudioBeep;
                            flashFrame = alarm.VisualBeep;
                            BroadCastAlarmMessage(alarm);
                            break;
                        }
                    }
                }

                // For system log
                if (e.AlarmEvent.Trigged)
                {
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.AlarmOn, _camera.Name, "#" + e.AlarmEvent.Id.ToString() + " " + friendlyCondition);
                    this.PerformAlarmActions(playSound, flashFrame);
                }
                else
                {
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.AlarmOff, _camera.Name, "#" + e.AlarmEvent.Id.ToString() + " " + friendlyCondition);

                    if (ScreeningMode)
                    {
                        AckAlarm();
                    }
                }
                RefreshAlarmlist();
            }
            catch (Exception ex)
            {
                _log.Error("Failed to handle alarm", ex);
            }
        }

        delegate void BroadCastAlarmMessageDelegate(IAlarm alarm);
        /// <summary>
        /// Marshals to the UI thread; exceptions from listeners are logged.
        /// </summary>
        private void BroadCastAlarmMessage(IAlarm alarm)
        {
            if (this.InvokeRequired)
            {
                var d = new BroadCastAlarmMessageDelegate(BroadCastAlarmMessage);
                this.BeginInvoke(d, alarm);
            }
            else
            {
                try
                {
                    OnAlarmTrigged(this, null, alarm);
                }
                catch (Exception ex)
                {
                    _log.Error("Failed to broadcast alarm", ex);
                }
            }
        }
        
        delegate void RefreshAlarmlistDelegate();
        /// <summary>
        /// Redraws the alarm list so listViewAlarms_DrawItem recolors items for the new trigger
        /// state.
        /// </summary>
        private void RefreshAlarmlist()
        {
            if (this.InvokeRequired)
            {
                var d = new RefreshAlarmlistDelegate(RefreshAlarmlist);
                this.BeginInvoke(d);
            }
            else
            {
                listViewAlarms.Refresh();
            }
        }
        
        delegate void PerformAlarmActionsDelegate(bool playSound, bool flashFrame);
        /// <summary>
        /// Marshals to the UI thread, marks the alarm, makes this camera primary, starts sound and
        /// flash as requested, and enables the timer that drives the flashing.
        /// </summary>
        private void PerformAlarmActions(bool playSound, bool flashFrame)
        {
            if (this.InvokeRequired)
            {
                var d = new PerformAlarmActionsDelegate(PerformAlarmActions);
                this.BeginInvoke(d, new object[] { playSound, flashFrame });
            }
            else
            {
                listViewAlarms.Invalidate();

                _alarmTrigged = true;
                SelectAsPrimary();

                if (playSound)
                    PlayAlarmSound();
                if (flashFrame)
                    VisualAlarm();

                tmrAlarmResponse.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles once right away, so the flash starts before the next timer tick.
        /// </summary>
        private void VisualAlarm()
        {
            _visualAlarm = true;
            ToggleBackgroundColor();
        }

        /// <summary>
        /// Uses the user's sound file, or alarm.wav beside the assembly if that file does not
        /// exist. With neither present no sound plays, but the alarm state stays set.
        /// </summary>
        private void PlayAlarmSound()
        {
            string soundfile = UserSettings.SoundFile;
            if (!File.Exists(soundfile))
            {
                Assembly execAssembly = Assembly.GetExecutingAssembly();
                string workDirAssembly = System.IO.Path.GetDirectoryName(execAssembly.Location);
                soundfile = System.IO.Path.Combine(workDirAssembly, "alarm.wav");
            }

            if (File.Exists(soundfile))
            {
                _myPlayer.SoundLocation = soundfile;
                _myPlayer.PlayLooping();
            }
        }

        /// <summary>
        /// Clears both flags and stops the sound; the next timer tick restores the selection color.
        /// </summary>
        public void AckAlarm()
        {
            _alarmTrigged = false;
            _visualAlarm = false;
            _myPlayer.Stop();
            listViewAlarms.Invalidate();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Flashes the alarm frame while a visual alarm is active, otherwise shows the selection color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrAlarmResponse_Tick(object sender, EventArgs e)
        {
            // Toggling every 1000 ms tick gives a two-second red and normal cycle; without an
            // alarm the color is reset each tick.
            if (_alarmTrigged && _visualAlarm)
            {
                ToggleBackgroundColor();
            }
            else
            {
                if (this.IsPrimarySelected())
                {
                    tableLayoutPanel2.BackColor = PRIMARY_SELECTED_COLOR;
                }
                else
                {
                    tableLayoutPanel2.BackColor = NOT_PRIMARY_SELECTED_COLOR;
                }
            }
        }

        /// <summary>
        /// Red switches back to the selection color; any other color switches to red.
        /// </summary>
        private void ToggleBackgroundColor()
        {
            if (tableLayoutPanel2.BackColor == ALARM_COLOR)
            {
                if (this.IsPrimarySelected())
                {
                    tableLayoutPanel2.BackColor = PRIMARY_SELECTED_COLOR;
                }
                else
                {
                    tableLayoutPanel2.BackColor = NOT_PRIMARY_SELECTED_COLOR;
                }
            }
            else
            {
                tableLayoutPanel2.BackColor = ALARM_COLOR;
            }
        }

        /// <summary>
        /// Whenever pbDisplay repaints, the camera redraws the video into it.
        /// </summary>
        private void pbDisplay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.RepaintCamera();
            }
            catch (Exception ex)
            {
                _log.Error("Failed to paint control", ex);
            }
        }

        /// <summary>
        /// A pending alarm is only acknowledged. A manual reconnect runs only with auto reconnect
        /// off and no camera. It makes two synchronous pings on the UI thread, each up to the ping
        /// timeout. An exception strips ".local" from the name for the second try, so "host.local"
        /// becomes "host". The failed text is set only on an exception. On a reply, the address is
        /// stored and a new camera is built and initialized.
        /// </summary>
        private void labelReconnect_Click(object sender, EventArgs e)
        {
            if (_alarmTrigged)
            {
                AckAlarm();
                return;
            }

            if (!UserSettings.AutoReconnect && _camera == null)
            {
                labelReconnect.Text = MonitorResources.STATUS_RECONNECTING;
                string ipAddress = _identity.IPInfo.Name;
                for (int i = 1; i <= 2; i++)
                {
                    try
                    {
                        PingReply reply = _ping.Send(ipAddress, UserSettings.PingTimeout);
                        if (reply.Status == IPStatus.Success)
                        {
                            _identity.IPInfo.IpAddress = reply.Address.ToString();
                            ICamera camera = CameraFactory.CreateBrandedCamera(_identity, DateTime.Now);
                            camera.Column = this.Col;
                            camera.Row = this.Row;
                            Init(camera);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        ipAddress = ipAddress.Replace(".local", "");
                        labelReconnect.Text = MonitorResources.STATUS_RECONNECT_FAILED;
                    }
                }
            }
        }
        #endregion

        #region Reconnect Camera
        /// <summary>
        /// Loops until a ping succeeds or the worker is cancelled, with no attempt limit and a 2
        /// second pause between tries. The targets cycle through the last known address, the name
        /// without ".local", the address again, and the full name. On success the address is stored
        /// and, after a 1 second wait, the loop ends. Cancellation is checked only after a failed
        /// ping.
        /// </summary>
        private void bgwReconnect_DoWork(object sender, DoWorkEventArgs e)
        {
            _log.Debug("bgwReconnect_DoWork");
            if (_disposing)
            {
                e.Cancel = true;
                _log.Debug("Control is being disposed. Abort reconnect thread work");
                return;
            }

            MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Camera lost, searching...");

            bool useIPAddress = true;
            string IP = this._identity.IPInfo.Name;
            string DNS = IP.Replace(".local", ""); //Camera's that are not belonging on the current net cannot be discovered with the DNS name.
            bool useDNS = false;
            BackgroundWorker bw = sender as BackgroundWorker;

            while (true)
            {
                string i;
                if (useIPAddress)
                {
                    i = _identity.IPInfo.IpAddress;
                    useIPAddress = false;
                }
                else
                {
                    if (useDNS)
                    {
                        i = IP;
                    }
                    else
                    {
                        i = DNS;
                    }

                    useDNS = !useDNS;
                    useIPAddress = true;
                }
                
                try
                {
                    PingReply reply = _ping.Send(i, UserSettings.PingTimeout);
                    if (reply.Status == IPStatus.Success)
                    {
                        _identity.IPInfo.IpAddress = reply.Address.ToString();
                        Thread.Sleep(1000);
                        MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Detected camera: " + i);
                        break;
                    }
                }
                catch (PingException)
                {
                }
                catch (Exception ex)
                {
                    _log.Error(ex.Message, ex);
                }

                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Searching: " + i);
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Runs without the UI synchronization context, so the 10 second wait for image-only
        /// cameras does not block the UI, and Init marshals itself. Nothing is rebuilt after a
        /// cancel. The event is set in finally so a waiting Dispose is always released.
        /// </summary>
        private void bgwReconnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled)
                {
                    _log.Debug("Reconnecting to camera " + this._identity.Name);
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Reconnecting camera");

                    ICamera camera = CameraFactory.CreateBrandedCamera(_identity, DateTime.Now);
                    camera.Column = this.Col;
                    camera.Row = this.Row;

                    if (camera.SupportsOnlyImage)
                    {
                        System.Threading.Thread.Sleep(10000);
                    }
                    
                    Init(camera);
                    _log.Debug("Camera reconnected");
                }
            }
            catch
            {
                _log.Error("Failed to reconnect to camera " + this._identity.Name);
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, this._identity.Name, "Failed to reconnect to camera");
            }
            finally
            {
                autoEventReconnect.Set();
            }
        }
        #endregion

        #region ListView Draw Items
        /// <summary>
        /// The list is owner-drawn, so this draws the background and the text itself. The alarm is
        /// found by the index stored in Tag by AddAlarm, and its text is red while triggered and
        /// black otherwise.
        /// </summary>
        private void listViewAlarms_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawBackground();
            bool alarmTrigged = false;

            ValvobexCamera cam = _camera as ValvobexCamera;

            if (cam != null)
            {
                foreach (IAlarm alarm in cam.Alarms.AlarmList)
                {
                    if (alarm.Index == (int)e.Item.Tag)
                    {
                        alarmTrigged = alarm.Trigged;
                        break;
                    }
                }
            }

            if (alarmTrigged)
                e.Graphics.DrawString(listViewAlarms.Items[e.ItemIndex].Text, listViewAlarms.Font, Brushes.Red, (float)e.Bounds.Left, (float)e.Bounds.Top);
            else
                e.Graphics.DrawString(listViewAlarms.Items[e.ItemIndex].Text, listViewAlarms.Font, Brushes.Black, (float)e.Bounds.Left, (float)e.Bounds.Top);
        }

        /// <summary>
        /// Owner-drawn like the alarm list, but always in black.
        /// </summary>
        private void listViewAnalysis_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawBackground();
            e.Graphics.DrawString(listViewAnalysis.Items[e.ItemIndex].Text, listViewAnalysis.Font, Brushes.Black, (float)e.Bounds.Left, (float)e.Bounds.Top);
        }
        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Reads the static flag, so every CameraControl reports the same value.
        /// </summary>
        public bool EnableStreaming 
        { 
            get
            {
                return CameraControl.bEnableStreaming;
            }
            set
            {
            }
        }


    }//class

}
