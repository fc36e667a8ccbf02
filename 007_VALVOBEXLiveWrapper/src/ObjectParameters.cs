using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper class for management of object parameters.
    /// </summary>
    unsafe public class ObjectParameters : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "objectParameters"> Native measurement object </param>
        public unsafe ObjectParameters(SWPlatform.Live.ObjectParameters* objectParameters)
        {
            objectParameters_ = objectParameters;
        }
        #endregion //constructor

        #region protected methods

        /// <summary>
        /// Empty, so the native object parameters object stays with the commander.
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
        /// Borrowed from the native commander.
        /// </summary>
        unsafe private SWPlatform.Live.ObjectParameters* objectParameters_;  /// Native measurement objects
        #endregion //data members
    }

}
