// Stand-in for the Win32 window handles (HWND, HDC, HGLRC) that 006 (CameraControl) and 004
// (AxisSupport) hand to the native GDI, OpenGL and DirectShow functions, and for GetDC/ReleaseDC and
// the drawing of a frame into a window. Under Mono a window is a Windows Forms control found by
// its handle; a frame is drawn on it on the control's own thread, scaled to its client area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>A window: the pointer is the control's handle.</summary>
public struct HWND__ { public int unused; }

/// <summary>A device context of a window, with the pixel format set on it (0: none yet).</summary>
public struct HDC__ { public IntPtr Window; public int PixelFormat; }

/// <summary>An OpenGL rendering context: a handle of its state (kept by the 006 stand-in).</summary>
public struct HGLRC__ { public IntPtr Context; }

namespace Stubs
{
    public static unsafe class Win32
    {
        static readonly Dictionary<IntPtr, Bitmap> pending_ = new Dictionary<IntPtr, Bitmap>();

        /// <summary>A device context of the window; null where the handle is no window.</summary>
        public static HDC__* GetDC(HWND__* hWnd)
        {
            if (Control.FromHandle((IntPtr)hWnd) == null) return null;
            HDC__* dc = (HDC__*)Marshal.AllocHGlobal(sizeof(HDC__));
            dc->Window = (IntPtr)hWnd;
            dc->PixelFormat = 0;
            return dc;
        }

        /// <summary>Releases a device context taken from that same window (1), else nothing (0).</summary>
        public static int ReleaseDC(HWND__* hWnd, HDC__* hDC)
        {
            if (hDC == null || hDC->Window != (IntPtr)hWnd) return 0;
            Marshal.FreeHGlobal((IntPtr)hDC);
            return 1;
        }

        public static Size ClientSize(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            return control == null ? Size.Empty : control.ClientSize;
        }

        /// <summary>
        /// Draws the frame (which it then owns) into the window, scaled to its client area, on the
        /// window's thread. Only the latest frame waits to be drawn.
        /// </summary>
        public static void Draw(IntPtr hWnd, Bitmap frame)
        {
            Control control = Control.FromHandle(hWnd);
            Bitmap waiting;
            lock (pending_)
            {
                if (pending_.TryGetValue(hWnd, out waiting)) waiting.Dispose();
                pending_[hWnd] = frame;
            }
            if (waiting != null) return;
            try
            {
                if (control == null || control.IsDisposed || !control.IsHandleCreated) throw new InvalidOperationException();
                control.BeginInvoke((MethodInvoker)delegate
                {
                    Bitmap latest;
                    lock (pending_) { latest = pending_[hWnd]; pending_.Remove(hWnd); }
                    using (latest)
                        if (!control.IsDisposed)
                            using (Graphics g = control.CreateGraphics())
                                g.DrawImage(latest, control.ClientRectangle);
                });
            }
            catch (InvalidOperationException)
            {
                // The window is gone: the frame is dropped.
                lock (pending_)
                    if (pending_.TryGetValue(hWnd, out waiting)) { waiting.Dispose(); pending_.Remove(hWnd); }
            }
        }
    }
}
