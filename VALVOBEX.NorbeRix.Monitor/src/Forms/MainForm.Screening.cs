/*
 * Links the screening tab's controls to the primary selected camera's reference temperature,
 * threshold alarm and isotherm. User actions from the buttons, check boxes and the
 * alarm-difference text box store their choice in a form field and then send it to the camera
 * through UserCall. Camera events for updated measurements and triggered alarms refresh the
 * reference and threshold labels and the alarm status. Both camera handlers do nothing until
 * _screeningSettingsOk is set, and the two label painters pick border colours from
 * _screeningAlarmTrigged.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.LiveNET;
using static VALVOBEX.LiveNET.Alarms;
using MeasurementFunctionType = VALVOBEX.LiveNET.Alarms.MeasurementFunctionType;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {

        #region Screening

        private void ResetScreeningReferenceTemperature()
        {
            var camera = CameraController.Instance.PrimarySelected as ValvobexCamera;

            // The reset is sent to the camera before the reference object is fetched, so the value
            // read back below comes after the reset.
            camera.CameraSettings.TrigResetRef();
            // Need to wait for the new value.
            System.Threading.Thread.Sleep(100);
            RefTemp refTemp = GetScreeningRefTemp();
            StringBuilder resetRefTempMessage = new StringBuilder();
            try
            {
                // Retrieve refreshes refTemp.Value from the camera. The log text is RESET_REF_TEMP
                // followed by that value, converted to the camera's unit, and its symbol in
                // parentheses. Any exception from retrieving, logging or UpdateColorAlarm is
                // caught and discarded, so no entry is logged in that case.
                refTemp.Retrieve();
                resetRefTempMessage.Append(MonitorResources.RESET_REF_TEMP + " (");
                resetRefTempMessage.Append(Conversion.GetTempInSelectedUnit(refTemp.Value, camera.TempUnit) +
                                     Conversion.GetTempSymbol(camera.TempUnit) + ")");
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, camera.Name,
                                    resetRefTempMessage.ToString());
                UpdateColorAlarm();
            }
            catch
            {
            }
        }

        private void buttonResetReference_Click(object sender, EventArgs e)
        {
            // The reset runs through UserCall, like the other user-driven actions in this region.
            UserCall(() => ResetScreeningReferenceTemperature());
        }

        // Catch OnMeasurementUpdated event to update temperatures
        private void c_OnMeasurementUpdated(object sender, EventArgs e)
        {
            // Measurement events can arrive before screening is set up; until _screeningSettingsOk
            // is true, both labels keep their current text.
            if (!_screeningSettingsOk)
            {
                return;
            }

            var camera = CameraController.Instance.PrimarySelected as ValvobexCamera;
            // Every path through the loop ends in break, so only the first reference temperature
            // is examined; if it is inactive, nothing is updated.
            foreach (RefTemp refTemp in camera.MeasurementObjects.RefTemps)
            {
                if (refTemp.Active == false)
                {
                    break;
                }

                labelRefValue.Text = Conversion.GetTempInSelectedUnit(refTemp.Value, camera.TempUnit);
                MeasurementFunctionAlarm screeningAlarm = GetScreeningAlarm();
                if (screeningAlarm == null)
                {
                    break;
                }

                // The threshold label shows an absolute temperature: the alarm's threshold is
                // added to the reference value before unit conversion, so a reference of 36.0 and
                // a threshold of 2.0 give 38.0.
                labelThresholdValue.Text = Conversion.GetTempInSelectedUnit(screeningAlarm.MeasurementThresholdTemperature + refTemp.Value,
                                                                camera.TempUnit);
                break;
            }
        }

        // Catch OnAlarmTrigged event to update the screening alarm status
        private void c_OnAlarmTrigged(object sender, EventArgs e, VALVOBEX.LiveNET.Interfaces.IAlarm alarm)
        {
            if (!_screeningSettingsOk)
            {
                return;
            }

            // Only a threshold-type measurement function alarm with Index 1 updates the status;
            // other alarm types and indexes are ignored.
            MeasurementFunctionAlarm measurementFunctionAlarm = alarm as MeasurementFunctionAlarm;
            if (measurementFunctionAlarm == null ||
                measurementFunctionAlarm.MeasurementFunctionType != MeasurementFunctionType.Threshold ||
                measurementFunctionAlarm.Index != 1)
            {
                return;
            }

            UpdateAlarmStatus();
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Screening is set up only when the tab being selected is at index 4; other tabs pass
            // straight through.
            if (e.TabPageIndex != 4)
            {
                return;
            }

            // Exceptions from SetupScreening are discarded, and e.Cancel is never set, so the tab
            // still opens.
            try
            {
                SetupScreening();
            }
            catch (Exception)
            {
            }
        }

        private void checkBoxEnableScreeningMode_CheckedChanged(object sender, EventArgs e)
        {
            var camera = CameraController.Instance.PrimarySelected as ValvobexCamera;
            // With no ValvobexCamera selected, the check box change is not passed to the camera
            // control.
            if (camera != null)
            {
                _primarySelectedCameraControl.ScreeningMode = checkBoxEnableScreeningMode.Checked;
                UserCall(() => SetupScreening());
            }
        }

        private void labelOk_Paint(object sender, PaintEventArgs e)
        {
            Color cOk = Color.FromArgb(64, 64, 64);
            // The OK label border is dark grey normally and black while the screening alarm is
            // triggered.
            if (_screeningAlarmTrigged)
            {
                cOk = Color.FromArgb(0, 0, 0);
            }

            ControlPaint.DrawBorder(e.Graphics, labelOk.DisplayRectangle, cOk, ButtonBorderStyle.Solid);
        }

        private void labelWarm_Paint(object sender, PaintEventArgs e)
        {
            Color cWarm = Color.FromArgb(0, 0, 0);
            // The warm border is black normally and turns red only while the screening alarm is
            // triggered.
            if (_screeningAlarmTrigged)
            {
                cWarm = Color.FromArgb(196, 6, 6);
            }

            ControlPaint.DrawBorder(e.Graphics, labelOk.DisplayRectangle, cWarm, ButtonBorderStyle.Solid);
        }

        private void SetColorAlarm()
        {
            try
            {
                var camera = CameraController.Instance.PrimarySelected as ValvobexCamera;
                Isotherm i = GetScreeningIsotherm();

                // Cameras with iso indicator support only switch the screening isotherm's
                // visibility; other cameras activate or deactivate it instead.
                if (camera.SupportsIsoIndicator)
                {
                    i.Visible = _screeningColorAlarm;
                    i.Apply();
                }
                else
                {
                    if (_screeningColorAlarm)
                    {
                        // When no screening isotherm is returned, the camera's isotherm with Index
                        // 1 is used in its place.
                        if (i == null)
                        {
                            foreach (Isotherm iso in camera.MeasurementObjects.Isotherms)
                            {
                                if (iso.Index == 1)
                                {
                                    i = iso;
                                    break;
                                }
                            }
                        }

                        // The isotherm is activated as type Below and applied before
                        // UpdateColorAlarm runs.
                        i.Active = true;
                        i.Type = Isotherm.IsoType.Below;
                        i.Apply();
                        UpdateColorAlarm();
                    }
                    else
                    {
                        // Turning the colour alarm off only deactivates the isotherm and leaves
                        // its type as it is.
                        i.Active = false;
                        i.Apply();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkBoxColorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // The field is set before UserCall so that SetColorAlarm reads the new state.
            _screeningColorAlarm = checkBoxColorAlarm.Checked;
            UserCall(() => SetColorAlarm());
        }

        private void SetScreeningBeep()
        {
            try
            {
                Alarm i = GetScreeningAlarm();
                // The beep flag is written to the screening alarm and applied; exceptions from
                // fetching or applying are discarded.
                i.AudioBeep = _screeningBeep;
                i.Apply();
            }
            catch
            {
            }
        }

        private void checkBoxBeep_CheckedChanged(object sender, EventArgs e)
        {
            // The field is set before UserCall so that SetScreeningBeep reads the new state.
            _screeningBeep = checkBoxBeep.Checked;
            UserCall(() => SetScreeningBeep());
        }

        private void textBoxAlarmDiff_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key applies the typed value; other keys leave the alarm unchanged.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    double alarmLevel;

                    if (string.IsNullOrEmpty(textBoxAlarmDiff.Text))
                    {
                        // An empty box applies a threshold difference of 2.
                        alarmLevel = 2;
                    }
                    else
                    {
                        alarmLevel = Convert.ToDouble(textBoxAlarmDiff.Text);
                    }

                    MeasurementFunctionAlarm a = GetScreeningAlarm();

                    a.MeasurementThresholdTemperature = alarmLevel;
                    a.Apply();
                    // The box is rewritten from the value the alarm holds after Apply, with one
                    // decimal, so an entry of 2 is shown as 2.0.
                    textBoxAlarmDiff.Text = a.MeasurementThresholdTemperature.ToString("######0.0");
                    UpdateColorAlarm();
                }
                catch
                {
                    VALVOBEXMessageBox.Show(MonitorResources.ERROR_ILLEGAL_CHARACTERS, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus moves to the unit label once the error message is closed.
                    lblUnit.Focus();
                }
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Cleanup the MainForm and its components.
        /// </summary>
        /// <param name="disposing">Denotes if components should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_avoidDisposeOfTabPages.Count > 0)
                {
                    // In order to avoid swallowed exceptions we must remove the disposed item 
                    // from the collection which is held as an member variable. If an exception
                    // is thrown within the _tabControlItemList_CollectionChanged method, then
                    // there is no point in logging it or showing a message from this code (or any
                    // sub code) since the call-stack unwinds through here when this exception
                    // occurs.
                    // Clearing the member variable should work correctly and it is performed here.
                    _avoidDisposeOfTabPages.Clear();
                }
            }

            // Components are released only on the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed on both the disposing and the finalizer path.
            base.Dispose(disposing);
        }

        #endregion

    }
}
