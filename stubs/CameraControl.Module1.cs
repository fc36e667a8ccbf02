// Stand-in for the Win32 GDI, WGL and OpenGL functions and constants that 006's NetworkCamera
// (CameraControl) calls through its Module1, compiled into 006. A rendering context keeps its
// state (viewport, orthographic projection, clear colour, raster position, pixel zoom) and a back
// buffer bitmap of the viewport's size; SwapBuffers draws that buffer into the context's window.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Stubs;

internal struct RECT { public int left, top, right, bottom; }

internal struct PIXELFORMATDESCRIPTOR
{
    public ushort nSize, nVersion;
    public uint dwFlags;
    public byte iPixelType, cColorBits, iLayerType;
}

internal static unsafe partial class Module1
{
    public const uint GL_MODELVIEW = 0x1700, GL_PROJECTION = 0x1701, GL_COLOR_BUFFER_BIT = 0x4000;
    public const uint GL_UNSIGNED_BYTE = 0x1401, GL_BGR_EXT = 0x80E0;
    public const uint PFD_DOUBLEBUFFER = 0x1, PFD_DRAW_TO_WINDOW = 0x4, PFD_SUPPORT_OPENGL = 0x20;
    public const byte PFD_TYPE_RGBA = 0, PFD_MAIN_PLANE = 0;

    class GLContext
    {
        public Bitmap Back;
        public int ViewX, ViewY, ViewWidth, ViewHeight;
        public uint MatrixMode = GL_MODELVIEW;
        public double Left = -1, Right = 1, Bottom = -1, Top = 1;
        public Color Clear = Color.Black;
        public double RasterX, RasterY;
        public float ZoomX = 1, ZoomY = 1;
    }

    [ThreadStatic] static IntPtr currentDC_;
    [ThreadStatic] static IntPtr currentRC_;

    static GLContext Current
    {
        get { return currentRC_ == IntPtr.Zero ? null : (GLContext)GCHandle.FromIntPtr(((HGLRC__*)currentRC_)->Context).Target; }
    }

    public static HDC__* GetDC(HWND__* hWnd) { return Win32.GetDC(hWnd); }

    public static int ReleaseDC(HWND__* hWnd, HDC__* hDC) { return Win32.ReleaseDC(hWnd, hDC); }

    public static int GetClientRect(HWND__* hWnd, RECT* rect)
    {
        Size size = Win32.ClientSize((IntPtr)hWnd);
        rect->left = rect->top = 0;
        rect->right = size.Width;
        rect->bottom = size.Height;
        return 1;
    }

    /// <summary>The one pixel format offered (1: RGBA, double buffered, drawn to a window by OpenGL), or 0.</summary>
    public static int ChoosePixelFormat(HDC__* hDC, PIXELFORMATDESCRIPTOR* pfd)
    {
        const uint needed = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL;
        return hDC != null && (pfd->dwFlags & needed) == needed && pfd->iPixelType == PFD_TYPE_RGBA ? 1 : 0;
    }

    public static int SetPixelFormat(HDC__* hDC, int format, PIXELFORMATDESCRIPTOR* pfd)
    {
        if (hDC == null || format != 1) return 0;
        hDC->PixelFormat = format;
        return 1;
    }

    /// <summary>A context for the DC's window; null while the DC has no pixel format.</summary>
    public static HGLRC__* wglCreateContext(HDC__* hDC)
    {
        if (hDC == null || hDC->PixelFormat == 0) return null;
        HGLRC__* rc = (HGLRC__*)Marshal.AllocHGlobal(sizeof(HGLRC__));
        rc->Context = GCHandle.ToIntPtr(GCHandle.Alloc(new GLContext()));
        return rc;
    }

