/*
 * Connects the main window's menus, buttons and camera events to the primary selected camera and
 * to the grid of camera controls. Most handlers hand their work to UserCall, and the work reaches
 * the camera through either CameraController.Instance.PrimarySelected or
 * _primarySelectedCameraControl. Each modal dialog is opened between
 * SetPrimaryCamViewerFormNotTopMost and SetPrimaryCamViewerFormTopMost, so the primary viewer
 * window gives up its always-on-top state only while the dialog is open. The measurement-object
 * list box (lbMeasObjects) is shared state: FillMeasurementObjects fills it, and grid, positioning
 * and schedule actions later read from it. Startup mode and language come from the registry and
 * the folder layout during MainForm_Load.
 */
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Forms.Helpers;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.LiveNET;
using VALVOBEX.LiveNET.Interfaces;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Alarm = VALVOBEX.LiveNET.Alarm;
using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;
using VALVOBEX.NorbeRix.Monitor.Properties;


namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {
        #region users actions ---------------------------------------------------------------------------

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(delegate {  OpenUserSettingsForm(); });
        }
        
        private void saveSettingsAsStripMenuItem2_Click(object sender, EventArgs e)
        {
            UserCall(delegate { SaveSettings(); });
        }

        private void openSettingsStripMenuItem1_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenSettings(); });
        }
                
        /// <summary>
        /// While the modal About dialog is open, the primary viewer window is taken out of
        /// always-on-top, so a TopMost window cannot cover the dialog.
        /// </summary>
        private void OpenAboutForm()
        {
            using (var form = new AboutForm())
            {
                SetPrimaryCamViewerFormNotTopMost();
                form.ShowDialog();
                SetPrimaryCamViewerFormTopMost();
            }
        }

        #endregion

        #region methods ---------------------------------------------------------------------------------

        /// <summary>
        /// Despite its name, this lists the camera of every control that has one, with no selection
        /// filter; controls without a camera are skipped.
        /// </summary>
        private List<ICamera> SelectedCameraList
        {
            get
            {
                var retVal = new List<ICamera>();
                foreach (var control in _cameraControls)
                {
                    if (control.Camera != null)
                    {
                        retVal.Add(control.Camera);
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Unlike SelectedCameraList, this takes every control, including those without a camera,
        /// and records its identity, grid column and row, and streaming flag.
        /// </summary>
        private RememberedCameras CamerasToRemember
        {
            get
            {
                var retVal = new RememberedCameras();
                foreach (var control in _cameraControls)
                {
                    retVal.Add(new RememberedCamera(control.Identity, control.Col, control.Row, control.EnableStreaming));
                }
                return retVal;
            }
        }

        private void OpenUserSettingsForm()
        {
            using (var form = new UserSettingsForm(_languages))
            {
                // The language is captured before the dialog opens, so resource strings are
                // reloaded only when the dialog actually changed it.
                var currentLanguage = Settings.Default.lanugage;

                SetPrimaryCamViewerFormNotTopMost();
                form.ShowDialog();
                SetPrimaryCamViewerFormTopMost();

                if(currentLanguage != Settings.Default.lanugage)
                {
                    LoadResourceStrings();
                }
            }

            // The connection status text is refreshed after the dialog closes whether or not the
            // language changed.
            if (_primarySelectedCameraControl != null)
            {
                _primarySelectedCameraControl.RefreshConnectionStatusText();
            }
        }

        private void SaveSettings()
        {
            SetPrimaryCamViewerFormNotTopMost();
            // DialogHelper decides whether anything was written; the status message appears only
            // when it reports true.
            if (DialogHelper.SaveSettingsAs(CamerasToRemember))
            {
                ShowUserMessage(MonitorResources.USER_SETTINGS_SAVED);
            }

            SetPrimaryCamViewerFormTopMost();
        }

        private void OpenSettings()
        {
            SetPrimaryCamViewerFormNotTopMost();
            // ClearCameraControls must run before ReconnectFromSettings, or the loaded cameras
            // would be added next to the old controls.
            if (DialogHelper.LoadSettings(CamerasToRemember))
            {
                ClearCameraControls();
                ReconnectFromSettings();
                ShowUserMessage(MonitorResources.USER_SETTINGS_LOADED);
            }
            SetPrimaryCamViewerFormTopMost();
        }

        private void btnFreeze_Click(object sender, EventArgs e)
        {
            UserCall(delegate { HandleFreezeEvent(); });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UserCall(delegate { SaveImage(); });
        }

        private void btnFocusNear_MouseDown(object sender, MouseEventArgs e)
        {
            // For a camera whose ModelID equals "R", the directions are swapped: pressing the Near
            // button calls FocusFar. btnFocusFar_MouseDown mirrors this swap.
            if (CameraController.Instance.PrimarySelected.Identity.ModelID == "R")
            {
                UserCall(delegate { CameraController.Instance.PrimarySelected.FocusFar(); });
            }
            else
            {
                UserCall(delegate { CameraController.Instance.PrimarySelected.FocusNear(); });
            }
            
        }

        private void btnFocusNear_MouseUp(object sender, MouseEventArgs e)
        {
            // Focus runs while the button is held down and stops on release; both MouseUp handlers
            // send the same FocusStop.
            UserCall(delegate { CameraController.Instance.PrimarySelected.FocusStop(); });
        }

        private void btnFocusFar_MouseDown(object sender, MouseEventArgs e)
        {
            if (CameraController.Instance.PrimarySelected.Identity.ModelID == "R")
            {
                UserCall(delegate { CameraController.Instance.PrimarySelected.FocusNear(); });
            }
            else
            {
                UserCall(delegate { CameraController.Instance.PrimarySelected.FocusFar(); });
            }
        }

        private void btnFocusFar_MouseUp(object sender, MouseEventArgs e)
        {
            UserCall(delegate { CameraController.Instance.PrimarySelected.FocusStop(); });
        }

        private void btnNuc_Click(object sender, EventArgs e)
        {
            UserCall(delegate { CameraController.Instance.PrimarySelected.Nuc(); });
        }

        private void btnFocusAuto_Click(object sender, EventArgs e)
        {
            UserCall(delegate { CameraController.Instance.PrimarySelected.AutoFocus(); });
        }

        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserCall(delegate { SetZoom(); });
        }

        /// <summary>
        /// The button text names the next action: after a continue it reads FREEZE, and after a
        /// freeze it reads RUN.
        /// </summary>
        private void HandleFreezeEvent()
        {
            if (CameraController.Instance.PrimarySelected.Frozen)
            {
                _primarySelectedCameraControl.Continue();
                btnFreeze.Text = MonitorResources.FREEZE;
            }
            else
            {
                _primarySelectedCameraControl.Freeze();
                btnFreeze.Text = MonitorResources.RUN;
            }
        }

        /// <summary>
        /// Only a ValvobexCamera can be saved. SupportsOnlyImage chooses between copying the
        /// displayed image locally (SaveImageR) and having the camera write the file, which is then
        /// fetched over FTP (SaveImageS).
        /// </summary>
        private void SaveImage()
        {
            SetPrimaryCamViewerFormNotTopMost();
            if (_primarySelectedCameraControl != null && _primarySelectedCameraControl.Camera != null)
            {
                var cam = _primarySelectedCameraControl.Camera as ValvobexCamera;
                if (cam != null)
                {
                    if (cam.SupportsOnlyImage)
                    {
                        SaveImageR();
                    }
                    else
                    {
                        SaveImageS();
                    }
                }
            }
            SetPrimaryCamViewerFormTopMost();
        }

        private void SaveImageR()
        {
            // Grab comes first, and the Bitmap constructor then copies Camera.Image before the
            // dialog opens, so the file holds the frame taken at click time.
            _primarySelectedCameraControl.Camera.Grab();

            
            FileImageFormat imageFormat;
            string fileName;

            var image = new Bitmap(_primarySelectedCameraControl.Camera.Image);

            var res = DialogHelper.ShowSaveImageDialog(out fileName, out imageFormat);

            if (res == DialogResult.OK)
            {
                // The file is always written as JPEG, whatever extension was typed or format was
                // chosen.
                image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            // The copied bitmap is disposed on both the OK and the cancel path.
            image.Dispose();
        }

        private void SaveImageS()
        {
            string fileName;
            FileImageFormat imageFormat;
            var res = DialogHelper.ShowSaveImageDialog(out fileName, out imageFormat);

            if (res == DialogResult.OK)
            {
                // The extension is taken as the last three characters of the file name, e.g.
                // "C:\img\shot.jpg" gives "jpg". The camera stores its file under that extension,
                // and the same extension then names the remote file to download.
                string extension = fileName.Substring(fileName.Length - 3);
                var success = _primarySelectedCameraControl.SaveImage(extension, imageFormat);
                if (success)
                {
                    try
                    {
                        // After the camera reports a successful save, the method pauses 750 ms
                        // before the file is fetched.
                        System.Threading.Thread.Sleep(750);

                        // The file is fetched from the camera itself, at its IP address, and
                        // copied from \temp\irmon.<extension> to the path the user chose.
                        string cameraIPAdr = _primarySelectedCameraControl.Camera.Identity.IPInfo.IpAddress;
                        using (FtpClient ftpClient = new FtpClient(cameraIPAdr, "root", "FTP_PASSWORD_PLACEHOLDER"))
                        {
                            ftpClient.Login();
                            ftpClient.Download(@"\temp\irmon." + extension, fileName);
                            ftpClient.Close();
                        }
                    }
                    catch (Exception e2)
                    {
                        // A failed transfer is logged and shows the same status text as a failed
                        // camera-side save.
                        _log.Error("Failed to transfer image", e2);                        
                        ShowUserMessage("Failed to save image");
                    }
                }
                else
                {
                    ShowUserMessage("Failed to save image");
                }
            }
        }

        private void SetZoom()
        {
            // SelectedItem is cast directly to GUIZoomFactor, so the combo box must contain only
            // GUIZoomFactor items.
            var selectedItem = (GUIZoomFactor)cboZoom.SelectedItem;
            CameraController.Instance.PrimarySelected.ZoomFactor = selectedItem.ZoomFactor;
        }

        /// <summary>
        /// Invoked with the point the user chose on the camera image; the work runs through
        /// UserCall like the button handlers.
        /// </summary>
        private void c_OnPosition(object sender, EventArgs e, Point position)
        {
            UserCall(delegate { PositionMeasurementObject(position); });
        }

        private void chkUseGrid_CheckedChanged(object sender, EventArgs e)
        {
            // The wait cursor is set before UserCall runs, because UseMeasurementGrid applies
            // changes to every box one by one, and it is put back after UserCall returns.
            this.Cursor = Cursors.WaitCursor;
            UserCall(delegate { UseMeasurementGrid(chkUseGrid.Checked); });
            this.Cursor = Cursors.Default;
        }

        private void btnGridEditor_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenGridEditor(); });
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenScheduleForm(); });
        }

        /// <summary>
        /// The list box items are the objects that UseMeasurementGrid and OpenScheduleForm work on
        /// later, so this must run before either of them. For a camera that is not a
        /// ValvobexCamera, the list keeps its old contents.
        /// </summary>
        private void FillMeasurementObjects()
        {
            if (CameraController.Instance.PrimarySelected is ValvobexCamera)
            {
                // The list is cleared only after the type check has passed, so a non-Valvobex
                // camera leaves it unchanged.
                lbMeasObjects.Items.Clear();

                ValvobexCamera cam = (ValvobexCamera)CameraController.Instance.PrimarySelected;
                List<IMeasurementObject> list = cam.GetSupportedMeasurementObjects();
                int gridEnabledCount = 0;
                foreach (IMeasurementObject measObj in list)
                {
                    // Only Box objects can carry a grid flag; other measurement objects are listed
                    // but not counted.
                    if ((measObj is Box) && (measObj as Box).GridEnabled)
                    {
                        gridEnabledCount++;
                    }
                    lbMeasObjects.Items.Add(measObj);
                }

                // The count comes from the supported list, but it is compared with
                // cam.MeasurementObjects.Boxes.Count. For example, 1 of 3 boxes enabled gives a
                // checked box and forces the grid onto all three.
                UnifyUseMeasurementGrid(gridEnabledCount, cam.MeasurementObjects.Boxes.Count);

                if (lbMeasObjects.Items.Count > 0)
                {
                    // Selecting the first item gives PositionMeasurementObject a target without
                    // further user action.
                    lbMeasObjects.SelectedIndex = 0;
                }
            }
            
        }

        private void PositionMeasurementObject(Point position)
        {
            // Positioning is refused with a user-visible message unless zoom is Off.
            if (CameraController.Instance.PrimarySelected.ZoomFactor != ZoomFactor.Off)
            {
                throw new Exception(MonitorResources.POSITION_NOT_ALLOWED_WITH_ZOOM);
            }

            // Nothing happens when no list item is selected (SelectedIndex is -1).
            if (lbMeasObjects.SelectedIndex >= 0)
            {
                IMeasurementObject measObj = (IMeasurementObject)lbMeasObjects.SelectedItem;
                measObj.Position = position;
                measObj.Apply();
            }
        }

        /// <summary>
        /// Temporarily shows the grid and turns zoom off, opens the editor, then puts the grid
        /// state and zoom back. On OK the grid stays visible; on cancel it returns to its state
        /// before the editor opened. Any exception skips the rest of the restore steps, but the
        /// viewer window is made topmost again anyway.
        /// </summary>
        private void OpenGridEditor()
        {
            SetPrimaryCamViewerFormNotTopMost();

            try
            {
                ValvobexCamera cam = _primarySelectedCameraControl.Camera as ValvobexCamera; 
                // Retrieve refreshes the overlay settings from the camera, so originalGridSetting
                // reflects the camera's current state and not a cached one.
                cam.OverlayGraphics.Retrieve();
                bool originalGridSetting = cam.OverlayGraphics.ShowGrid;
                ZoomFactor originalZoomFactor = cam.CameraControl.GetDigitalZoomFactor();
                
                //Ensure Grid is visible on camera and ZOOM is OFF; it is not possible to move box if ZOOM is on
                if (originalZoomFactor != ZoomFactor.Off)
                {
                    cam.CameraControl.SetDigitalZoomFactor(ZoomFactor.Off);
                }
                cam.OverlayGraphics.ShowGrid = true;
                cam.OverlayGraphics.Apply();

                //Wait for new position of grid to arrive from camera
                System.Threading.Thread.Sleep(1000);

                using (GridEditorForm form = new GridEditorForm(_primarySelectedCameraControl))
                {
                    var res = form.ShowDialog(_primarySelectedCameraControl);

                    cam = _primarySelectedCameraControl.Camera as ValvobexCamera; //GridEditorForm might have changed primary selected camera
                    if (res == DialogResult.OK)
                    {
                        if (!cam.OverlayGraphics.ShowGrid)
                        {
                            cam.OverlayGraphics.ShowGrid = true;
                            cam.OverlayGraphics.Apply();
                        }
                    }
                    else //reset to original settings
                    {
                        cam.OverlayGraphics.ShowGrid = originalGridSetting;
                        cam.OverlayGraphics.Apply();
                    }
                }

                // Zoom is restored only when it differs from the value read before the editor
                // opened, so an unchanged zoom is not sent again.
                if (cam.CameraControl.GetDigitalZoomFactor() != originalZoomFactor)
                {
                    cam.CameraControl.SetDigitalZoomFactor(originalZoomFactor);
                }
            }
            catch (Exception)
            {
                //Ignore; no primary selected camera
            }

            SetPrimaryCamViewerFormTopMost();
        }

        /// <summary>
        /// Both TopMost helpers do nothing when the viewer form is null or hidden, so they can be
        /// called freely around every dialog.
        /// </summary>
        private void SetPrimaryCamViewerFormTopMost()
        {
            if(_primaryCamViewerForm != null && _primaryCamViewerForm.Visible)
            {
                _primaryCamViewerForm.TopMost = true;
            }
        }

        private void SetPrimaryCamViewerFormNotTopMost()
        {
            if (_primaryCamViewerForm != null && _primaryCamViewerForm.Visible)
            {
                _primaryCamViewerForm.TopMost = false;
            }
        }

        /// <summary>
        /// With zero enabled boxes the checkbox is cleared. With some enabled, it is checked, and
        /// when enabled differs from the total, every box is switched on. Setting Checked to a new
        /// value raises CheckedChanged, which also runs chkUseGrid_CheckedChanged.
        /// </summary>
        private void UnifyUseMeasurementGrid(int gridEnabledCount, int gridSupportedCount)
        {
            if (gridEnabledCount == 0) //No boxes are using grid
            {
                chkUseGrid.Checked = false;
            }
            else
            {
                chkUseGrid.Checked = true;

                if (gridEnabledCount != gridSupportedCount)
                {
                    _log.Debug("Forcing setting of gridEnabled to true for all boxes");

                    //Force all boxes to use grid since it seem to be true for at least one
                    //but not for all boxes.
                    UseMeasurementGrid(true);
                }
            }
        }

        /// <summary>
        /// Acts only on the Box items already in lbMeasObjects, so FillMeasurementObjects must have
        /// run first. Each box gets its own Apply call.
        /// </summary>
        private void UseMeasurementGrid(bool useGrid)
        {
            // Turning the grid on also makes the overlay grid visible. Turning it off leaves the
            // overlay grid as it is.
            if (useGrid)
            {
                ShowMask();
            }

            foreach (IMeasurementObject measObj in lbMeasObjects.Items)
            {
                if (measObj is Box)
                {
                    Box b = measObj as Box;
                    b.GridEnabled = useGrid;
                    b.Apply();
                }
            }
        }

        private void ShowMask()
        {
            ICamera cam = CameraController.Instance.PrimarySelected;
            if (cam != null)
            {
                ValvobexCamera fCam = cam as ValvobexCamera;
                if (fCam != null)
                {
                    // Apply is sent only when ShowGrid actually changes, which avoids a camera
                    // round trip when the grid is already visible.
                    if (!fCam.OverlayGraphics.ShowGrid)
                    {
                        fCam.OverlayGraphics.ShowGrid = true;
                        fCam.OverlayGraphics.Apply();
                    }
                }
            }
        }

        private void OpenScheduleForm()
        {
            // The form receives the live Items collection of lbMeasObjects, so it works on the
            // same objects that FillMeasurementObjects loaded.
            using (ScheduleForm form = new ScheduleForm(_primarySelectedCameraControl, lbMeasObjects.Items))
            {
                SetPrimaryCamViewerFormNotTopMost();
                var res = form.ShowDialog();
                SetPrimaryCamViewerFormTopMost();
                if (res == DialogResult.OK)
                {
                    ShowUserMessage(MonitorResources.SCHEDULE_SAVED);
                }
            }
        }

        private void btnAlarmActionSettings_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenAlarmActionDialog(); });
        }
        
        private void OpenAlarmActionDialog()
        {
            using (var form = new AlarmActionForm(_primarySelectedCameraControl))
            {
                SetPrimaryCamViewerFormNotTopMost();
                form.ShowDialog();
                SetPrimaryCamViewerFormTopMost();
            }
        }

        /// <summary>
        /// Called with any camera; the alarm list is refreshed only when that camera is a
        /// ValvobexCamera and has the same MacAddress as the primary selected camera.
        /// </summary>
        private void GetAlarmsIfPrimarySelected(ICamera camera)
        {
            if (camera is ValvobexCamera &&
                CameraController.Instance.PrimarySelected != null &&
                camera.MacAddress == CameraController.Instance.PrimarySelected.MacAddress)
            {
                lbAlarms.Items.Clear();

                ValvobexCamera cam = (ValvobexCamera)CameraController.Instance.PrimarySelected;
                List<IAlarm> list = cam.Alarms.AlarmList;
               
                // Each IAlarm is cast to VALVOBEX.LiveNET.Alarm, so any other IAlarm type in the
                // list would throw InvalidCastException.
                foreach (VALVOBEX.LiveNET.Alarm alarm in list)
                {
                    // Each entry reads "name - condition", and the condition is written in the
                    // primary camera's current TempUnit.
                    lbAlarms.Items.Add(alarm.FriendlyName + " - " + alarm.FriendlyCondition(CameraController.Instance.PrimarySelected.TempUnit));
                }

                if (lbAlarms.Items.Count > 0)
                {
                    lbAlarms.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region image settings

        private void imageSettingsControl1_OnFrameRateChanged(object sender, EventArgs e)
        {
            UserCall(delegate { SetFrameRateInCamera(); });
        }

        private void imageSettingsControl1_OnPaletteChanged(object sender, EventArgs e)
        {
            UserCall(delegate { SetPaletteInCamera(); });
        }
        
        private void imageSettingsControl1_OnTempRangeChanged(object sender, EventArgs e)
        {
            // Frame rate is sent again after the temperature range, as a separate UserCall, so a
            // failure in the first call does not stop the second.
            UserCall(delegate { SetTemprangeInCamera(); });
            UserCall(delegate { SetFrameRateInCamera(); });
        }

        private void imageSettingsControl1_OnReversedPaletteChanged(object sender, EventArgs e)
        {
            UserCall(delegate { SetReversedPaletteInCamera(); });
        }

        private void imageSettingsControl1_OnCompRatioChanged(object sender, EventArgs e)
        {
            UserCall(delegate { SetCompRatioInCamera(); });
        }

        /// <summary>
        /// Loads both image controls from the current primary camera; run it after the primary
        /// selection changes.
        /// </summary>
        private void GetImageProperties()
        {
            imageSettingsControl1.SetOnControl(_primarySelectedCameraControl, CameraController.Instance.PrimarySelected);
            imageAdjustControl1.SetOnControl(CameraController.Instance.PrimarySelected);
        }
        
        /// <summary>
        /// Each Set...InCamera method reads one value from imageSettingsControl1 and passes it to
        /// the primary camera control; the Get...FromControl calls do the actual writing.
        /// </summary>
        private void SetFrameRateInCamera()
        {
            imageSettingsControl1.GetFramerateFromControl(_primarySelectedCameraControl);
        }

        private void SetCompRatioInCamera()
        {
            imageSettingsControl1.GetCompRatioFromControl(_primarySelectedCameraControl);
        }

        private void SetPaletteInCamera()
        {
            imageSettingsControl1.GetPaletteFromControl(_primarySelectedCameraControl);
        }

        private void SetTemprangeInCamera()
        {
            imageSettingsControl1.GetTempRangeFromControl(_primarySelectedCameraControl);
        }

        private void SetReversedPaletteInCamera()
        {
            imageSettingsControl1.GetReversedPaletteFromControl(_primarySelectedCameraControl);
        }

        #endregion

        #region overlay graphics
        private void btnOverlayGraphics_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, this one is not wrapped in UserCall. On OK the Show
            // Graphics checkbox is synced to the form's choice.
            using (var form = new OverlayGraphicsForm(_primarySelectedCameraControl))
            {
                SetPrimaryCamViewerFormNotTopMost();
                var res = form.ShowDialog();
                SetPrimaryCamViewerFormTopMost();
                if (res == DialogResult.OK)
                    chkShowGraphics.Checked = form.ShowOverlayGraphics;
            }
        }

        #endregion

        #region object parameters

        private void btnCopyObjectParameters_Click(object sender, EventArgs e)
        {
            UserCall(delegate { CopyObjectParameters(); });
        }
       

        private void GetObjectParameters(ICamera camera)
        {
            // Non-Valvobex cameras leave objectParameterControl1 unchanged.
            if (camera is ValvobexCamera)
            {
                ValvobexCamera cam = camera as ValvobexCamera;
                objectParameterControl1.SetInControl(cam);
            }
        }

        private void CopyObjectParameters()
        {
            // The list form is filled from SelectedCameraList, which is built again in the copy
            // call below; both are fresh lists from the current _cameraControls.
            using (var listForm = new SelectedCameraListForm(
                true,
                MonitorResources.SELECT_CAMERAS_FOR_COPYING_OBJECT_PARAMS,
                true,
                null,
                true,
                SelectedCameraList))
            {
                SetPrimaryCamViewerFormNotTopMost();
                var res = listForm.ShowDialog();
                SetPrimaryCamViewerFormTopMost();
                
                if (res == DialogResult.OK)
                {
                    // The returned count is the number shown to the user in the status message,
                    // e.g. 2 gives the text for two cameras.
                    int success = CameraController.Instance.CopyObjectParametersFromPrimarySelected(listForm.SelectedCameraNames, SelectedCameraList);
                    ShowUserMessage(string.Format(MonitorResources.OBJECT_PARAMETERS_COPIED_TO_X_CAMERAS, success));

                    //We need to refresh the panels of the cameras
                    foreach (CameraControl control in _cameraControls)
                    {
                        ValvobexCamera fCam = control.Camera as ValvobexCamera;
                        // The primary camera is skipped because it is the source of the
                        // parameters; every other Valvobex camera reloads its own parameters.
                        if (fCam != null && !fCam.PrimarySelected)
                        {
                            fCam.GetObjectParameters();
                        }
                    }
                }
            }
        }

        #endregion

        #region camera settings

        private void cameraSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(delegate { OpenCameraSettings(); });
        }
        
        private void OpenCameraSettings()
        {
            if (CameraController.Instance.PrimarySelected is ValvobexCamera)
            {
                using (var form = new CameraSettingsForm(_primarySelectedCameraControl))
                {
                    // The temperature unit is captured before the dialog, so TunitChanged runs
                    // only when the unit really changed.
                    var currentTempUnit = CameraController.Instance.PrimarySelected.TempUnit;
                    SetPrimaryCamViewerFormNotTopMost();
                    var res = form.ShowDialog();
                    SetPrimaryCamViewerFormTopMost();
                    // On OK, InitControlPanel rebuilds the panel even when the unit did not
                    // change; cancel leaves everything as it was.
                    if (res == DialogResult.OK && form.CameraControl.Camera != null)
                    {
                        var newTempUnit = form.CameraControl.Camera.TempUnit;
                        if (currentTempUnit != newTempUnit)
                        {
                            _primarySelectedCameraControl.TunitChanged();
                        }
                        InitControlPanel();
                    }
                }
            }
            else
            {
                ShowUserMessage(MonitorResources.CAMERA_DOES_NOT_SUPPORT_SETTINGS);
            }
        }

        #endregion

        #region resize/repaint camControl

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                // An exception from one control stops the repaint of the controls after it and is
                // passed to HandleException.
                RepaintCameras();
            }
            catch (Exception exc)
            {
                HandleException(exc);
            }
        }

        private void RepaintCameras()
        {
            foreach (CameraControl cam in _cameraControls)
            {
                cam.RepaintCamera();
            }
        }

        #endregion

        #region show user messages
        /// <summary>
        /// User messages go to the status bar label only; ClearUserMessage empties the same label.
        /// </summary>
        protected override void ShowUserMessage(string message)
        {
            lblStatusMsg.Text = message;
        }

        protected override void ClearUserMessage()
        {
            lblStatusMsg.Text = string.Empty;
        }
        #endregion

       

        #region help and save

        private void iRMonitorHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadHelpFile(".chm");
        }

        private void completeManualAsAdobePDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a registered PDF handler, a status message is shown instead of trying to
            // open the manual.
            bool pdfExist = IsPdfReaderInstalled();

            if (pdfExist)
            {
                LoadHelpFile(".pdf");
            }
            else
            {
                ShowUserMessage(MonitorResources.MESSAGE_NO_PDF_READER);
            }
        }

        private bool IsPdfReaderInstalled()
        {
            var pdfExist = false;
            try
            {
                // A reader counts as installed when HKEY_CLASSES_ROOT\.pdf\OpenWithList exists and
                // has at least one subkey. Any registry error counts as not installed.
                RegistryKey sk10 = Registry.ClassesRoot.OpenSubKey(@".pdf\OpenWithList");
                if (sk10 != null)
                {
                    if (sk10.SubKeyCount > 0)
                        pdfExist = true;
                    sk10.Close();
                }
            }
            catch { }

            return pdfExist;
        }

        private void LoadHelpFile(string extension)
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string path = Path.GetDirectoryName(assembly.Location);
                
                // Goes one folder up from the executable's folder, e.g. C:\App\bin becomes C:\App.
                // A path without a separator gives -1 here, so Substring throws and the catch
                // shows a message box.
                int lastBackSlash = path.LastIndexOf(Path.DirectorySeparatorChar);
                path = path.Substring(0, lastBackSlash);

                // With language "de" and extension ".chm" this is C:\App\Doc\de\Manual.chm. If
                // that file is missing, the en-US manual is used instead.
                string helpFile = Path.Combine(path, @"Doc\" + Settings.Default.lanugage + @"\Manual" + extension);
                string helpFileUS = Path.Combine(path, @"Doc\en-US\Manual" + extension);

                if (!File.Exists(helpFile))
                {
                    helpFile = helpFileUS;
                }

                var executor = new ShellExecute();

                if(File.Exists(helpFile))
                {
                    executor.Path = helpFile;
                    executor.Execute();
                }
                else
                {
                    // The message names the en-US path once the fallback has been taken, since
                    // helpFile has been replaced by then.
                    ShowUserMessage(string.Format(MonitorResources.FILE_NOT_FOUND_X, helpFile));
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }

        #endregion

        #region system event

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            try
            {
                // On lock every control stops displaying. On unlock, controls without a camera are
                // skipped and the others are reconnected and restarted. Any other reason does
                // nothing.
                if (e.Reason == SessionSwitchReason.SessionLock)
                {
                    _log.Debug("Freezing cameras due to Session Lock");

                    foreach (CameraControl control in _cameraControls)
                    {
                        control.StopDisplaying();
                    }
                }
                else if (e.Reason == SessionSwitchReason.SessionUnlock)
                {
                    _log.Debug("Continue cameras due to Session Unlock");

                    foreach (CameraControl control in _cameraControls)
                    {
                        if (control.Camera == null)
                        {
                            continue;
                        }
                        control.Camera.Connect();
                        control.StartDisplaying();
                        // Re-freezing after StartDisplaying returns a control that had been frozen
                        // before the lock to the frozen state.
                        if (control.Frozen)
                        {
                            control.Freeze();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // One failing control ends the loop, and the controls after it are not handled.
                _log.Error("Session switch error", exc);
            }
        }


        #endregion

        #region event handlers

        private void OnIllegalUserControlValue(object sender, EventArgs e, string message)
        {
            ShowUserMessage(message);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Order matters: GetInstalledLanguages sets MonitorResources.Culture and the saved
            // language before LoadResourceStrings reads them.
            GetInstalledLanguages();
            LoadResourceStrings();
            GetStartupMode();
        }

      

        #endregion

        #region determine mode

        private void GetStartupMode()
        {
            try
            {
                // A non-empty "data" value under REGKEY_MONITOR clears _adminMode. Any registry
                // error sets it. When the key or value is missing, it keeps the value it already
                // held.
                RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(REGKEY_MONITOR);
                if (sk1 != null)
                {
                    byte[] data = sk1.GetValue("data") as byte[];
                    if (data != null && data.Length > 0) _adminMode = false;
                    sk1.Close();
                }
            }
            catch
            { _adminMode = true; }

            SetUserMode(_adminMode);
        }

        #endregion

        #region language

        //Search for language resource dll files, but all language folders having "Monitor.resources.dll" file
        public void GetInstalledLanguages()
        {                        
            // Every subfolder of Monitor.exe's folder (where its satellites load from, whichever
            // process hosts it) that holds Monitor.resources.dll counts as
            // a language, and its folder name is taken as the culture name. A folder name that is
            // not a valid culture throws out of this method.
            string monitorExePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Satellite folders are named by culture, e.g. "de\Monitor.resources.dll" gives the
            // culture name "de".
            string path = Path.GetDirectoryName(monitorExePath);

            string[] directories = Directory.GetDirectories(path);
            foreach (string directory in directories)
            {
                if (File.Exists(Path.Combine(directory, "Monitor.resources.dll")))
                {
                    int lastBackSlash = directory.LastIndexOf(Path.DirectorySeparatorChar);
                    string fileName = directory.Substring(lastBackSlash + 1);
                    
                    var culture = new CultureInfo(fileName);
                    string nativeName = culture.NativeName;
                    // The first character is upper-cased and inserted at the front, and the old
                    // first character is then removed, e.g. "français" becomes "Français".
                    nativeName = nativeName.Insert(0, nativeName[0].ToString().ToUpper());
                    nativeName = nativeName.Remove(1, 1);

                    _languages.Add(new Languages(fileName, nativeName));
                }
            }
            
            //Read lanugage from registry; if not found write a new one to
            // current system language (or default english if not available)
            if (!LanguageChecked())
            {
                // Runs only on the first start for this user. LanguageChecked writes the marker
                // when it is missing, so later starts keep whatever language the user chose.
                string lang = ReadInstallationLanguage();
                bool langInstalled = false;

                foreach (Languages langInst in _languages)
                {
                    if (langInst.Name == lang)
                    {
                        langInstalled = true;
                        break;
                    }
                }

                // The installation language is used only when a matching satellite folder was
                // found; otherwise "en" is saved.
                if (!langInstalled) //fallback to "en"
                {
                    lang = "en";
                }

                Settings.Default.lanugage = lang;
                Settings.Default.Save();
            }

            //Setup localization for all resource strings
            MonitorResources.Culture = new CultureInfo(Settings.Default.lanugage);
        }

        /// <summary>
        /// Has a side effect: when the "Lang" marker is missing it is written at once, so this
        /// returns false only once per user.
        /// </summary>
        private bool LanguageChecked()
        {
            bool checked1 = false;
            try
            {
                RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(REGKEY_MONITOR);
                if (sk1 != null)
                {
                    var lang = sk1.GetValue("Lang");
                    if (lang != null)
                        checked1 = true;
                    sk1.Close();
                }
            }
            catch
            { }

            if (!checked1)
                SetLanguageChecked();

            return checked1;
        }

        private void SetLanguageChecked()
        {
            try
            {
                RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(REGKEY_MONITOR, true);
                if (sk1 == null) //Key doesnt exist -> create
                {
                    // CreateSubKey is used only when the key cannot be opened for writing, which
                    // covers the first run for this user.
                    sk1 = Registry.CurrentUser.CreateSubKey(REGKEY_MONITOR, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }

                if (sk1 != null)
                {
                    //Set value of LanguageChecked to 1
                    sk1.SetValue("Lang", 1);
                    sk1.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns "en" when the key is missing or any step throws. A missing "ProductLanguage"
        /// value unboxes null and throws, which lands in the empty catch.
        /// </summary>
        private string ReadInstallationLanguage()
        {
            string lang = "en";

            try
            {
                RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\VALVOBEX Systems\ThermoVision System Tools & Utilities");

                if (sk1 != null)
                {
                    int langValue = (int)sk1.GetValue("ProductLanguage");
                    // The value is read as a Windows locale ID and reduced to its two-letter
                    // language, e.g. 1033 gives "en".
                    var culture = new CultureInfo(langValue);
                    lang = culture.TwoLetterISOLanguageName;
                    sk1.Close();
                }
            }
            catch
            { }

            return lang;
        }

        #endregion
    }
}
