/*
 * Shows a modal dialog for editing a camera's weekly measurement schedule, its mail and FTP
 * delivery options, and which spots and boxes the schedule measures. The Load handler builds the
 * list of seven day rows, replaces the designer captions with resource strings, and then reads
 * every setting from the camera into the controls. OK validates the input, writes the day rows (or
 * the Every day row for all seven days), the delivery options and the measurement-object slots
 * back to the camera, turns scheduling on or off, and reinitializes it. The camera, the filtered
 * spot and box list and the listbox items are shared by the load and save paths, and they rely on
 * matching positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// The form to set the schedule on
    /// </summary>
    public class ScheduleForm : BaseForm
    {
        #region Constant values
        /// <summary>
        /// Max number of measurement objects (spot or box) in the scheduling list
        /// </summary>
        private readonly int MAX_MEASUREMENT_OBJECTS = 5;
        #endregion

        #region Private variables
        /// <summary>
        /// Controls for scheduling per weekday
        /// </summary>
        private IList<ScheduleDayControl> _scheduleDayControls;

        /// <summary>
        /// The current camera instance
        /// </summary>
        private CameraControl _cameraControl;
        /// <summary>
        /// All measurement objects of the camera
        /// </summary>
        private ListBox.ObjectCollection _measurementObjects;
        /// <summary>
        /// Spots and Boxes of measurement objects
        /// </summary>
        private IList<IMeasurementObject> _spotsAndBoxes = new List<IMeasurementObject>();
        #endregion

        #region Constructor
        /// <summary>
        /// Construct this Form
        /// </summary>
        /// <param name="camera">The current camera instance</param>
        /// <param name="measurementObjects">All measurement objects of the camera</param>
        public ScheduleForm(CameraControl camera, ListBox.ObjectCollection measurementObjects)
            : base()
        {
            // Only stores the references here; the camera is first read in the Load handler, once
            // the controls exist.
            _cameraControl = camera;
            _measurementObjects = measurementObjects;
            InitializeComponent();
        }
        #endregion

        #region Eventhandling
        /// <summary>
        /// Enable/disable individual weekdays if all are checked or not checked
        /// </summary>
        private void scheduleAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Every day disables the seven weekday rows because saving then ignores them
            // and writes the Every day settings for all seven days; unchecking enables them again.
            UserCall(new ThreadStart(() =>
            {
                EnableDays(!scheduleAll.Checked);
            }));
        }

        /// <summary>
        /// Save all selected settings in the camera and close
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation and camera errors both end here; DialogResult stays unset, so the dialog
            // stays open for the user to correct the input.
            try
            {
                SetInCameraAndClose();
            }
            catch (Exception ex)
            {
                ShowUserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Ignore the check if there are already too many measurement objects checked in the list
        /// </summary>
        private void lbxMeasurementObjects_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so CheckedItems does not yet count
            // the clicked item. With 5 items already checked, clicking a sixth reverts it to
            // Unchecked, which keeps the number of checked items at 5 or fewer.
            if (lbxMeasurementObjects.CheckedItems.Count == MAX_MEASUREMENT_OBJECTS &&
                e.NewValue == CheckState.Checked)
            {
                e.NewValue = CheckState.Unchecked;
                ShowUserMessage(string.Format(MonitorResources.TOO_MANY_MEASUREMENT_OBJECTS_MAX_X, MAX_MEASUREMENT_OBJECTS));
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Initialize all controls
        /// </summary>
        private void AddScheduleControls()
        {
            // Monday-to-Sunday order matters: SetOnControl compares each day with the one before
            // it, and the save loops walk this list to get each row's WeekDay.
            _scheduleDayControls = new List<ScheduleDayControl>();
            _scheduleDayControls.Add(scheduleMonday);
            _scheduleDayControls.Add(scheduleTuesday);
            _scheduleDayControls.Add(scheduleWednesday);
            _scheduleDayControls.Add(scheduleThursday);
            _scheduleDayControls.Add(scheduleFriday);
            _scheduleDayControls.Add(scheduleSaturday);
            _scheduleDayControls.Add(scheduleSunday);
        }

        /// <summary>
        /// Set the camera scheduling on the controls
        /// </summary>
        private void SetOnControl(ListBox.ObjectCollection measurementObjects)
        {
            // previous is null only for Monday, so Monday is loaded but never compared; newAll
            // starts true and can only be cleared by a later day.
            ScheduleDayControl previous = null;
            bool newAll = true;

            //First we get the scheduling settings
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            foreach (ScheduleDayControl scheduleControl in _scheduleDayControls)
            {
                scheduleControl.SetOnControl(valvobexCamera);
                if (previous != null)
                { //If there is a previous than maybe All Days is checked...
                    if (newAll)
                    {
                        // All Days stays checked only if every day from Tuesday on equals the day
                        // before it and both are checked. Once one day fails the test, newAll
                        // stays false for the rest of the loop.
                        newAll = scheduleControl.Equals(previous) && scheduleControl.Checked && previous.Checked;
                    }
                }
                previous = scheduleControl;
            }
            //...then we set All Days to checked or not
            scheduleAll.SetOnControl(valvobexCamera, WeekDay.Monday);
            // Every day takes Monday's camera settings as its own, so when all seven days are
            // equal and checked it shows the shared values. Example: Monday to Sunday all checked
            // with equal settings leaves newAll true; an unchecked Wednesday sets it false at
            // Wednesday.
            scheduleAll.Checked = newAll;

            //Then we get the other settings
            SetActionSettingsOnControl();

            //Then we get the measurement objects
            SetMeasurementObjectsOnControl(measurementObjects);
        }

        /// <summary>
        /// Check all IMeasurementObjects if they are active in the camera and set checkbox accordingly
        /// </summary>
        private void SetMeasurementObjectsOnControl(ListBox.ObjectCollection measurementObjects)
        {
            // Retrieve refreshes the camera's scheduling objects before IsActive reads them for
            // each listbox item.
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
			valvobexCamera.Scheduling.Retrieve();

            foreach (IMeasurementObject mo in measurementObjects)
            {
                // Anything other than a Spot or Box is skipped, so _spotsAndBoxes and the listbox
                // hold the same objects at the same positions. SetMeasurementObjectsInCamera
                // depends on that match to map a checked item back to its object.
                if (mo is Spot || mo is Box) //We can only schedule for Spots and Boxes
                {
                    _spotsAndBoxes.Add(mo);
                }
            }
            foreach (IMeasurementObject mo in _spotsAndBoxes)
            {
                // The listbox item is the friendly name; its initial check mark is the camera's
                // Active flag for the matching slot.
                lbxMeasurementObjects.Items.Add(mo.FriendlyName, IsActive(mo));
            }
            lbxMeasurementObjects.SelectedItems.Clear();
        }

        /// <summary>
        /// Check if the IMeasurementObject is activated in the camera's scheduling.
        /// </summary>
        private bool IsActive(IMeasurementObject measurementObject)
        {
            // A slot matches only if both the Index and the Spot/Area type agree, so a spot and a
            // box that share an index are told apart. Without a matching slot the object is shown
            // as unchecked.
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            foreach (SchedulingObject so in valvobexCamera.Scheduling.SchedulingObjects)
            {
                if (measurementObject.Index == so.Id && GetMOType(measurementObject) == so.Type) //Find the MO in the camera
                {
                    return so.Active;
                }
            }
            return false;
        }

        /// <summary>
        /// Set all other setting values on the controls retrieved from the camera
        /// </summary>
        private void SetActionSettingsOnControl()
        {
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            // Reads back the same nine options that SetActionSettingsInCamera writes, so a dialog
            // closed with OK and no edits writes the loaded values again.
            chkEmailImage.Checked = valvobexCamera.Scheduling.GetMailImage();
            chkEmailResult.Checked = valvobexCamera.Scheduling.GetMailResult();
            mailSettingsControl1.ReceiverAndServer = valvobexCamera.Scheduling.GetConfigEmail();
            mailSettingsControl1.Sender = valvobexCamera.Scheduling.GetConfigEmailSender();
            mailSettingsControl1.Helo = valvobexCamera.Scheduling.GetConfigEmailHelo();
            imageFormatControl1.ImageFormat = valvobexCamera.Scheduling.GetConfigImageFormat();
            SetFTPSettings();
        }

        /// <summary>
        /// Set the FTP settings on the control
        /// </summary>
        private void SetFTPSettings()
        {
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            // FTP login info, passive mode and the FTP image flag come from the same scheduling
            // object as the mail settings.
            ftpSettingsControl1.LoginInfo = valvobexCamera.Scheduling.GetConfigFtp();
            ftpSettingsControl1.PassiveTransferMode = valvobexCamera.Scheduling.GetConfigFtpModePassive();
            chkFTPImage.Checked = valvobexCamera.Scheduling.GetSendImage();
        }

        /// <summary>
        /// Set all selected settings in the camera and close
        /// </summary>
        private void SetInCameraAndClose()
        {
            // Validation runs before any camera write, so invalid input throws to btnOK_Click
            // before any setting is changed.
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            ValidateInput();

            if (scheduleAll.Checked)
            {
                // The Every day row writes its own settings once for each weekday row's WeekDay,
                // which puts the same times on all seven days.
                foreach (ScheduleDayControl control in _scheduleDayControls)
                {
                    scheduleAll.SetInCamera(valvobexCamera, control.WeekDay);
                }
            }
            else
            {
                foreach (ScheduleDayControl control in _scheduleDayControls)
                {
                    control.SetInCamera(valvobexCamera);
                }
            }
            SetActionSettingsInCamera();
            SetMeasurementObjectsInCamera();

            //If there are checked weekdays, than scheduling must be enabled, else disabled...
            bool enabled = AnyScheduleIsChecked();
            // Activate is set from the check boxes after all values are written, and Reinitialize
            // comes last. Setting DialogResult closes the modal dialog with OK only when every
            // earlier step returned without throwing.
            valvobexCamera.Scheduling.Activate(enabled);
            valvobexCamera.Scheduling.Reinitialize();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Check if any weekday schedule is enabled
        /// </summary>
        /// <returns>True if any weekday is enabled</returns>
        private bool AnyScheduleIsChecked()
        {
            // A row counts even while disabled. Example: Every day unchecked and only Friday
            // checked returns true, so scheduling is activated.
            if (scheduleAll.Checked ||
                scheduleMonday.Checked ||
                scheduleTuesday.Checked ||
                scheduleWednesday.Checked ||
                scheduleThursday.Checked ||
                scheduleFriday.Checked ||
                scheduleSaturday.Checked ||
                scheduleSunday.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set the existing measurement objects in the camera
        /// </summary>
        private void SetMeasurementObjectsInCamera()
        {
            // Camera slots are filled in order with the checked listbox items: slot n takes the
            // nth checked item. Example: 5 slots and 2 checked items make slots 0 and 1 active
            // with those objects' index and type, and slots 2 to 4 inactive. Checked items beyond
            // the number of slots are not written.
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            int moCount = 0;
            foreach (SchedulingObject so in valvobexCamera.Scheduling.SchedulingObjects)
            {
                if (moCount + 1 > lbxMeasurementObjects.CheckedItems.Count)
                { //This one is not checked in the listbox, so must be inactive in the camera
                    so.Active = false;
                }
                else
                {
                    so.Active = true;
                    // CheckedItems holds the friendly-name strings; IndexOf gives the item's
                    // listbox position, which is also its position in _spotsAndBoxes.
                    int idx = lbxMeasurementObjects.Items.IndexOf(lbxMeasurementObjects.CheckedItems[moCount]);
                    IMeasurementObject mo = _spotsAndBoxes[idx];
                    so.Id = mo.Index;
                    so.Type = GetMOType(mo);
                }
                // Each slot is applied on its own, including the ones set inactive, so the slots
                // left over from a previous save are switched off.
                so.Apply();
                ++moCount;
            }
        }

        /// <summary>
        /// Get the MeasurementFunctionType from the IMeasurementObject
        /// </summary>
        /// <returns>MeasurementFunctionType for the scheduling</returns>
        private MeasurementFunctionType GetMOType(IMeasurementObject mo)
        {
            // Only Spot and Box reach this method here, so any Box maps to Area.
            if (mo is Spot)
            {
                return MeasurementFunctionType.Spot;
            }
            return MeasurementFunctionType.Area;
        }

        /// <summary>
        /// Set all other scheduling actions in the camera
        /// </summary>
        private void SetActionSettingsInCamera()
        {
            ValvobexCamera valvobexCamera = _cameraControl.Camera as ValvobexCamera;
            valvobexCamera.Scheduling.SetMailImage(chkEmailImage.Checked);
            valvobexCamera.Scheduling.SetMailResult(chkEmailResult.Checked);
            valvobexCamera.Scheduling.SetConfigEmail(mailSettingsControl1.ReceiverAndServer);
            valvobexCamera.Scheduling.SetConfigEmailSender(mailSettingsControl1.Sender);
            valvobexCamera.Scheduling.SetConfigEmailHelo(mailSettingsControl1.Helo);
            valvobexCamera.Scheduling.SetConfigImageFormat(imageFormatControl1.ImageFormat);
            valvobexCamera.Scheduling.SetConfigFtp(ftpSettingsControl1.LoginInfo);
            valvobexCamera.Scheduling.SetConfigFtpModePassive(ftpSettingsControl1.PassiveTransferMode);
            valvobexCamera.Scheduling.SetSendImage(chkFTPImage.Checked);
        }

        /// <summary>
        /// Enable or disable all days
        /// </summary>
        /// <param name="enable">True if days must be enabled</param>
        private void EnableDays(bool enable)
        {
            // Only the seven weekday rows are changed; the Every day row stays enabled so it can
            // be unchecked again.
            foreach (ScheduleDayControl control in _scheduleDayControls)
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// There is no message to clear
        /// </summary>
        protected override void ClearUserMessage()
        {

        }

        /// <summary>
        /// Show the message to user
        /// </summary>
        /// <param name="message">The message to show</param>
        protected override void ShowUserMessage(string message)
        {
            // Every user message in this dialog is shown as a blocking error box with an OK
            // button.
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Validate all input
        /// </summary>
        private void ValidateInput()
        {
            // When Every day is checked, only its own times are validated, because the weekday
            // rows are not saved in that case.
            if (scheduleAll.Checked)
            {
                scheduleAll.ValidateInput();
            }
            else
            {
                foreach (ScheduleDayControl control in _scheduleDayControls)
                {
                    control.ValidateInput(); //If any time is invalid, exception is thrown
                }
            }
            // Mail settings are checked only when one of the mail options is on, and FTP settings
            // only when FTP sending is on. Settings for a disabled option are still saved without
            // validation.
            if (chkEmailImage.Checked || chkEmailResult.Checked)
            {
                mailSettingsControl1.ValidateInput();
            }
            if (chkFTPImage.Checked)
            {
                ftpSettingsControl1.ValidateInput();
            }
        }
        #endregion

        #region Overrides
		/// <summary>
		/// Construct all controls
		/// </summary>
		private void ScheduleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Order is required: the day list must exist before SetOnControl walks it, and the
                // resource captions are set before the camera values are shown.
                Cursor = Cursors.WaitCursor;
                AddScheduleControls();
                LoadResourceStrings();
                SetOnControl(_measurementObjects);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // Any failure while building or loading gives one general message and closes the
                // dialog, so a partly filled form is never left open.
                ShowUserMessage(MonitorResources.ERROR_CANNOT_SHOW_SCHEDULE);
                Close();
            }
        }

        /// <summary>
        /// Load resource string from resource file
        /// </summary>
        private void LoadResourceStrings()
        {
            // Each child control loads its own texts first; the assignments after that replace the
            // designer's fixed English captions with localized ones.
            scheduleAll.LoadResourceStrings();
            scheduleMonday.LoadResourceStrings();
            scheduleTuesday.LoadResourceStrings();
            scheduleWednesday.LoadResourceStrings();
            scheduleThursday.LoadResourceStrings();
            scheduleFriday.LoadResourceStrings();
            scheduleSaturday.LoadResourceStrings();
            scheduleSunday.LoadResourceStrings();
            mailSettingsControl1.LoadResourceStrings();
            ftpSettingsControl1.LoadResourceStrings();
            imageFormatControl1.LoadResourceStrings();
            scheduleAll.WeekdayName = MonitorResources.EVERY_DAY;
            scheduleMonday.WeekdayName = MonitorResources.MONDAY;
            scheduleTuesday.WeekdayName = MonitorResources.TUESDAY;
            scheduleWednesday.WeekdayName = MonitorResources.WEDNESDAY;
            scheduleThursday.WeekdayName = MonitorResources.THURSDAY;
            scheduleFriday.WeekdayName = MonitorResources.FRIDAY;
            scheduleSaturday.WeekdayName = MonitorResources.SATURDAY;
            scheduleSunday.WeekdayName = MonitorResources.SUNDAY;
            grpSchedule.Text = MonitorResources.GROUP_SCHEDULE;
            grpMO.Text = MonitorResources.GROUP_MO;
            chkEmailImage.Text = MonitorResources.CHKBOX_EMAIL_IMAGE;
            chkEmailResult.Text = MonitorResources.CHKBOX_EMAIL_RESULT;
            chkFTPImage.Text = MonitorResources.CHKBOX_FTP_IMAGE;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            this.Text = MonitorResources.SCHEDULE_DIALOG_CAPTION;
        }

        /// <summary>
        /// Clean-up
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing is true, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls created and placed by InitializeComponent; the schedule rows, check boxes,
        /// settings controls and listbox are read and written by the load and save methods above.
        /// </summary>
        private IContainer components;
        private GroupBox grpSchedule;
        private GroupBox grpMO;
        private ScheduleDayControl scheduleAll;
        private ScheduleDayControl scheduleFriday;
        private ScheduleDayControl scheduleThursday;
        private ScheduleDayControl scheduleWednesday;
        private ScheduleDayControl scheduleTuesday;
        private ScheduleDayControl scheduleMonday;
        private ScheduleDayControl scheduleSunday;
        private ScheduleDayControl scheduleSaturday;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkFTPImage;
        private CheckBox chkEmailImage;
        private CheckBox chkEmailResult;
        private FtpSettingsControl ftpSettingsControl1;
        private ImageFormatControl imageFormatControl1;
        private MailSettingsControl mailSettingsControl1;
        private CheckedListBox lbxMeasurementObjects;

        /// <summary>
        /// Create the controls on this Form
        /// </summary>
        private void InitializeComponent()
        {
            grpSchedule = new GroupBox();
            scheduleSunday = new ScheduleDayControl();
            scheduleSaturday = new ScheduleDayControl();
            scheduleFriday = new ScheduleDayControl();
            scheduleThursday = new ScheduleDayControl();
            scheduleWednesday = new ScheduleDayControl();
            scheduleTuesday = new ScheduleDayControl();
            scheduleMonday = new ScheduleDayControl();
            scheduleAll = new ScheduleDayControl();
            chkEmailResult = new CheckBox();
            chkFTPImage = new CheckBox();
            chkEmailImage = new CheckBox();
            grpMO = new GroupBox();
            lbxMeasurementObjects = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();
            imageFormatControl1 = new ImageFormatControl();
            ftpSettingsControl1 = new FtpSettingsControl();
            mailSettingsControl1 = new MailSettingsControl();
            grpSchedule.SuspendLayout();
            grpMO.SuspendLayout();
            SuspendLayout();
            // 
            // grpSchedule
            // 
            grpSchedule.Controls.Add(scheduleSunday);
            grpSchedule.Controls.Add(scheduleSaturday);
            grpSchedule.Controls.Add(scheduleFriday);
            grpSchedule.Controls.Add(scheduleThursday);
            grpSchedule.Controls.Add(scheduleWednesday);
            grpSchedule.Controls.Add(scheduleTuesday);
            grpSchedule.Controls.Add(scheduleMonday);
            grpSchedule.Controls.Add(scheduleAll);
            grpSchedule.Location = new System.Drawing.Point(12, 12);
            grpSchedule.Name = "grpSchedule";
            grpSchedule.Size = new System.Drawing.Size(859, 262);
            grpSchedule.TabIndex = 0;
            grpSchedule.TabStop = false;
            grpSchedule.Text = "Schedule";
            // 
            // scheduleSunday
            // 
            scheduleSunday.Checked = false;
            scheduleSunday.Location = new System.Drawing.Point(22, 229);
            scheduleSunday.Margin = new Padding(4);
            scheduleSunday.Name = "scheduleSunday";
            scheduleSunday.Size = new System.Drawing.Size(826, 24);
            scheduleSunday.TabIndex = 7;
            scheduleSunday.WeekDay = WeekDay.Sunday;
            scheduleSunday.WeekdayName = "Sunday";
            // 
            // scheduleSaturday
            // 
            scheduleSaturday.Checked = false;
            scheduleSaturday.Location = new System.Drawing.Point(22, 199);
            scheduleSaturday.Margin = new Padding(4);
            scheduleSaturday.Name = "scheduleSaturday";
            scheduleSaturday.Size = new System.Drawing.Size(826, 24);
            scheduleSaturday.TabIndex = 6;
            scheduleSaturday.WeekDay = WeekDay.Saturday;
            scheduleSaturday.WeekdayName = "Saturday";
            // 
            // scheduleFriday
            // 
            scheduleFriday.Checked = false;
            scheduleFriday.Location = new System.Drawing.Point(22, 169);
            scheduleFriday.Margin = new Padding(4);
            scheduleFriday.Name = "scheduleFriday";
            scheduleFriday.Size = new System.Drawing.Size(826, 24);
            scheduleFriday.TabIndex = 5;
            scheduleFriday.WeekDay = WeekDay.Friday;
            scheduleFriday.WeekdayName = "Friday";
            // 
            // scheduleThursday
            // 
            scheduleThursday.Checked = false;
            scheduleThursday.Location = new System.Drawing.Point(22, 139);
            scheduleThursday.Margin = new Padding(4);
            scheduleThursday.Name = "scheduleThursday";
            scheduleThursday.Size = new System.Drawing.Size(826, 24);
            scheduleThursday.TabIndex = 4;
            scheduleThursday.WeekDay = WeekDay.Thursday;
            scheduleThursday.WeekdayName = "Thursday";
            // 
            // scheduleWednesday
            // 
            scheduleWednesday.Checked = false;
            scheduleWednesday.Location = new System.Drawing.Point(22, 109);
            scheduleWednesday.Margin = new Padding(4);
            scheduleWednesday.Name = "scheduleWednesday";
            scheduleWednesday.Size = new System.Drawing.Size(826, 24);
            scheduleWednesday.TabIndex = 3;
            scheduleWednesday.WeekDay = WeekDay.Wednesday;
            scheduleWednesday.WeekdayName = "Wednesday";
            // 
            // scheduleTuesday
            // 
            scheduleTuesday.Checked = false;
            scheduleTuesday.Location = new System.Drawing.Point(22, 79);
            scheduleTuesday.Margin = new Padding(4);
            scheduleTuesday.Name = "scheduleTuesday";
            scheduleTuesday.Size = new System.Drawing.Size(826, 24);
            scheduleTuesday.TabIndex = 2;
            scheduleTuesday.WeekDay = WeekDay.Tuesday;
            scheduleTuesday.WeekdayName = "Tuesday";
            // 
            // scheduleMonday
            // 
            scheduleMonday.Checked = false;
            scheduleMonday.Location = new System.Drawing.Point(22, 49);
            scheduleMonday.Margin = new Padding(4);
            scheduleMonday.Name = "scheduleMonday";
            scheduleMonday.Size = new System.Drawing.Size(826, 24);
            scheduleMonday.TabIndex = 1;
            scheduleMonday.WeekDay = WeekDay.Monday;
            scheduleMonday.WeekdayName = "Monday";
            // 
            // scheduleAll
            // 
            scheduleAll.Checked = false;
            scheduleAll.Location = new System.Drawing.Point(21, 19);
            scheduleAll.Margin = new Padding(4);
            scheduleAll.Name = "scheduleAll";
            scheduleAll.Size = new System.Drawing.Size(825, 24);
            scheduleAll.TabIndex = 0;
            scheduleAll.WeekDay = WeekDay.Monday;
            scheduleAll.WeekdayName = "Every day";
            scheduleAll.CheckedChanged += new EventHandler(scheduleAll_CheckedChanged);
            // 
            // chkEmailResult
            // 
            chkEmailResult.AutoSize = true;
            chkEmailResult.Location = new System.Drawing.Point(231, 280);
            chkEmailResult.Name = "chkEmailResult";
            chkEmailResult.Size = new System.Drawing.Size(87, 17);
            chkEmailResult.TabIndex = 2;
            chkEmailResult.Text = "E-mail Result";
            chkEmailResult.UseVisualStyleBackColor = true;
            // 
            // chkFTPImage
            // 
            chkFTPImage.AutoSize = true;
            chkFTPImage.Location = new System.Drawing.Point(481, 280);
            chkFTPImage.Name = "chkFTPImage";
            chkFTPImage.Size = new System.Drawing.Size(136, 17);
            chkFTPImage.TabIndex = 5;
            chkFTPImage.Text = "Send Image Using FTP";
            chkFTPImage.UseVisualStyleBackColor = true;
            // 
            // chkEmailImage
            // 
            chkEmailImage.AutoSize = true;
            chkEmailImage.Location = new System.Drawing.Point(12, 281);
            chkEmailImage.Name = "chkEmailImage";
            chkEmailImage.Size = new System.Drawing.Size(86, 17);
            chkEmailImage.TabIndex = 1;
            chkEmailImage.Text = "E-mail Image";
            chkEmailImage.UseVisualStyleBackColor = true;
            // 
            // grpMO
            // 
            grpMO.Controls.Add(lbxMeasurementObjects);
            grpMO.Location = new System.Drawing.Point(668, 307);
            grpMO.Name = "grpMO";
            grpMO.Size = new System.Drawing.Size(203, 192);
            grpMO.TabIndex = 7;
            grpMO.TabStop = false;
            grpMO.Text = "Measurement Objects";
            // 
            // lbxMeasurementObjects
            // 
            lbxMeasurementObjects.CheckOnClick = true;
            lbxMeasurementObjects.FormattingEnabled = true;
            lbxMeasurementObjects.Location = new System.Drawing.Point(5, 18);
            lbxMeasurementObjects.Margin = new Padding(2);
            lbxMeasurementObjects.Name = "lbxMeasurementObjects";
            lbxMeasurementObjects.Size = new System.Drawing.Size(187, 154);
            lbxMeasurementObjects.TabIndex = 0;
            lbxMeasurementObjects.ThreeDCheckBoxes = true;
            lbxMeasurementObjects.ItemCheck += new ItemCheckEventHandler(lbxMeasurementObjects_ItemCheck);
            // 
            // btnOK
            // 
            btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnOK.Location = new System.Drawing.Point(712, 508);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(793, 508);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // imageFormatControl1
            // 
            imageFormatControl1.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            imageFormatControl1.ImageFormat = VALVOBEX.LiveNET.ImageFormat.JpegImage;
            imageFormatControl1.Location = new System.Drawing.Point(12, 505);
            imageFormatControl1.Margin = new Padding(2);
            imageFormatControl1.Name = "imageFormatControl1";
            imageFormatControl1.Size = new System.Drawing.Size(289, 26);
            imageFormatControl1.TabIndex = 4;
            // 
            // ftpSettingsControl1
            // 
            ftpSettingsControl1.Location = new System.Drawing.Point(322, 307);
            ftpSettingsControl1.LoginInfo = ":@...";
            ftpSettingsControl1.Margin = new Padding(2);
            ftpSettingsControl1.Name = "ftpSettingsControl1";
            ftpSettingsControl1.PassiveTransferMode = false;
            ftpSettingsControl1.Size = new System.Drawing.Size(341, 193);
            ftpSettingsControl1.TabIndex = 6;
            // 
            // mailSettingsControl1
            // 
            mailSettingsControl1.Helo = "";
            mailSettingsControl1.Location = new System.Drawing.Point(10, 307);
            mailSettingsControl1.Margin = new Padding(2);
            mailSettingsControl1.Name = "mailSettingsControl1";
            mailSettingsControl1.ReceiverAndServer = ":...";
            mailSettingsControl1.Sender = "";
            mailSettingsControl1.Size = new System.Drawing.Size(308, 192);
            mailSettingsControl1.TabIndex = 3;
            // 
            // ScheduleForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(880, 543);
            Controls.Add(imageFormatControl1);
            Controls.Add(ftpSettingsControl1);
            Controls.Add(chkEmailImage);
            Controls.Add(chkEmailResult);
            Controls.Add(mailSettingsControl1);
            Controls.Add(chkFTPImage);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(grpMO);
            Controls.Add(grpSchedule);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScheduleForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Schedule";
            Load += new EventHandler(ScheduleForm_Load);
            grpSchedule.ResumeLayout(false);
            grpMO.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
