using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using Xunit;

namespace Video.Tests
{
    /// <summary>003's Display (006's NetworkCamera) showing a stand-in camera's video in a window.</summary>
    public class DisplayTests
    {
        /// <summary>The frame shown after the given wait.</summary>
        static Bitmap Grab(IDisplay display, int wait)
        {
            Thread.Sleep(wait);
            display.Grab();
            return display.Image;
        }

        static bool Grey(Bitmap image)
        {
            for (int y = 0; y < image.Height; y += 8)
                for (int x = 0; x < image.Width; x += 8)
                {
                    Color c = image.GetPixel(x, y);
                    if (c.R != c.G || c.G != c.B) return false;
                }
            return true;
        }

        static bool Same(Bitmap a, Bitmap b)
        {
            for (int y = 0; y < a.Height; y += 8)
                for (int x = 0; x < a.Width; x += 8)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void ShowsTheCamerasImageInItsPalette()
        {
            using (Form form = new Form())
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
            using (LiveCamera camera = new LiveCamera(finder.CreateSCameraIdentity("127.0.0.12")))
            {
                form.Show();
                camera.Connect();
                camera.CameraControl.SetPalette(0);
                camera.Display.Start(form.Handle);
                Bitmap iron = (Bitmap)Grab(camera.Display, 500).Clone();
                camera.CameraControl.SetPalette(2);
                Bitmap grey = Grab(camera.Display, 500);
                camera.Display.Stop();

                Assert.Equal(new Size(320, 240), grey.Size);
                Assert.False(Grey(iron));
                Assert.True(Grey(grey));
            }
        }

        [Fact]
        public void AFrozenDisplayKeepsItsFrame()
        {
            using (Form form = new Form())
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
            using (LiveCamera camera = new LiveCamera(finder.CreateSCameraIdentity("127.0.0.11")))
            {
                form.Show();
                camera.Display.Start(form.Handle);
                Thread.Sleep(500);
                camera.Display.Freeze();
                Bitmap frozen = (Bitmap)Grab(camera.Display, 200).Clone();
                Bitmap later = (Bitmap)Grab(camera.Display, 1500).Clone();
                camera.Display.Continue();
                Bitmap running = Grab(camera.Display, 1500);
                camera.Display.Stop();

                Assert.True(Same(frozen, later));
                Assert.False(Same(frozen, running));
            }
        }
    }
}
