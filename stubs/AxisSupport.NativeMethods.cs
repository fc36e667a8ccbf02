// Stand-in for the native DirectShow capture of 004 (AxisSupport): the VMR capture graph
// (CVMR_Capture) that receives an Axis network camera's video and renders it into a window, its
// PLAYSTATE, and the NativeMethods 004 calls on it; compiled into 004. The video comes from the
// stand-in camera at the address (stubs/StandInCamera.cs): a plain grey picture of its scene,
// about ten frames a second while running, drawn into the window scaled to its client area.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using Stubs;

namespace AxisSupport
{
    internal enum PLAYSTATE { STOPPED, PAUSED, RUNNING }

    /// <summary>Camera: index in StandInCamera.All (-1: none answers at the address).</summary>
    internal struct CVMR_Capture
    {
        public int Camera;
        public PLAYSTATE State;
        public IntPtr Window;
        public IntPtr Graph;
    }

    internal struct BITMAPINFOHEADER
    {
        public int biSize, biWidth, biHeight;
        public short biPlanes, biBitCount;
        public int biCompression, biSizeImage, biXPelsPerMeter, biYPelsPerMeter, biClrUsed, biClrImportant;
    }

    internal static unsafe class NativeMethods
    {
        class Graph
        {
            public Thread Thread;
            public volatile bool Open = true;
            public Bitmap Current;
        }

        static Graph GraphOf(CVMR_Capture* capture) { return (Graph)GCHandle.FromIntPtr(capture->Graph).Target; }

        /// <summary>A stopped capture graph on the camera at the address.</summary>
        public static CVMR_Capture* CreateCapture(string address)
        {
            CVMR_Capture* capture = (CVMR_Capture*)Marshal.AllocHGlobal(sizeof(CVMR_Capture));
            capture->Camera = StandInCamera.All.IndexOf(StandInCamera.Find(address));
            capture->State = PLAYSTATE.STOPPED;
            capture->Window = IntPtr.Zero;
            var graph = new Graph();
            graph.Thread = new Thread(() => Capture(capture, graph)) { IsBackground = true, Name = "VMR " + address };
            capture->Graph = GCHandle.ToIntPtr(GCHandle.Alloc(graph));
            graph.Thread.Start();
            return capture;
        }

        static void Capture(CVMR_Capture* capture, Graph graph)
        {
            while (graph.Open)
            {
                if (capture->Camera >= 0 && capture->State == PLAYSTATE.RUNNING)
                {
                    StandInCamera source = StandInCamera.All[capture->Camera];
                    Bitmap frame = source.Frame(2, source.Get("CameraControl.Level", 310.0), source.Get("CameraControl.Span", 40.0), false);
                    // A frame taken while pausing is dropped.
                    if (capture->State != PLAYSTATE.RUNNING) frame.Dispose();
                    else
                    {
                        lock (graph)
                        {
                            if (graph.Current != null) graph.Current.Dispose();
                            graph.Current = frame;
                        }
                        Present(capture, capture->Window);
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>Draws the current frame into the window.</summary>
        static void Present(CVMR_Capture* capture, IntPtr window)
        {
            Graph graph = GraphOf(capture);
            Bitmap copy;
            lock (graph) copy = graph.Current == null ? null : (Bitmap)graph.Current.Clone();
            if (copy != null && window != IntPtr.Zero) Win32.Draw(window, copy);
        }

        public static void DeleteCapture(CVMR_Capture* capture)
        {
            GCHandle handle = GCHandle.FromIntPtr(capture->Graph);
            var graph = (Graph)handle.Target;
            graph.Open = false;
            graph.Thread.Join();
            if (graph.Current != null) graph.Current.Dispose();
            handle.Free();
            Marshal.FreeHGlobal((IntPtr)capture);
        }

        public static void Run(CVMR_Capture* capture) { capture->State = PLAYSTATE.RUNNING; }

        public static void Pause(CVMR_Capture* capture) { capture->State = PLAYSTATE.PAUSED; }

        public static void Stop(CVMR_Capture* capture) { capture->State = PLAYSTATE.STOPPED; }

        public static PLAYSTATE* GetState(CVMR_Capture* capture) { return &capture->State; }

        /// <summary>Renders the video into the window from now on.</summary>
        public static void SetRendererPosition(CVMR_Capture* capture, HWND__* hWnd)
        {
            capture->Window = (IntPtr)hWnd;
            Present(capture, capture->Window);
        }

        public static void ResizeRenderer(CVMR_Capture* capture, HWND__* hWnd) { Present(capture, (IntPtr)hWnd); }

        public static void RepaintRenderer(CVMR_Capture* capture, HWND__* hWnd, HDC__* hDC)
        {
            if (hDC != null) Present(capture, hDC->Window);
        }

        public static HDC__* GetDC(HWND__* hWnd) { return Win32.GetDC(hWnd); }

        public static int ReleaseDC(HWND__* hWnd, HDC__* hDC) { return Win32.ReleaseDC(hWnd, hDC); }

        /// <summary>
        /// The frame shown, as a packed DIB (header, then 32-bit rows bottom up), allocated with
        /// CoTaskMemAlloc; null before the first frame.
        /// </summary>
        public static byte* GetCurrentImage(CVMR_Capture* capture)
        {
            Graph graph = GraphOf(capture);
            lock (graph)
            {
                if (graph.Current == null) return null;
                int width = graph.Current.Width, height = graph.Current.Height;
                byte* dib = (byte*)Marshal.AllocCoTaskMem(sizeof(BITMAPINFOHEADER) + 4 * width * height);
                BITMAPINFOHEADER* header = (BITMAPINFOHEADER*)dib;
                *header = new BITMAPINFOHEADER { biSize = sizeof(BITMAPINFOHEADER), biWidth = width, biHeight = height, biPlanes = 1, biBitCount = 32, biSizeImage = 4 * width * height };
                BitmapData data = graph.Current.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                for (int y = 0; y < height; y++)
                    Buffer.MemoryCopy((byte*)data.Scan0 + y * data.Stride, dib + header->biSize + (height - 1 - y) * 4 * width, 4 * width, 4 * width);
                graph.Current.UnlockBits(data);
                return dib;
            }
        }

        public static void CoTaskMemFree(void* p) { Marshal.FreeCoTaskMem((IntPtr)p); }
    }
}
