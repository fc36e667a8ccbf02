/*
 * Wraps the native diff measurements behind a raw pointer. Calls for one diff take an index. The
 * measurement function and result selections take a second argument, refIndex, which selects which
 * of that diff's entries is read or written. Unlike the other wrappers, function and result types
 * are not cast to int; they are converted in both directions through Module1 helpers that work on
 * the native enum types. Dispose releases nothing.
 */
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
            // Stored as given and never deleted by this class.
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
            /// Numbered 0 to 6. The upper-case names are aliases with the same values, so MAX_T and
            /// MaxT can be used interchangeably.
            /// </summary>
            ValueT = 0, MaxT = 1, MinT = 2, AverageT = 3,
            StdDevT = 4, MedianT = 5, IsoCoverageT = 6,
            VALUE_T = ValueT, MAX_T = MaxT, MIN_T = MinT, AVG_T = AverageT,
            SDEV_T = StdDevT, MED_T = MedianT, ISO_COVERAGE_T = IsoCoverageT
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
            /// The upper-case aliases have the same values as the mixed-case names, so SPOT and
            /// Spot convert the same way.
            /// </summary>
            Spot = 0, Box = 1, Circle = 2, Line = 3,
            RefTemp = 4, Diff = 5, Script = 6,
            SPOT = Spot, BOX = Box, CIRCLE = Circle, LINE = Line,
            REF_TEMP = RefTemp, DIFF = Diff, SCRIPT = Script
        }

        #endregion //nested types

        #region public methods

        /// <summary>
        /// The count comes from the native side. Index and refIndex are not checked against it
        /// anywhere here.
        /// </summary>
        public unsafe int Count()
        {
            int result = Module1.DiffCount(diff_);
            return result;
        }

        public unsafe void Activate(int index, bool active)
        {
            Module1.DiffActivate(diff_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            bool result = Module1.DiffIsActive(diff_, index);
            return result;
        }

        public unsafe String GetLabel(int index)
        {
            String result = Module1.DiffGetLabel(diff_, index);
            return result;
        }

        public unsafe void SetLabel(int index, String label)
        {
            Module1.DiffSetLabel(diff_, index, label);
        }

        /// <summary>
        /// GetValue has no setter. The diff value can only be read.
        /// </summary>
        public unsafe double GetValue(int index)
        {
            double result = Module1.DiffGetValue(diff_, index);
            return result;
        }

        /// <summary>
        /// These lower-case get and set methods take index and refIndex and pass both unchecked to
        /// the native side.
        /// </summary>
        public unsafe int getMeasurementFunctionID(int index, int refIndex)
        {
            int result = Module1.DiffGetMeasurementFunctionID(diff_, index, refIndex);
            return result;
        }

        public unsafe void setMeasurementFunctionID(int index, int refIndex, int id)
        {
            Module1.DiffSetMeasurementFunctionID(diff_, index, refIndex, id);
        }

        public unsafe MeasurementFunctionType getMeasurementFunctionType(int index, int refIndex)
        {
            // The native call returns the native enum. Its address is handed to
            // Module1.getFuncType, which produces the wrapper enum.
            SWPlatform.Live.Diff.MEASUREMENT_FUNCTION_TYPE nativeType = Module1.DiffGetMeasurementFunctionType(diff_, index, refIndex);
            MeasurementFunctionType result = Module1.getFuncType(&nativeType);
            return result;
        }

        public unsafe void setMeasurementFunctionType(int index, int refIndex, MeasurementFunctionType type)
        {
            // getNativeFuncType converts the wrapper value before the native setter runs.
            Module1.DiffSetMeasurementFunctionType(diff_, index, refIndex, Module1.getNativeFuncType(type));
        }

        public unsafe MeasurementResultType getMeasurementResultType(int index, int refIndex)
        {
            SWPlatform.Live.Diff.MEASUREMENT_RESULT_TYPE nativeType = Module1.DiffGetMeasurementResultType(diff_, index, refIndex);
            // The result type follows the same route as the function type: native enum, then
            // Module1.getResultType by address.
            MeasurementResultType result = Module1.getResultType(&nativeType);
            return result;
        }

        public unsafe void setMeasurementResultType(int index, int refIndex, MeasurementResultType type)
        {
            // getNativeResultType converts the wrapper value, so aliases such as AVG_T convert the
            // same as AverageT.
            Module1.DiffSetMeasurementResultType(diff_, index, refIndex, Module1.getNativeResultType(type));
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves diff_ and the native object untouched.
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
        /// A raw pointer kept for the wrapper's lifetime.
        /// </summary>
        unsafe private SWPlatform.Live.Diff* diff_; /// Native diff object

        #endregion //data members
    }

}
