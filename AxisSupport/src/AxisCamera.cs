/*
 * Wraps a native capture-and-render session, held as a pointer, together with the window it draws
 * into. Each public operation first checks that the session pointer is non-null. When it is null,
 * the operation does nothing or returns false. The play state read from the session decides
 * whether Freeze and Continue act. Disposal stops the session through ReleaseCamera.
 */
namespace AxisSupport
{
    public unsafe partial class AxisCamera : System.IDisposable
    {
        /// <summary>
        /// Null means there is no session, and every operation checks this before making a native
        /// call.
        /// </summary>
        private CVMR_Capture* vmr_capture;
        /// <summary>
        /// The window handle is used for resizing, repainting and positioning, and only
        /// SetDisplayWindow assigns it.
        /// </summary>
        private HWND__* hWnd;

        public AxisCamera() { vmr_capture = null; }

        private void ReleaseCamera() { Stop(); }

        public bool isConnected()
        {
            if (vmr_capture != null)
                return true;
            else
                return false;
        }

        public void Resize()
        {
            if (vmr_capture != null)
            {
                NativeMethods.ResizeRenderer(vmr_capture, hWnd);
            }
        }

        public void Repaint()
        {
            if (vmr_capture != null)
            {
                // The device context is fetched for each repaint and released right after, so each
                // GetDC is paired with a ReleaseDC.
                HDC__* hdc = NativeMethods.GetDC(hWnd);
                NativeMethods.RepaintRenderer(vmr_capture, hWnd, hdc);
                NativeMethods.ReleaseDC(hWnd, hdc);
            }
        }

        public void Freeze()
        {
            if (vmr_capture != null)
            {
                PLAYSTATE* state = NativeMethods.GetState(vmr_capture);
                // Only a running session is paused, and a paused or stopped session is left as it
                // is.
                if (*state == PLAYSTATE.RUNNING)
                {
                    NativeMethods.Pause(vmr_capture);
                }
            }
        }

        public void Continue()
        {
            if (vmr_capture != null)
            {
                PLAYSTATE* state = NativeMethods.GetState(vmr_capture);
                if (*state == PLAYSTATE.PAUSED)
                {
                    // A paused session is resumed through Run, which switches a paused graph
                    // back to running.
                    NativeMethods.Run(vmr_capture);
                }
                else if (*state == PLAYSTATE.STOPPED)
                {
                    // A stopped session is also started here, so Continue acts both as resume and
                    // as start.
                    NativeMethods.Run(vmr_capture);
                }
            }
        }

        public bool SetDisplayWindow(System.IntPtr newDisplayWindow)
        {
            if (isConnected() && vmr_capture != null)
            {
                // The handle is stored before positioning so that later Resize and Repaint calls
                // target this same window.
                hWnd = (HWND__*)newDisplayWindow.ToPointer();
                NativeMethods.SetRendererPosition(vmr_capture, hWnd);
                return true;
            }
            // With no session, the stored window stays unchanged.
            return false;
        }

        protected virtual void Dispose(bool disposing)
        {
            // ReleaseCamera runs only on explicit disposal, and a call with disposing set to false
            // releases nothing.
            if (disposing)
            {
                ReleaseCamera();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
