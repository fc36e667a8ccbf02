using System.IO;
using Stubs;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Dialogs.Tests
{
    public class FtpClientTests
    {
        [Fact]
        public void DownloadsTheImageTheCameraSavedAndRefusesAWrongPath()
        {
            StandInCamera camera = StandInCamera.Find("Furnace S");
            byte[] image = { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
            camera.SaveFile(@"\temp\irmon.jpg", image);
            string local = Path.GetTempFileName();

            using (var ftp = new FtpClient(camera.Address, "root", "secret"))
            {
                ftp.Login();
                ftp.Download(@"\temp\irmon.jpg", local);
                Assert.Equal(image, File.ReadAllBytes(local));
                Assert.Throws<FtpException>(() => ftp.Download(@"\temp\none.jpg", local));
                ftp.Close();
            }
        }
    }
}
