/*
 * Drives the program's main window on the UI thread to test alarms and schedules from end to end.
 * One test edits an alarm through its dialog, activates it and watches the event log, the camera
 * tile's frame colour and its sound player. Another checks that the alarm-action dialog shows the
 * camera's mail, FTP and image settings. A third saves a schedule after refused attempts and reads
 * it back. Every test starts from Primary, which returns once a connected tile and its alarm list
 * exist, and each dialog's handler is registered with WhenOpen before the call that opens that
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Monitor.Tests
{
    using static ProgramHarness;
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>The alarm and schedule jobs, from the main window of the program on the stand-in "Furnace S".</summary>
    public class AlarmScheduleJobTests
    {
        /// <summary>
        /// Walks one alarm through refused input, activation, a logged trip with a red frame and
        /// the sound file, a logged clear, a trip without flash after acknowledgment, and a change
        /// of type.
        /// </summary>
        [Fact]
        public void AnAlarmOnASpotTripsIsLoggedFlashesSoundsAndClears()
        {
            // Windows Forms controls are read and written directly, so the whole test runs through
            // OnUiThread.
            OnUiThread(() =>
            {
                MainForm form = Primary(out CameraControl tile);
                ListView log = Find<ListView>(form, "listViewLog");
                // Cleared so that logged only finds entries this test causes.
                log.Items.Clear();
                // A fresh temp file is filled with a short WAVE file, so the tile's player can be
                // checked for this location later.
                UserSettings.SoundFile = Path.GetTempFileName();
                // Strings go in as ASCII bytes, ints as four bytes and shorts as two, in the order
                // listed; the using block closes the file before any alarm plays it.
                using (var wav = new BinaryWriter(File.Create(UserSettings.SoundFile)))
                    foreach (object part in new object[] { "RIFF", 36, "WAVEfmt ", 16, (short)1, (short)1, 8000, 8000, (short)1, (short)8, "data", 0 })
                        if (part is string text) wav.Write(Encoding.ASCII.GetBytes(text)); else if (part is int i) wav.Write(i); else wav.Write((short)part);
                // True when a row's text is the given event type and its fourth column starts with
                // "#1 Spot 1".
                Func<string, bool> logged = type => log.Items.Cast<ListViewItem>().Any(i => i.Text == type && i.SubItems[3].Text.StartsWith("#1 Spot 1"));

                // Alarm 1 is set (inactive) to spot 1 above -100 °C with beep and flash, then activated from the context menu.
                // A threshold below absolute zero is refused first, and the dialog stays open to correct it; so is an empty function list, as with no camera selected.
                string refused = null, noFunction = null;
                // Alarm 0 gets the change, the first OK is refused, and then the correction to
                // -100 is made before a second OK.
                Edit(form, 0, f =>
                {
                    ComboBox functions = Find<ComboBox>(f, "cboFunction");
                    object[] listed = functions.Items.Cast<object>().ToArray();
                    functions.Items.Clear();
                    // The refusal text is taken from Message or, if the click throws, from the
                    // exception, so the assert below holds either way.
                    try { noFunction = Message(Find<Button>(f, "btnOK").PerformClick); } catch (Exception ex) { noFunction = ex.Message; }
                    // The saved items are put back so that Spot 1 can be selected next.
                    functions.Items.AddRange(listed);
                    Find<ComboBox>(f, "cboFunction").SelectedIndex = 0; // Spot 1
                    Find<ComboBox>(f, "cboCondition").SelectedIndex = 0; // Above
                    // -300 °C is below absolute zero (-273.15 °C), so this OK must be refused.
                    Find<TextBox>(f, "txtThresholdTemp").Text = "-300";
                    Find<CheckBox>(f, "chkActionBeep").Checked = Find<CheckBox>(f, "chkActionFlash").Checked = true;
                    // Left inactive here; the context menu activates it below.
                    Find<CheckBox>(f, "chkActivate").Checked = false;
                    refused = Message(Find<Button>(f, "btnOK").PerformClick);
                }, f => Find<TextBox>(f, "txtThresholdTemp").Text = "-100");
                // Only the text before the first '{' placeholder is compared, because what follows
                // depends on the values filled in.
                Assert.StartsWith(Text("THRESHOLDTEMP_OUT_OF_RANGE").Split('{')[0], refused);
                // The message is expected with an empty argument, because no function could be
                // chosen.
                Assert.Equal(string.Format(Text("MEASUREMENT_FUNCTION_NOT_SUPPORTED_X"), ""), noFunction);
                // The menu is never shown, so its Opening handler is run by hand before the item
                // is clicked.
                Call(form, "contextMenuAlarms_Opening", form, new CancelEventArgs());
                Field<ToolStripMenuItem>(form, "activeAlarmToolStripMenuItem").PerformClick();
                Pump(() => logged(Text("EVENTLOG_TYPE_ALARM_ON")));
                TableLayoutPanel frame = Find<TableLayoutPanel>(tile, "tableLayoutPanel2");
                // The frame flashes, so the wait is for its red phase before BackColor is read.
                Pump(() => frame.BackColor == Color.Red, 3);
                Assert.Equal(new object[] { true, Color.Red, UserSettings.SoundFile },
                             new object[] { logged(Text("EVENTLOG_TYPE_ALARM_ON")), frame.BackColor, Field<System.Media.SoundPlayer>(tile, "_myPlayer").SoundLocation });

                // Set above anything the scene reaches, it clears.
                Edit(form, 0, f => Find<TextBox>(f, "txtThresholdTemp").Text = "1000");
                // A threshold of 1000 is above anything the scene reaches, so the alarm must be
                // logged as off.
                Pump(() => logged(Text("EVENTLOG_TYPE_ALARM_OFF")));
                Assert.True(logged(Text("EVENTLOG_TYPE_ALARM_OFF")));

                // Acknowledged, the alarm trips again without flash: the frame does not flash.
                tile.AckAlarm();
                // The wait lets the frame leave red after the acknowledgment, so a leftover red is
                // not taken for a new flash.
                Pump(() => frame.BackColor != Color.Red, 3);
                log.Items.Clear();
                // The log is cleared before this step, so the next ALARM_ON can only come from
                // this trip.
                Edit(form, 0, f => { Find<CheckBox>(f, "chkActionFlash").Checked = false; Find<TextBox>(f, "txtThresholdTemp").Text = "-100"; });
                Pump(() => logged(Text("EVENTLOG_TYPE_ALARM_ON")));
                // Red is not expected here; the wait gives a flash time to appear before the
                // assert below requires that none did.
                Pump(() => frame.BackColor == Color.Red, 3);
                Assert.Equal(new object[] { true, false }, new object[] { logged(Text("EVENTLOG_TYPE_ALARM_ON")), frame.BackColor == Color.Red });

                // A change of type replaces the alarm, in the list and in the camera.
                Edit(form, 0, f => Find<TabControl>(f, "tabControl1").SelectedIndex = 1);
                Assert.IsType<DigitalInputAlarm>(((LiveCamera)tile.Camera).Alarms.AlarmList[0]);
                Assert.Equal(1, StandInCamera.Find("127.0.0.11").Get("Alarms.1.MonitoringType", 0));
                // Acknowledging and clearing SoundFile leave no pending alarm or temp sound for
                // later tests.
                tile.AckAlarm();
                UserSettings.SoundFile = string.Empty;
            });
        }

        /// <summary>
        /// Four alarm-action settings are set on the camera and applied, and the dialog opened by
        /// the button must show the same four.
        /// </summary>
        [Fact]
        public void TheCamerasAlarmActionSettingsAreShownInTheAlarmActionDialog()
        {
            OnUiThread(() =>
            {
                MainForm form = Primary(out CameraControl tile);
                AlarmSettings settings = ((LiveCamera)tile.Camera).AlarmSettings;
                settings.ConfigEmail = "alarms@plant.example:127.0.0.1";
                settings.ConfigEmailSender = "monitor@plant.example";
                settings.ConfigFtp = "cam:secret@127.0.0.1";
                settings.ImageFormat = ImageFormat.PNG;
                settings.Apply();

                object[] shown = null;
                // The handler copies the four shown values and closes the dialog, so the button
                // call below can return.
                WhenOpen<AlarmActionForm>(f =>
                {
                    shown = new object[] { Find<MailSettingsControl>(f, "mailSettingsControl1").ReceiverAndServer, Find<MailSettingsControl>(f, "mailSettingsControl1").Sender,
                                           Find<FtpSettingsControl>(f, "ftpSettingsControl1").LoginInfo, Find<ImageFormatControl>(f, "imageFormatControl1").ImageFormat };
                    f.Close();
                });
                Call(form, "btnAlarmActionSettings_Click", form, EventArgs.Empty);
                Assert.Equal(new object[] { "alarms@plant.example:127.0.0.1", "monitor@plant.example", "cam:secret@127.0.0.1", ImageFormat.PNG }, shown);
            });
        }

        /// <summary>
        /// A Monday interval schedule with mail and FTP images is refused three times for missing
        /// mail or FTP data and once for too many objects, then saved, read back and changed.
        /// </summary>
        [Fact]
        public void AScheduleIsAppliedAndReadBackAndBadMailOrFtpSettingsAreRefused()
        {
            OnUiThread(() =>
            {
                MainForm form = Primary(out CameraControl tile);
                var messages = new List<string>();
                WhenOpen<ScheduleForm>(f =>
                {
                    // Every day is unticked first, so Monday can keep times of its own.
                    Find<ScheduleDayControl>(f, "scheduleAll").Checked = false;
                    ScheduleDayControl monday = Find<ScheduleDayControl>(f, "scheduleMonday");
                    monday.Checked = true;
                    Find<RadioButton>(monday, "rdoInterval").Checked = true;
                    // From 07:30 to 18:00, every 0 hours 15 minutes.
                    Find<DateTimePicker>(monday, "dtmStart").Value = DateTime.Today.AddHours(7.5);
                    Find<DateTimePicker>(monday, "dtmEnd").Value = DateTime.Today.AddHours(18);
                    Find<TextBox>(monday, "txtHour").Text = "0";
                    Find<TextBox>(monday, "txtMin").Text = "15";
                    Find<CheckBox>(f, "chkEmailImage").Checked = true;
                    Find<TextBox>(f, "txtMailReceiver").Text = "ops@plant.example";
                    // The mail server is looked up by name.
                    MailSettingsControl mail = Find<MailSettingsControl>(f, "mailSettingsControl1");
                    // The mail control's label opens the look-up dialog, where the name is
                    // resolved and confirmed, so the server part reads back as 127.0.0.1.
                    WhenOpen<FindIPAddressForm>(lookUp =>
                    {
                        Find<TextBox>(lookUp, "txtServerName").Text = "localhost";
                        Find<Button>(lookUp, "btnLookUp").PerformClick();
                        Find<Button>(lookUp, "btnOK").PerformClick();
                    });
                    Call(mail, "label1_Click", mail, EventArgs.Empty);
                    Button ok = Find<Button>(f, "btnOK");
                    // Each refusal is captured in order and compared with the expected texts
                    // below.
                    messages.Add(Message(ok.PerformClick)); // no sender
                    mail.Sender = "monitor@plant.example";
                    string receiverAndServer = mail.ReceiverAndServer;
                    // An empty server after the colon is refused with the same text as a missing
                    // sender.
                    mail.ReceiverAndServer = "ops@plant.example:";
                    messages.Add(Message(ok.PerformClick)); // no server
                    mail.ReceiverAndServer = receiverAndServer;
                    Find<CheckBox>(f, "chkFTPImage").Checked = true;
                    messages.Add(Message(ok.PerformClick)); // no FTP user
                    Find<FtpSettingsControl>(f, "ftpSettingsControl1").LoginInfo = "cam:secret@127.0.0.1";
                    Find<ImageFormatControl>(f, "imageFormatControl1").ImageFormat = ImageFormat.FFF;
                    CheckedListBox objects = Find<CheckedListBox>(f, "lbxMeasurementObjects");
                    // Five objects are allowed; checking a sixth must bring up the limit message
                    // with 5.
                    for (int i = 0; i < 5; i++) objects.SetItemChecked(i, true);
                    messages.Add(Message(() => objects.SetItemChecked(5, true))); // a sixth
                    // With every field valid, this OK saves, and the status bar shows
                    // SCHEDULE_SAVED.
                    ok.PerformClick();
                });
                Call(form, "OpenScheduleForm");
                // The four refusals come first, then the status text, in that order.
                Assert.Equal(new[] { Text("EMAIL_SERVER_SENDER_RECEIVER_REQUIRED"), Text("EMAIL_SERVER_SENDER_RECEIVER_REQUIRED"), Text("FTP_INFO_REQUIRED"),
                                     string.Format(Text("TOO_MANY_MEASUREMENT_OBJECTS_MAX_X"), 5), Text("SCHEDULE_SAVED") },
                             messages.Concat(new[] { Field<ToolStripItem>(form, "lblStatusMsg").Text }));

                object[] readBack = null;
                WhenOpen<ScheduleForm>(f =>
                {
                    ScheduleDayControl monday = Find<ScheduleDayControl>(f, "scheduleMonday");
                    // The times are formatted as HH:mm, so the pickers' dates play no part; hour
                    // and minute are joined, so "0" and "15" become "0:15".
                    readBack = new object[] { monday.Checked, Find<RadioButton>(monday, "rdoInterval").Checked,
                        Find<DateTimePicker>(monday, "dtmStart").Value.ToString("HH:mm"), Find<DateTimePicker>(monday, "dtmEnd").Value.ToString("HH:mm"),
                        Find<TextBox>(monday, "txtHour").Text + ":" + Find<TextBox>(monday, "txtMin").Text, Find<ScheduleDayControl>(f, "scheduleTuesday").Checked,
                        Find<CheckBox>(f, "chkEmailImage").Checked, Find<MailSettingsControl>(f, "mailSettingsControl1").ReceiverAndServer,
                        Find<CheckBox>(f, "chkFTPImage").Checked, Find<FtpSettingsControl>(f, "ftpSettingsControl1").LoginInfo,
                        Find<ImageFormatControl>(f, "imageFormatControl1").ImageFormat, string.Join(",", Find<CheckedListBox>(f, "lbxMeasurementObjects").CheckedItems.Cast<string>()) };
                    // Every day takes Monday's times; then Monday alone is switched off.
                    Find<ScheduleDayControl>(f, "scheduleAll").Checked = true;
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Call(form, "OpenScheduleForm");
                Assert.Equal(new object[] { true, true, "07:30", "18:00", "0:15", false, true, "ops@plant.example:127.0.0.1", true, "cam:secret@127.0.0.1",
                                            ImageFormat.FFF, "Spot 1,Spot 2,Spot 3,Spot 4,Spot 5" }, readBack);
                // With Every day off again, Monday alone is switched off and saved.
                WhenOpen<ScheduleForm>(f =>
                {
                    Find<ScheduleDayControl>(f, "scheduleAll").Checked = false;
                    Find<ScheduleDayControl>(f, "scheduleMonday").Checked = false;
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Call(form, "OpenScheduleForm");
                // Reopened and confirmed with OK, twice: neither "Every day" nor Monday is on.
                var mondayOff = new List<bool>();
                // Reopening and confirming twice must keep both Every day and Monday off, and must
                // not turn a day back on.
                for (int i = 0; i < 2; i++)
                {
                    WhenOpen<ScheduleForm>(f =>
                    {
                        mondayOff.Add(!Find<ScheduleDayControl>(f, "scheduleAll").Checked && !Find<ScheduleDayControl>(f, "scheduleMonday").Checked);
                        Find<Button>(f, "btnOK").PerformClick();
                    });
                    Call(form, "OpenScheduleForm");
                }
                Assert.Equal(new[] { true, true }, mondayOff);
            });
        }

        /// <summary>The main window with its connected camera selected as the primary one, and that camera's alarms listed.</summary>
        static MainForm Primary(out CameraControl tile)
        {
            MainForm form = MainForm();
            // A tile counts as connected when its status label shows the connected text.
            Func<CameraControl, bool> connected = c => Find<Label>(c, "lblConnectionStatus").Text == Text("STATUS_CONNECTED");
            TableLayoutPanel grid = Find<TableLayoutPanel>(form, "tableLayoutPanel");
            Pump(() => grid.Controls.OfType<CameraControl>().Any(connected));
            // The first connected tile is used, even if more than one is connected.
            tile = grid.Controls.OfType<CameraControl>().First(connected);
            // The alarm list is waited on after selection, and the wait ends once an alarm is
            // listed, which Edit's index 0 relies on.
            tile.SelectAsPrimary();
            ListBox alarms = Find<ListBox>(form, "lbAlarms");
            Pump(() => alarms.Items.Count > 0);
            return form;
        }

        /// <summary>Edits an alarm of the list through the main window's Edit button: the dialog is changed and its OK clicked.
        /// A correction, where given, is made once the dialog has handled the first OK.</summary>
        static void Edit(MainForm form, int alarm, Action<AlarmForm> change, Action<AlarmForm> correction = null)
        {
            // The Edit button handler works on the selected entry, so the index is selected first.
            Find<ListBox>(form, "lbAlarms").SelectedIndex = alarm;
            Action<AlarmForm> ok = f => Find<Button>(f, "btnOK").PerformClick();
            // Without a correction, OK follows the change at once. With one, a second handler is
            // queued for the dialog that is still open after the refused OK, and the combined
            // delegate runs the correction and then OK.
            WhenOpen<AlarmForm>(f => { change(f); if (correction == null) ok(f); else WhenOpen<AlarmForm>(correction + ok); });
            Call(form, "btnEditAlarm_Click", form, EventArgs.Empty);
        }
    }
}
