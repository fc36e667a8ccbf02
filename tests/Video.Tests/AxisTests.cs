using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using Xunit;

namespace Video.Tests
{
    /// <summary>005's AxisCamera (004's capture) showing an Axis camera's video in a window.</summary>
    public class AxisTests
    {
        [Fact]
        public void AnAxisCamerasVideoShowsAndFreezes()
        {
            var identity = new Identity { Name = "AXIS Gate", ModelID = "AXIS", FamilyID = "AXIS", IPInfo = new IPInfo { IpAddress = "127.0.0.14" } };
            using (Form form = new Form())
            using (var camera = new VALVOBEX.NorbeRix.Common.Camera.AxisCamera(identity, DateTime.Now))
            {
                form.Show();
                camera.StartDisplaying(form.Handle);
                Thread.Sleep(500);
                ((ICamera)camera).Freeze();
                Thread.Sleep(200);
                camera.Grab();
                Bitmap frozen = camera.Image;
                Thread.Sleep(1500);
                camera.Grab();
                Bitmap later = camera.Image;
                camera.StopDisplaying();

                Assert.Equal(new Size(320, 240), frozen.Size);
                for (int y = 0; y < frozen.Height; y += 8)
                    for (int x = 0; x < frozen.Width; x += 8)
                    {
                        Color c = frozen.GetPixel(x, y);
                        Assert.True(c.R == c.G && c.G == c.B);
                        Assert.Equal(c, later.GetPixel(x, y));
                    }
            }
        }
    }
}