    public static int wglDeleteContext(HGLRC__* hRC)
    {
        GCHandle handle = GCHandle.FromIntPtr(hRC->Context);
        Bitmap back = ((GLContext)handle.Target).Back;
        if (back != null) back.Dispose();
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)hRC);
        return 1;
    }

    public static int wglMakeCurrent(HDC__* hDC, HGLRC__* hRC)
    {
        currentDC_ = (IntPtr)hDC;
        currentRC_ = (IntPtr)hRC;
        return 1;
    }

    public static HDC__* wglGetCurrentDC() { return (HDC__*)currentDC_; }

    public static HGLRC__* wglGetCurrentContext() { return (HGLRC__*)currentRC_; }

    /// <summary>Shows the back buffer of the current context in the DC's window.</summary>
    public static int SwapBuffers(HDC__* hDC)
    {
        GLContext gl = Current;
        if (hDC == null || gl == null || gl.Back == null) return 0;
        Win32.Draw(hDC->Window, (Bitmap)gl.Back.Clone());
        return 1;
    }

    public static void glViewport(int x, int y, int width, int height)
    {
        GLContext gl = Current;
        gl.ViewX = x; gl.ViewY = y; gl.ViewWidth = width; gl.ViewHeight = height;
        if (gl.Back != null) gl.Back.Dispose();
        gl.Back = width > 0 && height > 0 ? new Bitmap(x + width, y + height, PixelFormat.Format24bppRgb) : null;
    }

    /// <summary>Only the projection is kept; the model view stays the identity.</summary>
    public static void glMatrixMode(uint mode) { Current.MatrixMode = mode; }

    public static void glLoadIdentity()
    {
        GLContext gl = Current;
        if (gl.MatrixMode == GL_PROJECTION) { gl.Left = -1; gl.Right = 1; gl.Bottom = -1; gl.Top = 1; }
    }

    public static void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar)
    {
        GLContext gl = Current;
        if (gl.MatrixMode == GL_PROJECTION) { gl.Left = left; gl.Right = right; gl.Bottom = bottom; gl.Top = top; }
    }

    public static void glClearColor(float red, float green, float blue, float alpha)
    {
        Current.Clear = Color.FromArgb((int)(255 * red), (int)(255 * green), (int)(255 * blue));
    }

    public static void glClear(uint mask)
    {
        GLContext gl = Current;
        if ((mask & GL_COLOR_BUFFER_BIT) == 0 || gl.Back == null) return;
        using (Graphics g = Graphics.FromImage(gl.Back)) g.Clear(gl.Clear);
    }

    public static void glRasterPos2i(int x, int y)
    {
        GLContext gl = Current;
        gl.RasterX = gl.ViewX + (x - gl.Left) / (gl.Right - gl.Left) * (gl.ViewWidth - 1);
        gl.RasterY = gl.ViewY + (y - gl.Bottom) / (gl.Top - gl.Bottom) * (gl.ViewHeight - 1);
    }

    public static void glPixelZoom(float xfactor, float yfactor)
    {
        GLContext gl = Current;
        gl.ZoomX = xfactor; gl.ZoomY = yfactor;
    }

    /// <summary>
    /// Draws rows of BGR bytes (each row padded to 4 bytes), the first row at the raster position,
    /// the next ones upwards (downwards where the y zoom is negative), scaled by the pixel zoom.
    /// </summary>
    public static void glDrawPixels(int width, int height, uint format, uint type, void* pixels)
    {
        GLContext gl = Current;
        if (format != GL_BGR_EXT || type != GL_UNSIGNED_BYTE || gl.Back == null || width <= 0 || height <= 0) return;
        int stride = (width * 3 + 3) & ~3;
        using (Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb))
        using (Graphics g = Graphics.FromImage(gl.Back))
        {
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
                Buffer.MemoryCopy((byte*)pixels + y * stride, (byte*)data.Scan0 + y * data.Stride, data.Stride, width * 3);
            image.UnlockBits(data);
            // Window rows run top down, GL rows bottom up.
            float w = width * Math.Abs(gl.ZoomX), h = height * Math.Abs(gl.ZoomY);
            float x = (float)gl.RasterX, row = gl.Back.Height - 1 - (float)gl.RasterY;
            if (gl.ZoomY > 0) image.RotateFlip(RotateFlipType.RotateNoneFlipY);
            g.DrawImage(image, new RectangleF(x, gl.ZoomY > 0 ? row + 1 - h : row, w, h));
        }
    }

    /// <summary>Frees memory the native side allocated.</summary>
    public static void FreeNative(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
}
