using System;
using System.Drawing;
using System.Threading;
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
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
                return new LiveCamera(finder.CreateSCameraIdentity(address));
        }

        [Fact]
        public void ConnectsAndReadsBackASetting()
        {
            using (LiveCamera camera = Camera("127.0.0.13"))
            {
                camera.Connect();
                camera.ObjectParameters.SetEmissivity(0.87);
                Assert.True(camera.Connected);
                Assert.Equal(0.87, camera.ObjectParameters.GetEmissivity());
            }
        }

        [Fact]
        public void ASpotMeasuresTheFieldAtItsPosition()
        {
            using (LiveCamera camera = Camera("127.0.0.11"))
            {
                camera.Connect();
                camera.MeasurementObjects.Retrieve();
                Spot spot = camera.MeasurementObjects.Spots[1];
                spot.Active = true;
                spot.Position = new Point(40, 200);
                spot.Apply();
                Assert.Equal(StandInCamera.Find("127.0.0.11").Temperature(40, 200), spot.Value, 1);
            }
        }

        [Fact]
        public void AnAlarmPassingItsThresholdRaisesTheAlarmEvent()
        {
            using (LiveCamera camera = Camera("127.0.0.12"))
            {
                camera.Connect();
                camera.Alarms.RetrieveAlarms();
                var alarm = (MeasurementFunctionAlarm)camera.Alarms.AlarmList[0];
                alarm.Active = true;
                alarm.MeasurementFunctionType = Alarms.MeasurementFunctionType.Spot;
                alarm.MeasurementFunctionId = 1;
                alarm.MeasurementResultType = Alarms.MeasurementResultType.ValueT;
                alarm.AlarmType = Alarms.AlarmType.Above;
                alarm.MeasurementThresholdTemperature = 250;
                AlarmEvent raised = null;
                var seen = new ManualResetEvent(false);
                camera.Alarms.Alarm += (sender, e) => { raised = e.AlarmEvent; seen.Set(); };
                camera.Alarms.Register();
                alarm.Apply();
                Assert.True(seen.WaitOne(5000));
                Assert.Equal(1, raised.Id);
                Assert.True(raised.Trigged && alarm.Trigged);
            }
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
                Exception e = Assert.Throws<Exception>(() => camera.MeasurementObjects.Retrieve());
                Assert.Equal("Diff::GetMeasurementResultType failed. Unknown type", e.Message);
            }
        }
    }
}
