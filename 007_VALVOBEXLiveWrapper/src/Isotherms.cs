using System;
using System.Runtime;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper for management of isotherms.
    /// </summary>
    unsafe public class Isotherms
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "isotherms"> Native measurement objects </param>
        public unsafe Isotherms(SWPlatform.Live.Isotherm* isotherms)
        {
            // The pointer is stored as given and is never freed by this wrapper.
            isotherms_ = isotherms;
        }
        #endregion //constructor

        #region nested types
        /// <summary>
        /// Type definition specifying isotherm view type.
        /// </summary>
        public enum ISO_TYPE
        {
            /// <summary>
            /// Interval colours between two limits, while Below and Above each use one limit.
            /// </summary>
            Below = 0,      // Color below limit.
            Above = 1,      // Color above limit.
            Interval = 2    // Colors between limits.
        }
        #endregion // nested types

        #region data members

        unsafe private SWPlatform.Live.Isotherm* isotherms_;  /// Native measurement objects

        #endregion //data members
    }
}
