/*
 * Wraps native overlay drawing behind a raw pointer. The four IOverlayGraphics methods clear the
 * overlay or draw a rectangle, an ellipse or part of a bitmap, and pass System.Drawing rectangles
 * to Module1 as they are. The class adds public show and hide pairs for overlay items such as
 * camera label, scale, date and time, the object parameters, lens, grid and result table, plus a
 * master flag that hides the graphics. Each pair is a bool setter and getter forwarded to its own
 * native call. No state is kept on the managed side, and Dispose releases nothing.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    #region IOverlayGraphics
    /// <summary>
    /// Interface for camera overlay graphics.
    /// </summary>
    public partial interface IOverlayGraphics
    {
        #region methods

        /// <summary>
        /// Clears the drawing area. 
        /// </summary>
        void Clear();

        /// <summary>
        /// Draw a rectangle. 
        /// </summary>
        /// <param name="rectangle"> See RectangleF </param>
        void DrawRectangle(System.Drawing.RectangleF rectangle);

        /// <summary>
        /// Draw an ellipse. 
        /// </summary>
        /// <param name="rectangle"> The ellipse bounding box. </param>
        void DrawEllipse(System.Drawing.RectangleF rectangle);

        /// <summary>
        /// Draw an image. 
        /// </summary>
        /// <param name="targetRectangle"> The target destiny drawing rectangle. </param>
        /// <param name="sourceRectangle"> The source rectangle on the source bitmap. </param>
        /// <param name="bitmap"> The raw bitmap of the image. </param>
        void DrawImage(System.Drawing.RectangleF targetRectangle,
                        System.Drawing.RectangleF sourceRectangle,
                        System.Drawing.Bitmap bitmap);
        #endregion //public methods
    }
    #endregion //IOverlayGraphics

    #region OverlayGraphics

    /// <summary>
    /// Wrapper class for overlay graphics functionality.
    /// </summary>
    partial class OverlayGraphics : IOverlayGraphics, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="overlayGraphics"> Holds the facility interface </param>
        unsafe public OverlayGraphics(SWPlatform.Live.OverlayGraphics* overlayGraphics)
        {
            // Stored as given and never deleted by this class.
            overlayGraphics_ = overlayGraphics;
        }

        #endregion //constructor

        #region public methods

        public unsafe void Clear()
        {
            // Takes no region, so the whole overlay drawing area is cleared by one native call.
            Module1.OverlayGraphicsClear(overlayGraphics_);
        }

        public unsafe void DrawRectangle(System.Drawing.RectangleF rectangle)
        {
            // RectangleF carries float coordinates, which are passed through without rounding
            // here.
            Module1.OverlayGraphicsDrawRectangle(overlayGraphics_, rectangle);
        }

        public unsafe void DrawEllipse(System.Drawing.RectangleF rectangle)
        {
            // The rectangle is the ellipse's bounding box. A square one, such as x 10, y 10, width
            // 20, height 20, gives a circle of diameter 20.
            Module1.OverlayGraphicsDrawEllipse(overlayGraphics_, rectangle);
        }

        public unsafe void DrawImage(System.Drawing.RectangleF targetRectangle, System.Drawing.RectangleF sourceRectangle, System.Drawing.Bitmap bitmap)
        {
            // The wrapper neither crops nor scales: both rectangles and the bitmap go to the
            // native call together.
            Module1.OverlayGraphicsDrawImage(overlayGraphics_, targetRectangle, sourceRectangle, bitmap);
        }

        /// <summary>
        /// The master hide flag is independent of the per-item show flags below. The wrapper
        /// changes none of them when it is set.
        /// </summary>
        public unsafe void SetHideGraphics([MarshalAs(UnmanagedType.U1)] bool hide)
        {
            Module1.OverlayGraphicsSetHideGraphics(overlayGraphics_, hide);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetHideGraphics()
        {
            // Read fresh from the native side, so it reflects the current native state.
            bool result = Module1.OverlayGraphicsGetHideGraphics(overlayGraphics_);

            return result;
        }

        /// <summary>
        /// Each show flag from here on is written and read by its own native pair. The wrapper
        /// caches none of them, so a getter reports the native value at the time of the call.
        /// </summary>
        public unsafe void SetShowCameraLabel([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowCameraLabel(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowCameraLabel()
        {
            bool result = Module1.OverlayGraphicsGetShowCameraLabel(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowScale([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowScale(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowScale()
        {
            bool result = Module1.OverlayGraphicsGetShowScale(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowDateTime([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowDateTime(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowDateTime()
        {
            bool result = Module1.OverlayGraphicsGetShowDateTime(overlayGraphics_);

            return result;
        }

        /// <summary>
        /// The emissivity, distance, reflected temperature, atmosphere temperature and humidity
        /// flags control only whether those values are shown. The values themselves are set
        /// elsewhere, for example through ObjectParameters.
        /// </summary>
        public unsafe void SetShowEmissivity([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowEmissivity(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowEmissivity()
        {
            bool result = Module1.OverlayGraphicsGetShowEmissivity(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowDistance([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowDistance(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowDistance()
        {
            bool result = Module1.OverlayGraphicsGetShowDistance(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowReflectedTemperature([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowReflectedTemperature(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowReflectedTemperature()
        {
            bool result = Module1.OverlayGraphicsGetShowReflectedTemperature(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowAtmosphereTemperature([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowAtmosphereTemperature(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowAtmosphereTemperature()
        {
            bool result = Module1.OverlayGraphicsGetShowAtmosphereTemperature(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowRelativeHumidity([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowRelativeHumidity(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowRelativeHumidity()
        {
            bool result = Module1.OverlayGraphicsGetShowRelativeHumidity(overlayGraphics_);

            return result;
        }

        public unsafe void SetShowLens([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowLens(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowLens()
        {
            bool result = Module1.OverlayGraphicsGetShowLens(overlayGraphics_);

            return result;
        }

        /// <summary>
        /// This flag only controls display. Grid contents are set through the Grid wrapper.
        /// </summary>
        public unsafe void SetShowGrid([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowGrid(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowGrid()
        {
            bool result = Module1.OverlayGraphicsGetShowGrid(overlayGraphics_);

            return result;
        }

        /// <summary>
        /// Like the other show flags, it takes effect through the native setter alone.
        /// </summary>
        public unsafe void SetShowResultTable([MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.OverlayGraphicsSetShowResultTable(overlayGraphics_, show);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetShowResultTable()
        {
            bool result = Module1.OverlayGraphicsGetShowResultTable(overlayGraphics_);

            return result;
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves overlayGraphics_ and the native object untouched.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path calls DoDispose.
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
            // Commander calls this first in its DoDispose. It has no effect on the native object.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// Native object
        /// </summary>
        unsafe private SWPlatform.Live.OverlayGraphics* overlayGraphics_;

        #endregion //data members
    }
    #endregion //Overlaygraphics

}
