/*
 * Wraps the AxisSupport camera base as an ICamera and watches the device's reachability in the
 * background. The constructor copies name, model, description and IP address from the Identity and
 * builds a BackgroundWorker, but nothing runs until Init starts it. The worker pings the address
 * about once a second and reports progress, which the ProgressChanged handler turns into
 * OnAxisConnected or OnAxisDisconnected events. Dispose cancels that worker, waits on an
 * AutoResetEvent the worker sets when its loop ends, and then disposes the base. Display calls
 * such as StartDisplaying, SetDisplayWindow, Grab, Freeze and Continue forward to the base class,
 * while grid position, selection and time stamp are plain state kept for callers.
 */
using System;
using VALVOBEX.LiveNET;
using static VALVOBEX.LiveNET.Finder;
using System.Drawing.Imaging;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Net.NetworkInformation;
using static VALVOBEX.LiveNET.Alarms;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public class AxisCamera : AxisSupport.AxisCamera, ICamera, IDisposable
    {
        #region Instance variables

        /// <summary>
        /// Logger keyed by the declaring type, so its entries are tagged with this class.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set from the constructor argument and replaceable through TimeStamp; nothing in this
        /// class updates it on its own.
        /// </summary>
        private DateTime _timeStamp;
        private Boolean _selected = false;

        private string _name = null;
        private bool _displaying = false;
        private bool _primarySelected = false;
        /// <summary>
        /// Last frame captured by Grab; null until Grab has run.
        /// </summary>
        private Bitmap _image = null;
        private bool _frozen = false;
        private string _model;
        private ZoomFactor _zoomFactor;
        private string _ipAddress;
        private string _description;
        private int _row;
        private int _col;
        private Identity _identity;

        /// <summary>
        /// Runs the ping loop; created in the constructor, started by Init and cancelled by
        /// Dispose.
        /// </summary>
        private BackgroundWorker bgwPing = null;
        /// <summary>
        /// The worker sets this when its loop exits so that Dispose can wait for it; it is created
        /// unsignalled.
        /// </summary>
        private AutoResetEvent autoEventPingThread = null;

        public delegate void AxisConnectedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised on every successful ping, so subscribers get it about once a second while the
        /// device answers, not only when the state changes.
        /// </summary>
        public event AxisConnectedHandler OnAxisConnected;

        public delegate void AxisDisconnectedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised once when a ping gets a non-success reply; the loop stops after that, so no
        /// further events come until Init runs again.
        /// </summary>
        public event AxisDisconnectedHandler OnAxisDisconnected;

        #endregion

        #region Constructor

        /// <summary>
        /// Identity and its IPInfo are dereferenced here, so neither may be null. The IP address is
        /// captured once, and later changes to the Identity do not reach the ping loop or
        /// StartDisplaying.
        /// </summary>
        public AxisCamera(Identity identity, DateTime timeStamp)
        {
            _log.Debug("Creating AXIS camera: " + identity.Name);
            this._identity = identity;
            this._model = identity.ModelID;
            this._name = identity.Name;
            this._description = identity.Description;
            this._ipAddress = identity.IPInfo.IpAddress;
            this._timeStamp = timeStamp;

            autoEventPingThread = new AutoResetEvent(false);

            //Do worker.
            bgwPing = new BackgroundWorker();
            // ReportProgress throws unless this is true, and CancelAsync only works because
            // WorkerSupportsCancellation is set below.
            bgwPing.WorkerReportsProgress = true;
            bgwPing.WorkerSupportsCancellation = true;
            //Set delegates for the worker.
            bgwPing.DoWork += new DoWorkEventHandler(bgwPing_DoWork);
            bgwPing.ProgressChanged += new ProgressChangedEventHandler(bgwPing_ProgressChanged);
        }
        #endregion

        #region Instance properties and methods

        public void Dispose()
        {
            _log.Debug("Disposing AXIS camera: " + _name);
            // Only a running worker is waited for; if the loop already ended after a failed ping,
            // the wait is skipped.
            if (bgwPing.IsBusy)
            {
                //Cancels the ping.
                bgwPing.CancelAsync();
                // One loop pass takes up to about two seconds (1000 ms ping timeout plus 1000 ms
                // sleep), so the 10 s limit covers several passes; on timeout the error is logged
                // and disposal continues anyway.
                if (!autoEventPingThread.WaitOne(10000, false))
                    _log.Error("Timed out waiting for work method PING to signal.");

            }

            // Base disposal runs only after the worker has stopped or the wait has given up.
            base.Dispose();
        }

        /// <summary>
        /// Raises events based on whether we acquired disconnect or connect status.
        /// </summary>
        private void bgwPing_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker reports 0 for a failed ping and 1 for a successful one; no other values
            // are sent.
            if (e.ProgressPercentage == 0)
            {
                if (OnAxisDisconnected != null)
                    this.OnAxisDisconnected(this, null);
            }
            else
            {
                if (OnAxisConnected != null)
                    this.OnAxisConnected(this, null);
            }
        }

        /// <summary>
        /// Background check to see if we're still connected to the Axis camera.
        /// </summary>
        private void bgwPing_DoWork(object sender, DoWorkEventArgs e)
        {
            // One Ping instance is reused for every pass of the loop.
            Ping ping = new Ping();

            BackgroundWorker worker = sender as BackgroundWorker;

            while (true)
            {
                try
                {
                    int timeout = 1000;
                    // Send blocks this worker thread for up to one second when the device does not
                    // answer.
                    PingReply pingReply = ping.Send(this._ipAddress, timeout);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        //Report that we have connection.
                        bgwPing.ReportProgress(1);
                    }
                    else
                    {
                        // A non-success status such as TimedOut reports a disconnect and leaves
                        // the loop, so monitoring is over for this run.
                        bgwPing.ReportProgress(0);
                        break;
                    }

                }
                catch (Exception ex)
                {
                    // An exception from Send is logged and the loop carries on, so this path
                    // neither reports progress nor stops monitoring.
                    _log.Error("bgwPing_DoWork failed", ex);
                }

                // Cancellation is noticed only here, once per pass, after the ping has finished.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }


                // Pause between pings; a cancel request that arrives now is seen after the next
                // ping.
                Thread.Sleep(1000);
            }

            //Signal to app that thread has exited.
            autoEventPingThread.Set();
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is still busy, so Init
        /// must not be called again until the loop has ended.
        /// </summary>
        public void Init()
        {
            bgwPing.RunWorkerAsync();
        }

        public Identity Identity
        {
            get
            {
                return this._identity;
            }
        }

        public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        public int Column
        {
            get
            {
                return _col;
            }
            set
            {
                _col = value;
            }
        }

        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        public bool PrimarySelected
        {
            get
            {
                return _primarySelected;
            }
            set
            {
                _primarySelected = value;

                // Raised on every set, even when the value does not change, passing this camera
                // and the new value.
                if (PrimarySelectChange != null)
                    PrimarySelectChange(null, this, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        private string _macAddress = "";
        public string Model
        {
            get
            {
                return _model;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
        }

        public string MacAddress
        {
            get
            {
                return _macAddress;
            }
        }

        public bool SupportsUserWeb { get { return false; } }

        /// <summary>
        /// ValueMember and DisplayMember both return the name, so a bound list both shows and
        /// identifies the camera by it.
        /// </summary>
        public string ValueMember
        {
            get
            {
                return _name;
            }
        }

        public string DisplayMember
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Example: name "Cam1" with description "Gate" gives "Cam1 (Gate)"; a null or empty
        /// description gives just "Cam1".
        /// </summary>
        public string LongName
        {
            get
            {
                if (!string.IsNullOrEmpty(_description))
                    return _name + " (" + _description + ")";

                return _name;
            }
        }

        /// <summary>
        /// Hides the base method with new, so a caller holding a base-class reference skips the
        /// Resize that fits the video to the new window.
        /// </summary>
        public new void SetDisplayWindow(IntPtr hWnd)
        {
            base.SetDisplayWindow(hWnd);
            base.Resize();
        }

        public bool Frozen
        {
            get
            {
                return _frozen;
            }
            set
            {
                _frozen = value;
            }
        }

        public void FocusNear()
        {
            throw new NotImplementedException();
        }

        public void FocusFar()
        {
            throw new NotImplementedException();
        }

        public void FocusStop()
        {
            throw new NotImplementedException();
        }

        public void AutoFocus()
        {
            throw new NotImplementedException();
        }

        public void Nuc()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Connection state is tracked by the ping worker started in Init, so nothing is done here.
        /// </summary>
        public void Connect()
        {
            //NOP
        }

        public void Disconnect()
        {
            //NOP
        }

        public Bitmap Image
        {
            get
            {
                return this._image;
            }
        }

        public ZoomFactor ZoomFactor
        {
            get
            {
                return this._zoomFactor;
            }
            set
            {
                this._zoomFactor = value;
            }
        }

        public bool SupportsSetup
        {
            get
            {
                return false;
            }
        }

        public bool SupportsOnlyImage
        {
            get
            {
                return true;
            }
        }

        public bool Displaying
        {
            get
            {
                return _displaying;
            }
        }

        /// <summary>
        /// The handle argument is not used; the base resizes against the window it already holds.
        /// </summary>
        public void ResizeDisplay(IntPtr hwnd)
        {
            this.Resize();
        }

        public void RepaintDisplay()
        {
            this.Repaint();
        }

        public int GetVideoSize()
        {
            throw new NotImplementedException();
        }

        public string[] GetVideoSizes()
        {
            throw new NotImplementedException();
        }

        public void SetVideoSize(int size, IntPtr hWnd)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fixed at 320 by 240, whatever size the stream delivers.
        /// </summary>
        public Size DetectorSize
        {
            get
            {
                return new Size(320, 240);
            }
        }

        /// <summary>
        /// Hides the base member; callers using this type or ICamera see this property, which gates
        /// StartDisplaying.
        /// </summary>
        public new bool EnableStreaming { get; set; } = true;

        /// <summary>
        /// When streaming is disabled nothing starts and no error is raised; otherwise the stream
        /// opens against the address taken from the Identity.
        /// </summary>
        public void StartDisplaying(IntPtr hwnd)
        {
            if(EnableStreaming)
                this.Start(hwnd, this._ipAddress);
        }

        public void StopDisplaying()
        {
            this.Stop();
        }

        /// <summary>
        /// Replaces the stored frame with the base's capture; Image returns it until the next Grab.
        /// </summary>
        public void Grab()
        {
            this._image = base.Grab();
        }

        public event PrimaryChangeEvent PrimarySelectChange;

        public void ApplyGrid(int width, int height, byte[] bytes)
        {
            throw new NotImplementedException();
        }

        public DateTime TimeStamp
        {
            get
            {
                return this._timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }

        public TemperatureUnit TempUnit
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DistUnit DistanceUnit
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string DateFormat
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string[] DateFormats
        {
            get { throw new NotImplementedException(); }
        }

        public string TimeFormat
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string[] TimeFormats
        {
            get { throw new NotImplementedException(); }
        }

        public VideoOutput VideoOutput
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }


        #endregion

        #region Explicit interface implementation

        /// <summary>
        /// Reachable only through an ICamera reference; it forwards to the base and leaves the
        /// Frozen flag, which is set separately, untouched.
        /// </summary>
        void ICamera.Freeze()
        {
            base.Freeze();
        }

        /// <summary>
        /// Like Freeze, reachable only through ICamera; it resumes through the base and does not
        /// change Frozen.
        /// </summary>
        void ICamera.Continue()
        {
            base.Continue();
        }

        #endregion

    }
}
