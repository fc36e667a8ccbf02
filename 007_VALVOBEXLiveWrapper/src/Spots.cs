using System;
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
            spots_ = spots;
        }
        #endregion //constructor

        #region protected methods

        /// <summary>
        /// Empty, so the native spots object stays with its owner.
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
        /// Borrowed from MeasurementObjects; its lifetime is tied to that native owner.
        /// </summary>
        unsafe private SWPlatform.Live.Spots* spots_; /// Native measurement objects
        #endregion //data members
    }

}
