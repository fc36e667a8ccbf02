using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Monitor.Tests
{
    using static ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>The measurement jobs of the main window's Analysis tab on Furnace S: spots, areas, diffs, reference temperatures, isotherms, switching off, the measurement mask.</summary>
    public class MeasurementJobTests
    {
        static StandInCamera Furnace => StandInCamera.Find("127.0.0.11");

        /// <summary>The main window with the Furnace S tile connected and primary and the Analysis tab open.</summary>
        static MainForm Analysis(out CameraControl tile)
        {
            MainForm form = MainForm();
            tile = Find<TableLayoutPanel>(form, "tableLayoutPanel").Controls.OfType<CameraControl>().Single(t => t.Identity.Name == "Furnace S");
            CameraControl furnace = tile;
            Pump(() => furnace.Camera != null && Find<Label>(furnace, "lblConnectionStatus").Text == "Connected");
            // Clicks only when the tile isn't primary yet, so an already primary tile is left
            // alone.
            if (!tile.IsPrimarySelected()) Call(Find<Panel>(tile, "pbDisplay"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Opens the Analysis tab, where lbMeasObjects and the measurement buttons used below
            // are.
            Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, "tabMeasurements");
            return form;
        }

        static IMeasurementObject Select(MainForm form, string name)
        {
            ListBox list = Find<ListBox>(form, "lbMeasObjects");
            // Single throws unless exactly one object has that friendly name.
            list.SelectedItem = list.Items.Cast<IMeasurementObject>().Single(o => o.FriendlyName == name);
            return (IMeasurementObject)list.SelectedItem;
        }

        /// <summary>Selects the object in the list and edits it in its dialog (the Edit button).</summary>
        static void Edit<T>(MainForm form, string name, Action<T> user) where T : Form
        {
            Select(form, name);
            // Registered before the click so the handler is ready when the modal dialog opens.
            WhenOpen(user);
            Find<Button>(form, "btnEditMeasObject").PerformClick();
        }

        /// <summary>
        /// Kelvin in, text in the camera's current unit out, so typed and expected values follow
        /// whatever unit is set.
        /// </summary>
        static string Temp(double kelvin, CameraControl tile) => Conversion.GetTempInSelectedUnit(kelvin, tile.Camera.TempUnit);

        /// <summary>Waits until the tile's Analysis list shows the object with the expected values (in the shown unit), then compares.</summary>
        static void AssertShown(CameraControl tile, string name, Func<string[]> expected)
        {
            ListView list = Find<ListView>(tile, "listViewAnalysis");
            // Finds the item whose text starts with the name and a space, drops the name and
            // splits the rest on spaces, hyphens and parentheses: "Spot 1 36.5" gives [36.5]. With
            // no such item the array is empty.
            Func<double[]> numbers = () => (list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.StartsWith(name + " "))?.Text.Substring(name.Length) ?? "")
                .Split(new[] { ' ', '-', '(', ')' }, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray();
            // Counts must match and each pair must lie within 0.15: 36.5 against 36.6 passes,
            // against 36.7 it fails.
            Func<bool> same = () => numbers().Length == expected().Length && numbers().Zip(expected().Select(double.Parse), (a, b) => Math.Abs(a - b) < 0.15).All(b => b);
            // Polls for up to five seconds, since the list only updates with later frames.
            Pump(same, 5);
            // The message lists both sides, so a failure shows the shown and the expected values.
            Assert.True(same(), name + ": shown " + string.Join(" ", numbers()) + ", camera " + string.Join(" ", expected()));
        }

        static void Stroke(Control surface, MouseButtons button, int y, int x0, int x1)
        {
            // The stroke runs along row y from x0 to x1, with one move between press and release.
            Call(surface, "OnMouseDown", new MouseEventArgs(button, 1, x0, y, 0));
            Call(surface, "OnMouseMove", new MouseEventArgs(button, 0, x1, y, 0));
            Call(surface, "OnMouseUp", new MouseEventArgs(button, 1, x1, y, 0));
        }

        [Fact]
        public void ASpotEditedAndMovedByAClickShowsTheCamerasValueThere()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                // A position that is not an integer, or one past the image's last column, is refused first, and the dialog stays open to correct it.
                string refused = null, outside = null;
                Edit<SpotForm>(form, "Spot 1", first =>
                {
                    Find<TextBox>(first, "txtX").Text = "abc";
                    // Message returns what is reported when OK is clicked, kept for the assertion
                    // below.
                    refused = Message(Find<Button>(first, "btnOK").PerformClick);
                    Find<TextBox>(first, "txtX").Text = StandInCamera.Width.ToString();
                    outside = Message(Find<Button>(first, "btnOK").PerformClick);
                    // After the two refusals the still open dialog is answered again, this time
                    // with valid values.
                    WhenOpen<SpotForm>(spot =>
                    {
                        Find<TextBox>(spot, "txtX").Text = "20";
                        Find<TextBox>(spot, "txtY").Text = "30";
                        Find<CheckBox>(spot, "chkShow").Checked = true;
                        Find<CheckBox>(spot, "chkUseLocal").Checked = true;
                        // Emissivity 0.90 reads back from the camera as 0.9.
                        Find<TextBox>(spot, "txtEmis").Text = "0.90";
                        Find<Button>(spot, "btnOK").PerformClick();
                    });
                });
                Assert.Equal(new[] { Text("ERROR_ONLY_INTEGERS_ALLOWED"), Text("ERROR_SPOT_X_OUT_OF_BOUNDS") }, new[] { refused, outside });
                Assert.Equal(new object[] { 20, 30, true, true, 0.9 },
                             new object[] { Furnace.Get("Spots.1.X", 0), Furnace.Get("Spots.1.Y", 0), Furnace.Get("Spots.1.Active", false), Furnace.Get("Spots.1.LocalObjectParameters", false), Furnace.Get("Spots.1.Emissivity", 0.0) });

                // With "move analysis when clicking" on and no zoom, a click on the image moves the selected spot there.
                UserSettings.MoveAnalysisWhenClicking = true;
                // Zoom entry 0 keeps the image unzoomed, which the click position below relies on.
                Find<ComboBox>(form, "cboZoom").SelectedIndex = 0;
                tile.AckAlarm();
                Panel display = Find<Panel>(tile, "pbDisplay");
                // The part of the panel that shows the image, so the click lands inside it.
                var image = (Rectangle)Call(tile, "GetDisplayingArea", display.ClientRectangle);
                // A click 1/32 of the width across and 7/8 down; on a 320 × 240 image that is
                // pixel (10, 210), hence the ranges below allowing one pixel either way.
                Call(display, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, image.X + image.Width / 32, image.Y + image.Height * 7 / 8, 0));
                var moved = new Point(Furnace.Get("Spots.1.X", 0), Furnace.Get("Spots.1.Y", 0));
                Assert.InRange(moved.X, 9, 11);
                Assert.InRange(moved.Y, 209, 211);
                // The spot must show the scene's temperature at the pixel it moved to.
                AssertShown(tile, "Spot 1", () => new[] { Temp(Furnace.Temperature(moved.X, moved.Y), tile) });
            });
        }

        [Fact]
        public void AnAreaEditedShowsTheCamerasMaximumMinimumAndAverageOverIt()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                Edit<AreaForm>(form, "Area 1", area =>
                {
                    Find<TextBox>(area, "txtX").Text = "0";
                    Find<TextBox>(area, "txtY").Text = "0";
                    Find<TextBox>(area, "txtWidth").Text = "30";
                    Find<TextBox>(area, "txtHeight").Text = "20";
                    Find<CheckBox>(area, "chkShow").Checked = true;
                    // Entry 3 of cboMaxMin reads back as AreaMinMaxPosition 3.
                    Find<ComboBox>(area, "cboMaxMin").SelectedIndex = 3;
                    Find<Button>(area, "btnOK").PerformClick();
                });
                // Area("Boxes", 1) gives the box's rectangle as the camera holds it.
                Assert.Equal(new object[] { new Rectangle(0, 0, 30, 20), true, 3 },
                             new object[] { Furnace.Area("Boxes", 1), Furnace.Get("Boxes.1.Active", false), Furnace.Get("Boxes.1.AreaMinMaxPosition", 0) });
                AssertShown(tile, "Area 1", () =>
                {
                    // Computed over the same 30 × 20 rectangle and returned in the list's order:
                    // maximum, minimum, average.
                    Furnace.Measure(0, 0, 30, 20, out double min, out double max, out double average);
                    return new[] { Temp(max, tile), Temp(min, tile), Temp(average, tile) };
                });
            });
        }

        [Fact]
        public void ADiffOfAnAreasMaximumAndASpotShowsTheirDifference()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                // Spot 2 and area 2 where the scene is still.
                Furnace.Set("Spots.2.X", 10); Furnace.Set("Spots.2.Y", 10);
                Furnace.Set("Boxes.2.X", 0); Furnace.Set("Boxes.2.Y", 200);
                Edit<DiffForm>(form, "Diff 1", diff =>
                {
                    ComboBox function1 = Find<ComboBox>(diff, "cboFunction1"), function2 = Find<ComboBox>(diff, "cboFunction2");
                    function1.SelectedItem = function1.Items.Cast<IMeasurementObject>().Single(o => o.FriendlyName == "Area 2");
                    function2.SelectedItem = function2.Items.Cast<IMeasurementObject>().Single(o => o.FriendlyName == "Spot 2");
                    ComboBox result1 = Find<ComboBox>(diff, "cboResult1");
                    // Result 1 is the area's maximum.
                    result1.SelectedItem = result1.Items.Cast<GUIDiffResultType>().Single(r => r.MeasurementResultType == Diff.MeasurementResultType.Max);
                    Find<CheckBox>(diff, "chkShowDiff").Checked = true;
                    Find<Button>(diff, "btnOK").PerformClick();
                });
                // Function 0 must be type 1 with id 2 (Area 2) and result type 1 (Max); function 1
                // type 0 with id 2 (Spot 2). "Active" is read as a bool, the rest as ints with -1
                // when missing.
                Assert.Equal(new object[] { true, 1, 2, 1, 0, 2 },
                             new[] { "Active", "FunctionType.0", "FunctionId.0", "ResultType.0", "FunctionType.1", "FunctionId.1" }.Select(k => k == "Active" ? (object)Furnace.Get("Diffs.1.Active", false) : Furnace.Get("Diffs.1." + k, -1)).ToArray());
                // The difference goes through the relative conversion, since it is not an absolute
                // temperature.
                AssertShown(tile, "Diff 1", () => new[] { Conversion.GetRelativeTempInSelectedUnit(Furnace.MeasureFunction(5, 1, 0), tile.Camera.TempUnit) });
            });
        }

        [Fact]
        public void AReferenceTemperatureSwitchedOnAndSetIsTheCamerasValue()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                Select(form, "RefTemp 1");
                var active = Field<ToolStripMenuItem>(form, "activeToolStripMenuItem");
                // The menu item is checked before its handler runs, as a click would leave it.
                active.Checked = true;
                Call(form, "activeToolStripMenuItem_Click", active, EventArgs.Empty);
                Edit<RefTempForm>(form, "RefTemp 1", reference =>
                {
                    // 309.65 K written in the shown unit.
                    Find<TextBox>(reference, "txtRefTemp").Text = Temp(309.65, tile);
                    Find<Button>(reference, "btnOK").PerformClick();
                });
                Assert.True(Furnace.Get("RefTemps.1.Active", false));
                // Compared to one decimal place, since the typed text passes through unit
                // conversion.
                Assert.Equal(309.65, Furnace.Get("RefTemps.1.Value", 0.0), 1);

                // Opened again, the dialog shows the value the camera holds.
                string shown = null;
                // Closed without OK, so nothing is written back.
                Edit<RefTempForm>(form, "RefTemp 1", reference => { shown = Find<TextBox>(reference, "txtRefTemp").Text; reference.Close(); });
                Assert.Equal(Temp(309.65, tile), shown);
            });
        }

        [Fact]
        public void AnIsothermSetOnTheCameraColoursThePixelsInItsRange()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                // The scene is 290 K at the top, 310 K at the bottom; the interval takes the upper rows.
                Edit<IsothermForm>(form, "Isotherm 1", isotherm =>
                {
                    Find<ComboBox>(isotherm, "cboType").SelectedIndex = 2;
                    Find<TextBox>(isotherm, "txtLimitLow").Text = Temp(285.0, tile);
                    Find<TextBox>(isotherm, "txtLimitHigh").Text = Temp(295.0, tile);
                    Find<ComboBox>(isotherm, "cboColor").SelectedIndex = 1;
                    Find<CheckBox>(isotherm, "chkShowISo").Checked = true;
                    Find<Button>(isotherm, "btnOK").PerformClick();
                });
                // Read right after OK and rounded to one decimal to absorb unit conversion.
                var applied = new object[] { Furnace.Get("Isotherms.1.Active", false), Furnace.Get("Isotherms.1.Type", -1), Math.Round(Furnace.Get("Isotherms.1.LimitLow", 0.0), 1), Math.Round(Furnace.Get("Isotherms.1.LimitUpper", 0.0), 1), Furnace.Get("Isotherms.1.Color", -1) };
                Pump(() => false, 0.5); // the next frames
                tile.Camera.Grab();
                var frame = (Bitmap)tile.Camera.Image.Clone();
                var shown = (Isotherm)Select(form, "Isotherm 1");
                shown.Active = false; // the other tests' frames are the palette's
                shown.Apply();

                Assert.Equal(new object[] { true, 2, 285.0, 295.0, 1 }, applied);
                // Top pixels (5, 5) and (315, 10) lie near 290 K, inside 285–295 K, so both are
                // green; (5, 235) near the bottom lies near 310 K and is not.
                Assert.Equal(new[] { Color.Green.ToArgb(), Color.Green.ToArgb() }, new[] { frame.GetPixel(5, 5).ToArgb(), frame.GetPixel(315, 10).ToArgb() });
                Assert.NotEqual(Color.Green.ToArgb(), frame.GetPixel(5, 235).ToArgb());
            });
        }

        [Fact]
        public void SwitchingASpotOffInTheListSwitchesOffItsAlarmAndTheTileDropsIt()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                var spot = (Spot)Select(form, "Spot 3");
                spot.Active = true;
                spot.Apply();
                // Index 2 is the third alarm, which the camera stores as Alarms.3 and the tile
                // lists as "#3 ".
                var alarm = (MeasurementFunctionAlarm)((ValvobexCamera)tile.Camera).Alarms.AlarmList[2];
                alarm.MeasurementFunctionType = Alarms.MeasurementFunctionType.Spot;
                alarm.MeasurementFunctionId = 3;
                alarm.MeasurementResultType = Alarms.MeasurementResultType.ValueT;
                alarm.AlarmType = Alarms.AlarmType.Above;
                alarm.MeasurementThresholdTemperature = 1000;
                alarm.Active = true;
                alarm.Apply();
                // The alarm is put in the tile's table first, so the last check sees it removed
                // and not just never added.
                tile.UpdateAlarmListTable(alarm);

                // Off through the list's context menu: the user is told, and the alarm goes off too.
                var active = Field<ToolStripMenuItem>(form, "activeToolStripMenuItem");
                active.Checked = false;
                // Wrapped in Message because switching the spot off tells the user with a message.
                Message(() => Call(form, "activeToolStripMenuItem_Click", active, EventArgs.Empty));
                Assert.Equal(new[] { false, false }, new[] { Furnace.Get("Spots.3.Active", true), Furnace.Get("Alarms.3.Active", true) });
                Assert.DoesNotContain(Find<ListView>(tile, "listViewAlarms").Items.Cast<ListViewItem>(), item => item.Text.StartsWith("#3 "));
            });
        }

        [Fact]
        public void TheMaskDrawnErasedAndAppliedIsTheCamerasGridAndTheAreasUseIt()
        {
            OnUiThread(() =>
            {
                MainForm form = Analysis(out CameraControl tile);
                WhenOpen<GridEditorForm>(editor =>
                {
                    Control surface = Find<GridEditorSurface>(editor, "gridEditorSurface1");
                    // The pen is 20 wide for all strokes below.
                    Find<NumericUpDown>(editor, "numericUpDown1").Value = 20;
                    Call(editor, "SetPenWidth");
                    Stroke(surface, MouseButtons.Left, 200, 50, 250);
                    // Clear removes the stroke on row 200, so only the later strokes remain.
                    Find<Button>(editor, "btnClear").PerformClick();
                    Stroke(surface, MouseButtons.Left, 100, 50, 250);
                    // The right button clears cells, here columns 150 to 250 on row 100.
                    Stroke(surface, MouseButtons.Right, 100, 150, 250);
                    Find<Button>(editor, "btnOK").PerformClick();
                }, editor => Find<GroupBox>(editor, "grpMask").Visible);
                Find<Button>(form, "btnGridEditor").PerformClick();

                int columns = 0, rows = 0;
                // Get fills in the grid's size through the ref arguments.
                byte[] grid = ((ValvobexCamera)tile.Camera).MeasurementObjects.Grid.Get(ref columns, ref rows);
                // One bit per cell, row by row, lowest bit first: (100, 100) with 320 columns is
                // bit 32100, so byte 4012, bit 4.
                Func<int, int, bool> masked = (x, y) => (grid[(y * columns + x) / 8] & (1 << ((y * columns + x) % 8))) != 0;
                // With a pen 20 wide, row 108 lies within 10 of the stroke on row 100 and row 115
                // doesn't; column 200 was cleared by the right-button stroke.
                Assert.Equal(new object[] { 320, 240, true, true, false, false },
                             new object[] { columns, rows, masked(100, 100), masked(100, 108), masked(100, 115), masked(200, 100) });

                var area = (Box)Select(form, "Area 5");
                area.Active = true;
                // Area 5 is switched on so the mask check box below applies to it.
                area.Apply();
                CheckBox useMask = Find<CheckBox>(form, "chkUseGrid");
                // Unchecked first so that checking raises a change even if the box was already
                // checked.
                useMask.Checked = false;
                useMask.Checked = true;
                Assert.Equal(new[] { true, true }, new[] { Furnace.Get("Boxes.5.Grid", false), Furnace.Get("OverlayGraphics.ShowGrid", false) });
            });
        }
    }
}
