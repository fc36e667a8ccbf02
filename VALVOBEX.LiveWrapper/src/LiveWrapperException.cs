using System;
using System.Runtime;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{ 
    /// <summary>
    /// Exception class for LiveWrapper
    /// </summary>
    public class LiveWrapperException : System.Exception
    {

        #region public methods 

        /// <summary>
        ///  Get the error code
        /// </summary>
        public int Code
        {
            // Holds the default zero unless set elsewhere in this class.
            get { return code_; }
        }	

        /// <summary>
        /// Get the full description
        /// </summary>
        public String Description
        {
            get { return description_; }
        }

        /// <summary>
        /// Get the reason
        /// </summary>
        public String Reason
        {
            get { return reason_; }
        }

        #endregion //public methods

        #region data members

        /// <summary>
        /// Code, description and reason are read-only from outside; the getters never change them.
        /// </summary>
        private int code_;
        private String description_;
        private String reason_;

        #endregion //data members
    }
}
