/*
 * Edits the alarm actions stored in a camera: where alarm mail and FTP uploads go, and which image
 * format they use. On load the form retrieves the camera's alarm settings and copies them into
 * three child settings controls. On OK it copies the controls back into the settings and applies
 * them to the camera. Both paths reach the settings through the AlarmSettings property, which
 * casts the control's camera to ValvobexCamera. A failed load closes the form, while a failed save
 * keeps it open.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// The form to set what the camera's alarms send: the mail, FTP and image format settings of
    /// the camera's alarm settings.
    /// </summary>
    public class AlarmActionForm : System.Windows.Forms.Form
    {
        #region Private variables
        /// <summary>
        /// The current camera instance
        /// </summary>
        private CameraControl _cameraControl;
        #endregion

        #region Constructor
        /// <summary>
        /// Construct this Form
        /// </summary>
        /// <param name="camera">The current camera instance</param>
        public AlarmActionForm(CameraControl camera)
        {
            // The camera is stored before the controls are built, and nothing reads it until Load.
            _cameraControl = camera;
            InitializeComponent();
        }
        #endregion

        private AlarmSettings AlarmSettings
        {
            // If the camera is not a ValvobexCamera, the cast throws. In Load and OK that
            // exception lands in the catch blocks and is reported as a load or save failure.
            get { return ((ValvobexCamera)_cameraControl.Camera).AlarmSettings; }
        }

        #region Eventhandling
        /// <summary>
        /// Read the settings from the camera; on failure tell so and close
        /// </summary>
        private void AlarmActionForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The child controls are localized first, so their labels are already in place
                // before the values are copied into them.
                LoadResourceStrings();
                AlarmSettings settings = AlarmSettings;
                // Retrieve must come before the fields are read, so that the controls show the
                // camera's current values and not the ones the object held before.
                settings.Retrieve();
                // An empty setting (never set in the camera) leaves the control's own empty value.
                if (settings.ConfigEmail.Length > 0)
                {
                    mailSettingsControl1.ReceiverAndServer = settings.ConfigEmail;
                }
                // The sender and HELO values are copied even when they are empty, unlike the
                // receiver and FTP strings, so an empty value from the camera clears them.
                mailSettingsControl1.Sender = settings.ConfigEmailSender;
                mailSettingsControl1.Helo = settings.ConfigEmailHelo;
                if (settings.ConfigFtp.Length > 0)
                {
                    ftpSettingsControl1.LoginInfo = settings.ConfigFtp;
                }
                ftpSettingsControl1.PassiveTransferMode = settings.ConfigFtpModePassive;
                imageFormatControl1.ImageFormat = settings.ImageFormat;
                // There is no finally block, so the default cursor is restored on both the success
                // path and the failure path.
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
                ShowUserMessage(MonitorResources.ERROR_CANNOT_LOAD_ALARM_SETTINGS);
                // Closing from within Load ends the dialog before the user can edit. A modal
                // caller then gets DialogResult.Cancel.
                Close();
            }
        }

        /// <summary>
        /// Save the settings in the camera and close; on failure tell so and stay open
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                AlarmSettings settings = AlarmSettings;
                // All six values are written to the settings before the single Apply, so the
                // camera receives them together.
                settings.ConfigEmail = mailSettingsControl1.ReceiverAndServer;
                settings.ConfigEmailSender = mailSettingsControl1.Sender;
                settings.ConfigEmailHelo = mailSettingsControl1.Helo;
                settings.ConfigFtp = ftpSettingsControl1.LoginInfo;
                settings.ConfigFtpModePassive = ftpSettingsControl1.PassiveTransferMode;
                settings.ImageFormat = imageFormatControl1.ImageFormat;
                settings.Apply();
                // DialogResult is set only after Apply returns. If Apply throws, the dialog stays
                // open with the user's edits so they can try again.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception text is appended after a colon to the localized message, so the
                // user sees why the save failed.
                ShowUserMessage(MonitorResources.ERROR_CANNOT_SAVE_ALARM_SETTINGS + ": " + ex.Message);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Show the message to user
        /// </summary>
        /// <param name="message">The message to show</param>
        private void ShowUserMessage(string message)
        {
            // Every message passes through here, so every message is shown with the program name
            // as its caption and an error icon.
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Load resource string from resource file
        /// </summary>
        private void LoadResourceStrings()
        {
            mailSettingsControl1.LoadResourceStrings();
            ftpSettingsControl1.LoadResourceStrings();
            imageFormatControl1.LoadResourceStrings();
            grpActions.Text = MonitorResources.GROUPBOX_ALARM_ACTIONS;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            this.Text = MonitorResources.ALARMSETUP_DIALOG_CAPTION;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Clean-up
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private GroupBox grpActions;
        private Button btnOK;
        private Button btnCancel;
        private FtpSettingsControl ftpSettingsControl1;
        private ImageFormatControl imageFormatControl1;
        private MailSettingsControl mailSettingsControl1;

        /// <summary>
        /// Create the controls on this Form
        /// </summary>
        private void InitializeComponent()
        {
            grpActions = new GroupBox();
            btnOK = new Button();
            btnCancel = new Button();
            imageFormatControl1 = new ImageFormatControl();
            ftpSettingsControl1 = new FtpSettingsControl();
            mailSettingsControl1 = new MailSettingsControl();
            grpActions.SuspendLayout();
            SuspendLayout();
            // 
            // grpActions
            // 
            grpActions.Controls.Add(mailSettingsControl1);
            grpActions.Controls.Add(ftpSettingsControl1);
            grpActions.Controls.Add(imageFormatControl1);
            grpActions.Location = new System.Drawing.Point(12, 12);
            grpActions.Name = "grpActions";
            grpActions.Size = new System.Drawing.Size(670, 246);
            grpActions.TabIndex = 0;
            grpActions.TabStop = false;
            grpActions.Text = "Alarm Actions";
            // 
            // mailSettingsControl1
            // 
            mailSettingsControl1.Helo = "";
            mailSettingsControl1.Location = new System.Drawing.Point(8, 18);
            mailSettingsControl1.Margin = new Padding(2);
            mailSettingsControl1.Name = "mailSettingsControl1";
            mailSettingsControl1.ReceiverAndServer = ":...";
            mailSettingsControl1.Sender = "";
            mailSettingsControl1.Size = new System.Drawing.Size(308, 192);
            mailSettingsControl1.TabIndex = 0;
            // 
            // ftpSettingsControl1
            // 
            ftpSettingsControl1.Location = new System.Drawing.Point(320, 18);
            ftpSettingsControl1.LoginInfo = ":@...";
            ftpSettingsControl1.Margin = new Padding(2);
            ftpSettingsControl1.Name = "ftpSettingsControl1";
            ftpSettingsControl1.PassiveTransferMode = false;
            ftpSettingsControl1.Size = new System.Drawing.Size(341, 193);
            ftpSettingsControl1.TabIndex = 1;
            // 
            // imageFormatControl1
            // 
            imageFormatControl1.ImageFormat = VALVOBEX.LiveNET.ImageFormat.JPEG;
            imageFormatControl1.Location = new System.Drawing.Point(8, 214);
            imageFormatControl1.Margin = new Padding(2);
            imageFormatControl1.Name = "imageFormatControl1";
            imageFormatControl1.Size = new System.Drawing.Size(289, 26);
            imageFormatControl1.TabIndex = 2;
            // 
            // btnOK
            // 
            btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnOK.Location = new System.Drawing.Point(526, 268);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(607, 268);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // AlarmActionForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(694, 302);
            Controls.Add(grpActions);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AlarmActionForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Alarm Actions";
            Load += new EventHandler(AlarmActionForm_Load);
            grpActions.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
