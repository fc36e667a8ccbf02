using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// LiveCamera class for managing camera access.
    /// </summary>
    public class LiveCamera : IDisposable
    {
        #region constructor

        /// <summary>
        /// Constructor: creates the native camera for the identity's address and its commander.
        /// </summary>
        /// <param name="id"> The camera to connect to </param>
        public unsafe LiveCamera(Identity id)
        {
            _id = id;
            camera_ = Module1.CreateLiveCamera(id.ExtInfo.IpInfo.IPAddress);
            SWPlatform.Live.Commander* commander = Module1.LiveCameraGetCommander(camera_);
            commander_ = new Commander(commander);
        }
        #endregion //constructor

        #region public methods

        /// <summary>
        /// Connects to the camera.
        /// </summary>
        public unsafe void Connect()
        {
            Module1.LiveCameraConnect(camera_);
        }

        /// <summary>
        /// Disconnects from the camera.
        /// </summary>
        public unsafe void Disconnect()
        {
            Module1.LiveCameraDisconnect(camera_);
        }

        /// <summary>
        /// Retrieves the frame rates the camera supports.
        /// </summary>
        /// <returns> String formatted as "rate0 rate1 ..." </returns>
        public unsafe String GetSupportedFrameRates()
        {
            String result = Module1.LiveCameraGetSupportedFrameRates(camera_);
            return result;
        }

        /// <summary>
        /// Sets the frame rate.
        /// </summary>
        /// <param name="index"> Index in the frame rates string </param>
        public unsafe void SetFrameRate(int index)
        {
            Module1.LiveCameraSetFrameRate(camera_, index);
        }

        /// <summary>
        /// Gets the frame rate.
        /// </summary>
        /// <returns> Index in the frame rates string </returns>
        public unsafe int GetFrameRate()
        {
            int result = Module1.LiveCameraGetFrameRate(camera_);
            return result;
        }

        /// <summary>
        /// Starts grabbing frames into a window.
        /// </summary>
        /// <param name="hwnd"> Window handle </param>
        public unsafe void StartGrabbing(int hwnd)
        {
            Module1.LiveCameraStartGrabbing(camera_, hwnd);
        }

        /// <summary>
        /// Adapts the display to a resized window.
        /// </summary>
        public unsafe void Resize()
        {
            Module1.LiveCameraResize(camera_);
        }

        /// <summary>
        /// Repaints the display window.
        /// </summary>
        public unsafe void Repaint()
        {
            Module1.LiveCameraRepaint(camera_);
        }

        /// <summary>
        /// Sets the window the frames are drawn into.
        /// </summary>
        /// <param name="hwnd"> Window handle </param>
        public unsafe void SetDisplayWindow(int hwnd)
        {
            Module1.LiveCameraSetDisplayWindow(camera_, hwnd);
        }

        /// <summary>
        /// Freezes the image.
        /// </summary>
        public unsafe void Freeze()
        {
            Module1.LiveCameraFreeze(camera_);
        }

        /// <summary>
        /// Continues a frozen image.
        /// </summary>
        public unsafe void Continue()
        {
            Module1.LiveCameraContinue(camera_);
        }

        /// <summary>
        /// Grabs the current frame.
        /// </summary>
        /// <returns> The frame as a bitmap </returns>
        public unsafe Bitmap Grab()
        {
            Bitmap result = Module1.LiveCameraGrab(camera_);
            return result;
        }

        ///
        ///<summary>
        ///<para>Return if the camera is connected. This function is obsolete.</para> 
        ///</summary> 
        ///<returns>
        ///<para>true if connected, otherwise false</para> 
        ///</returns>
        /// 
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsConnected()
        {
            // camera_ is passed without a null check to native code.
            bool result = Module1.LiveCameraIsConnected(camera_);

            return result;
        }

        ///<summary>
        ///<para>If grabbing this will interrupt the same.</para> 
        ///</summary>
        public unsafe void StopGrabbing()
        {
            // Forwards to native code; it is meant to interrupt grabbing only when grabbing is in
            // progress.
            Module1.LiveCameraStopGrabbing(camera_);
        }

        /// <summary>
        ///  Checks if the object is grabbing frames.
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsGrabbing()
        {
            bool result = Module1.LiveCameraIsGrabbing(camera_);

            return result;
        }

        /// <summary>
        /// Check if the camera is ready to receive frames (when everything is set to stream).
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRtpReady()
        {
            bool result = Module1.LiveCameraIsRtpReady(camera_);

            return result;
        }

        /// <summary>
        /// Retrieve the commander of the camera.
        /// </summary>
        /// <returns></returns>
        public Commander GetCommander()
        {
            // Returns the shared commander, which becomes invalid once this camera is disposed.
            Commander result = commander_;
            return result;
        }
        #endregion // public methods

        #region IDisposable methods

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
        }

        private unsafe void DoDispose()
        {
            // The commander is disposed before the native camera is released, since it may depend
            // on that camera.
            IDisposable disposable = commander_;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            SWPlatform.Live.LiveCamera* liveCamera = camera_;

            if (liveCamera != null)
            {
                // The second argument 1 is passed as the delete flag; camera_ is cleared first,
                // so a second Dispose does not repeat it.
                camera_ = null;
                Module1.DisposeLiveCamera(liveCamera, 1u);
            }
        }

        ///
        /// <summary>
        /// Destructor
        /// </summary>
        ///
        public void Dispose()
        {
            // Native deletion runs only once, as the camera pointer is cleared when it is deleted.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion // IDisposable methods

        #region data members

        /// <summary>
        /// Native camera object
        /// </summary>
        unsafe private SWPlatform.Live.LiveCamera* camera_;
        private Commander commander_;
        /// <summary>
        /// This thread is not stopped or joined in DoDispose.
        /// </summary>
        private Thread m_DisconnectThread;
        private Identity _id;
        #endregion // data members
    }

    #region RtpException
    /// <summary>
    /// RTP exception class.
    /// </summary>
    public class RtpException : System.Exception
    {
        #region public methods 

        /// <summary>
        ///  Get the error code
        /// </summary>
        public int Code
        {
            // Returns the default zero unless set elsewhere in this class.
            get { return code_; }
        }	

        /// <summary>
        /// Get the full description
        /// </summary>
        public String Description
        {
            get { return description_; }
        }

        /// <summary>
        /// Get the reason
        /// </summary>
        public String Reason
        {
            get { return reason_; }
        }

        #endregion //public methods

        #region data members

        private int code_;
        private String description_;
        private String reason_;

        #endregion //data members
    }
    #endregion //RtpException
}
