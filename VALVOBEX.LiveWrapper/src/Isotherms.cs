/*
 * Wraps the native isotherms behind a raw pointer, with calls keyed by index that forward to
 * Module1. The calls cover activation, label, calculation mask, type, lower and upper limits,
 * transparency and color, plus string lists of supported types and colors. ISO_TYPE crosses as an
 * int. The class keeps no state other than the pointer and does not implement IDisposable.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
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
            // Stored as given. There is no Dispose, and the class never deletes it.
            isotherms_ = isotherms;
        }
        #endregion //constructor

        #region nested types
        /// <summary>
        /// Type definition specifying isotherm view type.
        /// </summary>
        public enum ISO_TYPE
        {
            Below = 0,      // Color below limit.
            Above = 1,      // Color above limit.
            Interval = 2,   // Colors between limits.
            /// <summary>
            /// LT, GT and WITHIN_RANGE are aliases of Below, Above and Interval, with the same
            /// values 0, 1 and 2.
            /// </summary>
            LT = Below, GT = Above, WITHIN_RANGE = Interval
        }
        #endregion // nested types

        #region public methods

        public unsafe int Count()
        {
            int result = Module1.IsothermCount(isotherms_);
            return result;
        }

        public unsafe void Activate(int index, bool active)
        {
            Module1.IsothermActivate(isotherms_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            bool result = Module1.IsothermIsActive(isotherms_, index);
            return result;
        }

        public unsafe String GetLabel(int index)
        {
            String result = Module1.IsothermGetLabel(isotherms_, index);
            return result;
        }

        public unsafe void SetLabel(int index, String label)
        {
            Module1.IsothermSetLabel(isotherms_, index, label);
        }

        /// <summary>
        /// The calculation mask is a raw int passed through unchanged. The wrapper defines no bits
        /// for it.
        /// </summary>
        public unsafe int GetCalcMask(int index)
        {
            int result = Module1.IsothermGetCalcMask(isotherms_, index);
            return result;
        }

        public unsafe void SetCalcMask(int index, int mask)
        {
            Module1.IsothermSetCalcMask(isotherms_, index, mask);
        }

        /// <summary>
        /// GetType takes an index, so it overloads object.GetType() without replacing it. Calling
        /// GetType() with no argument still returns the CLR type.
        /// </summary>
        public unsafe ISO_TYPE GetType(int index)
        {
            ISO_TYPE result = (ISO_TYPE)Module1.IsothermGetType(isotherms_, index);
            return result;
        }

        public unsafe void SetType(int index, ISO_TYPE type)
        {
            Module1.IsothermSetType(isotherms_, index, (int)type);
        }

        /// <summary>
        /// Lower and upper limits are set by separate calls and are not checked against each other
        /// here.
        /// </summary>
        public unsafe double GetLimitLow(int index)
        {
            double result = Module1.IsothermGetLimitLow(isotherms_, index);
            return result;
        }

        public unsafe void SetLimitLow(int index, double limit)
        {
            Module1.IsothermSetLimitLow(isotherms_, index, limit);
        }

        public unsafe double GetLimitUpper(int index)
        {
            double result = Module1.IsothermGetLimitUpper(isotherms_, index);
            return result;
        }

        public unsafe void SetLimitUpper(int index, double limit)
        {
            Module1.IsothermSetLimitUpper(isotherms_, index, limit);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetTransparent(int index)
        {
            bool result = Module1.IsothermGetTransparent(isotherms_, index);
            return result;
        }

        public unsafe void SetTransparent(int index, bool transparent)
        {
            Module1.IsothermSetTransparent(isotherms_, index, transparent);
        }

        /// <summary>
        /// The color is an int. GetColors returns the available colors as a string, which the
        /// wrapper does not parse.
        /// </summary>
        public unsafe int GetColor(int index)
        {
            int result = Module1.IsothermGetColor(isotherms_, index);
            return result;
        }

        public unsafe void SetColor(int index, int color)
        {
            Module1.IsothermSetColor(isotherms_, index, color);
        }

        /// <summary>
        /// Both list methods take an index, so the lists are fetched per isotherm.
        /// </summary>
        public unsafe String GetSupportedIsothermTypes(int index)
        {
            String result = Module1.IsothermGetSupportedIsothermTypes(isotherms_, index);
            return result;
        }

        public unsafe String GetColors(int index)
        {
            String result = Module1.IsothermGetColors(isotherms_, index);
            return result;
        }

        #endregion //public methods

        #region data members

        /// <summary>
        /// The only field, and never cleared.
        /// </summary>
        unsafe private SWPlatform.Live.Isotherm* isotherms_;  /// Native measurement objects

        #endregion //data members
    }
}
