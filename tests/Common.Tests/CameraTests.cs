using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using Xunit;

// CameraController is one shared instance: its tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Tests
{
    /// <summary>The camera layer as the program drives it, against the stand-in cameras.</summary>
    public class CameraTests
    {
        const string FurnaceS = "127.0.0.11", ConveyorR = "127.0.0.12";

        // As the program adds a camera by its address (AddCameraForm).
        static Identity IdentityOf(string address)
        {
            Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras);
            return StandInCamera.Find(address).ModelId == "S" ? finder.CreateSCameraIdentity(address) : finder.CreateRCameraIdentity(address);
        }

        static ValvobexCamera Connected(string address)
        {
            var camera = (ValvobexCamera)CameraFactory.CreateBrandedCamera(IdentityOf(address), DateTime.Now);
            camera.Connect();
            camera.Init();
            return camera;
        }

        [Fact]
        public void InitReadsTheSettingsTheCameraHolds()
        {
            using (var first = Connected(FurnaceS))
            {
                first.TempUnit = TemperatureUnit.Fahrenheit;
                first.ObjectParametersEmissivity = 0.87;
                first.OverlayGraphics.ShowScale = true;
                first.OverlayGraphics.Apply();
            }
            using (var camera = Connected(FurnaceS))
            {
                Assert.Equal(TemperatureUnit.Fahrenheit, camera.TempUnit);
                Assert.All(camera.TempRanges, r => Assert.EndsWith(" °F", r));
                Assert.Equal(StandInCamera.Palettes.Split(' '), camera.Palettes);
                Assert.NotEmpty(camera.FrameRates);
                Assert.Equal(0.87, camera.ObjectParametersEmissivity, 3);
                Assert.NotEmpty(camera.GetSupportedMeasurementObjects());
                Assert.True(camera.OverlayGraphics.ShowScale);
                Assert.NotEmpty(camera.Alarms.AlarmList);
            }
        }

        [Fact]
        public void MeasurementWorkerReportsTheSpotValue()
        {
            using (var camera = Connected(FurnaceS))
            {
                camera.TempUnit = TemperatureUnit.Celsius;
                Spot spot = camera.MeasurementObjects.Spots[0];
                spot.Position = new Point(100, 80);
                spot.Active = true;
                spot.Apply();
                string measure = null;
                var received = new ManualResetEvent(false);
                camera.OnMeasureValues += (s, e) => { measure = e.Measure; received.Set(); };
                Assert.True(received.WaitOne(5000));
                double expected = StandInCamera.Find(FurnaceS).Temperature(100, 80) - 273.15;
                string text = measure.Substring(measure.IndexOf("&" + spot.FriendlyName + " ") + spot.FriendlyName.Length + 2).Split('&')[0];
                Assert.Equal(expected, double.Parse(text), 0.5);
                spot.Active = false;
                spot.Apply();
            }
        }

        [Fact]
        public void ControllerCopiesObjectParametersFromThePrimary()
        {
            using (var primary = Connected(FurnaceS))
            using (var other = Connected(ConveyorR))
            {
                CameraController.Instance.SelectPrimary(primary);
                primary.ObjectParametersEmissivity = 0.64;
                int copied = CameraController.Instance.CopyObjectParametersFromPrimarySelected(new List<string> { primary.Name, other.Name }, new List<ICamera> { primary, other });
                Assert.Equal(1, copied);
                Assert.Equal(0.64, other.ObjectParameters.GetEmissivity(), 3);

                // Replacing the primary moves the selection; removing it leaves the selection as it is.
                CameraController.Instance.ReplaceCamera(primary, other);
                Assert.Same(other, CameraController.Instance.PrimarySelected);
                CameraController.Instance.RemoveCamera(other);
                Assert.Same(other, CameraController.Instance.PrimarySelected);
            }
        }

        [Fact]
        public void RememberedCamerasAreRestoredAtStartup()
        {
            var remembered = new RememberedCameras();
            remembered.Add(new RememberedCamera(IdentityOf(ConveyorR), 2, 1, false));
            var serializer = new XmlSerializer(typeof(RememberedCameras));
            var text = new StringWriter();
            serializer.Serialize(text, remembered);
            var restored = (RememberedCameras)serializer.Deserialize(new StringReader(text.ToString()));

            List<ICamera> cameras = CameraController.Instance.ReconnectToCamerasAtStartup(restored);
            using (var camera = Assert.IsType<ValvobexCamera>(Assert.Single(cameras)))
            {
                Assert.Equal("Conveyor R", camera.Name);
                Assert.Equal(ConveyorR, camera.IPAddress);
                Assert.Equal(new[] { 1, 2 }, new[] { camera.Row, camera.Column });
                Assert.False(camera.EnableStreaming);
                Assert.Null(CameraController.Instance.PrimarySelected);
            }
        }

        [Fact]
        public void FactoryRefusesUnlistedModelsButTakesAxisByName()
        {
            Func<string, string, string, Identity> id = (name, model, family) =>
                new Identity { Name = name, ModelID = model, FamilyID = family, IPInfo = new IPInfo { IpAddress = "127.0.0.14" } };
            Assert.Null(CameraFactory.CreateBrandedCamera(id("Lab X", "X", "A"), DateTime.Now));
            using (var axis = CameraFactory.CreateBrandedCamera(id("AXIS Gate", "AXIS", "AXIS"), DateTime.Now))
                Assert.IsType<VALVOBEX.NorbeRix.Common.Camera.AxisCamera>(axis);
        }

        [Fact]
        public void ConversionConvertsUnits()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("26.9", Conversion.GetTempInSelectedUnit(300.0, TemperatureUnit.Celsius));
            Assert.Equal("80.3", Conversion.GetTempInSelectedUnit(300.0, TemperatureUnit.Fahrenheit));
            Assert.Equal(373.15, Conversion.GetTempInKelvinFromSelectedUnit("212", TemperatureUnit.Fahrenheit), 6);
            Assert.Equal("18.0", Conversion.GetRelativeTempInSelectedUnit(10.0, TemperatureUnit.Fahrenheit));
            Assert.Equal("10.0", Conversion.GetDistanceInSelectedUnit(3.048, DistUnit.Feet));
            Assert.Equal(3.048, Conversion.GetDistanceInMeterFromSelectedUnit("10", DistUnit.Feet), 6);
        }
    }
}
