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
    public interface IOverlayGraphics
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
            overlayGraphics_ = overlayGraphics;
        }

        #endregion //constructor

        #region protected methods

        /// <summary>
        /// Empty, so the native overlay object stays with the commander.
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
        /// Native object
        /// </summary>
        unsafe private SWPlatform.Live.OverlayGraphics* overlayGraphics_;

        #endregion //data members
    }
    #endregion //Overlaygraphics

}
