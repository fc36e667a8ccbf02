/*
 * Wraps the native reference temperatures behind a raw pointer, with calls keyed by index that
 * forward to Module1. The calls cover count, activation, label and a value. Unlike the spot and
 * diff values, this value can be both read and written. Dispose releases nothing.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper for management of reftemps.
    /// </summary>
    unsafe public class RefTemps : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "refTemp"> Native reftemp object </param>
        public unsafe RefTemps(SWPlatform.Live.RefTemp* refTemp)
        {
            // Stored as given and never deleted by this class.
            refTemp_ = refTemp;
        }
        #endregion //constructor


        #region public methods

        /// <summary>
        /// Indexes given to the other methods are not checked against this count in the wrapper.
        /// </summary>
        public unsafe int Count()
        {
            int result = Module1.RefTempCount(refTemp_);
            return result;
        }

        public unsafe void Activate(int index, bool active)
        {
            Module1.RefTempActivate(refTemp_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            bool result = Module1.RefTempIsActive(refTemp_, index);
            return result;
        }

        public unsafe String GetLabel(int index)
        {
            String result = Module1.RefTempGetLabel(refTemp_, index);
            return result;
        }

        public unsafe void SetLabel(int index, String label)
        {
            Module1.RefTempSetLabel(refTemp_, index, label);
        }

        public unsafe double GetValue(int index)
        {
            double result = Module1.RefTempGetValue(refTemp_, index);
            return result;
        }

        /// <summary>
        /// The value is a double passed unchanged, so GetValue returns whatever the native side
        /// then holds.
        /// </summary>
        public unsafe void SetValue(int index, double value)
        {
            Module1.RefTempSetValue(refTemp_, index, value);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves refTemp_ untouched.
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

        unsafe private SWPlatform.Live.RefTemp* refTemp_;  /// Native reftemp object
        #endregion //data members
    }
}
