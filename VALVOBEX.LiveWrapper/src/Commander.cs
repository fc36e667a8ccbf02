/*
 * Builds and owns the managed wrappers around one native commander. The constructor reads nine
 * component pointers out of the native object and wraps each one, and every Get method returns the
 * matching instance. Dispose runs in reverse order: it disposes every wrapper and then deletes the
 * native commander, at most once, because commander_ is cleared first. The component wrappers
 * release nothing native, so deleting the commander is the only native release in this class.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Defines the interface holding wrappers for camera control etc.
    /// </summary>
    public class Commander : IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        unsafe public Commander(SWPlatform.Live.Commander* commander)
        {
            // Kept so DoDispose can delete the native commander later.
            commander_ = commander;
            // The IP settings shared pointer is read at offset 0, with commander_ itself cast to
            // the shared-pointer type. The other components follow at 8-byte steps up to 64, so
            // these offsets must match the field layout of the native commander.
            SWPlatform.Live.IPSettings* ipSettings = Module1.GetIPSettingsPtr((boost.IPSettingsSharedPtr*)commander_);
            this.ipSettings_ = new IPSettings(ipSettings);
            // Offset 8 holds the CameraControl shared pointer, the next one after IPSettings.
            SWPlatform.Live.CameraControl* cameraControl = Module1.GetCameraControlPtr((boost.CameraControlSharedPtr*)((byte*)commander_ + 8));
            cameraControl_ = new CameraControl(cameraControl);
            // The MeasurementObjects constructor builds its own Spots, Boxes, Grid, Diffs,
            // RefTemps and Isotherms wrappers, so those exist as soon as this line has run.
            SWPlatform.Live.MeasurementObjects* measurementObjects = Module1.GetMeasurementObjectsPtr((boost.MeasurementObjectsSharedPtr*)((byte*)commander_ + 16));
            this.measurementObjects_ = new MeasurementObjects(measurementObjects);
            // GetAlarms returns this single Alarms wrapper, so a handler registered on it stays
            // with this commander.
            SWPlatform.Live.Alarms* alarms = Module1.GetAlarmsPtr((boost.AlarmsSharedPtr*)((byte*)commander_ + 24));
            this.alarms_ = new Alarms(alarms);
            SWPlatform.Live.ObjectParameters* objectParameters = Module1.GetObjectParametersPtr((boost.ObjectParametersSharedPtr*)((byte*)commander_ + 32));
            this.objectParameters_ = new ObjectParameters(objectParameters);
            // Offset 40 holds CameraSettings. Scheduling, AlarmSettings and OverlayGraphics follow
            // at 48, 56 and 64.
            SWPlatform.Live.CameraSettings* cameraSettings = Module1.GetCameraSettingsPtr((boost.CameraSettingsSharedPtr*)((byte*)commander_ + 40));
            this.cameraSettings_ = new CameraSettings(cameraSettings);
            SWPlatform.Live.Scheduling* scheduling = Module1.GetSchedulingPtr((boost.SchedulingSharedPtr*)((byte*)commander_ + 48));
            this.scheduling_ = new Scheduling(scheduling);
            SWPlatform.Live.AlarmSettings* alarmSettings = Module1.GetAlarmSettingsPtr((boost.AlarmSettingsSharedPtr*)((byte*)commander_ + 56));
            this.alarmSettings_ = new AlarmSettings(alarmSettings);
            // OverlayGraphics is created last and disposed first in DoDispose.
            SWPlatform.Live.OverlayGraphics* overlayGraphics = Module1.GetOverlayGraphicsPtr((boost.OverlayGraphicsSharedPtr*)((byte*)commander_ + 64));
            this.overlayGraphics_ = new OverlayGraphics(overlayGraphics);
        }
        #endregion //constructor

        #region protected methods

        unsafe private void DoDispose()
        {
            // Each component is copied into a local IDisposable and disposed only if it is not
            // null. The order runs from OverlayGraphics back to IPSettings, the reverse of
            // construction.
            IDisposable overlayGraphics = overlayGraphics_;

            if (overlayGraphics != null)
            {
                overlayGraphics.Dispose();
            }
            
            IDisposable alarmSettings = alarmSettings_;

            if (alarmSettings != null)
            {
                alarmSettings.Dispose();
            }
            
            IDisposable scheduling = scheduling_;

            if (scheduling != null)
            {
                scheduling.Dispose();
            }
            
            IDisposable cameraSettings = cameraSettings_;

            if (cameraSettings != null)
            {
                cameraSettings.Dispose();
            }
            
            IDisposable objectParameters = objectParameters_;

            if (objectParameters != null)
            {
                objectParameters.Dispose();
            }
            
            IDisposable alarms = alarms_;

            if (alarms != null)
            {
                alarms.Dispose();
            }
            
            IDisposable measurementObjects = measurementObjects_;

            if (measurementObjects != null)
            {
                measurementObjects.Dispose();
            }
            
            IDisposable cameraControl = cameraControl_;

            if (cameraControl != null)
            {
                cameraControl.Dispose();
            }
            
            IDisposable ipSettings = ipSettings_;

            if (ipSettings != null)
            {
                ipSettings.Dispose();
            }
            // The native commander is deleted only after every wrapper that points into it has
            // been disposed.
            SWPlatform.Live.Commander* commander = commander_;

            if (commander != null)
            {
                // The second argument 1 is passed as the delete flag; commander_ is cleared,
                // so a second Dispose does not delete again.
                commander_ = null;
                Module1.DeleteCommander(commander, 1u);
            }
        }

        ///
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A false argument skips all cleanup.
            if (disposing)
            {
                DoDispose();
            }
        }
        #endregion //protected methods

        #region public methods

        /// <summary>
        /// Returns the wrapper created in the constructor, typed as IIPSettings. Every call returns
        /// the same instance.
        /// </summary>
        public IIPSettings GetIPSettings()
        {
            IIPSettings result = ipSettings_;

            return result;
        }
        public ICameraControl GetCameraControl()
        {
            ICameraControl result = cameraControl_;

            return result;
        }
        /// <summary>
        /// The same MeasurementObjects instance is returned each time, together with its child
        /// wrappers.
        /// </summary>
        public IMeasurementObjects GetMeasurementObjects()
        {
            IMeasurementObjects result = measurementObjects_;

            return result;
        }
        /// <summary>
        /// Alarms and ObjectParameters are returned as their concrete classes instead of
        /// interfaces, so callers see their public members directly.
        /// </summary>
        public Alarms GetAlarms()
        {
            Alarms result = alarms_;

            return result;
        }
        public ObjectParameters GetObjectParameters()
        {
            ObjectParameters result = objectParameters_;

            return result;
        }
        public ICameraSettings GetCameraSettings()
        {
            ICameraSettings result = cameraSettings_;

            return result;
        }
        public IScheduling GetScheduling()
        {
            IScheduling result = scheduling_;

            return result;
        }
        public IAlarmSettings GetAlarmSettings()
        {
            IAlarmSettings result = alarmSettings_;

            return result;
        }
        /// <summary>
        /// Returned as IOverlayGraphics, so callers reach the four drawing methods through this
        /// type.
        /// </summary>
        public IOverlayGraphics GetOverlayGraphics()
        {
            IOverlayGraphics result = overlayGraphics_;

            return result;
        }
        #endregion //public methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        public void Dispose()
        {
            // A second call finds commander_ cleared and does not delete it again.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion

        #region data members

        /// <summary>
        /// Native camera object
        /// </summary>
        unsafe private SWPlatform.Live.Commander* commander_;

        #endregion // data members

        /// <summary>
        /// The nine component wrappers are set once in the constructor and read by the Get methods
        /// and DoDispose. Nothing reassigns them.
        /// </summary>
        private IPSettings ipSettings_;	/// wrapper component for IPSettings
        private CameraControl cameraControl_;	///< wrapper component for CameraControl
        private MeasurementObjects measurementObjects_;	///< wrapper component for MeasurementObjects
        private Alarms alarms_;	///< wrapper component for Alarms
        private ObjectParameters objectParameters_;	///< wrapper component for ObjectParamters
        private CameraSettings cameraSettings_;	///< wrapper component for CameraSettings
        private Scheduling scheduling_;	///< wrapper component for Scheduling
        private AlarmSettings alarmSettings_;	///< wrapper component for AlarmSettings
        private OverlayGraphics overlayGraphics_;	///< wrapper component for OverlayGraphics
    }
}
