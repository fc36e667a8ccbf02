using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Interface for accessing camera settings.
    /// </summary>
    public interface ICameraSettings
    {
        #region methods
        /// <summary>
        /// Retieve the application name of the camera.
        /// </summary>
        /// <returns>System name.</returns>
        string GetSystemName();
        #endregion
    }

    /// <summary>
    /// Wrapper class for camera CameraSettings.
    /// </summary>
    partial class CameraSettings : ICameraSettings, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="cameraControl"> Holds the facility interface </param>
        unsafe public CameraSettings(SWPlatform.Live.CameraSettings* cameraControl)
        {
            cameraSettings_ = cameraControl;
        }

        #endregion //constructor

        #region protected methods

        /// <summary>
        /// Empty, so the native settings object is left to its owner.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
        }
        #endregion //protected methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        public void Dispose()
        {
            // Repeat calls are harmless because DoDispose does nothing.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
        #region data members

        /// <summary>
        /// Native camera settings object
        /// </summary>
        unsafe private SWPlatform.Live.CameraSettings* cameraSettings_;

        #endregion //data members
    }

}
