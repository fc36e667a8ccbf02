/*
 * Wraps a LiveCamera as an ICamera. Init copies the camera's units, ranges, palettes, frame rates,
 * video sizes, image-adjust settings and object parameters into fields, and most setters write to
 * the camera before updating that cache. Init also starts two BackgroundWorkers. One pings about
 * once a second and raises OnConnected or OnDisconnected. The other polls active spots, boxes and
 * diffs each second and raises OnMeasureValues with one combined string. The workers share
 * pingCamera and the checkCamera stopwatch, so finished measurement cycles delay the next ping and
 * a measurement error forces one. Dispose cancels both workers, waits for their signals, then
 * disconnects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Utils;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using log4net;
using System.ComponentModel;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Globalization;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public partial class ValvobexCamera : LiveCamera, ICamera, IDisposable
    {
        static private ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Event Handler section
        /// <summary>
        /// Raised from the ping worker's progress reports with null EventArgs. While pings succeed
        /// it fires about once a second, not only when the link comes up.
        /// </summary>
        public delegate void ConnectedHandler(object sender, EventArgs e);
        public event ConnectedHandler OnConnected;

        /// <summary>
        /// Raised with null EventArgs when a ping fails or the ping loop throws; the measurement
        /// worker is cancelled right afterwards.
        /// </summary>
        public delegate void DisconnectedHandler(object sender, EventArgs e);
        public event DisconnectedHandler OnDisconnected;

        /// <summary>
        /// Raised once per completed measurement cycle with that cycle's combined string. It is
        /// invoked directly inside DoWork, so handlers run on the worker's thread-pool thread.
        /// </summary>
        public delegate void MeasureValuesHandler(object sender, MeasureEventArgs e);
        public event MeasureValuesHandler OnMeasureValues;
        #endregion Event Handler section

        #region Private prperties
        private DateTime _timeStamp;
        private bool _selected = false;
        private string _name;
        private bool _primarySelected = false;
        private string _ipAddress;
        private string _modelID;
        /// <summary>
        /// Recorded freeze state; SetVideoSize re-applies Freeze after restarting the display when
        /// this is true.
        /// </summary>
        private bool _frozen = false;
        private string _description;
        private string _macAddress;
        private int _row = 0;
        private int _col = 0;
        private Identity _identity;

        /// <summary>
        /// The getters below hand out these same List instances, so changes made by callers alter
        /// the cached lists.
        /// </summary>
        private List<string> _tempRanges = new List<string>();
        private List<string> _palettes = new List<string>();
        private List<string> _frameRates = new List<string>();
        private List<string> _videoSizes = new List<string>();
        private List<string> _videoFormats = new List<string>();
        /// <summary>
        /// Filled from the first isotherm that returns a non-empty type list.
        /// </summary>
        private List<string> _supportedISothermTypes = new List<string>();
        private List<IMeasurementObject> _supportedMeasurementObjects = new List<IMeasurementObject>();

        private int _palette;
        private int _tempRange;
        private int _frameRate;
        private int _videoSize;
        private bool _invertedPalette;

        private VideoFormat _videoFormat;

        /// <summary>
        /// Set by Init only when the version string from GetConfkitVersion contains "SARS".
        /// Otherwise the SARS settings below keep these defaults.
        /// </summary>
        private bool _isSarsCamera = false;
        private bool _supportsIsoIndicator = false;
        private int _focusSpeed = 0;
        private bool _polarity = true;
        private DiginSetting _digin1 = DiginSetting.FREEZE_INHIBIT;
        private DiginSetting _digin2 = DiginSetting.FREEZE_INHIBIT;
        private int _reftempId = 0;
        private FuncType _funcType = FuncType.MEASURE;
        private FuncResType _funcResType = FuncResType.NO;
        private int _measFuncId = 1;

        /// <summary>
        /// Image-adjust cache, filled by GetImageAdjustProperties during Init.
        /// </summary>
        private AdjustMode _imageAdjustMode;
        private double _imageAdjustLimitLow;
        private double _imageAdjustLimitHigh;
        private LatchMode _imageAdjustLatchMode;
        private ColorDistrMode _imageAdjustColorDistrMode;
        private bool _imageAdjustReadLevelAndSpanAtReboot;
        private CompRatio _compRatio;

        /// <summary>
        /// Object-parameter cache; GetObjectParameters refreshes all eight values from the camera.
        /// </summary>
        private double _objectParametersAmbientTemperature;
        private double _objectParametersEmissivity;
        private double _objectParametersObjectDistance;
        private double _objectParametersRelativeHumidity;
        private double _objectParametersAtmosphericTemperature;
        private double _objectParametersEstimatedAtmosphericTransmission;
        private double _objectParametersExternalOpticsTemperature;
        private double _objectParametersExternalOpticsTransmission;

        /// <summary>
        /// These defaults hold until Init reads the camera's units. _tempUnit shapes both the
        /// temperature range labels and the measurement strings.
        /// </summary>
        private TemperatureUnit _tempUnit = TemperatureUnit.CELCIUS;
        private DistUnit _distUnit = DistUnit.METER;

        /// <summary>
        /// The ping worker reports progress to drive the connection events; the measurement worker
        /// only supports cancellation.
        /// </summary>
        BackgroundWorker bgwPing = new BackgroundWorker();
        BackgroundWorker bgwMeasure = new BackgroundWorker();

        /// <summary>
        /// Each worker sets its event as its last step, so Dispose can wait for that worker to
        /// finish.
        /// </summary>
        private AutoResetEvent autoEventPingThread = new AutoResetEvent(false);
        private AutoResetEvent autoEventMeasureThread = new AutoResetEvent(false);
        /// <summary>
        /// Checked by StartDisplaying; when false, the display is not started.
        /// </summary>
        private bool enableStreaming = true;
        #endregion Private prperties

        #region Constructor
        /// <summary>
        /// Copies name, model, IP and MAC from the identity and wires up both workers, but starts
        /// neither; Init starts them.
        /// </summary>
        public ValvobexCamera(Identity id, DateTime timeStamp)
            : base(id)
        {
            _log.Debug("Creating ValvobexCamera: " + id.Name);

            _identity = id;
            _ipAddress = id.IPInfo.IpAddress;
            _timeStamp = timeStamp;
            _name = id.Name;
            _modelID = id.ModelID;
            _macAddress = id.IPInfo.MacAddress;

            bgwPing.WorkerReportsProgress = true;
            bgwPing.WorkerSupportsCancellation = true;
            bgwPing.DoWork += new DoWorkEventHandler(bgwPing_DoWork);
            bgwPing.ProgressChanged += new ProgressChangedEventHandler(bgwPing_ProgressChanged);

            bgwMeasure.WorkerSupportsCancellation = true;
            bgwMeasure.DoWork += new DoWorkEventHandler(bgwMeasure_DoWork);

            ThreadPool.QueueUserWorkItem(new WaitCallback(DisconnectCameraProc));
        }
        #endregion Constructor

        #region Proc
        private void DisconnectCameraProc(object stateInfo)
        {
        }


        /// <summary>
        /// Shared by both workers. checkCamera times the gap since the last successful ping or
        /// finished measurement cycle, and pingCamera set to true forces a real ping on the ping
        /// worker's next pass.
        /// </summary>
        Stopwatch checkCamera = new Stopwatch();
        bool pingCamera = true;
        #endregion Proc

        public bool IsSarsCamera
        {
            get { return _isSarsCamera; }
            private set { _isSarsCamera = value; }
        }


        public bool SupportsIsoIndicator
        {
            get { return _supportsIsoIndicator; }
            private set { _supportsIsoIndicator = value; }
        }


        public int FocusSpeed
        {
            get { return _focusSpeed; }
            private set { _focusSpeed = value; }
        }


        public bool Polarity
        {
            get { return _polarity; }
            private set { _polarity = value; }
        }


        public DiginSetting DiginSetting1
        {
            get { return _digin1; }
            private set { _digin1 = value; }
        }


        public DiginSetting DiginSetting2
        {
            get { return _digin2; }
            private set { _digin2 = value; }
        }


        public int RefTempId
        {
            get { return _reftempId; }
            private set { _reftempId = value; }
        }


        public FuncType FuncType
        {
            get { return _funcType; }
            private set { _funcType = value; }
        }


        public FuncResType FuncResType
        {
            get { return _funcResType; }
            private set { _funcResType = value; }
        }


        public int MeasFuncId
        {
            get { return _measFuncId; }
            private set { _measFuncId = value; }
        }


        #region camera settings properties
        /// <summary>
        /// Holds the strings added by Init: "Signal" alone, or "MPEG-4" then "Signal", depending on
        /// SupportsOnlyImage.
        /// </summary>
        public List<string> VideoFormats { get { return _videoFormats; } }

        /// <summary>
        /// Writes to the camera first, so if that call throws, the cached field keeps its old
        /// value. The setters below follow the same order.
        /// </summary>
        public VideoFormat VideoFormat
        {
            get { return _videoFormat; }
            set { CameraSettings.SetVideoFormat(value); _videoFormat = value; }
        }

        public List<string> IsothermTypes { get { return _supportedISothermTypes; } }

        public List<string> TempRanges { get { return _tempRanges; } }
        public int TempRange { get { return _tempRange; } set { CameraControl.SetTemperatureRange(value); _tempRange = value; } }
        public List<string> Palettes { get { return _palettes; } }
        public int Palette { get { return _palette; } set { CameraControl.SetPalette(value); _palette = value; } }
        public bool InvertedPalette { get { return _invertedPalette; } set { CameraControl.SetPaletteReversed(value); _invertedPalette = value; } }
        public List<string> FrameRates { get { return _frameRates; } }
        public int FrameRate { get { return _frameRate; } set { SetFrameRate(value); _frameRate = value; } }
        public List<string> VideoSizes { get { return _videoSizes; } }
        /// <summary>
        /// Has no setter; change the size through SetVideoSize, which also restarts the display.
        /// </summary>
        public int VideoSize { get { return _videoSize; } }
        public AdjustMode ImageAdjustMode { get { return _imageAdjustMode; } set { CameraControl.SetAdjustMode(value); _imageAdjustMode = value; } }
        public CompRatio CompRatio { get { return _compRatio; } set { CameraSettings.SetCompQuality(value); _compRatio = value; } }
        public double ImageAdjustLimitLow
        {
            // Unlike the other getters, this one re-reads the limit from the camera on every get
            // and refreshes the cached field.
            get { _imageAdjustLimitLow = CameraControl.GetScaleLimitLow(); return _imageAdjustLimitLow; }
            set { CameraControl.SetScaleLimitLow(value); _imageAdjustLimitLow = value; }
        }
        public double ImageAdjustLimitHigh
        {
            // Like the low limit, this is read from the camera on every get.
            get { _imageAdjustLimitHigh = CameraControl.GetScaleLimitUpper(); return _imageAdjustLimitHigh; }
            set { CameraControl.SetScaleLimitUpper(value); _imageAdjustLimitHigh = value; }

        }
        public LatchMode ImageAdjustLatchMode
        {
            get { return _imageAdjustLatchMode; }
            set { CameraControl.SetLatchMode(value); _imageAdjustLatchMode = value; }

        }
        public ColorDistrMode ImageAdjustColorDistrMode
        {
            get { return _imageAdjustColorDistrMode; }
            set { CameraControl.SetColorDistrMode(value); _imageAdjustColorDistrMode = value; }
        }
        public bool ImageAdjustReadLevelAndSpanAtReboot
        {
            get { return _imageAdjustReadLevelAndSpanAtReboot; }
            set { CameraControl.SetReadLevelAndSpanAtReboot(value); _imageAdjustReadLevelAndSpanAtReboot = value; }


        }
        public double ObjectParametersAmbientTemperature
        {
            get { return _objectParametersAmbientTemperature; }
            set { ObjectParameters.SetAmbientTemperature(value); _objectParametersAmbientTemperature = value; }
        }
        public double ObjectParametersEmissivity
        {
            get { return _objectParametersEmissivity; }
            set { ObjectParameters.SetEmissivity(value); _objectParametersEmissivity = value; }
        }
        public double ObjectParametersObjectDistance
        {
            get { return _objectParametersObjectDistance; }
            set { ObjectParameters.SetObjectDistance(value); _objectParametersObjectDistance = value; }
        }
        public double ObjectParametersRelativeHumidity
        {
            get { return _objectParametersRelativeHumidity; }
            set { ObjectParameters.SetRelativeHumidity(value); _objectParametersRelativeHumidity = value; }
        }
        public double ObjectParametersAtmosphericTemperature
        {
            get { return _objectParametersAtmosphericTemperature; }
            set { ObjectParameters.SetAtmosphericTemperature(value); _objectParametersAtmosphericTemperature = value; }
        }
        public double ObjectParametersEstimatedAtmosphericTransmission
        {
            get { return _objectParametersEstimatedAtmosphericTransmission; }
            set { ObjectParameters.SetEstimatedAtmosphericTransmission(value); _objectParametersEstimatedAtmosphericTransmission = value; }
        }
        public double ObjectParametersExternalOpticsTemperature
        {
            get { return _objectParametersExternalOpticsTemperature; }
            set { ObjectParameters.SetExternalOpticsTemperature(value); _objectParametersExternalOpticsTemperature = value; }
        }
        public double ObjectParametersExternalOpticsTransmission
        {
            get { return _objectParametersExternalOpticsTransmission; }
            set { ObjectParameters.SetExternalOpticsTransmission(value); _objectParametersExternalOpticsTransmission = value; }
        }
        #endregion Camera settings

        /// <summary>
        /// Cancels both workers before stopping the display. A StopDisplaying failure is logged
        /// rather than thrown, so the waits, Disconnect and base.Dispose still run.
        /// </summary>
        public void Dispose()
        {
            _log.Debug("Disposing Flircamera: " + _name);

            if (bgwPing.IsBusy)
                bgwPing.CancelAsync();

            if (bgwMeasure.IsBusy)
                bgwMeasure.CancelAsync();
            try
            {
                StopDisplaying();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            
            // Waits at most 10 seconds for the ping worker's signal. If the worker has already set
            // the event, it stays signalled and the wait returns at once.
            if(bgwPing.IsBusy && !autoEventPingThread.WaitOne(10000,false))
            {
                _log.Error("Timed out waiting for work method PING to signal.");
            }

            // No timeout here: Dispose blocks until bgwMeasure_DoWork reaches its final Set.
            if (bgwMeasure.IsBusy)
                autoEventMeasureThread.WaitOne();            

            Disconnect();
            base.Dispose();

            _log.Debug("END Disposing Flircamera: " + _name);
        }

        /// <summary>
        /// Reads the camera state into the cached fields and starts both workers. If a worker is
        /// already busy, Init logs an error for it and leaves it running.
        /// </summary>
        public void Init()
        {
            if (bgwPing.IsBusy)
            {
                _log.Error("Trying to start an already working ping worker");
            }
            else
            {
                bgwPing.RunWorkerAsync();
            }

            // Units are read before the range lists because GetAllSupportedTempRanges formats its
            // labels in _tempUnit.
            _tempUnit = CameraSettings.GetTempUnit();
            _distUnit = CameraSettings.GetDistanceUnit();

            _videoFormat = CameraSettings.GetVideoFormat();

            // Temperature ranges, palettes and frame rates are appended without clearing, as are
            // the video formats and measurement objects below, so a second Init lists those
            // entries twice. Only the video sizes list is cleared first.
            GetAllSupportedTempRanges();
            GetAllSupportedPalettes();
            GetAllSupportedFrameRates();
            GetAllSupportedVideoSizes();

            _palette = CameraControl.GetPalette();
            _tempRange = CameraControl.GetTemperatureRange();
            _frameRate = GetFrameRate();
            _videoSize = GetVideoSize();
            _invertedPalette = CameraControl.GetPaletteReversed();
            _compRatio = CameraSettings.GetCompQuality();
            // Every model other than "S" counts as image-only and gets only the "Signal" format.
            if (SupportsOnlyImage)
                _videoFormats.Add("Signal");
            else
            {
                _videoFormats.Add("MPEG-4");
                _videoFormats.Add("Signal");
            }
            GetImageAdjustProperties();
            GetObjectParameters();
            GetAllSupportedMeasureObjects();
            // Overlay graphics, alarms and the SARS and iso-indicator checks run only for model
            // "S".
            if (!SupportsOnlyImage)
            {
                OverlayGraphics.Retrieve();
                Alarms.RetrieveAlarms();


                try
                {
                    // Any exception in this block, including one caused by a null version string,
                    // sets IsSarsCamera to false. SARS settings read before the failure keep their
                    // new values, and SupportsIsoIndicator is set only if everything before it
                    // succeeded.
                    string version = CameraSettings.GetConfkitVersion();
                    if (version.IndexOf("SARS") >= 0)
                    {
                        FocusSpeed = CameraSettings.GetFocusSpeed();
                        Polarity = CameraSettings.GetPolarity();
                        DiginSetting1 = CameraSettings.GetDigin(1);
                        DiginSetting2 = CameraSettings.GetDigin(2);
                        RefTempId = CameraSettings.GetRefTempId();
                        FuncType = CameraSettings.GetFuncType();
                        FuncResType = CameraSettings.GetFuncResType();
                        MeasFuncId = CameraSettings.GetFuncId();
                        IsSarsCamera = true;
                    }
                    SupportsIsoIndicator = CameraSettings.SupportsIsoIndication();
                }
                catch (Exception)
                {
                    IsSarsCamera = false;
                }
            }

            if (bgwMeasure.IsBusy)
            {
                _log.Error("Trying to start an already working measurement worker");
            }
            else
            {
                // Started last, after every setting and the measurement objects have been read.
                bgwMeasure.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Refreshes both the size list, which GetAllSupportedVideoSizes clears itself, and the
        /// current size.
        /// </summary>
        public void ReInitVideoSize()
        {
            GetAllSupportedVideoSizes();
            _videoSize = GetVideoSize();
        }

        /// <summary>
        /// Rebuilds the labels with the current _tempUnit, so calling this after TempUnit changes
        /// shows the ranges in the new unit.
        /// </summary>
        public void ReInitTempRanges()
        {
            _tempRanges.Clear();
            GetAllSupportedTempRanges();
        }
       
        /// <summary>
        /// Each camera entry has the form "low;high" with '.' as the decimal point. Both ends are
        /// converted to _tempUnit with no decimals and joined as "low - high symbol". If the
        /// conversion gives -20 and 120, the label reads "-20 - 120 " followed by the unit symbol.
        /// An entry without ';' throws IndexOutOfRangeException at range[1].
        /// </summary>
        private void GetAllSupportedTempRanges()
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            string[] temRanges = CameraControl.GetTemperatureRanges();

            foreach (string temRange in temRanges)
            {
                string[] range = temRange.Split(new char[] { ';' });
                string lowTemp = Conversion.GetTempInSelectedUnitNoDecimals(Conversion.GetStringAsDouble(range[0],"."), _tempUnit);
                string highTemp = Conversion.GetTempInSelectedUnitNoDecimals(Conversion.GetStringAsDouble(range[1],"."), _tempUnit);

                string str = lowTemp + " - " + highTemp + " " + Conversion.GetTempSymbol(_tempUnit);
                // Any '.' left after formatting is replaced by the current culture's decimal
                // separator, such as ',' under a culture that uses a comma.
                str = str.Replace(".", sep);

                _tempRanges.Add(str);
            }  
        }
        
        private void GetAllSupportedPalettes()
        {
            string[] palettes = CameraControl.GetSupportedPalettes();

            foreach (string palette in palettes)
            {
                _palettes.Add(palette);
            }
        }

        private void GetAllSupportedFrameRates()
        {
            foreach (string frameRate in GetSupportedFrameRates())
            {
                _frameRates.Add(frameRate);
            }
        }

        private void GetAllSupportedVideoSizes()
        {
            _videoSizes.Clear();

            string[] videoSizes = CameraSettings.GetVideoSizes();

            foreach (string videoSize in videoSizes)
            {
                _videoSizes.Add(videoSize);
            }
        }

        private void GetImageAdjustProperties()
        {
            _imageAdjustMode = CameraControl.GetAdjustMode();
            _imageAdjustLimitLow = CameraControl.GetScaleLimitLow();
            _imageAdjustLimitHigh = CameraControl.GetScaleLimitUpper();
            _imageAdjustLatchMode = CameraControl.GetLatchMode();
            _imageAdjustColorDistrMode = CameraControl.GetColorDistrMode();
            _imageAdjustReadLevelAndSpanAtReboot = CameraControl.GetReadLevelAndSpanAtReboot();
        }

        /// <summary>
        /// Public, so the cached object parameters can be re-read from the camera at any time; the
        /// ObjectParameters getters only return the cache.
        /// </summary>
        public void GetObjectParameters()
        {
            _objectParametersAmbientTemperature = base.ObjectParameters.GetAmbientTemperature();
            _objectParametersEmissivity = base.ObjectParameters.GetEmissivity();
            _objectParametersObjectDistance = base.ObjectParameters.GetObjectDistance();
            _objectParametersRelativeHumidity = base.ObjectParameters.GetRelativeHumidity();
            _objectParametersAtmosphericTemperature = base.ObjectParameters.GetAtmosphericTemperature();
            _objectParametersEstimatedAtmosphericTransmission = base.ObjectParameters.GetEstimatedAtmosphericTransmission();
            _objectParametersExternalOpticsTemperature = base.ObjectParameters.GetExternalOpticsTemperature();
            _objectParametersExternalOpticsTransmission = base.ObjectParameters.GetExternalOpticsTransmission();
        }
        public bool EnableStreaming
        {
            set { enableStreaming = value; }
            get { return enableStreaming; }

        }
        #region web interface
        /// <summary>
        /// get the cameraidentity
        /// </summary>
        public Identity Identity { get { return _identity; } }
        public int Row { get { return _row; } set { _row = value; } }
        public int Column { get { return _col; } set { _col = value; } }
        public DateTime TimeStamp { get { return _timeStamp; } set { _timeStamp = value; } }
        public bool Selected { get { return _selected; } set { _selected = value; } }

        public bool PrimarySelected
        {
            get { return _primarySelected; }
            set
            {
                _primarySelected = value;
                // Raises PrimarySelectChange on every set, even when the value is unchanged,
                // passing null first and this camera second.
                if (PrimarySelectChange != null)
                    PrimarySelectChange(null, this, value);
            }
        }

        public string Name { get { return _name; } }
        public string Model { get { return _modelID; } }
        public string Description { get { return _description; } set { _description = value; } }
        public string IPAddress { get { return _ipAddress; } }
        public string MacAddress { get { return _macAddress; } }

        /// <summary>
        /// True only when the model ID is exactly "S"; the same test makes SupportsOnlyImage false.
        /// </summary>
        public bool SupportsUserWeb
        {
            get
            {
                if (_modelID.Equals("S"))
                    return true;
                else
                    return false;
            }
        }

        public string ValueMember { get { return _name; } }
        public string DisplayMember { get { return _name; } }

        /// <summary>
        /// Get the LongName. If we have a description we display the name plus the description
        /// otherwise just the name
        /// </summary>
        public string LongName
        {
            get
            {
                // For name "Cam1" and description "Door", this returns "Cam1 (Door)".
                if (!string.IsNullOrEmpty(_description))
                    return _name + " (" + _description + ")";
                else
                    return _name;
            }
        }
        #endregion web interface

        #region Display section
        public void SetDisplayWindow(IntPtr hWnd)
        {
            Display.SetDisplayWindow(hWnd);
        }

        /// <summary>
        /// Changing the unit does not rebuild TempRanges; call ReInitTempRanges to get labels in
        /// the new unit. The measurement worker uses the new unit from its next object onward.
        /// </summary>
        public TemperatureUnit TempUnit
        {
            get { return _tempUnit; }
            set { CameraSettings.SetTempUnit(value); _tempUnit = value; }
        }
        public DistUnit DistanceUnit
        {
            get { return _distUnit; }
            set { CameraSettings.SetDistanceUnit(value); _distUnit = value; }
        }
        /// <summary>
        /// Date and time formats, video output, zoom and detector size are never cached; each get
        /// and set goes to the camera.
        /// </summary>
        public string DateFormat
        {
            get { return CameraSettings.GetDateFormatString(); }
            set { CameraSettings.SetDateFormatString(value); }
        }
        public string[] DateFormats
        {
            get { return CameraSettings.GetDateFormats(); }
        }
        public string TimeFormat
        {
            get { return CameraSettings.GetTimeFormatString(); }
            set { CameraSettings.SetTimeFormatString(value); }
        }
        public string[] TimeFormats
        {
            get { return CameraSettings.GetTimeFormats(); }
        }
        public VideoOutput VideoOutput
        {
            get { return CameraSettings.GetVideoOutput(); }
            set { CameraSettings.SetVideoOutput(value); }
        }
        public bool Displaying { get { return Display.Displaying; } }
        public void ResizeDisplay(IntPtr hwnd)
        {
            Display.Resize(hwnd);
        }

        public void RepaintDisplay()
        {
            Display.Repaint();
        }


        /// <summary>
        /// Get video size
        /// </summary>
        public int GetVideoSize()
        {
            return CameraSettings.GetVideoSize();
        }

        public string[] GetVideoSizes()
        {
            return CameraSettings.GetVideoSizes();
        }
        /// <summary>
        /// Set videosize
        /// </summary>
        public void SetVideoSize(int size, IntPtr hWnd)
        {
            // The display is stopped around the size change and restarted on hWnd in finally, so
            // it restarts even if SetVideoSize throws, and _videoSize changes only on success.
            // Unlike StartDisplaying, this restart skips the EnableStreaming and IsRtpReady
            // checks.
            try
            {
                Display.Stop();
                CameraSettings.SetVideoSize(size);
                _videoSize = size;
            }
            finally
            {
                Display.Start(hWnd);

                // Re-applies the freeze from the recorded _frozen flag so the restarted display
                // matches it.
                if (_frozen)
                    Freeze();
            }
        }

        /// <summary>
        /// Start live stream on a handle
        /// </summary>
        /// <param name="hwnd"></param>
        public void StartDisplaying(IntPtr hwnd)
        {
            // When streaming is disabled or IsRtpReady is false, this returns without starting
            // anything.
            if(EnableStreaming && IsRtpReady())
                Display.Start(hwnd);
        }
        /// <summary>
        /// Stop live stream
        /// </summary>
        public void StopDisplaying()
        {
            Display.Stop();
        }

        /// <summary>
        /// Freeze the stream
        /// </summary>
        public void Freeze()
        {
            // Freeze and Continue keep _frozen in step with the display. Setting Frozen directly
            // changes only the flag, which still decides whether SetVideoSize re-applies Freeze.
            _frozen = true;
            Display.Freeze();
        }
        /// <summary>
        /// Continue stream after freeze
        /// </summary>
        public void Continue()
        {
            _frozen = false;
            Display.Continue();
        }
        /// <summary>
        /// Grab a frame
        /// </summary>
        public void Grab()
        {
            Display.Grab();
        }

        /// <summary>
        /// Get the current frozen state
        /// </summary>
        public bool Frozen { get { return _frozen; } set { _frozen = value; } }
        public Bitmap Image { get { return Display.Image; } }

        public ZoomFactor ZoomFactor
        {
            get { return CameraControl.GetDigitalZoomFactor(); }
            set { CameraControl.SetDigitalZoomFactor(value); }
        }

        public bool SupportsSetup { get { return true; } }

        public bool SupportsOnlyImage
        {
            get
            {
                if (_modelID.Equals("S"))
                    return false;

                return true;
            }
        }


        public Size DetectorSize { get { return new Size(CameraSettings.DetectorWidth(), CameraSettings.DetectorHeight()); } }


        public void FocusNear()
        {
            CameraControl.FocusNear();
        }

        public void FocusFar()
        {
            CameraControl.FocusFar();
        }

        public void FocusStop()
        {
            CameraControl.FocusStop();
        }

        public void AutoFocus()
        {
            CameraControl.AutoFocus();
        }

        public void Nuc()
        {
            CameraControl.Nuc();
        }

        public event PrimaryChangeEvent PrimarySelectChange;


        #endregion Display section

        #region Measurement section

        public void ApplyGrid(int width, int height, byte[] bytes)
        {
            MeasurementObjects.Grid.Set(width, height, bytes);
        }

        private void bgwPing_DoWork(object sender, DoWorkEventArgs e)
        {
            Ping ping = new Ping();

            BackgroundWorker worker = sender as BackgroundWorker;
            bool lostConnection = false;

            do
            {
                try
                {
                    // 2 sec timeout
                    int timeout = 2000;
                    // Pings when pingCamera forces it or when more than 2000 ms have passed since
                    // the last success or finished measurement cycle. For example, after a
                    // successful ping the stopwatch restarts and the loop sleeps 1 s. Elapsed time
                    // is then about 1000 ms, so the next pass only reports connected. While the
                    // measurement worker keeps restarting the stopwatch each cycle, no further
                    // ping is sent.
                    if (pingCamera || checkCamera.ElapsedMilliseconds > timeout)
                    {
                        PingReply reply = ping.Send(_ipAddress, timeout);
                        if (reply.Status == IPStatus.Success)
                        {
                            bgwPing.ReportProgress(1);
                            pingCamera = false;
                            checkCamera.Reset();
                            checkCamera.Start();
                        }
                        else
                        {
                            // A failed ping reports disconnected and ends the loop; nothing in
                            // this method restarts the worker afterwards.
                            pingCamera = true;
                            checkCamera.Stop();
                            bgwPing.ReportProgress(0);
                            lostConnection = true;
                            break;
                        }
                    }
                    else
                    {
                        // Skipping the ping still raises OnConnected, so subscribers hear from the
                        // worker about once a second either way.
                        bgwPing.ReportProgress(1);
                    }

                    Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    // An exception is handled exactly like a failed ping.
                    _log.Error("bgwPing_DoWork failed",ex);
                    pingCamera = true;
                    checkCamera.Stop();
                    bgwPing.ReportProgress(0);
                    lostConnection = true;
                    break;
                }

            } while (!worker.CancellationPending);

            // e.Cancel is set only when the loop ended through cancellation, so a lost connection
            // completes as a normal run.
            if (!lostConnection)
                e.Cancel = true;
            autoEventPingThread.Set();
        }

        /// <summary>
        /// Runs through ProgressChanged, which BackgroundWorker posts to the synchronization
        /// context captured by RunWorkerAsync, such as the UI thread when Init is called from one.
        /// Progress 0 means the camera was lost; any other value means it is reachable.
        /// </summary>
        private void bgwPing_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                if (OnDisconnected != null)
                    OnDisconnected(this, null);
                // The measurement worker stops at its next cancellation check instead of polling a
                // camera that no longer answers.
                bgwMeasure.CancelAsync();
            }
            else
            {
                if (OnConnected != null)
                    OnConnected(this, null);
            }
        }

        private void bgwMeasure_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            bool isCanceled = false;

            try
            {
                // Each cycle builds "&name value" for every active spot, then every box, then
                // every diff. With one active spot "Sp1" and one box "Bx1", the string is "&Sp1 "
                // plus its value, then "&Bx1 " plus its value. Each value is whatever
                // GetDataFromMeasurementObject returns for _tempUnit. Inactive objects add
                // nothing, and with none active the event fires with an empty string.
                while (!isCanceled)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();

                        foreach (Spot spot in MeasurementObjects.Spots)
                        {
                            // Cancellation breaks only this foreach; the following loops and the
                            // check after the RefTemps pass then carry it out of the while.
                            if (worker.CancellationPending)
                            {
                                isCanceled = true;
                                break; ;
                            }

                            if (!spot.Active)
                                continue;

                            spot.RetrieveValue();
                            sb.Append("&");
                            sb.Append(spot.FriendlyName);
                            sb.Append(" ");
                            sb.Append(CameraController.Instance.GetDataFromMeasurementObject(spot, _tempUnit));
                        }

                        foreach (Box box in MeasurementObjects.Boxes)
                        {
                            if (worker.CancellationPending)
                            {
                                isCanceled = true;
                                break; ;
                            }

                            if (!box.Active)
                                continue;

                            box.RetrieveValue();
                            sb.Append("&");
                            sb.Append(box.FriendlyName);
                            sb.Append(" ");
                            sb.Append(CameraController.Instance.GetDataFromMeasurementObject(box, _tempUnit));
                        }

                        foreach (Diff diff in MeasurementObjects.Diffs)
                        {
                            if (worker.CancellationPending)
                            {
                                isCanceled = true;
                                break; ;
                            }

                            if (!diff.Active)
                                continue;

                            diff.RetrieveValue();
                            sb.Append("&");
                            sb.Append(diff.FriendlyName);
                            sb.Append(" ");
                            sb.Append(CameraController.Instance.GetDataFromMeasurementObject(diff, _tempUnit));
                        }

                        // Reference temperatures are refreshed but not added to the string, and
                        // this loop has no cancellation check.
                        foreach (RefTemp refTemp in MeasurementObjects.RefTemps)
                        {
                            refTemp.RetrieveValue();
                        }

                        // A cycle that saw cancellation ends here, so OnMeasureValues is not
                        // raised with a partly built string.
                        if (worker.CancellationPending)
                        {
                            isCanceled = true;
                            break; ;
                        }

                        if (OnMeasureValues != null)
                            OnMeasureValues(this, new MeasureEventArgs(sb.ToString()));

                        // Restarting the stopwatch after each finished cycle keeps the ping worker
                        // from sending real pings while measurements succeed. The stopwatch is
                        // running only after a successful ping.
                        if (checkCamera.IsRunning)
                        {
                            checkCamera.Reset();
                            checkCamera.Start();
                        }
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        // Errors do not end the loop: the ping worker is forced to ping on its
                        // next pass, and the loop retries after 1 s unless cancellation is
                        // pending.
                        _log.Error("bgwMeasure_DoWork failed", ex);
                        pingCamera = true;
                        if (worker.CancellationPending)
                            isCanceled = true;
                        else
                            Thread.Sleep(1000);
                    }
                }
            }
            catch (ThreadAbortException threadAbortException)
            {
                // A thread abort is logged and the run is marked cancelled.
                _log.Error("bgwMeasure_DoWork failed", threadAbortException);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                _log.Error("bgwMeasure_DoWork failed", ex);
            }
            finally
            {
                // Whatever ended the loop, the ping worker is made to ping again because the
                // stopwatch no longer reflects fresh measurements.
                pingCamera = true;
            }

            if (worker.CancellationPending)
                e.Cancel = true;
            // Dispose waits on this event with no timeout, so Dispose returns only once this Set
            // is reached.
            autoEventMeasureThread.Set();
        }

        #endregion Measurements section

        public bool GetIsoIndication()
        {
            return CameraSettings.GetIsoIndication();
        }

        /// <summary>
        /// Retrieves the camera's measurement objects and flattens them into one list, in the order
        /// spots, boxes, diffs, reference temperatures, isotherms. Nothing clears the list first.
        /// </summary>
        private void GetAllSupportedMeasureObjects()
        {
            this.MeasurementObjects.Retrieve();

            foreach (Spot spot in MeasurementObjects.Spots)
            {
                _supportedMeasurementObjects.Add(spot);
            }
            foreach (Box box in MeasurementObjects.Boxes)
            {
                _supportedMeasurementObjects.Add(box);
            }
            foreach (Diff diff in MeasurementObjects.Diffs)
            {
                _supportedMeasurementObjects.Add(diff);
            }
            foreach (RefTemp reftemp in MeasurementObjects.RefTemps)
            {
                _supportedMeasurementObjects.Add(reftemp);
            }

            foreach (Isotherm isotherm in MeasurementObjects.Isotherms)
            {
                _supportedMeasurementObjects.Add(isotherm);
                // Once the types list has entries, later isotherms are not asked for their types;
                // an isotherm returning an empty array leaves the next one to fill the list.
                if (_supportedISothermTypes.Count == 0)
                {
                    string[] isothermTypes = isotherm.GetSupportedIsothermTypes();
                    for (int i = 0; i < isothermTypes.Length; i++)
                    {
                        _supportedISothermTypes.Add(isothermTypes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached list itself, not a copy.
        /// </summary>
        public List<IMeasurementObject> GetSupportedMeasurementObjects()
        {
            return _supportedMeasurementObjects;
        }


        #region Camera connection Section
        /// <summary>
        /// The explicit ICamera members forward to this class's Connect and Disconnect; Dispose
        /// also calls Disconnect.
        /// </summary>
        void ICamera.Connect()
        {
            Connect();
        }

        void ICamera.Disconnect()
        {
            Disconnect();
        }
        #endregion Camera connection Section
    }
}
