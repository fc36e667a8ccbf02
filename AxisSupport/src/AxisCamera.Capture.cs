using System.Drawing;
using System.Drawing.Imaging;

namespace AxisSupport
{
    public unsafe partial class AxisCamera
    {
        /// <summary>
        /// Opens the camera's video at the address and renders it into the window; a session
        /// already open is stopped first.
        /// </summary>
        public void Start(System.IntPtr hwnd, string ip)
        {
            Stop();

            hWnd = (HWND__*)hwnd.ToPointer();
            vmr_capture = NativeMethods.CreateCapture(ip);
            NativeMethods.SetRendererPosition(vmr_capture, hWnd);
            NativeMethods.Run(vmr_capture);
        }

        public void Stop()
        {
            if (vmr_capture != null)
            {
                NativeMethods.Stop(vmr_capture);
                NativeMethods.DeleteCapture(vmr_capture);
                vmr_capture = null;
            }
        }

        /// <summary>
        /// A bitmap of the frame shown; null without a session or before the first frame.
        /// </summary>
        public Bitmap Grab()
        {
            if (vmr_capture == null) return null;

            byte* dib = NativeMethods.GetCurrentImage(vmr_capture);
            if (dib == null) return null;

            BITMAPINFOHEADER* header = (BITMAPINFOHEADER*)dib;
            int width = header->biWidth, height = header->biHeight;
            Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // The rows of the DIB run bottom up.
            for (int y = 0; y < height; y++)
            {
                System.Buffer.MemoryCopy(dib + header->biSize + (height - 1 - y) * 4 * width, (byte*)data.Scan0 + y * data.Stride, data.Stride, 4 * width);
            }
            image.UnlockBits(data);
            NativeMethods.CoTaskMemFree(dib);

            return image;
        }
    }
}
