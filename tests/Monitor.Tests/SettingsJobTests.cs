/*
 * Runs the program's settings jobs end to end on the shared MainForm, each one as a user would
 * from the main window. WithCameras first fills a 2x2 grid with three cameras through the camera
 * selection dialog and waits until they connect. Each test then picks a primary camera with
 * Primary, opens a job's modal dialog with WithDialog, fills it in from a timer and checks the
 * camera objects and the main window. Afterwards the grid goes back to what it held before, and
 * the units and screening mode changed by a test are set back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Monitor.Tests
{
    using static ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>The program's settings jobs, each as a user runs it from MainForm on the stand-in cameras.</summary>
    public class SettingsJobTests
    {
        /// <summary>Runs an action of the main window; once its dialog T is open and loaded, the user's part acts on it.</summary>
        static void WithDialog<T>(Action open, Action<T> user) where T : Form
        {
            // A dialog shows before it loads: the user acts on the tick after it is seen.
            T seen = null;
            // The ready check returns true only when the same form is seen on two ticks in a row.
            // The first tick records the form and the next runs the user's part, which gives the
            // dialog a tick to load. The using block disposes the timer once open returns.
            using (WhenOpen(user, dialog => { bool loaded = dialog == seen; seen = dialog; return loaded; }))
                open();
        }

        /// <summary>
        /// Camera > Connect: the user puts Furnace S, the screening camera and the Axis camera in a
        /// 2x2 grid; afterwards the grid holds what it held before.
        /// </summary>
        static void WithCameras(Action<MainForm, Func<string, CameraControl>> test)
        {
            // Only the program's first camera is in the grid beforehand; the others are still in
            // the dialog's list.
            MainForm form = MainForm();
            TableLayoutPanel panel = Find<TableLayoutPanel>(form, "tableLayoutPanel");
            Func<string, CameraControl> tile = name => panel.Controls.OfType<CameraControl>().First(c => c.Camera.Name == name);
            var before = panel.Controls.OfType<CameraControl>().Select(c => c.Camera).ToList();
            int rows = panel.RowCount, cols = panel.ColumnCount;
            // Takes a copy of the grid's cameras and size so that the finally block can rebuild
            // the grid exactly.
            WithDialog<CameraSelectionForm>(() => Call(form, "ShowCameraSelectionForm"), dialog =>
            {
                ListBox list = Find<ListBox>(dialog, "lbxNonSelectedCameras");
                // The wait ends once the list and the grid together account for four cameras.
                Pump(() => list.Items.Count + before.Count == 4);
                dialog.Rows = 2;
                dialog.Cols = 2;
                // Placed from the list on the cells of the grid, as a drop places them.
                CameraGrid grid = Find<CameraGrid>(dialog, "cameraGrid1");
                // Each drop gives a camera and a point in quarters of the grid. (1, 1) is the
                // middle of the top-left cell, (3, 1) of the top-right and (1, 3) of the
                // bottom-left, so the cameras land at (0, 0), (0, 1) and (1, 0).
                foreach (var drop in new[] { ("Furnace S", 1, 1), ("Entrance SARS", 3, 1), ("AXIS Gate", 1, 3) })
                {
                    int index = list.Items.Cast<IdentityHolder>().ToList().FindIndex(h => h.Name == drop.Item1);
                    // The handler expects screen coordinates, as a drag-and-drop event supplies
                    // them, so the point is converted from the grid's client coordinates.
                    Point onScreen = grid.PointToScreen(new Point(grid.Width * drop.Item2 / 4, grid.Height * drop.Item3 / 4));
                    // A camera that is not in the list, such as one already in the grid, gives -1
                    // and is skipped.
                    if (index >= 0) Call(dialog, "addCameraFromPointAndIndex", onScreen.X, onScreen.Y, index);
                }
                Find<Button>(dialog, "btnView").PerformClick();
            });
            try
            {
                foreach (string name in new[] { "Furnace S", "Entrance SARS", "AXIS Gate" })
                    Pump(() => Find<Label>(tile(name), "lblConnectionStatus").Text == "Connected");
                test(form, tile);
            }
            finally
            {
                // This puts back the earlier cameras and grid size even when the test fails, so
                // the next test starts from the grid it expects.
                Call(form, "SetupSelectedCameras", before, rows, cols);
            }
        }

        /// <summary>The user clicks the tile: its camera becomes the primary one.</summary>
        static CameraControl Primary(CameraControl tile)
        {
            // The primary selection is cleared first, so what earlier tests left selected does not
            // carry over.
            CameraController.Instance.SelectPrimary(null);
            tile.SelectAsPrimary();
            return tile;
        }

        [Fact]
        public void OverlayGraphicsFlagsAreAppliedAndReadBack()
        {
            OnUiThread(() => WithCameras((form, tile) =>
            {
                Primary(tile("Furnace S"));
                Action overlayGraphics = () => Call(form, "btnOverlayGraphics_Click", form, EventArgs.Empty);
                WithDialog<OverlayGraphicsForm>(overlayGraphics, dialog =>
                {
                    dialog.ShowOverlayGraphics = true;
                    dialog.ShowEmis = true;
                    dialog.ShowScale = false;
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });
                // Unticked and then cancelled, the overlay stays on.
                WithDialog<OverlayGraphicsForm>(overlayGraphics, dialog =>
                {
                    dialog.ShowOverlayGraphics = false;
                    Find<Button>(dialog, "buttonCancel").PerformClick();
                });
                bool[] readBack = null;
                WithDialog<OverlayGraphicsForm>(overlayGraphics, dialog =>
                {
                    readBack = new[] { dialog.ShowOverlayGraphics, dialog.ShowEmis, dialog.ShowScale };
                    Find<Button>(dialog, "buttonCancel").PerformClick();
                });
                // A third dialog reads the flags back: the cancelled untick left the overlay on,
                // and the first dialog's emissivity and scale choices were kept.
                Assert.Equal(new[] { true, true, false }, readBack);
                Assert.True(Find<CheckBox>(form, "chkShowGraphics").Checked);
            }));
        }

        [Fact]
        public void ObjectParametersAreSetResetAndCopiedToTheOtherThermalCameras()
        {
            OnUiThread(() => WithCameras((form, tile) =>
            {
                var furnace = (ValvobexCamera)Primary(tile("Furnace S")).Camera;
                var screening = (ValvobexCamera)tile("Entrance SARS").Camera;
                var parameters = Find<OjectParameterControl>(form, "objectParameterControl1");
                TextBox emissivity = Find<TextBox>(parameters, "txtEmissivity");
                emissivity.Text = "0.85";
                // Pressing Return is what applies the typed emissivity to the primary camera,
                // which the next line checks.
                Call(emissivity, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(0.85, furnace.ObjectParametersEmissivity, 3);

                string[] listed = null;
                WithDialog<SelectedCameraListForm>(() => Call(form, "CopyObjectParameters"), dialog =>
                {
                    listed = Find<ListView>(dialog, "lvCameras").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                // The names are sorted descending so the check does not depend on the dialog's
                // order. "Furnace S" comes before "Entrance SARS", and the gate camera is not
                // offered.
                Assert.Equal(new[] { "Furnace S", "Entrance SARS" }, listed.OrderByDescending(n => n));
                // OK copies the primary camera's parameters, so the screening camera now has 0.85
                // as well.
                Assert.Equal(0.85, screening.ObjectParametersEmissivity, 3);

                Call(parameters, "btnReset_Click", parameters, EventArgs.Empty);
                // Reset brings back the defaults: emissivity 0.95 and an ambient temperature of
                // 293.15 K.
                Assert.Equal(new[] { 0.95, 293.15 }, new[] { furnace.ObjectParametersEmissivity, furnace.ObjectParametersAmbientTemperature });
            }));
        }

        [Fact]
        public void CameraSettingsAreStoredAndTheTemperatureUnitShowsInTheValues()
        {
            OnUiThread(() => WithCameras((form, tile) =>
            {
                var camera = (ValvobexCamera)Primary(tile("Entrance SARS")).Camera;
                // 293.15 K is 20 °C, so after switching to Fahrenheit the main window should show
                // 20 × 9/5 + 32 = 68.0.
                camera.ObjectParametersAmbientTemperature = 293.15;
                bool easterEgg = false;
                var watch = new Timer { Interval = 50 };
                // The flag is ORed on every tick, so a FormUlgu seen even once during the job
                // stays counted; the assert expects one to appear.
                watch.Tick += (s, e) => easterEgg |= Application.OpenForms.OfType<FormUlgu>().Any();
                watch.Start();
                WithDialog<CameraSettingsForm>(() => Call(form, "OpenCameraSettings"), dialog =>
                {
                    // Index 1 in each of these lists is checked below as Fahrenheit, feet and
                    // NTSC.
                    Find<ComboBox>(dialog, "cboTempUnit").SelectedIndex = 1;
                    Find<ComboBox>(dialog, "cboMeasurementUnit").SelectedIndex = 1;
                    Find<ComboBox>(dialog, "cboVideoFormat").SelectedIndex = 1;
                    ComboBox timeFormat = Find<ComboBox>(dialog, "cboTimeFormat");
                    // The last time format is compared below with the last entry of the camera's
                    // TimeFormats.
                    timeFormat.SelectedIndex = timeFormat.Items.Count - 1;
                    Find<TextBox>(dialog, "sntpServerTextBox").Text = "127.0.0.1";
                    Find<TextBox>(dialog, "txtCameraLabel").Text = "guldeballe";
                    // Only the year of this value is checked below.
                    Find<DateTimePicker>(dialog, "dateTimePicker1").Value = new DateTime(2030, 1, 2);
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                watch.Stop();
                try
                {
                    Assert.Equal(new object[] { TemperatureUnit.Fahrenheit, DistUnit.Feet, VideoOutput.Ntsc, "127.0.0.1", "guldeballe", 2030, true },
                                 new object[] { camera.TempUnit, camera.DistanceUnit, camera.VideoOutput, ((LiveCamera)camera).CameraSettings.GetSntpServer(),
                                                ((LiveCamera)camera).CameraControl.GetLabel(), ((LiveCamera)camera).CameraSettings.GetDateAndTime().Year, easterEgg });
                    Assert.Equal(camera.TimeFormats.Last(), camera.TimeFormat);
                    Assert.Equal("68.0", Find<TextBox>(form, "txtAmbientTemp").Text);
                }
                finally
                {
                    // Celsius and metres are restored even if an assert fails, because the later
                    // tests share these camera objects.
                    camera.TempUnit = TemperatureUnit.Celsius;
                    camera.DistanceUnit = DistUnit.Meter;
                }
            }));
        }

        [Fact]
        public void ScreeningIsSetUpOnTheScreeningCameraAndItsReferenceUpdatedAndReset()
        {
            OnUiThread(() => WithCameras((form, tile) =>
            {
                var camera = (ValvobexCamera)Primary(tile("Entrance SARS")).Camera;
                Find<CheckBox>(form, "checkBoxEnableScreeningMode").Checked = true;
                Find<TextBox>(form, "textBoxAlarmDiff").Text = "3";
                // Applying enables the reference buttons and writes the alarm difference back with
                // one decimal, as "3.0".
                Call(form, "buttonApplyAlarmSettings_Click", form, EventArgs.Empty);
                Assert.True(Find<Button>(form, "buttonUpdateReference").Enabled);
                Assert.Equal("3.0", Find<TextBox>(form, "textBoxAlarmDiff").Text);

                // The reference temperature and the box with index 1 are taken from the camera to
                // check what the two buttons do.
                RefTemp reference = camera.MeasurementObjects.RefTemps.Cast<RefTemp>().First(r => (int)r.Index == 1);
                Box box = camera.MeasurementObjects.Boxes.Cast<Box>().First(b => (int)b.Index == 1);
                Call(form, "buttonUpdateReference_Click", form, EventArgs.Empty);
                // The box is refreshed first, so the comparison uses its current minimum.
                box.RetrieveValue();
                // After an update, the reference must lie within 1 of the box's minimum.
                Assert.InRange(reference.Value, box.MinValue - 1, box.MinValue + 1);
                Call(form, "buttonResetReference_Click", form, EventArgs.Empty);
                // After a reset, the reference goes back to 293.15 K, checked to two decimals.
                Assert.Equal(293.15, reference.Value, 2);
                // Screening mode is switched off again for the later tests that share this window.
                Find<CheckBox>(form, "checkBoxEnableScreeningMode").Checked = false;
            }));
        }

        [Fact]
        public void TheOptionsListTheLanguagesFoundAsSatelliteFolders()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                string[] languages = null;
                WithDialog<UserSettingsForm>(() => Call(form, "OpenUserSettingsForm"), dialog =>
                {
                    // Each entry is a MainForm.Languages and is listed as its name followed by its
                    // native name. Only English is expected in the test's output folder.
                    languages = Find<ComboBox>(dialog, "cboLanguage").Items.Cast<MainForm.Languages>().Select(l => l.Name + " " + l.NativeName).ToArray();
                    Find<Button>(dialog, "btnCancel").PerformClick();
                });
                Assert.Equal(new[] { "en English" }, languages);
            });
        }

        [Fact]
        public void AnAxisCameraFromTheListShowsItsVideo()
        {
            OnUiThread(() => WithCameras((form, tile) =>
            {
                ICamera axis = tile("AXIS Gate").Camera;
                Assert.IsType<VALVOBEX.NorbeRix.Common.Camera.AxisCamera>(axis);
                axis.Grab();
                Bitmap frame = axis.Image;
                // The scene, in grey: a gradient from top to bottom.
                Assert.Equal(new Size(320, 240), frame.Size);
                // At x = 10, the top row and the bottom row of the grabbed frame differ, which
                // shows that a gradient arrived rather than a uniform image.
                Assert.NotEqual(frame.GetPixel(10, 0), frame.GetPixel(10, 239));
            }));
        }
    }
}
