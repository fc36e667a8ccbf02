/*
 * Drives the program's main window, its camera selection dialog and a bare CameraGrid, running
 * each window test on the one UI thread that ProgramHarness provides. Private handlers and methods
 * are reached by reflection through Call instead of through real clicks, and modal prompts are
 * answered by timers that tick inside the dialog's own loop. The window tests share a single
 * MainForm whose startup settings remember Furnace S, so they rely on that tile connecting. A test
 * that changes shared state either starts from a known state, as the log test clears the log
 * first, or puts it back in a finally block, as the settings test reopens its saved file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Stubs;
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

    /// <summary>002, the program, on the stand-in cameras: its main window, camera selection, event log and user settings.</summary>
    public class MonitorTests
    {
        [Fact]
        public void TheProgramStartsAndReconnectsToTheRememberedCamera()
        {
            OnUiThread(() =>
            {
                // Assert.Single expects exactly one tile, although MainForm seeds two remembered
                // cameras: the entry with model X must not produce a tile.
                CameraControl tile = Assert.Single(Find<TableLayoutPanel>(MainForm(), "tableLayoutPanel").Controls.OfType<CameraControl>());
                Label status = Find<Label>(tile, "lblConnectionStatus");
                // Pump keeps the message loop running for up to 15 seconds and does not fail when
                // time runs out, so a camera that never connects is reported by the assert below.
                Pump(() => status.Text == "Connected");
                Assert.Equal(new[] { "Furnace S", "Connected" }, new[] { tile.Camera.Name, status.Text });
            });
        }

        [Fact]
        public void TheEventLogSortsSavesAndClears()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                ListView log = Find<ListView>(form, "listViewLog");
                // The shared window may already hold events from earlier tests, and these would
                // spoil the three-letter orders asserted below.
                log.Items.Clear();
                foreach (string camera in new[] { "B", "C", "A" })
                    form.Log(MonitorEventLog.MonitorEventLogLevel.Information, camera, "event " + camera);
                // Joins column 2, the camera name, of every row in the current display order, so
                // each sort is checked as one short string.
                Func<string> cameras = () => string.Concat(log.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

                // A first click on a column sorts it ascending and a second click on the same
                // column reverses it, as the two asserts require.
                Call(log, "OnColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("ABC", cameras());
                Call(log, "OnColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("CBA", cameras());

                // The Date column sorts as dates, not as text.
                string[] dates = { "2026-01-01 10:00", "2026-01-01 9:00", "2026-01-01 11:00" };
                // The rows are now C, B, A and get hours 10, 9 and 11. Sorted as times this gives
                // B, C, A. As text, "9:00" would sort after "11:00" and give C, A, B.
                for (int i = 0; i < 3; i++) log.Items[i].SubItems[1].Text = dates[i];
                Call(log, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("BCA", cameras());
                // A second click reverses the date order to A (11), C (10), B (9).
                Call(log, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("ACB", cameras());

                string file = Path.GetTempFileName();
                Assert.True((bool)Call(form, "WriteFile", file, false));
                // The rows are written in their displayed order and each line ends in
                // ;camera;message, so after the last sort the first line belongs to A.
                Assert.EndsWith(";A;event A", File.ReadAllLines(file)[0]);
                Assert.Equal(3, File.ReadAllLines(file).Length);

                // Asked whether to save first, the user answers No: the log is cleared unsaved.
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                // The clear handler waits in a modal prompt. The timer's ticks run inside that
                // prompt's loop, so it sets No on any open custom message box and lets the handler
                // go on.
                answer.Tick += (s, e) => Application.OpenForms.OfType<VALVOBEXCustomMessageBox>().ToList().ForEach(box => box.DialogResult = DialogResult.No);
                answer.Start();
                Call(form, "clearAllEventsToolStripMenuItem_Click", form, EventArgs.Empty);
                // The timer is stopped so that it cannot answer a dialog opened later on this
                // thread.
                answer.Stop();
                Assert.Empty(log.Items);
            });
        }

        [Fact]
        public void CameraSelectionFindsTheCamerasAndPlacesOneInTheGrid()
        {
            OnUiThread(() =>
            {
                // The dialog starts with no cameras and a 1x1 grid, so the only cell is (0, 0).
                using (var form = new CameraSelectionForm(new List<CameraControl>(), 1, 1))
                {
                    form.Show();
                    ListBox list = Find<ListBox>(form, "lbxNonSelectedCameras");
                    // The list fills while the pump runs, and the wait ends once it holds every
                    // camera in StandInCamera.All.
                    Pump(() => list.Items.Count == StandInCamera.All.Count);
                    list.SelectedIndex = list.Items.Cast<IdentityHolder>().ToList().FindIndex(h => h.Name == "Furnace S");
                    // The double-click handler puts the selected camera into the grid; with one
                    // cell, that camera must land at (0, 0).
                    Call(list, "OnDoubleClick", EventArgs.Empty);
                    Assert.Equal("Furnace S", Find<CameraGrid>(form, "cameraGrid1").GetIdentity(0, 0).Name);

                    Find<Button>(form, "btnView").PerformClick();
                    ICamera camera = Assert.Single(form.SelectedCameras);
                    // The camera comes back with its grid position set, and the dialog result is
                    // OK.
                    Assert.Equal(new object[] { "Furnace S", "127.0.0.11", 0, 0, DialogResult.OK }, new object[] { camera.Name, camera.IPAddress, camera.Row, camera.Column, form.DialogResult });
                }
            });
        }

        [Fact]
        public void UserSettingsSavedAsAFileAreOpenedFromTheFileMenu()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                TableLayoutPanel grid = Find<TableLayoutPanel>(form, "tableLayoutPanel");
                Func<CameraControl> tile = () => Assert.Single(grid.Controls.OfType<CameraControl>());
                Pump(() => Find<Label>(tile(), "lblConnectionStatus").Text == "Connected");
                UserSettings.PingTimeout = 700;
                string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config"), changed = Path.ChangeExtension(saved, ".changed.config");
                // While the save handler waits in its file dialog, the timer types the path and
                // picks the first filter.
                using (AnswerFileDialog(saved, 1))
                    Call(form, "saveSettingsAsStripMenuItem2_Click", form, EventArgs.Empty);

                // A changed copy: another ping timeout, two columns with the camera in the second one.
                XDocument copy = XDocument.Load(saved);
                // Settings are stored as setting elements with a name attribute and a value child.
                // This returns the one value element for a given name.
                Func<string, XElement> value = name => copy.Descendants("setting").Single(e => (string)e.Attribute("name") == name).Element("value");
                value("pingTimeout").Value = "650";
                value("columns").Value = "2";
                // The remembered camera moves to column index 1, which is the second of the two
                // columns.
                copy.Descendants("RememberedCamera").Single().Element("Column").Value = "1";
                copy.Save(changed);
                // The file holds 700, so setting 100 in memory proves that the 650 checked below
                // comes from the opened file.
                UserSettings.PingTimeout = 100;
                Action<string> open = file => { using (AnswerFileDialog(file, 1)) Call(form, "openSettingsStripMenuItem1_Click", form, EventArgs.Empty); };
                try
                {
                    open(changed);
                    // Opening the file applies the timeout, rebuilds the grid with two columns and
                    // places Furnace S in column 1.
                    Assert.Equal(new object[] { 650, 2, "Furnace S", 1 }, new object[] { UserSettings.PingTimeout, grid.ColumnCount, tile().Camera.Name, tile().Col });

                    // A file naming no cameras keeps the cameras the program holds.
                    value("selectedCameras").RemoveNodes();
                    copy.Save(changed);
                    open(changed);
                    Assert.Equal(new object[] { "Furnace S", 1 }, new object[] { tile().Camera.Name, tile().Col });
                }
                finally
                {
                    // Reopening the first file restores one column, the 700 ms timeout and Furnace
                    // S at (0, 0) for the later tests that share this window.
                    open(saved);
                }
            });
        }

        [Fact]
        public void ACameraDroppedOnAFullCellReplacesItsCameraAndShrinkingEmptiesCutCells()
        {
            // A 200x200 control with a 2x2 grid gives cells of 100 pixels. Both (150, 50) and
            // (199, 99) therefore fall in row 0, column 1.
            var grid = new CameraGrid { Size = new System.Drawing.Size(200, 200), Rows = 2, Cols = 2 };
            Identity first = new Identity { Name = "first" }, second = new Identity { Name = "second" };
            Assert.Null(grid.SetIdentity(first, new System.Drawing.Point(150, 50)));
            // SetIdentity returns the identity it displaces, which is null for an empty cell, so a
            // second drop on the same cell hands back the first.
            Assert.Same(first, grid.SetIdentity(second, new System.Drawing.Point(199, 99)));
            Assert.Same(second, grid.GetIdentity(0, 1));
            // Shrinking to one column drops column 1's camera, so growing back to two columns
            // shows an empty cell there.
            grid.Cols = 1;
            grid.Cols = 2;
            Assert.Null(grid.GetIdentity(0, 1));
        }
    }
}
