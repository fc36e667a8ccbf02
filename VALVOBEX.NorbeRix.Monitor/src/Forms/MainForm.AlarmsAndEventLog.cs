/*
 * Handles the main window's localized captions, the admin lock toggle, editing of alarms and
 * measurement objects through modal dialogs, and the in-window event log. Alarm edits copy an
 * IAlarm into an AlarmForm.AlarmData with FillAlarmData, show AlarmForm, and on OK copy the data
 * back with GetAlarmData before calling Apply. Measurement objects are sent by runtime type to a
 * dialog for that type. Log moves onto the UI thread and inserts each new entry at the top of
 * listViewLog, which SaveEventLog and WriteFile export as text. Each modal dialog here sits
 * between SetPrimaryCamViewerFormNotTopMost and SetPrimaryCamViewerFormTopMost, and _adminMode
 * decides which controls stay enabled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using System.Data;
using System.Drawing.Imaging;
using System.Reflection;
using log4net;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.LiveNET;
using VALVOBEX.LiveNET.Interfaces;
using System.Collections.Generic;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Pushes the current MonitorResources strings into every menu, button, label, tab and
        /// column caption, then asks the child controls and each camera control to do the same for
        /// themselves, and finally decides whether the help menu entry is enabled.
        /// </summary>
        private void LoadResourceStrings()
        {
            fileToolStripMenuItem.Text = MonitorResources.MENU_FILE;
            openSettingsStripMenuItem1.Text = MonitorResources.MENU_FILE_OPEN_SETTINGS;
            saveSettingsAsStripMenuItem2.Text = MonitorResources.MENU_FILE_SAVE_SETTINGS;
            exitToolStripMenuItem.Text = MonitorResources.MENU_FILE_EXIT;
            cameraToolStripMenuItem.Text = MonitorResources.MENU_CAMERA;
            connectToolStripMenuItem.Text = MonitorResources.MENU_CAMERA_CONNECT;
            toolsToolStripMenuItem.Text = MonitorResources.MENU_TOOLS;
            optionsToolStripMenuItem.Text = MonitorResources.MENU_TOOLS_OPTIONS;
            helpToolStripMenuItem.Text = MonitorResources.MENU_HELP;
            iRMonitorHelpToolStripMenuItem.Text = MonitorResources.MENU_HELP_HTML_HELP;
            completeManualAsAdobePDFToolStripMenuItem.Text = MonitorResources.MENU_HELP_PDF;
            aboutMonitorToolStripMenuItem.Text = MonitorResources.MENU_HELP_ABOUT;
            // Sets only the lock menu caption and icons for the current mode. Enabling or
            // disabling controls is left to SetUserMode.
            if (_adminMode)
            {
                restrictPermissionToolStripMenuItem.Text = MonitorResources.LOCK_APPLICATION;
                // Image 8 of imageListLog appears on the menu in admin mode and on the status
                // label when locked. Image 9 appears on the menu only when locked.
                restrictPermissionToolStripMenuItem.Image = imageListLog.Images[8];
            }
            else
            {
                restrictPermissionToolStripMenuItem.Text = MonitorResources.UNLOCK_APPLICATION;
                restrictPermissionToolStripMenuItem.Image = imageListLog.Images[9];
                lblStatusMsg.Image = imageListLog.Images[8];
                lblStatusMsg.Text = "Locked";
            }
            grpCameraControl.Text = MonitorResources.GROUP_CAMERA_CONTROL;
            labelFocus.Text = MonitorResources.LABEL_FOCUS;
            btnFocusNear.Text = MonitorResources.BUTTON_NEAR;
            btnFocusAuto.Text = MonitorResources.BUTTON_AUTO;
            btnFocusFar.Text = MonitorResources.BUTTON_FAR;
            lblZoom.Text = MonitorResources.LABEL_ZOOM;
            chkShowGraphics.Text = MonitorResources.CHKBOX_SHOW_GRAPHICS;
            btnFreeze.Text = MonitorResources.FREEZE;
            btnSave.Text = MonitorResources.BUTTON_SAVE;
            btnNuc.Text = MonitorResources.BUTTON_NUC;
            btnOverlayGraphics.Text = MonitorResources.BUTTON_OVERLAY_GRAPHICS;
            btnAlarmEmailFTPSettings.Text = MonitorResources.BUTTON_ALARM_MAIL_FTP_SETTINGS;
            btnCopyObjectParameters.Text = MonitorResources.BUTTON_COPY_TO;
        btnCameraSettings.Text = MonitorResources.BUTTON_CAMERA_SETTINGS;

            grpAnalysisSettings.Text = MonitorResources.GROUPBOX_ANALYSIS_SETTINGS;
            chkUseGrid.Text = MonitorResources.CHKBOX_USE_MEASUREMENT_MASK;
            btnGridEditor.Text = MonitorResources.BUTTON_MEASUREMENT_MASK;
            btnSchedule.Text = MonitorResources.BUTTON_SCHEDULE;
            btnEditMeasObject.Text = MonitorResources.MENU_EDIT;
            btnEditAlarm.Text = MonitorResources.MENU_EDIT;

            tabImageSettings.Text = MonitorResources.TAB_IMAGE;
            tabAlarms.Text = MonitorResources.TAB_ALARMS;
            tabObject.Text = MonitorResources.TAB_SETUP;
            tabMeasurements.Text = MonitorResources.TAB_ANALYSIS;
            imageSettingsControl1.LoadResourceStrings();
            imageAdjustControl1.LoadResourceStrings();
            objectParameterControl1.LoadResourceStrings();

            labelSelectCamera.Text = MonitorResources.LABEL_NO_CAMERA_CONNECTED;
            // Each camera control refreshes its own captions, so controls added to _cameraControls
            // later are not covered by this call.
            foreach (CameraControl c in _cameraControls)
            {
                c.LoadResourceStrings();
            }

            activeToolStripMenuItem.Text = MonitorResources.MENU_ACTIVE;
            editToolStripMenuItem.Text = MonitorResources.MENU_EDIT;
            activeAlarmToolStripMenuItem.Text = MonitorResources.MENU_ACTIVE;
            editAlarmToolStripMenuItem.Text = MonitorResources.MENU_EDIT;
            eventLogToolStripMenuItem.Text = MonitorResources.MENU_EVENTLOG;
            saveAsToolStripMenuItem.Text = MonitorResources.MENU_EVENTLOG_SAVEAS;
            clearAllEventsToolStripMenuItem.Text = MonitorResources.MENU_ACTIVE_CLEAR;
            // Column order (type, date, camera, event) must match the order in which Log adds the
            // item text and its sub-items.
            listViewLog.Columns[0].Text = MonitorResources.EVENTLOG_HEADER_TYPE;
            listViewLog.Columns[1].Text = MonitorResources.EVENTLOG_HEADER_DATE;
            listViewLog.Columns[2].Text = MonitorResources.EVENTLOG_HEADER_CAMERA;
            listViewLog.Columns[3].Text = MonitorResources.EVENTLOG_HEADER_EVENT;

            //
            //TabPageScreeningMode
            //
            tabPageScreen.Text = MonitorResources.TAB_SCREENING;
            labelMaintainScreeningAccuracy.Text = MonitorResources.MAINTAIN_SCREENING_ACCURACY;
            buttonUpdateReference.Text = MonitorResources.UPDATE_REFERENCES;
            labelReferenceTemp.Text = MonitorResources.REFERENCE_TEMP;
            labelThresholdTemp.Text = MonitorResources.THRESHOLD_TEMP;
            buttonResetReference.Text = MonitorResources.RESET_REF_TEMP;
            groupBoxAlarmSetup.Text = MonitorResources.ALARM_SETUP;
            labelAlarmDiff.Text = MonitorResources.ALARM_DIFF;
            checkBoxBeep.Text = MonitorResources.ALARM_BEEP;
            labelAlarmWarning.Text = MonitorResources.WARNING_SCREENING_ALARM;
            labelOk.Text = MonitorResources.SCREENING_PASS;
            labelWarm.Text = MonitorResources.SCREENING_FAIL;
            checkBoxColorAlarm.Text = MonitorResources.SCREENING_ISO_ALARM;
            checkBoxEnableScreeningMode.Text = MonitorResources.ENABLE_SCREENING;
            buttonApplyAlarmSettings.Text = MonitorResources.BUTTON_APPLY;


            // The help file is looked up one folder above the executing assembly's folder. For
            // example, an assembly in <root>\bin gives path <root>, and the help file is expected
            // under <root>\Documentation.
            Assembly asm = Assembly.GetExecutingAssembly();
            string path = Path.GetDirectoryName(asm.Location);
            int endIndex = path.LastIndexOf(Path.DirectorySeparatorChar);
            path = path.Substring(0, endIndex);
            string tempPath = Path.Combine(path, "Documentation\\en\\A320.chm");
            {
                // The help entry starts out enabled. It is turned off only when the language
                // setting is "ja" and the help file in that language folder does not exist. Any
                // other language leaves it enabled.
                iRMonitorHelpToolStripMenuItem.Enabled = true;
                string defLangPath;
                if (Properties.Settings.Default.lanugage.ToString().ToLower() == "ja")
                {
                    defLangPath = Path.Combine(path, "Documentation\\" +
                                               Properties.Settings.Default.lanugage + "\\A320.chm");
                    if (!File.Exists(defLangPath))
                    {
                        iRMonitorHelpToolStripMenuItem.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles between admin and locked mode. The mode changes only when the shown dialog
        /// returns OK. Cancelling leaves _adminMode and the UI as they were.
        /// </summary>
        private void restrictPermissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_adminMode == true)
            {
                // RestrictForm is shown when going from admin to locked, and UnrestrictForm when
                // going back. The using blocks dispose each dialog after it closes.
                using (RestrictForm f = new RestrictForm())
                {
                    SetPrimaryCamViewerFormNotTopMost();
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        _adminMode = false;
                        SetUserMode(_adminMode);
                    }
                    SetPrimaryCamViewerFormTopMost();
                }
            }
            else
            {
                using (UnrestrictForm upwForm = new UnrestrictForm())
                {
                    SetPrimaryCamViewerFormNotTopMost();

                    if (upwForm.ShowDialog() == DialogResult.OK)
                    {
                        _adminMode = true;
                        SetUserMode(_adminMode);
                    }
                    SetPrimaryCamViewerFormTopMost();
                }
            }
        }

        // Set image for restrict or unrestrict of the user permission
        private void SetUserMode(bool isAdmin)
        {
            if (isAdmin)
            {
                restrictPermissionToolStripMenuItem.Text = MonitorResources.LOCK_APPLICATION;
                restrictPermissionToolStripMenuItem.Image = imageListLog.Images[8];
                lblStatusMsg.Image = null;
                lblStatusMsg.Text = String.Empty;
            }
            else
            {
                restrictPermissionToolStripMenuItem.Text = MonitorResources.UNLOCK_APPLICATION;
                restrictPermissionToolStripMenuItem.Image = imageListLog.Images[9];
                lblStatusMsg.Image = imageListLog.Images[8];
                lblStatusMsg.Text = MonitorResources.APPLICATION_LOCKED;
            }
            clearAllEventsToolStripMenuItem.Enabled = isAdmin;
            openSettingsStripMenuItem1.Enabled = isAdmin;
            saveSettingsAsStripMenuItem2.Enabled = isAdmin;
            connectToolStripMenuItem.Enabled = isAdmin;
            optionsToolStripMenuItem.Enabled = isAdmin;
            tableLayoutPanelControlPanel.Enabled = isAdmin;
        }

        /// <summary>
        /// Finds the measurement object that the selected alarm refers to and reports whether that
        /// object is active. Returns false when nothing valid is selected, when no object name
        /// matches, or when the match is inactive.
        /// </summary>
        private bool IsMeasurementObjectActive()
        {
            int selectedIndex = lbAlarms.SelectedIndex;
            ValvobexCamera primaryCamera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
            // The list box index is used directly as an index into the primary camera's AlarmList,
            // so lbAlarms must list the alarms in the same order.
            List<IAlarm> alarmCollection = ((LiveCamera)primaryCamera).Alarms.AlarmList;

            if (selectedIndex >= 0 && selectedIndex < alarmCollection.Count)
            {
                IAlarm tempAlarm = alarmCollection[selectedIndex];
                string selectedAlarmParams = tempAlarm.FriendlyCondition(_primarySelectedCameraControl.Camera.TempUnit);
                // The object name is taken from the first six characters of the alarm's friendly
                // condition. When these contain "Box", it becomes "Area" and surrounding spaces
                // are trimmed. For example, "Box12 " becomes "Area12". Without "Box" no trim is
                // done, so the six characters must equal FriendlyName exactly.
                string temp = selectedAlarmParams.Substring(0, 6);
                if (temp.Contains("Box"))
                {
                    temp = temp.Replace("Box", "Area").Trim();
                }
                foreach (IMeasurementObject item in lbMeasObjects.Items)
                {
                    if (item.FriendlyName == temp)
                    {
                        if (item.Active == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Edits the selected alarm in AlarmForm. On OK the form's data is written back, the alarm
        /// is applied, and the list and the camera control's alarm table are refreshed. Any
        /// exception is shown to the user and logged, not rethrown.
        /// </summary>
        private void btnEditAlarm_Click(object sender, EventArgs e)
        {
            int selectedIndex = lbAlarms.SelectedIndex;

            ValvobexCamera primaryCamera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
            List<IAlarm> alarmCollection = ((LiveCamera)primaryCamera).Alarms.AlarmList;

            if (selectedIndex >= 0 && selectedIndex < alarmCollection.Count)
            {
                try
                {
                    IAlarm tempAlarm = alarmCollection[selectedIndex];

                    // The alarm's current settings are copied into AlarmData so that the form
                    // edits a copy and the alarm changes only after OK.
                    AlarmForm.AlarmData alarmFormData = new AlarmForm.AlarmData();
                    FillAlarmData(tempAlarm, ref alarmFormData);

                    using (AlarmForm alarmForm = new AlarmForm(alarmFormData,
                                                               CameraController.Instance.PrimarySelected.TempUnit,
                                                               lbMeasObjects.Items))
                    {
                        alarmForm.Text = tempAlarm.FriendlyName;
                        SetPrimaryCamViewerFormNotTopMost();
                        if (alarmForm.ShowDialog() == DialogResult.OK)
                        {
                            // Changing the alarm type cannot be done in place. CameraController
                            // creates a new alarm of the chosen type in place of the old one, and
                            // the returned alarm is the one that receives the data and Apply.
                            if (tempAlarm.Type != alarmForm.Alarm.type)
                            {
                                tempAlarm = CameraController.Instance.
                                    CreateAndReplaceAlarm(alarmForm.Alarm.type, (Alarm)tempAlarm);
                            }
                            // GetAlarmData only sets the properties. Apply is still needed
                            // afterwards to put them into effect.
                            GetAlarmData(tempAlarm, alarmForm.Alarm);
                            tempAlarm.Apply();
                            lbAlarms.Invalidate();
                            if (_primarySelectedCameraControl != null)
                                _primarySelectedCameraControl.UpdateAlarmListTable(tempAlarm);
                        }
                        SetPrimaryCamViewerFormTopMost();
                    }
                }
                catch (Exception ex)
                {
                    ShowUserMessage(MonitorResources.ERROR_FAILED_TO_SET_ALARM);
                    _log.Error("Failed to set alarm", ex);
                }
            }
        }

        /// <summary>
        /// Copies edited dialog values back onto an alarm, the reverse of FillAlarmData. The type
        /// is not copied, because a type change is handled by replacing the alarm. Fields for a
        /// subtype are written only when the alarm's runtime type matches, so values the form holds
        /// for other types are ignored.
        /// </summary>
        private void GetAlarmData(IAlarm alarm, AlarmForm.AlarmData alarmData)
        {
            alarm.Active = alarmData.active;
            alarm.AudioBeep = alarmData.audioBeep;
            alarm.DisableNuc = alarmData.disableNuc;
            alarm.EnableOverlay = alarmData.enableOverlay;
            alarm.MailImage = alarmData.mailImage;
            alarm.MarkImage = alarmData.markImage;
            alarm.PulseTime = alarmData.pulseTime;
            alarm.SendImage = alarmData.sendImage;
            alarm.SetDigitalOutput = alarmData.setDigitalOutput;
            alarm.StoreImage = alarmData.storeImage;
            alarm.VisualBeep = alarmData.visualBeep;

            // An alarm can match more than one of these casts only if its class derives from
            // several of them. Each block is checked on its own.
            TemperatureSensorAlarm alarmTemperatureSensor = alarm as TemperatureSensorAlarm;
            if (alarmTemperatureSensor != null)
            {
                alarmTemperatureSensor.ConditionAbove = alarmData.tempSensorConditionAbove;
                alarmTemperatureSensor.Duration = alarmData.tempSensorDuration;
                alarmTemperatureSensor.Hysteresis = alarmData.tempSensorHysteresis;
                alarmTemperatureSensor.Value = alarmData.tempSensorValue;
            }

            MeasurementFunctionAlarm alarmMeasurementFunction = alarm as MeasurementFunctionAlarm;
            if (alarmMeasurementFunction != null)
            {
                alarmMeasurementFunction.AlarmType = alarmData.measurementAlarmType;
                alarmMeasurementFunction.Duration = alarmData.measurementDuration;
                alarmMeasurementFunction.Hysteresis = alarmData.measurementHysteresis;
                alarmMeasurementFunction.MeasurementFunctionId = alarmData.measurementFunctionId;
                alarmMeasurementFunction.MeasurementFunctionType = alarmData.measurementFunctionType;
                alarmMeasurementFunction.MeasurementResultType = alarmData.measurementResultType;
                alarmMeasurementFunction.MeasurementThresholdTemperature = alarmData.measurementThresholdTemperature;
            }
            DigitalInputAlarm alarmDigitalInput = alarm as DigitalInputAlarm;
            if (alarmDigitalInput != null)
            {
                alarmDigitalInput.HighVoltageTrigger = alarmData.digitalInputHighVoltageTrigger;
                alarmDigitalInput.InputNumber = alarmData.digitalInputInputNumber;
            }
        }

        /// <summary>
        /// Fills AlarmData from an alarm for the edit dialog, including its type. The ref parameter
        /// makes the writes land in the caller's variable even if AlarmData is a value type. Fields
        /// for subtypes the alarm is not are left untouched.
        /// </summary>
        private void FillAlarmData(IAlarm alarm, ref AlarmForm.AlarmData alarmData)
        {
            alarmData.type = alarm.Type;
            alarmData.active = alarm.Active;
            alarmData.audioBeep = alarm.AudioBeep;
            alarmData.disableNuc = alarm.DisableNuc;
            alarmData.enableOverlay = alarm.EnableOverlay;
            alarmData.mailImage = alarm.MailImage;
            alarmData.markImage = alarm.MarkImage;
            alarmData.pulseTime = alarm.PulseTime;
            alarmData.sendImage = alarm.SendImage;
            alarmData.setDigitalOutput = alarm.SetDigitalOutput;
            alarmData.storeImage = alarm.StoreImage;
            alarmData.visualBeep = alarm.VisualBeep;

            TemperatureSensorAlarm alarmTemperatureSensor = alarm as TemperatureSensorAlarm;
            if (alarmTemperatureSensor != null)
            {
                alarmData.tempSensorConditionAbove = alarmTemperatureSensor.ConditionAbove;
                alarmData.tempSensorDuration = alarmTemperatureSensor.Duration;
                alarmData.tempSensorHysteresis = alarmTemperatureSensor.Hysteresis;
                alarmData.tempSensorValue = alarmTemperatureSensor.Value;
            }

            MeasurementFunctionAlarm alarmMeasurementFunction = alarm as MeasurementFunctionAlarm;
            if (alarmMeasurementFunction != null)
            {
                alarmData.measurementAlarmType = alarmMeasurementFunction.AlarmType;
                alarmData.measurementDuration = alarmMeasurementFunction.Duration;
                alarmData.measurementHysteresis = alarmMeasurementFunction.Hysteresis;
                alarmData.measurementFunctionId = alarmMeasurementFunction.MeasurementFunctionId;
                alarmData.measurementFunctionType = alarmMeasurementFunction.MeasurementFunctionType;
                alarmData.measurementResultType = alarmMeasurementFunction.MeasurementResultType;
                alarmData.measurementThresholdTemperature = alarmMeasurementFunction.MeasurementThresholdTemperature;
            }
            DigitalInputAlarm alarmDigitalInput = alarm as DigitalInputAlarm;
            if (alarmDigitalInput != null)
            {
                alarmData.digitalInputHighVoltageTrigger = alarmDigitalInput.HighVoltageTrigger;
                alarmData.digitalInputInputNumber = alarmDigitalInput.InputNumber;
            }
        }

        /// <summary>
        /// A double-click reuses the Edit button's handler, so both paths behave the same.
        /// </summary>
        private void lbAlarms_DoubleClick(object sender, EventArgs e)
        {
            btnEditAlarm.PerformClick();
        }

        /// <summary>
        /// Adds one row at the top of the event log and may be called from any thread. On a non-UI
        /// thread the call is re-posted with BeginInvoke and returns at once, so the row appears
        /// later, in posting order.
        /// </summary>
        public void Log(MonitorEventLog.MonitorEventLogLevel logLevel, string camera, string eventText)
        {
            if (InvokeRequired)
            {
                LogDelegate d = new LogDelegate(Log);
                BeginInvoke(d, new object[] { logLevel, camera, eventText });
                return;
            }

            // The level decides both the type text and the image index in the list view's image
            // list: Error 0, Warning 1, Information 2, AlarmOn 3, AlarmOff 4, User 5. A level not
            // listed gets empty text and image 0.
            string level = string.Empty;
            int index = 0;

            if (logLevel == MonitorEventLog.MonitorEventLogLevel.Error)
            {
                level = MonitorResources.EVENTLOG_TYPE_ERROR;
                index = 0;
            }
            else if (logLevel == MonitorEventLog.MonitorEventLogLevel.Warning)
            {
                level = MonitorResources.EVENTLOG_TYPE_WARNING;
                index = 1;
            }
            else if (logLevel == MonitorEventLog.MonitorEventLogLevel.Information)
            {
                level = MonitorResources.EVENTLOG_TYPE_INFORMATION;
                index = 2;
            }
            else if (logLevel == MonitorEventLog.MonitorEventLogLevel.AlarmOn)
            {
                level = MonitorResources.EVENTLOG_TYPE_ALARM_ON;
                index = 3;
            }
            else if (logLevel == MonitorEventLog.MonitorEventLogLevel.AlarmOff)
            {
                level = MonitorResources.EVENTLOG_TYPE_ALARM_OFF;
                index = 4;
            }
            else if (logLevel == MonitorEventLog.MonitorEventLogLevel.User)
            {
                level = MonitorResources.EVENTLOG_TYPE_USER;
                index = 5;
            }

            // add to the log list view
            DateTime now = DateTime.Now;
            // The sub-items follow the item text in the order date, camera, event, matching the
            // column captions set in LoadResourceStrings.
            ListViewItem item = new ListViewItem(level, index);
            item.SubItems.Add(now.ToShortDateString() + " " + now.ToShortTimeString());
            item.SubItems.Add(camera);
            item.SubItems.Add(eventText);

            // Inserting at index 0 keeps the newest event first, and WriteFile exports in that
            // same order.
            listViewLog.Items.Insert(0, item);
        }

        /// <summary>
        /// Clears the event log after asking whether to save it first. Yes clears only if the save
        /// succeeds, No clears without saving, and Cancel or closing the prompt keeps the entries.
        /// An empty log returns without asking.
        /// </summary>
        private void clearAllEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewLog.Items.Count == 0)
                return;

            SetPrimaryCamViewerFormNotTopMost();

            // check if OK to clear event log
            DialogResult result = VALVOBEXMessageBox.Show(MonitorResources.SAVE_LOGFILE_QUESTION,
                                           MonitorResources.APPLICATION_NAME,
                                           MessageBoxButtons.YesNoCancel,
                                           MessageBoxIcon.Question);

            SetPrimaryCamViewerFormTopMost();

            bool bClear = false;
            switch (result)
            {
                case DialogResult.Cancel: // Discard changes
                    bClear = false;
                    break;

                case DialogResult.Yes:
                    bClear = SaveEventLog();
                    break;

                case DialogResult.No:
                    bClear = true;
                    break;
            }

            if (bClear)
            {
                listViewLog.Items.Clear();
            }
        }

        /// <summary>
        /// Asks for a file name and writes the log there. Returns true only when the user confirmed
        /// the dialog and WriteFile succeeded, which is what lets the clear command go ahead.
        /// </summary>
        private bool SaveEventLog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = MonitorResources.TXT_CSV_FILTER;
            saveFileDialog.FilterIndex = 0;
            SetPrimaryCamViewerFormNotTopMost();
            DialogResult dr = saveFileDialog.ShowDialog();
            SetPrimaryCamViewerFormTopMost();

            // SaveFileDialog's FilterIndex is one-based, so the flag is true when the first entry
            // of the filter list was chosen.
            return (dr == DialogResult.OK && WriteFile(saveFileDialog.FileName, saveFileDialog.FilterIndex == 1));
        }

        /// <summary>
        /// Writes one line per log row: the type text followed by each sub-item, ending in CRLF.
        /// When saveAsCsv is true the fields are separated by a space, otherwise by a semicolon,
        /// for example "Warning;&lt;date time&gt;;&lt;camera&gt;;&lt;event&gt;". Any exception
        /// shows its message in a message box and returns false.
        /// </summary>
        private bool WriteFile(String fileName, bool saveAsCsv)
        {
            try
            {
                // An existing file is deleted before a new one is created, and the overwrite
                // prompt in SaveEventLog has already asked the user.
                if (System.IO.File.Exists(fileName))
                    System.IO.File.Delete(fileName);

                using (System.IO.FileStream fs = System.IO.File.Create(fileName))
                {
                    foreach (ListViewItem item in listViewLog.Items)
                    {
                        AddText(fs, item.Text);
                        for (int i = 1; i < item.SubItems.Count; i++)
                        {
                            if (saveAsCsv)
                            {
                                AddText(fs, " ");
                            }
                            else
                            {
                                AddText(fs, ";");
                            }
                            AddText(fs, item.SubItems[i].Text);
                        }
                        AddText(fs, "\r\n");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Encodes one string as UTF-8 and appends it to the stream. GetBytes writes no byte-order
        /// mark, because the constructor flag only affects GetPreamble, which is not called.
        /// </summary>
        private void AddText(System.IO.FileStream fs, string value)
        {
            byte[] info = new System.Text.UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// Saves without clearing, and the result is ignored because nothing depends on it here.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveEventLog();
        }

        private void lbMeasObjects_DoubleClick(object sender, EventArgs e)
        {
            btnEditMeasObject.PerformClick();
        }

        /// <summary>
        /// Sends the selected measurement object to the edit dialog for its runtime type. The is
        /// checks run in order and the first match wins. An object of any other type opens nothing,
        /// and the list is repainted so that edited names or values show.
        /// </summary>
        private void btnEditMeasObject_Click(object sender, EventArgs e)
        {
            if (lbMeasObjects.SelectedItems.Count == 0)
                return;

            IMeasurementObject tempObject = (IMeasurementObject)lbMeasObjects.SelectedItem;
            if (tempObject is Spot)
            {
                EditSpotMeter(tempObject as Spot);
            }
            else if (tempObject is Box)
            {
                EditArea(tempObject as Box);
            }
            else if (tempObject is Diff)
            {
                EditDiff(tempObject as Diff);
            }
            else if (tempObject is RefTemp)
            {
                EditRefTemp(tempObject as RefTemp);
            }
            else if (tempObject is Isotherm)
            {
                EditIsotherm(tempObject as Isotherm);
            }
            lbMeasObjects.Invalidate();
        }

        /// <summary>
        /// Opens the isotherm dialog with the primary camera control and the isotherm. The dialog
        /// result is not inspected, and this method applies nothing after the dialog closes.
        /// </summary>
        private void EditIsotherm(Isotherm isotherm)
        {
            using (IsothermForm isothermForm = new IsothermForm(_primarySelectedCameraControl, isotherm))
            {
                // Places the dialog 10 pixels inside the main form's right edge, with its bottom
                // edge at three quarters of the form's height. For example, Right 1280 and width
                // 300 give x 970, and Height 800 with dialog height 200 gives y 400.
                isothermForm.Location = new Point(Right - isothermForm.Width - 10, Height - Height / 4 - isothermForm.Height);
                isothermForm.Text = isotherm.FriendlyName;
                SetPrimaryCamViewerFormNotTopMost();

                isothermForm.ShowDialog();

                SetPrimaryCamViewerFormTopMost();
            }
        }

        /// <summary>
        /// Edits a reference temperature in the primary camera's temperature unit. The dialog's
        /// Apply button goes through reftempForm_OnApply, and OK applies once more through
        /// ApplyRefTemp.
        /// </summary>
        private void EditRefTemp(RefTemp refTemp)
        {
            using (RefTempForm reftempForm = new RefTempForm(refTemp.Value, CameraController.Instance.PrimarySelected.TempUnit))
            {
                reftempForm.OnApply += reftempForm_OnApply;

                reftempForm.Text = refTemp.FriendlyName;
                reftempForm.Location = new Point(Right - reftempForm.Width - 10, Height - Height / 4 - reftempForm.Height);

                SetPrimaryCamViewerFormNotTopMost();

                if (reftempForm.ShowDialog() == DialogResult.OK)
                {
                    ApplyRefTemp(reftempForm);
                }
                SetPrimaryCamViewerFormTopMost();
            }
        }


        /// <summary>
        /// Reports back to RefTempForm whether applying worked, so that the form can react to a
        /// failed Apply.
        /// </summary>
        void reftempForm_OnApply(object sender, ApplyEventArgs e)
        {
            if (ApplyRefTemp(sender as RefTempForm))
                e.ApplyOK = true;
            else
                e.ApplyOK = false;
        }

        /// <summary>
        /// Writes the dialog's temperature into the currently selected list item and applies it.
        /// The target is read from lbMeasObjects.SelectedItem, not from the object passed to
        /// EditRefTemp. It returns true when the selection is not a RefTemp, and false when any
        /// exception occurs.
        /// </summary>
        private bool ApplyRefTemp(RefTempForm reftempForm)
        {
            try
            {
                IMeasurementObject tempObject = (IMeasurementObject)lbMeasObjects.SelectedItem;
                if (tempObject is RefTemp)
                {
                    RefTemp r = tempObject as RefTemp;
                    r.Value = reftempForm.RefTemp;
                    r.Apply();
                }
                return true;
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// Opens the difference dialog with the object list so that it can offer the other objects.
        /// The dialog result is not inspected and nothing is applied here after it closes.
        /// </summary>
        private void EditDiff(Diff diff)
        {
            using (DiffForm diffForm = new DiffForm(diff, lbMeasObjects.Items))
            {
                diffForm.Location = new Point(Right - diffForm.Width - 10, Height - Height / 4 - diffForm.Height);
                SetPrimaryCamViewerFormNotTopMost();

                diffForm.ShowDialog();

                SetPrimaryCamViewerFormTopMost();
            }
        }

        /// <summary>
        /// Copies the box's position, size, visibility, local object parameters and max/min mode
        /// into AreaData, limited by the primary camera's detector size, then shows AreaForm. The
        /// data is applied on OK through ApplyAreaData and on Apply through areaForm_OnApply.
        /// </summary>
        private void EditArea(Box box)
        {
            AreaForm.AreaData areaData = new AreaForm.AreaData();
            areaData.xPos = box.Position.X;
            areaData.yPos = box.Position.Y;
            areaData.height = box.Size.Height;
            areaData.width = box.Size.Width;
            areaData.showSpot = box.Active;
            areaData.useLocal = box.UsingLocalObjParams;
            areaData.emis = box.Emissivity;
            areaData.objDist = box.ObjectDistance;
            areaData.reflAppTemp = box.AmbientTemperature;
            // AreaMaxMin is stored as its integer value, so AreaForm works with the enum's numeric
            // value.
            areaData.showMaxMin = (int)box.AreaMaxMin;
            areaData.maxWidth = CameraController.Instance.PrimarySelected.DetectorSize.Width;
            areaData.maxHeight = CameraController.Instance.PrimarySelected.DetectorSize.Height;

            // Local object parameters are offered only when the primary camera's ModelID is
            // exactly "S". Any other value, including a different case, turns the option off.
            if (CameraController.Instance.PrimarySelected.Identity.ModelID == "S")
                areaData.useLocalSupported = true;
            else
                areaData.useLocalSupported = false;

            using (AreaForm areaForm = new AreaForm(areaData, CameraController.Instance.PrimarySelected.TempUnit, CameraController.Instance.PrimarySelected.DistanceUnit))
            {
                areaForm.OnApply += areaForm_OnApply;

                areaForm.Text = box.FriendlyName;
                areaForm.Location = new Point(Right - areaForm.Width - 10, Height - Height / 4 - areaForm.Height);

                SetPrimaryCamViewerFormNotTopMost();

                if (areaForm.ShowDialog() == DialogResult.OK)
                {
                    ApplyAreaData(areaForm);
                }

                SetPrimaryCamViewerFormTopMost();
            }
        }
    }
}
