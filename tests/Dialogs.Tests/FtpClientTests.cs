using System;
using System.IO;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Dialogs.Tests
{
    using static Monitor.Tests.ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    public class FtpClientTests
    {
        [Fact]
        public void TheImageTheCameraSavedIsFetchedAndAWrongPathRefused()
        {
            OnUiThread(() =>
            {
                var camera = (ValvobexCamera)CameraFactory.CreateBrandedCamera(Furnace(), DateTime.Now);
                camera.Connect();
                using (var control = new CameraControl { Camera = camera })
                    Assert.True(control.SaveImage("jpg", FileImageFormat.JPEG));
                string local = Path.GetTempFileName();

                // As the program's Save does it.
                using (var ftp = new FtpClient(camera.Identity.IPInfo.IpAddress, "root", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    ftp.Login();
                    ftp.Download(@"\temp\irmon.jpg", local);
                    Assert.Throws<FtpException>(() => ftp.Download(@"\temp\none.jpg", local));
                    ftp.Close();
                }
                byte[] image = File.ReadAllBytes(local);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { image[0], image[1] }); // a JPEG
            });
        }
    }
}
