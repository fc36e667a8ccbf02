using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using Xunit;

namespace Monitor.Tests
{
    using static ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>The camera and image jobs of the main window: camera control, freeze, viewer, reconnect, save, image settings and adjust.</summary>
    public class CameraJobTests
    {
        static StandInCamera Furnace => StandInCamera.Find("127.0.0.11");

        static IEnumerable<CameraControl> Tiles(MainForm form) => Find<TableLayoutPanel>(form, "tableLayoutPanel").Controls.OfType<CameraControl>();

        /// <summary>A tile clicked as the user clicks it: it becomes the primary camera.</summary>
        static void Click(CameraControl tile) => Call(Find<Panel>(tile, "pbDisplay"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        /// <summary>The Furnace S tile, connected and primary.</summary>
        static CameraControl FurnaceTile(MainForm form)
        {
            // Identity can be null, hence the null-conditional in the name check.
            CameraControl tile = Tiles(form).Single(t => t.Identity?.Name == "Furnace S");
            Pump(() => tile.Camera != null && Find<Label>(tile, "lblConnectionStatus").Text == "Connected");
            // Clicks only when the tile isn't primary yet, so an already primary tile is left
            // alone.
            if (!tile.IsPrimarySelected()) Click(tile);
            return tile;
        }

        /// <summary>Runs the job with another camera (Conveyor R, image-only, unless named) placed beside Furnace S and selected, then takes it out again.</summary>
        static void WithSecondCamera(MainForm form, Action<CameraControl> job, string address = "127.0.0.12")
        {
            CameraControl furnace = FurnaceTile(form);
            Identity identity;
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
                identity = address == "127.0.0.12" ? finder.CreateRCameraIdentity(address) : finder.CreateSCameraIdentity(address);
            identity.Name = StandInCamera.Find(address).Name;
            ICamera conveyor = CameraFactory.CreateBrandedCamera(identity, DateTime.Now);
            // Column 1 puts the new camera in the second column of the one-row, two-column layout
            // set up next.
            conveyor.Column = 1;
            Call(form, "SetupSelectedCameras", new List<ICamera> { furnace.Camera, conveyor }, 1, 2);
            try
            {
                // Single: the layout must hold exactly one tile for the new camera.
                CameraControl tile = Tiles(form).Single(t => t.Camera == conveyor);
                Pump(() => tile.Camera != null && Find<Label>(tile, "lblConnectionStatus").Text == "Connected");
                Click(tile);
                job(tile);
            }
            finally
            {
                Pump(() => false, 1); // what the camera's threads posted to the window is handled before its tile goes
                // Back to one row and one column with only the Furnace S camera, the layout later
                // tests start from.
                Call(form, "SetupSelectedCameras", new List<ICamera> { furnace.Camera }, 1, 1);
            }
        }

        static Bitmap Shown(ICamera camera, int wait)
        {
            // wait is in milliseconds and Pump takes seconds; with a condition that never holds it
            // pumps for the whole time, so 300 gives 0.3 s.
            Pump(() => false, wait / 1000.0);
            camera.Grab();
            // Cloned so later frames from the camera can't change the copy.
            return (Bitmap)camera.Image.Clone();
        }

        static bool Same(Bitmap a, Bitmap b)
        {
            // Samples every eighth pixel each way, 40 × 30 = 1200 samples for a 320 × 240 image; b
            // must be at least as large as a.
            for (int y = 0; y < a.Height; y += 8)
                for (int x = 0; x < a.Width; x += 8)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void CameraControlFocusesZoomsCorrectsAndHidesGraphicsOnTheCamera()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                FurnaceTile(form);
                var down = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                Call(Find<Button>(form, "btnFocusNear"), "OnMouseDown", down);
                // -1 is only the default when the key is missing; held down, the Near button
                // leaves 2.
                int near = Furnace.Get("CameraControl.FocusMovement", -1);
                Call(Find<Button>(form, "btnFocusNear"), "OnMouseUp", down);
                // Releasing the button stops the focus movement, which the camera holds as 0.
                int stopped = Furnace.Get("CameraControl.FocusMovement", -1);
                Find<Button>(form, "btnFocusAuto").PerformClick();
                Find<Button>(form, "btnNuc").PerformClick();
                Find<ComboBox>(form, "cboZoom").SelectedIndex = 2;
                CheckBox graphics = Find<CheckBox>(form, "chkShowGraphics");
                graphics.Checked = true;
                // Checked then unchecked, so the camera ends with its graphics hidden.
                graphics.Checked = false;

                Assert.Equal(new object[] { 2, 0, 2, true },
                             new object[] { near, stopped, Furnace.Get("CameraControl.DigitalZoomFactor", -1), Furnace.Get("OverlayGraphics.HideGraphics", false) });
                // The auto focus and NUC buttons are checked through their timestamps, which must
                // lie within five seconds of now.
                Assert.True(DateTime.Now - Furnace.Get("CameraControl.LastAutoFocus", DateTime.MinValue) < TimeSpan.FromSeconds(5));
                Assert.True(DateTime.Now - Furnace.Get("CameraControl.LastNuc", DateTime.MinValue) < TimeSpan.FromSeconds(5));
                // Zoom back to the first entry for later tests on the same camera.
                Find<ComboBox>(form, "cboZoom").SelectedIndex = 0;

                // Model R focuses the other way: its Near button drives the lens far.
                WithSecondCamera(form, tile =>
                {
                    Call(Find<Button>(form, "btnFocusNear"), "OnMouseDown", down);
                    Assert.Equal(1, StandInCamera.Find("127.0.0.12").Get("CameraControl.FocusMovement", -1));
                });
            });
        }

