/*
 * Drives the program's dialogs the way the main window and the camera selection form open them,
 * fills in their controls, confirms them, and reads the result back from the camera, the registry,
 * the user settings or the forms. Each test runs its body on the UI thread through OnUiThread. A
 * dialog is answered by a handler registered with WhenOpen before the call that shows it, so the
 * handler is in place when the modal dialog opens. Controls are looked up by designer name through
 * Find, and private handlers and fields are reached by name through Call and Field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Dialogs.Tests
{
    using static Monitor.Tests.ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>002's dialogs, each opened as the program opens it, on the stand-in cameras.</summary>
    public class DialogTests
    {
        /// <summary>The main window with its camera connected and chosen as the primary one.</summary>
        static MainForm WithPrimaryCamera(out CameraControl tile)
        {
            MainForm form = MainForm();
            // Single throws unless the layout holds exactly one camera tile, so this helper
            // expects the main window to show one camera.
            tile = Find<TableLayoutPanel>(form, "tableLayoutPanel").Controls.OfType<CameraControl>().Single();
            Label status = Find<Label>(tile, "lblConnectionStatus");
            // Waits for the status label to read "Connected" so SelectPrimary acts on a connected
            // camera.
            Pump(() => status.Text == "Connected");
            Call(tile, "SelectPrimary", EventArgs.Empty);
            return form;
        }

        [Fact]
        public void TheAlarmActionsAreWrittenToTheCamera()
        {
            OnUiThread(() =>
            {
                MainForm form = WithPrimaryCamera(out CameraControl tile);
                WhenOpen<AlarmActionForm>(dialog =>
                {
                    Find<FtpSettingsControl>(dialog, "ftpSettingsControl1").LoginInfo = "alarm:pw@127.0.0.1";
                    Find<ImageFormatControl>(dialog, "imageFormatControl1").ImageFormat = ImageFormat.PNG;
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                // The handler registered above answers the dialog this private method shows; after
                // OK the settings should be on the camera.
                Call(form, "OpenAlarmActionDialog");

                AlarmSettings settings = ((ValvobexCamera)tile.Camera).AlarmSettings;
                // Retrieve reloads the alarm settings from the camera, so the comparison checks
                // what the camera holds and not values set on this object.
                settings.Retrieve();
                Assert.Equal(new object[] { "alarm:pw@127.0.0.1", ImageFormat.PNG }, new object[] { settings.ConfigFtp, settings.ImageFormat });
            });
        }

        [Fact]
        public void LockingNeedsARepeatedPasswordAndUnlockingTheSameOne()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                // Locked means the form's _adminMode field is false.
                Func<bool> locked = () => !Field<bool>(form, "_adminMode");
                // Null when the key or its "data" value is absent, or when the value is not a byte
                // array; the unlock check relies on the null case.
                Func<byte[]> stored = () => Registry.CurrentUser.OpenSubKey(@"SOFTWARE\VALVOBEX Systems\Monitor")?.GetValue("data") as byte[];
                string refused = null;
                // Types the password, and the repeat only when one is given, because the unlock
                // dialog is answered with null; then clicks OK.
                Action<Form, string, string> answer = (dialog, password, repeated) =>
                {
                    Find<TextBox>(dialog, "txtPassword").Text = password;
                    if (repeated != null) Find<TextBox>(dialog, "txtRepeatPassword").Text = repeated;
                    Find<Button>(dialog, "btnOK").PerformClick();
                    // A refused password leaves the dialog open with its message: read it a while later, then cancel.
                    var later = new System.Windows.Forms.Timer { Interval = 500 };
                    later.Tick += (s, e) => { later.Stop(); if (dialog.Visible) { refused = Find<Label>(dialog, "lblMessage").Text; dialog.Close(); } };
                    later.Start();
                };

                // "secret" and "secrets" differ, so the lock dialog refuses them and the timer
                // reads its message.
                WhenOpen<RestrictForm>(dialog => answer(dialog, "secret", "secrets"));
                // The same menu handler is called each time, and the test expects RestrictForm
                // while unlocked and UnrestrictForm while locked.
                Call(form, "restrictPermissionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.False(locked());
                Assert.False(string.IsNullOrEmpty(refused));

                WhenOpen<RestrictForm>(dialog => answer(dialog, "secret", "secret"));
                Call(form, "restrictPermissionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.True(locked());
                // Locking with a matching password leaves data under the current user key.
                Assert.NotEmpty(stored());

                // Cleared so the next assertion sees only a message from the unlock attempt.
                refused = null;
                WhenOpen<UnrestrictForm>(dialog => answer(dialog, "wrong", null));
                Call(form, "restrictPermissionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.True(locked());
                Assert.False(string.IsNullOrEmpty(refused));

                WhenOpen<UnrestrictForm>(dialog => answer(dialog, "secret", null));
                Call(form, "restrictPermissionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.False(locked());
                // Unlocking removes the stored value, so the lookup returns null.
                Assert.Null(stored());
            });
        }

        [Fact]
        public void ACameraAddedByAddressIsListedUnderItsNameAndConnects()
        {
            OnUiThread(() =>
            {
                // Starts from an empty camera list.
                using (var selection = new CameraSelectionForm(new List<CameraControl>(), 1, 1))
                {
                    // Shown so its controls exist before the add-camera handler runs.
                    selection.Show();
                    ListBox list = Find<ListBox>(selection, "lbxNonSelectedCameras");

                    WhenOpen<AddCameraForm>(dialog =>
                    {
                        Find<TextBox>(dialog, "txtIPAddress").Text = "127.0.0.12";
                        Find<ComboBox>(dialog, "cboType").SelectedItem = CameraType.A320G;
                        Find<RadioButton>(dialog, "rbName").Checked = true;
                        Find<TextBox>(dialog, "txtName").Text = "Added R";
                        Find<Button>(dialog, "btnOK").PerformClick();
                    });
                    Call(selection, "buttonAddCamera_Click", selection, EventArgs.Empty);

                    // With rbName checked, the list entry is the typed name followed by the
                    // address in parentheses.
                    IdentityHolder added = list.Items.Cast<IdentityHolder>().Single(h => h.Name == "Added R (127.0.0.12)");
                    // Building and connecting a camera from the entry's identity shows that the
                    // dialog kept both address and type.
                    var camera = (ValvobexCamera)CameraFactory.CreateBrandedCamera(added.Identity, DateTime.Now);
                    camera.Connect();
                    Assert.Equal(new object[] { true, "R", "127.0.0.12" }, new object[] { camera.Connected, camera.Model, camera.IPAddress });
                    camera.Disconnect();

                    WhenOpen<AddCameraForm>(dialog =>
                    {
                        Find<TextBox>(dialog, "txtIPAddress").Text = "127.0.0.14";
                        Find<ComboBox>(dialog, "cboType").SelectedItem = CameraType.Axis;
                        Find<Button>(dialog, "btnOK").PerformClick();
                    });
                    Call(selection, "buttonAddCamera_Click", selection, EventArgs.Empty);
                    IdentityHolder axis = list.Items.Cast<IdentityHolder>().Single(h => h.Name == "127.0.0.14 (127.0.0.14)");
                    // The factory picks the camera class from the identity, so the type chosen in
                    // cboType decides the class.
                    using (ICamera axisCamera = CameraFactory.CreateBrandedCamera(axis.Identity, DateTime.Now))
                        Assert.IsType<AxisCamera>(axisCamera);
                }
            });
        }

        [Fact]
        public void TheOptionsAreWrittenToTheUserSettings()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                // Kept so the flipped value can be put back afterwards; PingTimeout and SoundFile
                // stay as set.
                bool reconnect = UserSettings.AutoReconnect;
                WhenOpen<UserSettingsForm>(dialog =>
                {
                    Find<CheckBox>(dialog, "chkAutoReconnect").Checked = !reconnect;
                    Find<NumericUpDown>(dialog, "numPingTimeout").Value = 900;
                    Find<TextBox>(dialog, "txtSoundFile").Text = "/tmp/alarm.wav";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                Call(form, "OpenUserSettingsForm");
                Assert.Equal(new object[] { !reconnect, 900, "/tmp/alarm.wav" }, new object[] { UserSettings.AutoReconnect, UserSettings.PingTimeout, UserSettings.SoundFile });
                UserSettings.AutoReconnect = reconnect;
            });
        }

        [Fact]
        public void AboutShowsTheProgramsVersionAndAMissingManualIsReported()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                string version = null;
                // Reads the label while the dialog is open, then closes it so the call below
                // returns.
                WhenOpen<AboutForm>(dialog => { version = Find<Label>(dialog, "lblVersion").Text; Find<Button>(dialog, "btnClose").PerformClick(); });
                Call(form, "OpenAboutForm");
                // Only the end of the label is checked, so any text before the version number is
                // allowed.
                Assert.EndsWith(typeof(MainForm).Assembly.GetName().Version.ToString(), version);

                // The status bar is expected to report the missing manual with a message ending in
                // its file name.
                Call(form, "LoadHelpFile", ".pdf");
                Assert.EndsWith("Manual.pdf", Field<ToolStripStatusLabel>(form, "lblStatusMsg").Text);
            });
        }
    }
}
