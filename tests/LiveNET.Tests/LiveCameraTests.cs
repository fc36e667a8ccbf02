/*
 * Checks how LiveCamera, built from a Finder identity for one address, fails when it is not
 * connected and when a connected camera reports a diff result type it doesn't know.
 */
using System;
using Stubs;
using VALVOBEX.LiveNET;
using Xunit;

namespace LiveNET.Tests
{
    /// <summary>003's LiveCamera as 005's ValvobexCamera builds it, against the stand-in cameras.</summary>
    public class LiveCameraTests
    {
        static LiveCamera Camera(string address)
        {
            // The finder only creates the identity and is disposed before the camera is used.
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
                return new LiveCamera(finder.CreateSCameraIdentity(address));
        }

        [Fact]
        public void NotConnectedThrows()
        {
            using (LiveCamera camera = Camera("127.0.0.11"))
                Assert.Throws<CameraNotConnectedException>(() => camera.MeasurementObjects.Retrieve());
        }

        [Fact]
        public void AnUnknownDiffResultFromTheCameraThrows()
        {
            StandInCamera.Find("127.0.0.13").Set("Diffs.1.ResultType.0", 99);
            using (LiveCamera camera = Camera("127.0.0.13"))
            {
                camera.Connect();
                // Assert.Throws<Exception> matches the exact type, so a derived exception type
                // would fail the test.
                Exception e = Assert.Throws<Exception>(() => camera.MeasurementObjects.Retrieve());
                Assert.Equal("Diff::GetMeasurementResultType failed. Unknown type", e.Message);
            }
        }
    }
}
