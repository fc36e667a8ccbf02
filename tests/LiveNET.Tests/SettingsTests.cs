using VALVOBEX.LiveNET;
using Xunit;

namespace LiveNET.Tests
{
    /// <summary>Settings written through 003 and read back from the stand-in camera.</summary>
    public class SettingsTests
    {
        [Fact]
        public void AScheduleIsKeptForItsOwnDay()
        {
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
            using (LiveCamera camera = new LiveCamera(finder.CreateSCameraIdentity("127.0.0.12")))
            {
                camera.Connect();
                camera.Scheduling.SetScheduleStart(WeekDay.Friday, "06:45");
                Assert.Equal("06:45", camera.Scheduling.GetScheduleStart(WeekDay.Friday));
                Assert.NotEqual("06:45", camera.Scheduling.GetScheduleStart(WeekDay.Thursday));
            }
        }
    }
}
