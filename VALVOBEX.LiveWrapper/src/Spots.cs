/*
 * Wraps the native measurement spots behind a raw pointer, with calls keyed by index that forward
 * to Module1. The calls cover activation, label, a measured value that can only be read, and
 * position as a Point. They also cover per-spot distance, ambient temperature and emissivity, with
 * a flag for local object parameters. Dispose releases nothing; the pointer comes from the
 * MeasurementObjects constructor.
 */
using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper class for management of spots (measurement spots)
    /// </summary>
    unsafe public class Spots : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "spots"> Native spots object </param>
        public unsafe Spots(SWPlatform.Live.Spots* spots)
        {
            // Stored as given and never deleted by this class.
            spots_ = spots;
        }
        #endregion //constructor

        #region public methods

        /// <summary>
        /// Indexes given to the other methods are not checked against this count in the wrapper.
        /// </summary>
        public unsafe int Count()
        {
            int result = Module1.SpotsCount(spots_);
            return result;
        }

        public unsafe void Activate(int index, bool active)
        {
            Module1.SpotsActivate(spots_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            bool result = Module1.SpotsIsActive(spots_, index);
            return result;
        }

        public unsafe String GetLabel(int index)
        {
            String result = Module1.SpotsGetLabel(spots_, index);
            return result;
        }

        public unsafe void SetLabel(int index, String label)
        {
            Module1.SpotsSetLabel(spots_, index, label);
        }

        public unsafe double GetValue(int index)
        {
            // Fetched from the native side on each call. There is no setter for the measured
            // value.
            double result = Module1.SpotsGetValue(spots_, index);
            return result;
        }

        public unsafe Point GetPosition(int index)
        {
            // Position is a System.Drawing.Point, so coordinates are whole numbers, unlike the
            // float RectangleF used by OverlayGraphics.
            Point result = Module1.SpotsGetPosition(spots_, index);
            return result;
        }

        public unsafe void SetPosition(int index, Point position)
        {
            Module1.SpotsSetPosition(spots_, index, position);
        }

        public unsafe double GetObjectDistance(int index)
        {
            double result = Module1.SpotsGetObjectDistance(spots_, index);
            return result;
        }

        /// <summary>
        /// The wrapper sets distance, ambient temperature and emissivity whether or not local
        /// object parameters are enabled for that spot.
        /// </summary>
        public unsafe void SetObjectDistance(int index, double distance)
        {
            Module1.SpotsSetObjectDistance(spots_, index, distance);
        }

        public unsafe double GetAmbTemp(int index)
        {
            double result = Module1.SpotsGetAmbTemp(spots_, index);
            return result;
        }

        public unsafe void SetAmbTemp(int index, double temperature)
        {
            Module1.SpotsSetAmbTemp(spots_, index, temperature);
        }

        public unsafe double GetEmissivity(int index)
        {
            double result = Module1.SpotsGetEmissivity(spots_, index);
            return result;
        }

        public unsafe void SetEmissivity(int index, double emissivity)
        {
            Module1.SpotsSetEmissivity(spots_, index, emissivity);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLocalObjectParametersEnabled(int index)
        {
            // Reads the per-spot flag that EnableLocalObjectParameters writes, asked fresh on each
            // call.
            bool result = Module1.SpotsIsLocalObjectParametersEnabled(spots_, index);
            return result;
        }

        public unsafe void EnableLocalObjectParameters(int index, bool enable)
        {
            Module1.SpotsEnableLocalObjectParameters(spots_, index, enable);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves spots_ and the native object untouched.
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
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        unsafe private SWPlatform.Live.Spots* spots_; /// Native measurement objects
        #endregion //data members
    }

}
