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
            refTemp_ = refTemp;
        }
        #endregion //constructor


        #region protected methods

        /// <summary>
        /// Empty, so the native reftemp object stays with its owner.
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
        unsafe private SWPlatform.Live.RefTemp* refTemp_;  /// Native reftemp object
        #endregion //data members
    }
}
