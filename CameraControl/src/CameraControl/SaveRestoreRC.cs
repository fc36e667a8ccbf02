/*
 * Temporarily switches the thread's current OpenGL device and rendering context. The constructor
 * records the current pair and makes the given pair current, and Dispose makes the recorded pair
 * current again, so the class suits a using block.
 */
using System;

namespace CameraControl
{
    public class SaveRestoreRC:IDisposable
    {
        unsafe HDC__* m_oldDC;
        unsafe HGLRC__* m_oldRC;

        public unsafe SaveRestoreRC(HDC__* hDC, HGLRC__* hRC)
        {
            m_oldDC = Module1.wglGetCurrentDC();
            m_oldRC = Module1.wglGetCurrentContext();
            Module1.wglMakeCurrent(hDC, hRC);
        }

        #region IDisposable Members

        unsafe void restoreDevice()
        {
            // If no context was current at construction, nothing is restored and the given context
            // stays current.
            if (m_oldDC != null && m_oldRC != null)
            {
                Module1.wglMakeCurrent(m_oldDC, m_oldRC);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                restoreDevice();
            }
        }
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
