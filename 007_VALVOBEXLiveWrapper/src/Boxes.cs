using System;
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
            /// <summary>
            /// Zero means no legend, so a default value hides the labels.
            /// </summary>
            Off = 0,    /// No legends.
            Max = 1,    /// Legends next to max points.
            Min = 2,    /// Legends next to min points.
            MaxMin = 3  /// Legends next to both max and min points.
        }

        #endregion //nested types

        #region protected methods

        /// <summary>
        /// Empty, so the native boxes object stays under its owner's control.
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
            // Calling this again is harmless, since nothing is released.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// Borrowed from the measurement objects owner; it must not be freed here.
        /// </summary>
        unsafe private SWPlatform.Live.Boxes* boxes_; /// Native measurement objects

        #endregion //data members
    }

}
