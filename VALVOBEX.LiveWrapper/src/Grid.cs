/*
 * Wraps a native grid behind a raw pointer. Set sends a byte array with its column and row counts,
 * and Get returns an array and fills both counts through ref parameters. IsValid asks the native
 * side about the grid. Dispose releases nothing.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper for management of grid objects (not support on normal camera).
    /// </summary>
    unsafe public class Grid : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "grid"> Native grid object </param>
        public unsafe Grid(SWPlatform.Live.Grid* grid)
        {
            grid_ = grid;
        }
        #endregion //constructor

        #region public methods

        public unsafe void Set(int columns, int rows, byte[] grid)
        {
            // Columns, rows and the array go to the native side unchanged, with no length check
            // here.
            Module1.GridSet(grid_, columns, rows, grid);
        }

        public unsafe byte[] Get(ref int columns, ref int rows)
        {
            // columns and rows are overwritten through ref by the native call, so their incoming
            // values need not be meaningful.
            byte[] result = Module1.GridGet(grid_, ref columns, ref rows);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsValid()
        {
            // Asked fresh each call; the wrapper keeps no validity state.
            bool result = Module1.GridIsValid(grid_);
            return result;
        }

        #endregion //public methods

        #region protected methods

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

        unsafe private SWPlatform.Live.Grid* grid_;  /// Native measurement objects

        #endregion //data members
    }

}
