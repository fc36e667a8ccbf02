// Stand-in for the native RTP client (RtpCamera) that 006's NetworkCamera (CameraControl) opens
// on a camera's address, compiled into 006. It receives from the stand-in camera at that address
// (stubs/StandInCamera.cs): about ten frames a second, each the camera's temperature field drawn
// through the palette, level and span set on it ("CameraControl.Palette", "CameraControl.Level",
// "CameraControl.Span", "CameraControl.PaletteReversed"), as BGR rows top first, each padded to
// 4 bytes, handed to the frame callback. Paused, it hands over nothing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using Stubs;

/// <summary>Camera: index in StandInCamera.All (-1: none answers at the address).</summary>
internal struct RtpCamera
{
    public int Camera;
    public int Width, Height;
    public int Paused;
    public IntPtr Receiver;
}

internal static unsafe partial class Module1
{
    class RtpReceiver
    {
        public Thread Thread;
        public volatile bool Running = true;
    }

    /// <summary>Opens the video of the camera at the address; frames go to the callback (a NativeHandlerNewImage).</summary>
    public static RtpCamera* RtpCameraOpen(char* address, IntPtr callback)
    {
        RtpCamera* camera = (RtpCamera*)Marshal.AllocHGlobal(sizeof(RtpCamera));
        StandInCamera source = StandInCamera.Find(new string(address));
        camera->Camera = StandInCamera.All.IndexOf(source);
        camera->Width = StandInCamera.Width;
        camera->Height = StandInCamera.Height;
        camera->Paused = 0;
        var handler = (CameraControl.NativeHandlerNewImage)Marshal.GetDelegateForFunctionPointer(callback, typeof(CameraControl.NativeHandlerNewImage));
        var receiver = new RtpReceiver();
        receiver.Thread = new Thread(() => Receive(camera, receiver, handler)) { IsBackground = true, Name = "RTP " + source?.Address };
        camera->Receiver = GCHandle.ToIntPtr(GCHandle.Alloc(receiver));
        receiver.Thread.Start();
        return camera;
    }

    static void Receive(RtpCamera* camera, RtpReceiver receiver, CameraControl.NativeHandlerNewImage handler)
    {
        while (receiver.Running)
        {
            if (camera->Camera >= 0 && camera->Paused == 0)
            {
                StandInCamera source = StandInCamera.All[camera->Camera];
                using (Bitmap frame = source.LiveFrame())
                {
                    BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    int stride = (frame.Width * 3 + 3) & ~3;
                    byte[] rows = new byte[stride * frame.Height];
                    for (int y = 0; y < frame.Height; y++)
                        Marshal.Copy(data.Scan0 + y * data.Stride, rows, y * stride, stride);
                    frame.UnlockBits(data);
                    // A frame taken while pausing is dropped.
                    if (camera->Paused == 0)
                        fixed (byte* p = rows) handler(p, rows.Length);
                }
            }
            Thread.Sleep(100);
        }
    }

    public static void RtpCameraPause(RtpCamera* camera) { camera->Paused = 1; }

    public static void RtpCameraPlay(RtpCamera* camera) { camera->Paused = 0; }

    /// <summary>Stops receiving (no frame is handed over after it returns) and frees the camera.</summary>
    public static void RtpCameraClose(RtpCamera* camera)
    {
        GCHandle handle = GCHandle.FromIntPtr(camera->Receiver);
        var receiver = (RtpReceiver)handle.Target;
        receiver.Running = false;
        receiver.Thread.Join();
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)camera);
    }
}
