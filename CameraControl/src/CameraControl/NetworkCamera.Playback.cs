using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using msclr.interop;

namespace CameraControl
{
    public partial class NetworkCamera
    {
        int m_viewWidth;
        int m_viewHeight;
        int m_imageWidth;
        int m_imageHeight;

        #region Connection
        /// <summary>
        /// Receives the camera's video at the address and draws each frame into the window.
        /// </summary>
        public unsafe void Connect(string ip, IntPtr hwnd)
        {
            ActivateOpenGLRendering(hwnd);
            Resize(hwnd);

            m_handlerNewImage = new NativeHandlerNewImage(NewImage);
            // Keeps the delegate alive while the native side holds its function pointer.
            m_refHandleNewImage = GCHandle.Alloc(m_handlerNewImage);

            using (marshal_context context = new marshal_context())
            {
                char* address;
                context._clean_up_list.AddLast(new UnicodeStringMarshaler(&address, ip));
                m_camera = Module1.RtpCameraOpen(address, Marshal.GetFunctionPointerForDelegate(m_handlerNewImage));
            }
        }

        public unsafe void Disconnect()
        {
            if (m_camera != null)
            {
                // No frame arrives after the close returns, so the handler can be released.
                Module1.RtpCameraClose(m_camera);
                m_camera = null;
            }

            if (m_refHandleNewImage.IsAllocated) m_refHandleNewImage.Free();

            DeactivateOpenGLRendering((IntPtr)m_hWnd);
        }

        public unsafe void Pause()
        {
            if (m_camera != null) Module1.RtpCameraPause(m_camera);
        }

        public unsafe void Play()
        {
            if (m_camera != null) Module1.RtpCameraPlay(m_camera);
        }
        #endregion

        #region Render
        unsafe bool SetDCPixelFormat(HDC__* hDC)
        {
            PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR();
            pfd.nSize = (ushort)sizeof(PIXELFORMATDESCRIPTOR);
            pfd.nVersion = 1;
            pfd.dwFlags = Module1.PFD_DRAW_TO_WINDOW | Module1.PFD_SUPPORT_OPENGL | Module1.PFD_DOUBLEBUFFER;
            pfd.iPixelType = Module1.PFD_TYPE_RGBA;
            pfd.cColorBits = 24;
            pfd.iLayerType = Module1.PFD_MAIN_PLANE;

            int pixelFormat = Module1.ChoosePixelFormat(hDC, &pfd);
            if (pixelFormat == 0) return false;

            return Module1.SetPixelFormat(hDC, pixelFormat, &pfd) != 0;
        }

        /// <summary>
        /// Fits the view to the window's client area and draws the last frame again.
        /// </summary>
        public unsafe void Resize(IntPtr hwnd)
        {
            if (m_hRC == null) return;

            RECT rect;
            Module1.GetClientRect((HWND__*)hwnd.ToPointer(), &rect);

            Lock();
            m_viewWidth = rect.right - rect.left;
            m_viewHeight = rect.bottom - rect.top;
            using (new SaveRestoreRC(m_hDC, m_hRC))
            {
                Resize(m_viewWidth, m_viewHeight);
            }
            UnLock();

            Render();
        }

        /// <summary>
        /// Draws the last frame, as large as fits and centred on the grey background.
        /// </summary>
        public unsafe void Render()
        {
            if (m_hRC == null) return;

            Lock();
            using (new SaveRestoreRC(m_hDC, m_hRC))
            {
                ClearBackground();

                if (m_ImageData != null && m_imageWidth > 0 && m_imageHeight > 0)
                {
                    float zoom = Math.Min((float)m_viewWidth / m_imageWidth, (float)m_viewHeight / m_imageHeight);
                    int left = (int)((m_viewWidth - m_imageWidth * zoom) / 2);
                    int top = (int)((m_viewHeight - m_imageHeight * zoom) / 2);

                    // The frame's rows run top down: drawn from the top left corner downwards.
                    Module1.glRasterPos2i(left, m_viewHeight - 1 - top);
                    Module1.glPixelZoom(zoom, -zoom);
                    fixed (byte* pixels = m_ImageData)
                    {
                        Module1.glDrawPixels(m_imageWidth, m_imageHeight, Module1.GL_BGR_EXT, Module1.GL_UNSIGNED_BYTE, pixels);
                    }
                }

                Module1.SwapBuffers(m_hDC);
            }
            UnLock();
        }
        #endregion

        #region Render Thread and Functions
        /// <summary>
        /// The frame callback: keeps a copy of the frame and draws it.
        /// </summary>
        unsafe void NewImage(byte* pImageData, int size)
        {
            Lock();
            if (m_ImageData == null || m_ImageData.Length != size) m_ImageData = new byte[size];
            Marshal.Copy((IntPtr)pImageData, m_ImageData, 0, size);
            m_imageWidth = m_camera->Width;
            m_imageHeight = m_camera->Height;
            UnLock();

            Render();
        }

        /// <summary>
        /// A bitmap of the last frame; null before the first one.
        /// </summary>
        public Bitmap GrabImage()
        {
            Bitmap image = null;

            Lock();
            if (m_ImageData != null)
            {
                image = new Bitmap(m_imageWidth, m_imageHeight, PixelFormat.Format24bppRgb);
                BitmapData data = image.LockBits(new Rectangle(0, 0, m_imageWidth, m_imageHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                int stride = m_ImageData.Length / m_imageHeight;
                for (int y = 0; y < m_imageHeight; y++)
                {
                    Marshal.Copy(m_ImageData, y * stride, data.Scan0 + y * data.Stride, m_imageWidth * 3);
                }
                image.UnlockBits(data);
            }
            UnLock();

            return image;
        }
        #endregion
    }
}
