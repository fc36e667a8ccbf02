using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper for management of diff objects (Not supported by normal camera).
    /// </summary>
    unsafe public class Diffs : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "diff"> Native diff object </param>
        public unsafe Diffs(SWPlatform.Live.Diff* diff)
        {
            diff_ = diff;
        }
        #endregion //constructor

        #region nested types

        /// <summary>
        /// Type definition specifying measurement result properties
        ///  ValueT
        ///  MaxT
        ///  MinT
        ///  AverageT
        ///  StdDevT
        ///  MedianT
        ///  IsoCoverageT
        /// </summary>
        public enum MeasurementResultType
        {
            /// <summary>
            /// This numbering duplicates Alarms.MeasurementResultType, so change both together.
            /// </summary>
            ValueT = 0, MaxT = 1, MinT = 2, AverageT = 3,
            StdDevT = 4, MedianT = 5, IsoCoverageT = 6
        };
        /// <summary>
        /// Type definition specifying measurement functions.
        ///  Spot
        ///  Box
        ///  Circle
        ///  Line
        ///  RefTemp
        ///  Diff
        ///  Script
        /// </summary>
        public enum MeasurementFunctionType
        {
            /// <summary>
            /// This numbering duplicates Alarms.MeasurementFunctionType, so change both together.
            /// </summary>
            Spot = 0, Box = 1, Circle = 2, Line = 3,
            RefTemp = 4, Diff = 5, Script = 6
        }

        #endregion //nested types

        #region protected methods

        /// <summary>
        /// Empty, so the native diff object is not released here.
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
            // Repeated calls are harmless.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// Borrowed from the native measurement objects.
        /// </summary>
        unsafe private SWPlatform.Live.Diff* diff_; /// Native diff object

        #endregion //data members
    }

}
