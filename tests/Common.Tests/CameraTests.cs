using System;
using System.Globalization;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using Xunit;

namespace Common.Tests
{
    /// <summary>The camera layer as the program drives it, against the stand-in cameras.</summary>
    public class CameraTests
    {
        /// <summary>
        /// Must be an address listed in StandInCameras.xml: Find returns null for any other, and
        /// IdentityOf then throws on reading ModelId.
        /// </summary>
        const string FurnaceS = "127.0.0.11";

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
                // ShowScale is followed by Apply, and the second connection then expects to read
                // it back as true.
                first.OverlayGraphics.Apply();
            }
            using (var camera = Connected(FurnaceS))
            {
                Assert.Equal(TemperatureUnit.Fahrenheit, camera.TempUnit);
                // With Fahrenheit read back, every temperature range label is expected to end in "
                // °F".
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
        public void FactoryRefusesUnlistedModelsButTakesAxisByName()
        {
            Func<string, string, string, Identity> id = (name, model, family) =>
                new Identity { Name = name, ModelID = model, FamilyID = family, IPInfo = new IPInfo { IpAddress = "127.0.0.14" } };
            // Model X is refused whatever the name, so the factory is expected to return null
            // rather than throw.
            Assert.Null(CameraFactory.CreateBrandedCamera(id("Lab X", "X", "A"), DateTime.Now));
            Assert.Null(CameraFactory.CreateBrandedCamera(id("Lab", "X", "A"), DateTime.Now));
            // A name beginning "AXIS", with model and family AXIS, is expected to give an
            // AxisCamera, which is disposed like the others.
            using (var axis = CameraFactory.CreateBrandedCamera(id("AXIS Gate", "AXIS", "AXIS"), DateTime.Now))
                Assert.IsType<VALVOBEX.NorbeRix.Common.Camera.AxisCamera>(axis);
        }

        [Fact]
        public void ConversionConvertsUnits()
        {
            // The invariant culture makes the expected strings use a full stop as decimal
            // separator; it stays set on this thread for any later test run there.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // 300 K less 273.15 is 26.85, shown to one decimal as 26.9; in Fahrenheit 26.85 × 1.8
            // + 32 = 80.33, shown as 80.3.
            Assert.Equal("26.9", Conversion.GetTempInSelectedUnit(300.0, TemperatureUnit.Celsius));
            Assert.Equal("80.3", Conversion.GetTempInSelectedUnit(300.0, TemperatureUnit.Fahrenheit));
            Assert.Equal(373.15, Conversion.GetTempInKelvinFromSelectedUnit("212", TemperatureUnit.Fahrenheit), 6);
            // A temperature difference takes no offset: 10 K × 1.8 = 18 °F.
            Assert.Equal("18.0", Conversion.GetRelativeTempInSelectedUnit(10.0, TemperatureUnit.Fahrenheit));
            // 3.048 m / 0.3048 = 10 ft, and the next line converts it back.
            Assert.Equal("10.0", Conversion.GetDistanceInSelectedUnit(3.048, DistUnit.Feet));
            Assert.Equal(3.048, Conversion.GetDistanceInMeterFromSelectedUnit("10", DistUnit.Feet), 6);
        }
    }
}
