using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    #region IMeasurementObjects

    /// <summary>
    /// Interface for accessing measurement objects.
    /// </summary>
    public interface IMeasurementObjects
    {

        /// <summary>
        /// Retrieves spots from camera.
        /// </summary>
        /// <returns> Spots container. </returns>
        Spots GetSpots();

        /// <summary>
        /// Retrieves boxes from camera.
        /// </summary>
        /// <returns> Boxes container. </returns>
        Boxes GetBoxes();

        /// <summary>
        /// Retrieves grid from camera.
        /// </summary>
        /// <returns> Grid container. </returns>
        Grid GetGrid();

        /// <summary>
        /// Retrieves diffs from camera.
        /// </summary>
        /// <returns> Diffs container. </returns>
        Diffs GetDiffs();

        /// <summary>
        /// Retrieves reftemps from camera.
        /// </summary>
        /// <returns> Reftemps container. </returns>
        RefTemps GetRefTemps();

        /// <summary>
        /// Retrieves isotherms from camera.
        /// </summary>
        /// <returns> Isotherms container. </returns>
        Isotherms GetIsotherms();

    }
    #endregion //IMeasurementObjects

    #region MeasurementObjects

    /// <summary>
    /// Wrapper class for accessing measurement objects.
    /// </summary>
    class MeasurementObjects : IMeasurementObjects, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="measurementObjects"> Holds the facility interface </param>
        unsafe public MeasurementObjects(SWPlatform.Live.MeasurementObjects* measurementObjects)
        {
            // Each child is read from a shared-pointer field at a fixed byte offset in the native
            // object, so the offsets must match the native layout exactly.
            measurementObjects_ = measurementObjects;
            // Offset 4 holds the spots shared pointer; the 8-byte step between fields fits a
            // 32-bit two-pointer shared pointer.
            SWPlatform.Live.Spots* spots = Module1.GetSpotsPtr((boost.SpotsSharedPtr*)((byte*)measurementObjects_ + 4));
            spots_ = new Spots(spots);
            // Offset 12 holds the boxes shared pointer.
            SWPlatform.Live.Boxes* boxes = Module1.GetBoxesPtr((boost.BoxesSharedPtr*)((byte*)measurementObjects_ + 12));
            boxes_ = new Boxes(boxes);
            // Offset 20 holds the grid shared pointer.
            SWPlatform.Live.Grid* grid = Module1.GetGridPtr((boost.GridSharedPtr*)((byte*)measurementObjects_ + 20));
            grid_ = new Grid(grid);
            // Offset 36 holds the diff shared pointer; it comes after isotherms at 28 in memory
            // even though it is read earlier.
            SWPlatform.Live.Diff* diffs = Module1.GetDiffPtr((boost.DiffSharedPtr*)((byte*)measurementObjects_ + 36));
            this.diffs_ = new Diffs(diffs);
            // Offset 44 holds the reftemp shared pointer, the last of the six slots.
            SWPlatform.Live.RefTemp* refTemps = Module1.GetRefTempPtr((boost.RefTempSharedPtr*)((byte*)measurementObjects_ + 44));
            this.refTemps_ = new RefTemps(refTemps);
            // Offset 28 holds the isotherm shared pointer, which sits between grid and diff in the
            // native layout.
            SWPlatform.Live.Isotherm* isotherms = Module1.GetIsothermPtr((boost.IsothermSharedPtr*)((byte*)measurementObjects_ + 28));
            this.isotherms_ = new Isotherms(isotherms);
        }
        #endregion //constructor

        #region public methods

        /// <summary>
        /// Retrieves spots from camera.
        /// </summary>
        /// <returns> Spots container. </returns>
        public virtual Spots GetSpots()
        {
            // Returns the same instance on every call; it is created once in the constructor.
            Spots result = spots_;
            return result;
        }

        /// <summary>
        /// Retrieves boxes from camera.
        /// </summary>
        /// <returns> Boxes container. </returns>
        public virtual Boxes GetBoxes()
        {
            Boxes result = boxes_;
            return result;
        }

        /// <summary>
        /// Retrieves grid from camera.
        /// </summary>
        /// <returns> Grid container. </returns>
        public virtual Grid GetGrid()
        {
            Grid result = grid_;
            return result;
        }

        /// <summary>
        /// Retrieves diffs from camera.
        /// </summary>
        /// <returns> Diffs container. </returns>
        public virtual Diffs GetDiffs()
        {
            Diffs result = diffs_;
            return result;
        }

        /// <summary>
        /// Retrieves reftemps from camera.
        /// </summary>
        /// <returns> Reftemps container. </returns>
        public virtual RefTemps GetRefTemps()
        {
            RefTemps result = refTemps_;
            return result;
        }

        /// <summary>
        /// Retrieves isotherms from camera.
        /// </summary>
        /// <returns> Isotherms container. </returns>
        public virtual Isotherms GetIsotherms()
        {
            Isotherms result = isotherms_;
            return result;
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// Empty, so the child wrappers and the native object are not released here; the native
        /// commander owns them.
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
        /// Borrowed from the commander; every child pointer depends on it staying alive.
        /// </summary>
        unsafe private SWPlatform.Live.MeasurementObjects* measurementObjects_;    ///< Native measurement objects
        Spots spots_;    ///< spots container (NPS spot)
        Boxes boxes_;    ///< boxes container (Measurement ranges)
        Grid grid_;      ///< grid container (model2 only)
        Diffs diffs_;    ///< diffs container (model2 only)
        RefTemps refTemps_;	 ///< reftemps container (model2 only)
        Isotherms isotherms_;    ///< isotherms container

        #endregion //data members
    }
    #endregion //MeasurementObjects
}
