using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
                CameraControl tile = Assert.Single(Find<TableLayoutPanel>(MainForm(), "tableLayoutPanel").Controls.OfType<CameraControl>());
                Label status = Find<Label>(tile, "lblConnectionStatus");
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
                log.Items.Clear();
                foreach (string camera in new[] { "B", "C", "A" })
                    form.Log(MonitorEventLog.MonitorEventLogLevel.Information, camera, "event " + camera);
                Func<string> cameras = () => string.Concat(log.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

                Call(log, "OnColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("ABC", cameras());
                Call(log, "OnColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("CBA", cameras());

                string file = Path.GetTempFileName();
                Assert.True((bool)Call(form, "WriteFile", file, false));
                Assert.EndsWith(";C;event C", File.ReadAllLines(file)[0]);
                Assert.Equal(3, File.ReadAllLines(file).Length);

                // Asked whether to save first, the user answers No: the log is cleared unsaved.
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) => Application.OpenForms.OfType<VALVOBEXCustomMessageBox>().ToList().ForEach(box => box.DialogResult = DialogResult.No);
                answer.Start();
                Call(form, "clearAllEventsToolStripMenuItem_Click", form, EventArgs.Empty);
                answer.Stop();
                Assert.Empty(log.Items);
            });
        }

        [Fact]
        public void CameraSelectionFindsTheCamerasAndPlacesOneInTheGrid()
        {
            OnUiThread(() =>
            {
                using (var form = new CameraSelectionForm(new List<CameraControl>(), 1, 1))
                {
                    form.Show();
                    ListBox list = Find<ListBox>(form, "lbxNonSelectedCameras");
                    Pump(() => list.Items.Count == StandInCamera.All.Count);
                    list.SelectedIndex = list.Items.Cast<IdentityHolder>().ToList().FindIndex(h => h.Name == "Furnace S");
                    Call(list, "OnDoubleClick", EventArgs.Empty);
                    Assert.Equal("Furnace S", Find<CameraGrid>(form, "cameraGrid1").GetIdentity(0, 0).Name);

                    Find<Button>(form, "btnView").PerformClick();
                    ICamera camera = Assert.Single(form.SelectedCameras);
                    Assert.Equal(new object[] { "Furnace S", 0, 0, DialogResult.OK }, new object[] { camera.Name, camera.Row, camera.Column, form.DialogResult });
                }
            });
        }

        [Fact]
        public void UserSettingsSavedToAFileAreLoadedBack()
        {
            var remembered = new RememberedCameras();
            remembered.Add(new RememberedCamera(Furnace(), 1, 0, false));
            UserSettings.Rows = 2;
            UserSettings.PingTimeout = 700;
            UserSettings.CompRatio = CompRatio.LowComp;
            string file = Path.GetTempFileName();
            UserSettings.SaveSettingsAs(file, remembered);

            UserSettings.Rows = 1;
            UserSettings.PingTimeout = 100;
            UserSettings.CompRatio = CompRatio.HighComp;
            UserSettings.LoadSettings(file, new RememberedCameras());

            RememberedCamera camera = Assert.Single(UserSettings.RememberedCameras.Cameras);
            Assert.Equal(new object[] { 2, 700, CompRatio.LowComp, "Furnace S", "127.0.0.11", 1, false },
                         new object[] { UserSettings.Rows, UserSettings.PingTimeout, UserSettings.CompRatio, camera.Identity.Name, camera.Identity.IPInfo.IpAddress, camera.Column, camera.EnableStreaming });
        }

        [Fact]
        public void SettingsWithNoRememberedCamerasReadBackAsNone()
        {
            UserSettings.SaveSettings(null);
            UserSettings.GetSettings(true);
            Assert.False(UserSettings.RememberedCameras?.HasCameras ?? false);

            // A settings file naming no cameras keeps the cameras the program holds.
            string file = Path.GetTempFileName();
            UserSettings.SaveSettingsAs(file, null);
            var held = new RememberedCameras();
            UserSettings.LoadSettings(file, held);
            Assert.Same(held, UserSettings.RememberedCameras);
        }

        [Fact]
        public void ACameraDroppedOnAFullCellReplacesItsCameraAndShrinkingEmptiesCutCells()
        {
            var grid = new CameraGrid { Size = new System.Drawing.Size(200, 200), Rows = 2, Cols = 2 };
            Identity first = new Identity { Name = "first" }, second = new Identity { Name = "second" };
            Assert.Null(grid.SetIdentity(first, new System.Drawing.Point(150, 50)));
            Assert.Same(first, grid.SetIdentity(second, new System.Drawing.Point(199, 99)));
            Assert.Same(second, grid.GetIdentity(0, 1));
            grid.Cols = 1;
            grid.Cols = 2;
            Assert.Null(grid.GetIdentity(0, 1));
        }

        [Fact]
        public void TheSorterOrdersADateColumnAsDatesAndReversesOnTheSecondClick()
        {
            OnUiThread(() =>
            {
                var view = new ListView();
                view.Columns.Add("Date");
                view.Items.Add("2026-01-01 10:00");
                view.Items.Add("2026-01-01 9:00");
                Assert.NotEqual(IntPtr.Zero, view.Handle); // a list view sorts once it has its window
                var sorter = new ListViewSorter { ListView = view };
                sorter.ColumnComparerCollection["Date"] = new DateComparer();
                Func<string> order = () => string.Join("|", view.Items.Cast<ListViewItem>().Select(i => i.Text));

                sorter.Sort(0);
                Assert.Equal("2026-01-01 9:00|2026-01-01 10:00", order());
                sorter.Sort(0);
                Assert.Equal("2026-01-01 10:00|2026-01-01 9:00", order());
            });
        }
    }
}
