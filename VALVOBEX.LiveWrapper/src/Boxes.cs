/*
 * Wraps the native boxes (measurement areas) behind a raw pointer, with calls keyed by index that
 * forward to Module1. The calls cover geometry as a Point and a Size, display options (grid and
 * min/max legend position), per-box object parameters, and min, max and average results that can
 * only be read. The legend position crosses as an int. Dispose releases nothing; the pointer comes
 * from the MeasurementObjects constructor.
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
    /// Wrapper class for managing boxes (measurement ranges).
    /// </summary>
    unsafe public class Boxes : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "boxes"> Native boxes object </param>
        public unsafe Boxes(SWPlatform.Live.Boxes* boxes)
        {
            // Stored as given; this class never deletes it.
            boxes_ = boxes;
        }
        #endregion //constructor

        #region nested types

        /// <summary>
        /// Type definition specifying the position of the legend text.
        /// Off: no legends
        /// Max: legends next to max point
        /// Min: legends next to min point
        /// MaxMin: legends next to max and min point
        /// </summary>
        public enum AREA_MAX_MIN_POSITION
        {
            Off = 0,    /// No legends.
            Max = 1,    /// Legends next to max points.
            Min = 2,    /// Legends next to min points.
            MaxMin = 3,  /// Legends next to both max and min points.
            /// <summary>
            /// The CURSOR_ names are aliases with identical values. CURSOR_MINMAX and MaxMin both
            /// send 3 and cannot be told apart when read back.
            /// </summary>
            CURSOR_NONE = Off, CURSOR_MAX = Max, CURSOR_MIN = Min, CURSOR_MINMAX = MaxMin
        }

        #endregion //nested types

        #region public methods

        /// <summary>
        /// The count comes from the native side. The indexes passed to the other methods are not
        /// checked against it.
        /// </summary>
        public unsafe int Count()
        {
            int result = Module1.BoxesCount(boxes_);
            return result;
        }

        public unsafe void Activate(int index, bool active)
        {
            Module1.BoxesActivate(boxes_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            bool result = Module1.BoxesIsActive(boxes_, index);
            return result;
        }

        public unsafe String GetLabel(int index)
        {
            String result = Module1.BoxesGetLabel(boxes_, index);
            return result;
        }

        public unsafe void SetLabel(int index, String label)
        {
            Module1.BoxesSetLabel(boxes_, index, label);
        }

        /// <summary>
        /// Min, max and average have getters only, and each call fetches the current value from the
        /// native side.
        /// </summary>
        public unsafe double GetMinValue(int index)
        {
            double result = Module1.BoxesGetMinValue(boxes_, index);
            return result;
        }

        public unsafe double GetMaxValue(int index)
        {
            double result = Module1.BoxesGetMaxValue(boxes_, index);
            return result;
        }

        public unsafe double GetAverageValue(int index)
        {
            double result = Module1.BoxesGetAverageValue(boxes_, index);
            return result;
        }

        /// <summary>
        /// Position and size are separate native calls, so moving and resizing a box takes two
        /// calls.
        /// </summary>
        public unsafe Point GetPosition(int index)
        {
            Point result = Module1.BoxesGetPosition(boxes_, index);
            return result;
        }

        public unsafe void SetPosition(int index, Point position)
        {
            Module1.BoxesSetPosition(boxes_, index, position);
        }

        public unsafe Size GetSize(int index)
        {
            Size result = Module1.BoxesGetSize(boxes_, index);
            return result;
        }

        public unsafe void SetSize(int index, Size size)
        {
            Module1.BoxesSetSize(boxes_, index, size);
        }

        /// <summary>
        /// The grid flag is read and written per box through its own native pair.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsGridEnabled(int index)
        {
            bool result = Module1.BoxesIsGridEnabled(boxes_, index);
            return result;
        }

        public unsafe void EnableGrid(int index, bool enable)
        {
            Module1.BoxesEnableGrid(boxes_, index, enable);
        }

        public unsafe AREA_MAX_MIN_POSITION GetAreaMinMaxPosition(int index)
        {
            // For example, a native 3 reads back as MaxMin. Any value outside 0 to 3 is kept as an
            // unnamed value.
            AREA_MAX_MIN_POSITION result = (AREA_MAX_MIN_POSITION)Module1.BoxesGetAreaMinMaxPosition(boxes_, index);
            return result;
        }

        public unsafe void SetAreaMinMaxPosition(int index, AREA_MAX_MIN_POSITION position)
        {
            Module1.BoxesSetAreaMinMaxPosition(boxes_, index, (int)position);
        }

        /// <summary>
        /// The wrapper sets distance, ambient temperature and emissivity whether or not
        /// EnableLocalObjectParameters is on for that box.
        /// </summary>
        public unsafe double GetObjectDistance(int index)
        {
            double result = Module1.BoxesGetObjectDistance(boxes_, index);
            return result;
        }

        public unsafe void SetObjectDistance(int index, double distance)
        {
            Module1.BoxesSetObjectDistance(boxes_, index, distance);
        }

        public unsafe double GetAmbTemp(int index)
        {
            double result = Module1.BoxesGetAmbTemp(boxes_, index);
            return result;
        }

        public unsafe void SetAmbTemp(int index, double temperature)
        {
            Module1.BoxesSetAmbTemp(boxes_, index, temperature);
        }

        public unsafe double GetEmissivity(int index)
        {
            double result = Module1.BoxesGetEmissivity(boxes_, index);
            return result;
        }

        public unsafe void SetEmissivity(int index, double emissivity)
        {
            Module1.BoxesSetEmissivity(boxes_, index, emissivity);
        }

        /// <summary>
        /// Reads the per-box flag that EnableLocalObjectParameters writes, fetched fresh on each
        /// call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLocalObjectParametersEnabled(int index)
        {
            bool result = Module1.BoxesIsLocalObjectParametersEnabled(boxes_, index);
            return result;
        }

        public unsafe void EnableLocalObjectParameters(int index, bool enable)
        {
            Module1.BoxesEnableLocalObjectParameters(boxes_, index, enable);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty, so disposing never touches boxes_ or the native object.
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

        /// <summary>
        /// A raw pointer held for the wrapper's lifetime, and never cleared.
        /// </summary>
        unsafe private SWPlatform.Live.Boxes* boxes_; /// Native measurement objects

        #endregion //data members
    }

}