        [Fact]
        public void FreezeHoldsThePrimaryImageAndRunLetsItGoOn()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                CameraControl tile = FurnaceTile(form);
                Button freeze = Find<Button>(form, "btnFreeze");
                freeze.PerformClick();
                // The first grab comes 0.3 s after freezing, the second 1.5 s later; while frozen
                // they must match.
                Bitmap frozen = Shown(tile.Camera, 300), later = Shown(tile.Camera, 1500);
                string runText = freeze.Text;
                freeze.PerformClick();
                // After Run the live image moves on, so a frame 1.5 s later must differ from the
                // frozen one.
                Bitmap running = Shown(tile.Camera, 1500);

                Assert.Equal(new object[] { "Run", true, false, "Freeze" }, new object[] { runText, Same(frozen, later), Same(frozen, running), freeze.Text });
            });
        }

        [Fact]
        public void ThePrimaryCameraShowsInItsOwnWindowAndFollowsTheSelectedTile()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                CameraControl furnace = FurnaceTile(form);
                WithSecondCamera(form, conveyor =>
                {
                    Call(conveyor, "itemPrimaryViewer_Click", conveyor, EventArgs.Empty);
                    // Single: exactly one viewer window must be open.
                    PrimaryCamViewerForm viewer = Application.OpenForms.OfType<PrimaryCamViewerForm>().Single();
                    // Opened, the viewer holds the tile itself and takes it out of the grid.
                    bool shown = viewer.CamControl == conveyor && !Tiles(form).Contains(conveyor);
                    // Clicked in the grid, the other tile becomes primary and the window follows it.
                    Click(furnace);
                    string title = viewer.Text;
                    // Making the other tile primary moves it into the viewer and puts the second
                    // camera's tile back in the grid.
                    bool follows = viewer.CamControl == furnace && Tiles(form).Contains(conveyor);
                    viewer.Close();

                    Assert.Equal(new object[] { true, true, "Primary Camera - Furnace S", true }, new object[] { shown, follows, title, Tiles(form).Contains(furnace) });
                });
            });
        }

        [Fact]
        public void ALostLinkShowsTheReconnectLabelUntilTheCameraIsBack()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                CameraControl tile = FurnaceTile(form);
                Label reconnect = Find<Label>(tile, "labelReconnect");
                // Set so the lost link leads to a reconnect; it is left on afterwards.
                VALVOBEX.NorbeRix.Monitor.Utils.UserSettings.AutoReconnect = true;
                // The camera's link check reports the camera gone, as when its ping goes unanswered.
                Call(tile.Camera, "bgwPing_ProgressChanged", tile.Camera, new ProgressChangedEventArgs(0, null));
                Pump(() => reconnect.Visible);
                string shown = reconnect.Text;
                // Allows up to 30 s for the camera to come back.
                Pump(() => tile.Camera != null && Find<Label>(tile, "lblConnectionStatus").Text == "Connected", 30);

                Assert.Equal(new object[] { "Trying to reconnect...", "Connected", false }, new object[] { shown, Find<Label>(tile, "lblConnectionStatus").Text, reconnect.Visible });
            });
        }

        [Fact]
        public void SaveWritesTheCamerasImageOrAGrabbedFrameAsAJpeg()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                // GUID names keep the two files apart from each other and from earlier runs.
                string fetched = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg"), grabbed = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
                // The camera's own image is fetched from Entrance SARS: no other test has it serve files.
                WithSecondCamera(form, tile =>
                {
                    using (AnswerFileDialog(fetched, 1))
                        Find<Button>(form, "btnSave").PerformClick();
                }, "127.0.0.13");
                WithSecondCamera(form, tile =>
                {
                    using (AnswerFileDialog(grabbed, 1))
                        Find<Button>(form, "btnSave").PerformClick();
                });

                using (Image image = Image.FromFile(fetched))
                    Assert.Equal(new object[] { ImageFormat.Jpeg, 320 }, new object[] { image.RawFormat, image.Width });
                using (Image image = Image.FromFile(grabbed))
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
            });
        }

        [Fact]
        public void ImageSettingsChangeTheCameraAndTheLiveImageFollows()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                CameraControl tile = FurnaceTile(form);
                ImageSettingsControl settings = Find<ImageSettingsControl>(form, "imageSettingsControl1");
                // Palette entry 0, not reversed, gives the reference frame.
                Find<ComboBox>(settings, "cboPalette").SelectedIndex = 0;
                Find<CheckBox>(settings, "chkReversePalette").Checked = false;
                Bitmap iron = Shown(tile.Camera, 500);
                Find<ComboBox>(settings, "cboPalette").SelectedIndex = 2;
                Find<CheckBox>(settings, "chkReversePalette").Checked = true;
                Find<ComboBox>(settings, "cboTempRange").SelectedIndex = 1;
                Find<ComboBox>(settings, "cboFramerate").SelectedIndex = 2;
                Find<ComboBox>(settings, "cboCompRatios").SelectedIndex = 2;
                // Waits a second so frames taken after the changes arrive.
                Bitmap grey = Shown(tile.Camera, 1000);
                Color hot = grey.GetPixel(0, 0);

                Assert.Equal(new object[] { 2, true, 1, 2 },
                             new object[] { Furnace.Get("CameraControl.Palette", -1), Furnace.Get("CameraControl.PaletteReversed", false), Furnace.Get("CameraControl.TemperatureRange", -1), Furnace.Get("LiveCamera.FrameRate", -1) });
                // Compression entry 2 reads back from the camera as CompRatio.LOW.
                Assert.Equal(CompRatio.LOW, ((ValvobexCamera)tile.Camera).CameraSettings.GetCompQuality());
                Assert.False(Same(iron, grey));
                // A pixel of the grey palette has equal red, green and blue.
                Assert.True(hot.R == hot.G && hot.G == hot.B);
                // Restores the palette for later tests on the same camera.
                Find<ComboBox>(settings, "cboPalette").SelectedIndex = 0;
                Find<CheckBox>(settings, "chkReversePalette").Checked = false;
            });
        }

        [Fact]
        public void ImageAdjustSetsTheCamerasScaleAndModes()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                CameraControl tile = FurnaceTile(form);
                ImageAdjustControl adjust = Find<ImageAdjustControl>(form, "imageAdjustControl1");
                var camera = ((ValvobexCamera)tile.Camera).CameraControl;
                CheckBox auto = Find<CheckBox>(adjust, "chkAutoAdjust");
                auto.Checked = true;
                // Read while the check box is on, to compare with the mode after it is turned off.
                AdjustMode automatic = camera.GetAdjustMode();
                auto.Checked = false;
                TextBox low = Find<TextBox>(adjust, "txtLow"), high = Find<TextBox>(adjust, "txtHigh");
                low.Text = "10.0";
                // The typed text is only passed on when the box loses focus, so OnLeave is called
                // after each entry.
                Call(low, "OnLeave", EventArgs.Empty);
                high.Text = "80.0";
                Call(high, "OnLeave", EventArgs.Empty);
                Find<ComboBox>(adjust, "cboLockTo").SelectedIndex = 0;
                Find<ComboBox>(adjust, "cboColorDistrMode").SelectedIndex = 1;
                Find<CheckBox>(adjust, "chkKeepAtReboot").Checked = true;

                // The asserted limits are 273.15 above the typed values, so the boxes take Celsius
                // while the camera holds kelvin: 10.0 becomes 283.15 and 80.0 becomes 353.15;
                // rounding to two places absorbs floating error. Entry 0 of cboLockTo is
                // Temperature and entry 1 of cboColorDistrMode is Histogram.
                Assert.Equal(new object[] { AdjustMode.Auto, AdjustMode.Manual, 283.15, 353.15, LatchMode.Temperature, ColorDistrMode.Histogram, true },
                             new object[] { automatic, camera.GetAdjustMode(), Math.Round(camera.GetScaleLimitLow(), 2), Math.Round(camera.GetScaleLimitUpper(), 2),
                                            camera.GetLatchMode(), camera.GetColorDistrMode(), camera.GetReadLevelAndSpanAtReboot() });
            });
        }
    }
}
