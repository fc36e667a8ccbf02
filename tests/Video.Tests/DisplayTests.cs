using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using Xunit;

// Windows Forms under Mono: one window thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Video.Tests
{
    /// <summary>
    /// 005's ValvobexCamera showing a stand-in camera's video in a window, as the program's camera
    /// tile drives it (through 003's Display and 006's NetworkCamera).
    /// </summary>
    public class DisplayTests
    {
        static ValvobexCamera Displaying(string address, Form form)
        {
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
            {
                var camera = new ValvobexCamera(finder.CreateSCameraIdentity(address), DateTime.Now);
                camera.Connect();
                form.Show();
                camera.StartDisplaying(form.Handle);
                return camera;
            }
        }

        /// <summary>A copy of the frame shown after the given wait.</summary>
        static Bitmap Grab(ICamera camera, int wait)
        {
            Thread.Sleep(wait);
            camera.Grab();
            return (Bitmap)camera.Image.Clone();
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
            using (ValvobexCamera camera = Displaying("127.0.0.12", form))
            {
                camera.Palette = 0;
                Bitmap iron = Grab(camera, 500);
                camera.Palette = 2;
                Bitmap grey = Grab(camera, 500);
                camera.StopDisplaying();

                Assert.Equal(new Size(320, 240), grey.Size);
                Assert.False(Grey(iron));
                Assert.True(Grey(grey));
            }
        }

        [Fact]
        public void AFrozenCameraKeepsItsFrame()
        {
            using (Form form = new Form())
            using (ValvobexCamera camera = Displaying("127.0.0.11", form))
            {
                Thread.Sleep(500);
                camera.Freeze();
                Bitmap frozen = Grab(camera, 200);
                Bitmap later = Grab(camera, 1500);
                camera.Continue();
                Bitmap running = Grab(camera, 1500);
                camera.StopDisplaying();

                Assert.True(Same(frozen, later));
                Assert.False(Same(frozen, running));
            }
        }
    }
}
