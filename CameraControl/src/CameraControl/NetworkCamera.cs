/*
 * Sets up and tears down an OpenGL rendering context on a caller-supplied window handle, sets a
 * pixel-per-unit 2D projection, and guards shared state with a write lock. ActivateOpenGLRendering
 * first runs DeactivateOpenGLRendering to drop any earlier context. It then gets a device context,
 * sets its pixel format, and creates a rendering context and makes it current. If any step fails,
 * it rolls back through the same teardown and returns false. Deactivate must receive the same
 * window handle whose device context was obtained, because ReleaseDC uses that handle.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using msclr.interop;

namespace CameraControl
{
    public unsafe delegate void NativeHandlerNewImage(byte* pImageData, int size);

    public partial class NetworkCamera
    {
        NativeHandlerNewImage m_handlerNewImage;
        GCHandle m_refHandleNewImage;
     
        unsafe RtpCamera* m_camera;
        unsafe HWND__* m_hWnd;
        unsafe HDC__* m_hDC;
        unsafe HGLRC__* m_hRC;

        byte[] m_ImageData;

        System.Threading.ReaderWriterLockSlim m_readerWriterLockSlim;


        public unsafe NetworkCamera()
        {
            m_camera = null;

            m_hWnd = null;
            m_hDC = null;
            m_hRC = null;

            // SupportsRecursion lets a thread that already holds the write lock call Lock again
            // without a LockRecursionException.
            m_readerWriterLockSlim = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }


        #region Render
        public unsafe bool ActivateOpenGLRendering(IntPtr hwnd)
        {
            // Tearing down first means calling Activate again replaces the previous context
            // instead of leaving it alive.
            DeactivateOpenGLRendering(hwnd);

            m_hWnd = (HWND__*)hwnd.ToPointer();
            m_hDC = Module1.GetDC(m_hWnd);

            if (m_hDC == null)
            {
                DeactivateOpenGLRendering(hwnd);
                return false;
            }

            if (!SetDCPixelFormat(m_hDC))
            {
                DeactivateOpenGLRendering(hwnd);
                return false;
            }

            m_hRC = Module1.wglCreateContext(m_hDC);

            if (m_hRC == null)
            {
                DeactivateOpenGLRendering(hwnd);
                return false;
            }

            // wglMakeCurrent returns zero on failure, and the context just created is then deleted
            // by the teardown.
            if (Module1.wglMakeCurrent(m_hDC, m_hRC) == 0)
            {
                DeactivateOpenGLRendering(hwnd);
                return false;
            }

            return true;
        }

        public unsafe bool DeactivateOpenGLRendering(IntPtr hwnd)
        {
            if (m_hRC != null)
            {
                // The context is unbound from the thread before it is deleted.
                Module1.wglMakeCurrent(null, null);
                Module1.wglDeleteContext(m_hRC);
                m_hRC = null;
            }

            if (m_hDC != null)
            {
                // This uses the passed handle, not m_hWnd.
                Module1.ReleaseDC((HWND__*)hwnd.ToPointer(), m_hDC);
                m_hDC = null;
            }

            return true;
        }

        public void Resize(int width, int height)
        {
            Module1.glViewport(0, 0, width, height);

            Module1.glMatrixMode(Module1.GL_PROJECTION);
            Module1.glLoadIdentity();

            // For example, width 640 maps x to 0 through 639, so one unit is one pixel with the
            // origin at the bottom-left.
            Module1.glOrtho(0.0, (float)width - 1.0, // left, right
                0.0, (float)height - 1.0, // bottom, top
                -1.0, 1.0); // near, far

            Module1.glMatrixMode(Module1.GL_MODELVIEW);
        }

        void ClearBackground()
        {
            Module1.glClearColor(0.5f, 0.5f, 0.5f, 0.0f);
            Module1.glClear(Module1.GL_COLOR_BUFFER_BIT);
        }
        #endregion

        #region Render Thread and Functions
        void Lock()
        {
            if (m_readerWriterLockSlim != null) m_readerWriterLockSlim.EnterWriteLock();
        }

        void UnLock()
        {
            // Checking IsWriteLockHeld turns UnLock into a no-op for a thread that holds no write
            // lock, so ExitWriteLock does not throw. Under recursion, each call releases only one
            // level.
            if (m_readerWriterLockSlim != null)
                if (m_readerWriterLockSlim.IsWriteLockHeld) m_readerWriterLockSlim.ExitWriteLock();
        }
        #endregion
    }
}
