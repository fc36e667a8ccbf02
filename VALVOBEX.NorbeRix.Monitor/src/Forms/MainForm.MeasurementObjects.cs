/*
 * Manages the main window's measurement-object and alarm lists and the screening setup for the
 * primary selected camera. Edits made in the spot and area dialogs are copied onto the list's
 * selected object and pushed with Apply. The alarm list box is drawn and toggled by index into the
 * camera's AlarmList, so its item order must match that list. The screening helpers look up the
 * index-1 alarm, box, diff, reference temperature and isotherm. SetupScreening combines them into
 * _screeningSettingsOk, which gates UpdateAlarmStatus and the screening controls.
 * SetDefaultScreeningSettings writes defaults, re-reads the camera's objects and alarms, then
 * calls SetupScreening again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;

using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.LiveNET;
using VALVOBEX.LiveNET.Interfaces;
using static VALVOBEX.LiveNET.Alarms;
using MeasurementFunctionType = VALVOBEX.LiveNET.Alarms.MeasurementFunctionType;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Copies the spot's current values into a SpotData and shows a modal SpotForm. Changes are
        /// written back by ApplySpotData, both on OK and on each Apply press through
        /// spotForm_OnApply. ApplySpotData writes to lbMeasObjects.SelectedItem rather than to the
        /// spot parameter, so the spot passed in must be the selected list item.
        /// </summary>
        private void EditSpotMeter(Spot spot)
        {
            SpotForm.SpotData spotData = new SpotForm.SpotData();

            spotData.xPos = spot.Position.X;
            spotData.yPos = spot.Position.Y;
            spotData.showSpot = spot.Active;
            spotData.useLocal = spot.UsingLocalObjParams;
            spotData.emis = spot.Emissivity;
            spotData.objDist = spot.ObjectDistance;
            spotData.reflAppTemp = spot.AmbientTemperature;
            // The dialog limits the spot position to the detector's last pixel index.
            spotData.maxWidth = (CameraController.Instance.PrimarySelected as ValvobexCamera).DetectorSize.Width - 1;
            spotData.maxHeight = (CameraController.Instance.PrimarySelected as ValvobexCamera).DetectorSize.Height - 1;

            // Local object parameters are offered in the dialog only when ModelID equals "S"
            // exactly; the string comparison is ordinal and case-sensitive.
            if ((CameraController.Instance.PrimarySelected as ValvobexCamera).Identity.ModelID == "S")
            {
                spotData.useLocalSupported = true;
            }
            else
            {
                spotData.useLocalSupported = false;
            }

            // The dialog gets the camera's temperature and distance units for display. The using
            // block disposes the form once the dialog closes.
            using (SpotForm spotForm = new SpotForm(spotData, (CameraController.Instance.PrimarySelected as ValvobexCamera).TempUnit, (CameraController.Instance.PrimarySelected as ValvobexCamera).DistanceUnit))
            {
                spotForm.OnApply += new SpotForm.ApplyHandler(spotForm_OnApply);
                spotForm.Text = spot.FriendlyName;

                // Places the dialog's right edge 10 px inside this form's right edge. The vertical
                // position is derived from this form's height alone. For example, with Right 1200,
                // Height 800 and a 300×200 dialog, the result is x = 1200 − 300 − 10 = 890 and y =
                // 800 − 200 − 200 = 400.
                spotForm.Location = new System.Drawing.Point(this.Right - spotForm.Width - 10, this.Height - this.Height / 4 - spotForm.Height);

                SetPrimaryCamViewerFormNotTopMost();

                // Only OK applies the values here. Cancel does not undo anything already written
                // through the dialog's Apply button.
                if (spotForm.ShowDialog() == DialogResult.OK)
                {
                    // Apply changes
                    ApplySpotData(spotForm);
                }

                SetPrimaryCamViewerFormTopMost();
            }
        }

        /// <summary>
        /// Reports the outcome of ApplySpotData back to the dialog through ApplyOK.
        /// </summary>
        private void spotForm_OnApply(object sender, ApplyEventArgs e)
        {
            if (ApplySpotData(sender as SpotForm))
            {
                e.ApplyOK = true;
            }
            else
            {
                e.ApplyOK = false;
            }
        }

        /// <summary>
        /// Does the same as spotForm_OnApply, for area dialogs, using ApplyAreaData.
        /// </summary>
        private void areaForm_OnApply(object sender, ApplyEventArgs e)
        {
            if (ApplyAreaData(sender as AreaForm))
            {
                e.ApplyOK = true;
            }
            else
            {
                e.ApplyOK = false;
            }
        }

        /// <summary>
        /// Writes the dialog values onto the selected list item. If that item is not a Spot,
        /// nothing is written and true is still returned. Any exception returns false. Properties
        /// assigned before the exception keep their new values.
        /// </summary>
        private bool ApplySpotData(SpotForm spotForm)
        {
            try
            {
                // Get objectref
                IMeasurementObject measObject = (IMeasurementObject)lbMeasObjects.SelectedItem;

                if (measObject is Spot)
                {
                    Spot spot = measObject as Spot;

                    spot.Position = new Point(spotForm.Spot.xPos, spotForm.Spot.yPos);
                    spot.Active = spotForm.Spot.showSpot;
                    spot.UsingLocalObjParams = spotForm.Spot.useLocal;

                    // Reflected temperature, emissivity and distance are copied only when local
                    // parameters are on. Otherwise the spot keeps its previous values for them.
                    if (spot.UsingLocalObjParams)
                    {
                        spot.AmbientTemperature = spotForm.Spot.reflAppTemp;
                        spot.Emissivity = spotForm.Spot.emis;
                        spot.ObjectDistance = spotForm.Spot.objDist;
                    }


                    // Apply runs once, after all properties are set. If it throws, the method
                    // returns false even though the properties have already changed.
                    spot.Apply();
                }

                // Successful return
                return true;
            }
            catch
            {
                // Failed to apply settings return false
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as ApplySpotData, for a Box, and also sets size and the max/min
        /// marker. A non-Box selection returns true without changes.
        /// </summary>
        private bool ApplyAreaData(AreaForm areaForm)
        {
            try
            {
                // Get objectref
                IMeasurementObject measObject = (IMeasurementObject)lbMeasObjects.SelectedItem;

                if (measObject is Box)
                {
                    Box box = measObject as Box;

                    box.Position = new Point(areaForm.Area.xPos, areaForm.Area.yPos);
                    box.Size = new Size(areaForm.Area.width, areaForm.Area.height);
                    box.Active = areaForm.Area.showSpot;
                    box.UsingLocalObjParams = areaForm.Area.useLocal;
                    // The dialog's integer is cast straight to Box.AreaMaxMinPosition, so the
                    // dialog's numbering must match the enum's numbering.
                    box.AreaMaxMin = (Box.AreaMaxMinPosition)areaForm.Area.showMaxMin;                   

                    if (box.UsingLocalObjParams)
                    {
                        box.AmbientTemperature = areaForm.Area.reflAppTemp;
                        box.Emissivity = areaForm.Area.emis;
                        box.ObjectDistance = areaForm.Area.objDist;
                    }

                    box.Apply();
                }

                // Successful return
                return true;
            }
            catch
            {
                // Failed to apply settings return false
                return false;
            }
        }

        /// <summary>
        /// With no selection, both items are disabled and the check mark is left as it was.
        /// Otherwise the check mark mirrors the selected object's Active flag. The click handler
        /// then reads Checked as the new state.
        /// </summary>
        private void contextMenuMeasObjects_Opening(object sender, CancelEventArgs e)
        {
            if (lbMeasObjects.SelectedItems.Count == 0)
            {
                activeToolStripMenuItem.Enabled = false;
                editToolStripMenuItem.Enabled = false;
              
                return;
            }
           
            activeToolStripMenuItem.Enabled = true;
            editToolStripMenuItem.Enabled = true;

            IMeasurementObject measObject = (IMeasurementObject)lbMeasObjects.SelectedItem;
            activeToolStripMenuItem.Checked = measObject.Active;

         
        }

        /// <summary>
        /// Sets the selected object's Active flag from the menu check mark. When deactivating,
        /// alarms tied to the object are found in a first pass. That pass only decides whether to
        /// show the message once. A second pass then turns those alarms off. Any exception shows a
        /// user message and is logged, and the object's Apply is then not reached.
        /// </summary>
        private void activeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool assocAlarmActive = false;
            try
            {
                // Get objectref
                if (lbMeasObjects.SelectedItems.Count > 0)
                {
                    IMeasurementObject measObject = (IMeasurementObject)lbMeasObjects.SelectedItem;

                    measObject.Active = activeToolStripMenuItem.Checked;

                    //Deactivate assoc alarm
                    if (measObject.Active == false)
                    {
                        ValvobexCamera camera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
                        List<IAlarm> alarms = ((LiveCamera)camera).Alarms.AlarmList;

                        foreach (Alarm alarm in alarms)
                        {
                            string cond = alarm.FriendlyCondition(_primarySelectedCameraControl.Camera.TempUnit);
                            // An alarm is matched to the object through the first six characters
                            // of its condition text. "Box" is rewritten to "Area" and trimmed, so
                            // a prefix such as "Box1  " becomes "Area1". A condition shorter than
                            // six characters throws here and ends in the catch below.
                            string alarmType = cond.Substring(0, 6);
                            if (alarmType.Contains("Box"))
                                alarmType = alarmType.Replace("Box", "Area").Trim();
                          
                            if (alarmType == measObject.FriendlyName && alarm.Active)
                            {                               
                                assocAlarmActive = true;
                            }
                        }

                        // The message box offers only OK, so the user cannot keep the alarm active
                        // once the object is deactivated.
                        if (assocAlarmActive)
                        {
                            System.Windows.Forms.MessageBox.Show("The alarm that is associated with this analysis function will be deactivated.", VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            foreach (Alarm alarm in alarms)
                            {
                                string cond = alarm.FriendlyCondition(_primarySelectedCameraControl.Camera.TempUnit);
                                string alarmType = cond.Substring(0, 6);
                                if (alarmType.Contains("Box"))
                                    alarmType = alarmType.Replace("Box", "Area").Trim();

                                if (alarmType == measObject.FriendlyName && alarm.Active)
                                {                                   
                                    // Alarm is a class, so alarm and alarm1 are the same object.
                                    // Both assignments set the same flag. The alarm context item's
                                    // check mark is cleared whichever alarm is selected in
                                    // lbAlarms.
                                    alarm.Active = false;
                                    activeAlarmToolStripMenuItem.Checked = false;

                                    IAlarm alarm1 = (IAlarm)alarm;
                                    alarm1.Active = false;
                                    alarm1.Apply();
                                    // Refreshes the camera control's alarm table for the alarm
                                    // just disabled.
                                    _primarySelectedCameraControl.UpdateAlarmListTable(alarm1);
                                }
                            }
                        }
                    }

                    // Apply runs for both activation and deactivation, after any alarms are
                    // handled. Invalidate redraws the list so the active/inactive symbol changes.
                    measObject.Apply();
                    lbMeasObjects.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ShowUserMessage(MonitorResources.ERROR_FAILED_TO_SET_MEASUREMENT);
                _log.Error("Failed to update measurement", ex);
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Routes the menu item through the edit button's handler, so both take the same path.
            btnEditMeasObject.PerformClick();
        }

        /// <summary>
        /// A right click selects the item under the cursor before the context menu opens, so the
        /// Opening handler sees it. Over empty space, IndexFromPoint returns ListBox.NoMatches
        /// (−1), which clears the selection and disables the menu items.
        /// </summary>
        private void lbMeasObjects_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                Point p = new Point(e.X, e.Y);
                lbMeasObjects.SelectedIndex = lbMeasObjects.IndexFromPoint(p);
            }
        }

        /// <summary>
        /// Item height is the measured height of a short sample string, rounded. For example, 14.6
        /// px gives 15 px.
        /// </summary>
        private void lbMeasObjects_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            SizeF stringsize = e.Graphics.MeasureString("APA", lbAlarms.Font);
            e.ItemHeight = (int)Math.Round(stringsize.Height);
        }

        /// <summary>
        /// Index −1 arrives when there is nothing to draw. The whole row is filled with the window
        /// colour first. The selection highlight covers only the text area, which is shifted right
        /// by the icon width plus 4 px. With a 16 px icon, text starts 20 px in. Image 0 marks an
        /// active object and image 1 an inactive one.
        /// </summary>
        private void lbMeasObjects_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

            Rectangle rect = e.Bounds;
            rect.Offset(imageListSymbols.Images[0].Width + 4, 0);

            IMeasurementObject measObject = (IMeasurementObject)lbMeasObjects.Items[e.Index];
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, rect);

            Brush brush;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                brush = SystemBrushes.HighlightText;
            else
                brush = SystemBrushes.ControlText;

            e.Graphics.DrawString(measObject.FriendlyName, lbMeasObjects.Font, brush, rect);

            if (measObject.Active)
                e.Graphics.DrawImage(imageListSymbols.Images[0], e.Bounds.Left + 2, e.Bounds.Top + 3);
            else
                e.Graphics.DrawImage(imageListSymbols.Images[1], e.Bounds.Left + 2, e.Bounds.Top + 3);
        }


        /// <summary>
        /// Routes the menu item through the alarm edit button's handler.
        /// </summary>
        private void editAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnEditAlarm.PerformClick();
        }

        /// <summary>
        /// The alarm is taken from AlarmList at the list box's selected index. Apply runs before
        /// the list is redrawn. The camera control's table is refreshed only when a camera control
        /// is selected. Failures are shown to the user and logged.
        /// </summary>
        private void activeAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Get objectref
                if (lbAlarms.SelectedItems.Count > 0)
                {
                    ValvobexCamera camera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
                    List<IAlarm> alarms = ((LiveCamera)camera).Alarms.AlarmList;
                    IAlarm alarm = alarms[lbAlarms.SelectedIndex];

                    alarm.Active = activeAlarmToolStripMenuItem.Checked;
                    alarm.Apply();
                    lbAlarms.Invalidate();

                    if (_primarySelectedCameraControl != null)
                    {
                        _primarySelectedCameraControl.UpdateAlarmListTable(alarm);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowUserMessage(MonitorResources.ERROR_FAILED_TO_SET_ALARM);
                _log.Error("Failed to set alarm status", ex);
            }
        }

        /// <summary>
        /// Mirrors the measurement-object menu: disabled with no selection; otherwise the check
        /// mark shows the Active flag of AlarmList at the selected index.
        /// </summary>
        private void contextMenuAlarms_Opening(object sender, CancelEventArgs e)
        {

            if (lbAlarms.SelectedItems.Count == 0)
            {
                activeAlarmToolStripMenuItem.Enabled = false;
                editAlarmToolStripMenuItem.Enabled = false;
                
                return;
            }

            activeAlarmToolStripMenuItem.Enabled = true;
            editAlarmToolStripMenuItem.Enabled = true;
          

            ValvobexCamera camera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
            List<IAlarm> alarms = ((LiveCamera)camera).Alarms.AlarmList;
            IAlarm alarm = alarms[lbAlarms.SelectedIndex];

            activeAlarmToolStripMenuItem.Checked = alarm.Active;
        }


        /// <summary>
        /// Uses the same height rule as the measurement-object list.
        /// </summary>
        private void lbAlarms_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            SizeF stringsize = e.Graphics.MeasureString("APA", lbAlarms.Font);
            e.ItemHeight = (int)Math.Round(stringsize.Height);
        }

        /// <summary>
        /// Row text comes from the camera's AlarmList at the row index, not from the list box item.
        /// It reads as the name, " - ", then the condition in the camera's temperature unit.
        /// Highlight and icon layout match the measurement-object list.
        /// </summary>
        private void lbAlarms_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            Rectangle rect = e.Bounds;
            rect.Offset(imageListSymbols.Images[0].Width + 4, 0);

            e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, rect);

            Brush brush;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                brush = SystemBrushes.HighlightText;
            else
                brush = SystemBrushes.ControlText;

            ValvobexCamera camera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
            List<IAlarm> alarms = ((LiveCamera)camera).Alarms.AlarmList;
            IAlarm alarm = alarms[e.Index];

            e.Graphics.DrawString(alarm.FriendlyName + " - " + alarm.FriendlyCondition(CameraController.Instance.PrimarySelected.TempUnit), lbMeasObjects.Font, brush, rect);

            if (alarm.Active)
                e.Graphics.DrawImage(imageListSymbols.Images[0], e.Bounds.Left + 2, e.Bounds.Top + 3);
            else
                e.Graphics.DrawImage(imageListSymbols.Images[1], e.Bounds.Left + 2, e.Bounds.Top + 3);
        }

        private void lbAlarms_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                Point p = new Point(e.X, e.Y);
                lbAlarms.SelectedIndex = lbAlarms.IndexFromPoint(p);
            }
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A direct cast, so a primary camera that is not a ValvobexCamera throws
        /// InvalidCastException.
        /// </summary>
        private bool IsIsoIndicationSupported()
        {
            ValvobexCamera primairyCamera = (ValvobexCamera)CameraController.Instance.PrimarySelected;

            return primairyCamera.SupportsIsoIndicator;
        }

        /// <summary>
        /// Rebuilds the screening state and controls under a wait cursor, which the finally block
        /// always restores. _screeningSettingsOk becomes true only when the screening alarm,
        /// reference temperature, area and diff are all found and active. On cameras with an iso
        /// indicator, GetIsoIndication must also return true. Outside screening mode it stays
        /// false, so the apply button is shown but disabled and the warning stays hidden.
        /// </summary>
        private void SetupScreening()
        {
            buttonApplyAlarmSettings.Visible = false;

            Cursor currentCursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;
                _screeningSettingsOk = false;
                ValvobexCamera primairyCamera = (ValvobexCamera)CameraController.Instance.PrimarySelected;

                if (primairyCamera != null)
                {
                    if (_primarySelectedCameraControl.ScreeningMode)
                    {
                        string symbol = Conversion.GetTempSymbol(primairyCamera.TempUnit);
                        lblUnit.Text = symbol;
                        labelUnitRef.Text = symbol; ;
                        labelUnitThreshold.Text = symbol;

                        List<IAlarm> alarms = ((LiveCamera)primairyCamera).Alarms.AlarmList;

                        MeasurementFunctionAlarm alarm1;
                        alarm1 = GetScreeningAlarm();
                        if (alarm1 != null)
                        {
                            // The "######0.0" format always shows one decimal and at least one
                            // integer digit, using the current culture's separator: 2 gives "2.0"
                            // and 12.345 gives "12.3".
                            textBoxAlarmDiff.Text = alarm1.MeasurementThresholdTemperature.ToString("######0.0");
                            checkBoxBeep.Checked = alarm1.AudioBeep;

                            if (alarm1.Active == true)
                            {
                                RefTemp refTemp = GetScreeningRefTemp();

                                if (refTemp != null && refTemp.Active == true)
                                {
                                    Box area = GetScreeningBoxArea();

                                    if (area != null && area.Active == true)
                                    {
                                        Diff diff = GetScreeningDiff();

                                        if (diff != null && diff.Active == true)
                                        {
                                            if (primairyCamera.SupportsIsoIndicator)
                                            {
                                                if (primairyCamera.GetIsoIndication())
                                                    _screeningSettingsOk = true;
                                            }
                                            else
                                                _screeningSettingsOk = true;
                                        }
                                    }
                                }
                            }
                        }

                        // The colour-alarm flag follows whether an index-1 isotherm exists.
                        // Without an iso indicator, that isotherm must also be active (see
                        // GetScreeningIsotherm).
                        Isotherm isothermRise = GetScreeningIsotherm();

                        if (isothermRise != null)
                        {
                            _screeningColorAlarm = true;
                            checkBoxColorAlarm.Checked = true;
                        }
                        else
                        {
                            _screeningColorAlarm = false;
                            checkBoxColorAlarm.Checked = false;
                        }

                        if (primairyCamera.SupportsIsoIndicator == false)
                        {
                            SetColorAlarm();
                        }

                        // Hides most overlay fields and keeps date/time and the scale. Apply is
                        // followed by ShowGraphics(true).
                        primairyCamera.OverlayGraphics.ShowAtmosphereTemperature = false;
                        primairyCamera.OverlayGraphics.ShowCameraLabel = false;
                        primairyCamera.OverlayGraphics.ShowDateTime = true;
                        primairyCamera.OverlayGraphics.ShowDistance = false;
                        primairyCamera.OverlayGraphics.ShowEmissivity = false;
                        primairyCamera.OverlayGraphics.ShowGrid = false;
                        primairyCamera.OverlayGraphics.ShowLens = false;
                        primairyCamera.OverlayGraphics.ShowReflectedTemperature = false;
                        primairyCamera.OverlayGraphics.ShowRelativeHumidity = false;
                        primairyCamera.OverlayGraphics.ShowScale = true;

                        primairyCamera.OverlayGraphics.Apply();
                        primairyCamera.OverlayGraphics.ShowGraphics(true);
                    }

                    if (_screeningSettingsOk)
                    {
                        buttonApplyAlarmSettings.Visible = false;
                        labelAlarmWarning.Visible = false;
                        labelOk.Show();
                        labelWarm.Show();
                        buttonUpdateReference.Enabled = true;
                        buttonResetReference.Enabled = true;
                        checkBoxBeep.Enabled = true;
                        checkBoxBeep.Enabled = true;
                        checkBoxColorAlarm.Enabled = true;
                    }
                    else
                    {
                        buttonApplyAlarmSettings.Visible = true;
                        labelAlarmWarning.Visible = _primarySelectedCameraControl.ScreeningMode;
                        buttonUpdateReference.Enabled = false;
                        buttonResetReference.Enabled = false;
                        // With incomplete settings, "#" replaces the reference and threshold
                        // values and both indicator labels are greyed out.
                        labelRefValue.Text = "#";
                        labelThresholdValue.Text = "#";
                        labelOk.BackColor = SystemColors.ControlLightLight;
                        labelOk.ForeColor = SystemColors.ControlLight;
                        labelWarm.BackColor = SystemColors.ControlLightLight;
                        labelWarm.ForeColor = SystemColors.ControlLight;

                        checkBoxBeep.Enabled = false;
                        checkBoxColorAlarm.Enabled = false;
                    }

                    textBoxAlarmDiff.Enabled = _primarySelectedCameraControl.ScreeningMode;
                    buttonApplyAlarmSettings.Enabled = _primarySelectedCameraControl.ScreeningMode;

                    // The indicators are coloured only when settings are OK. The camera control's
                    // screening mode is set last, after the controls are updated.
                    UpdateAlarmStatus();

                    _primarySelectedCameraControl.SetScreeningMode();
                }
            }
            finally
            {
                Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Reads Trigged from the screening alarm and stores it in _screeningAlarmTrigged. When
        /// triggered, the OK label turns grey and the warm label red with white text; otherwise OK
        /// is green and warm is grey. Exceptions are swallowed and leave the colours as they were.
        /// Nothing runs unless _screeningSettingsOk is true.
        /// </summary>
        private void UpdateAlarmStatus()
        {
            if (_screeningSettingsOk)
            {
                try
                {
                    MeasurementFunctionAlarm alarm = GetScreeningAlarm();

                    if (alarm != null)
                    {
                        _screeningAlarmTrigged = alarm.Trigged;

                        if (_screeningAlarmTrigged)
                        {
                            labelOk.BackColor = Color.FromArgb(96, 96, 96);
                            labelOk.ForeColor = Color.FromArgb(64, 64, 64);
                            labelOk.Invalidate();
                            labelWarm.BackColor = Color.FromArgb(248, 8, 8);
                            labelWarm.ForeColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            labelOk.BackColor = Color.FromArgb(51, 204, 51);
                            labelOk.ForeColor = Color.FromArgb(0, 0, 0);
                            labelOk.Invalidate();
                            labelWarm.BackColor = Color.FromArgb(96, 96, 96);
                            labelWarm.ForeColor = Color.FromArgb(64, 64, 64);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the first alarm that is a MeasurementFunctionAlarm with Index 1, MaxTemperature
        /// result, Above type and DeltaTemperature function, or null. The foreach casts every
        /// IAlarm to Alarm, so an entry of another type throws.
        /// </summary>
        private MeasurementFunctionAlarm GetScreeningAlarm()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            List<IAlarm> alarms = ((LiveCamera)primairyCamera).Alarms.AlarmList;
            foreach (Alarm alarm in alarms)
            {
                MeasurementFunctionAlarm mFAlarm = alarm as MeasurementFunctionAlarm;

                if ((mFAlarm != null) &&
                    (mFAlarm.Index == 1) &&
                    (mFAlarm.MeasurementResultType == MeasurementResultType.MaxTemperature) &&
                    (mFAlarm.AlarmType == AlarmType.Above) &&
                    (mFAlarm.MeasurementFunctionType == MeasurementFunctionType.DeltaTemperature))
                {
                    return mFAlarm;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first non-null box whose Index is 1, or null. Active is not checked here;
        /// SetupScreening checks it.
        /// </summary>
        private Box GetScreeningBoxArea()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            foreach (Box box in primairyCamera.MeasurementObjects.Boxes)
            {
                if (box != null && (int)box.Index == 1)
                {
                    return box;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the index-1 diff only in one exact configuration. Operand 0 must be the minimum
        /// of delta-temperature function 1, and operand 1 the maximum of camera-temperature-range
        /// function 1. Any other configuration returns null.
        /// </summary>
        private Diff GetScreeningDiff()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            foreach (Diff diff in primairyCamera.MeasurementObjects.Diffs)
            {
                if ((diff != null) && (int)diff.Index == 1 &&
                    (diff.MeasurementFunctionType0 == Diff.MeasurementFunctionType.DeltaTemperature) &&
                    (diff.MeasurementResultType0 == Diff.MeasurementResultType.MinTemperature) &&
                    (diff.MeasurementFunctionType1 == Diff.MeasurementFunctionType.CameraTemperatureRange) &&
                    (diff.MeasurementResultType1 == Diff.MeasurementResultType.MaxTemperature) &&
                    (diff.MeasurementFunctionId0 == 1) &&
                    (diff.MeasurementFunctionId1 == 1)
                   )
                {
                    return diff;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the box lookup, this one also requires Active. An inactive reference yields null,
        /// which SetupScreening treats as not OK. The reference update and colour alarm then fail
        /// silently.
        /// </summary>
        private RefTemp GetScreeningRefTemp()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            foreach (RefTemp refTemp in primairyCamera.MeasurementObjects.RefTemps)
            {
                if (refTemp != null && refTemp.Active == true && (int)refTemp.Index == 1)
                {
                    return refTemp;
                }
            }

            return null;
        }

        /// <summary>
        /// The threshold is parsed first, in the current culture: empty text means 2, and
        /// unparsable text shows an error and refocuses the field before the camera is touched.
        /// Defaults are then written, the camera's objects and alarms are re-read, and the alarm
        /// gets the threshold, beep flags and Apply. SetupScreening runs last. Failures are logged
        /// to the monitor event log.
        /// </summary>
        private void SetDefaultScreeningSettings()
        {
            double temp;
            ValvobexCamera camera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            try
            {
                if (String.IsNullOrEmpty(textBoxAlarmDiff.Text))
                {
                    temp = 2;
                }
                else
                {
                    temp = Convert.ToDouble(textBoxAlarmDiff.Text);
                }
            }
            catch
            {
                VALVOBEXMessageBox.Show(MonitorResources.ERROR_ILLEGAL_CHARACTERS, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Put focus on temp field
                textBoxAlarmDiff.Focus();
                return;
            }

            Cursor currentCursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    // This block stops at its first failure, which is only logged. For example, a
                    // missing area skips the palette and isotherm steps, but the steps after the
                    // block still run.
                    camera.CameraSettings.SetDefaultSarsConfig();

                    Box area = GetScreeningBoxArea();
                    area.AreaMaxMin = Box.AreaMaxMinPosition.Off;
                    area.Apply();

                    camera.Palette = 2;

                    if (camera.SupportsIsoIndicator == false)
                    {
                        Isotherm isotherm = GetScreeningIsotherm();

                        if (isotherm != null)
                        {
                            isotherm.Color = 7;
                            isotherm.Apply();
                        }
                    }
                }
                catch
                {
                    MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Error, camera.Name, MonitorResources.ERROR_FAILED_TO_SET_ALARM);
                }

                labelAlarmWarning.Visible = false;

                // Both lists are re-read before the lookup below searches them. If no matching
                // alarm exists, the null alarm throws, the outer catch logs it and SetupScreening
                // is skipped.
                camera.MeasurementObjects.Retrieve();
                camera.Alarms.RetrieveAlarms();

                MeasurementFunctionAlarm alarm = GetScreeningAlarm();
                alarm.MeasurementThresholdTemperature = temp;
                alarm.AudioBeep = checkBoxBeep.Checked;
                alarm.VisualBeep = true;

                alarm.Apply();

                // Rewrites the field from the stored value, so an input of "3" shows as "3.0".
                textBoxAlarmDiff.Text = alarm.MeasurementThresholdTemperature.ToString("######0.0");

                SetupScreening();
            }
            catch
            {
                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Error, camera.Name, MonitorResources.ERROR_FAILED_TO_SET_ALARM);
            }
            finally
            {
                Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Runs SetDefaultScreeningSettings through UserCall.
        /// </summary>
        private void buttonApplyAlarmSettings_Click(object sender, EventArgs e)
        {
            UserCall(new ThreadStart(delegate()
            {
                SetDefaultScreeningSettings();
            }));
        }

        /// <summary>
        /// Triggers the reference update, waits 100 ms, re-reads the reference temperature, logs
        /// its value in the camera's unit and refreshes the colour alarm. TrigSetRef sits outside
        /// the try, so its exceptions reach the caller. Anything after it, including a null
        /// reference, is swallowed.
        /// </summary>
        private void UpdateScreeningReferenceTemperature()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            primairyCamera.CameraSettings.TrigSetRef();

            RefTemp refTemp = GetScreeningRefTemp();

            try
            {
                Thread.Sleep(100);
                refTemp.Retrieve();

                // The log text is the resource string followed by the converted value and unit
                // symbol in parentheses.
                string message = MonitorResources.UPDATE_REFERENCES + " (";

                message = message + Conversion.GetTempInSelectedUnit(refTemp.Value, primairyCamera.TempUnit) + Conversion.GetTempSymbol(primairyCamera.TempUnit) + ")";

                MonitorEventLog.Instance.Log(MonitorEventLog.MonitorEventLogLevel.Information, primairyCamera.Name, message);

                UpdateColorAlarm();
            }
            catch { }
        }

        /// <summary>
        /// Runs UpdateScreeningReferenceTemperature through UserCall.
        /// </summary>
        private void buttonUpdateReference_Click(object sender, EventArgs e)
        {
            UserCall(new ThreadStart(delegate()
            {
                UpdateScreeningReferenceTemperature();
            }));
        }

        /// <summary>
        /// Returns the index-1 isotherm, or null. Active is required only when the camera lacks an
        /// iso indicator.
        /// </summary>
        private Isotherm GetScreeningIsotherm()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            foreach (Isotherm isothermRise in primairyCamera.MeasurementObjects.Isotherms)
            {
                if (primairyCamera.SupportsIsoIndicator)
                {
                    if (isothermRise != null && (int)isothermRise.Index == 1)
                    {
                        return isothermRise;
                    }
                }
                else
                {
                    if (isothermRise != null && isothermRise.Active == true && (int)isothermRise.Index == 1)
                    {
                        return isothermRise;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Applies only when the colour alarm is on and the camera has no iso indicator. The
        /// isotherm's upper limit becomes reference value plus alarm threshold: a reference of 34.0
        /// and a threshold of 2.0 give 36.0. A missing object throws inside the try, which leaves
        /// the isotherm unchanged.
        /// </summary>
        private void UpdateColorAlarm()
        {
            ValvobexCamera primairyCamera = (CameraController.Instance.PrimarySelected as ValvobexCamera);

            if (_screeningColorAlarm == false || primairyCamera.SupportsIsoIndicator == true)
                return;

            try
            {
                RefTemp refTemp = GetScreeningRefTemp();
                Isotherm isotherm = GetScreeningIsotherm();
                MeasurementFunctionAlarm alarm = GetScreeningAlarm();

                isotherm.LimitUpper = refTemp.Value + alarm.MeasurementThresholdTemperature;
                isotherm.Apply();
            }
            catch { }
        }
    }
}
