/*
 * Collects the address, an optional display name and the type of a camera that is added by hand,
 * and the caller reads them back through properties after the dialog closes with OK. Any change to
 * the address, to the name or to the radio choice clears the status text and runs EnableControls
 * again. EnableControls keeps OK and the connection check disabled until the address text parses
 * as an IP address. The connection check sends one ping with the user's timeout and only shows the
 * result. It has no effect on whether OK is enabled.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// The kinds of camera that can be added by hand: the two thermal models, whose identity the
    /// finder builds, and an Axis video camera.
    /// </summary>
    public enum CameraType
    {
        /// <summary>
        /// The type combo box lists these in declaration order and selects the first one, so A325
        /// is the default. A new member shows up in the list without any other change.
        /// </summary>
        A325,
        A320G,
        Axis
    }

    /// <summary>
    /// Asks for the address and type of a camera that discovery does not find. The camera is
    /// listed under its address, or under a name the user gives it.
    /// </summary>
    public class AddCameraForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpCamera;
        private System.Windows.Forms.RadioButton rbIPAddress;
        private System.Windows.Forms.RadioButton rbName;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Button btnCheckConnection;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public AddCameraForm()
        {
            InitializeComponent();
        }

        public string CameraIPAddress
        {
            // The text is trimmed, so leading or trailing spaces do not stop the address from
            // parsing, and they do not reach the caller.
            get { return txtIPAddress.Text.Trim(); }
        }

        public string CameraName
        {
            get { return txtName.Text.Trim(); }
        }

        /// <summary>
        /// True when the camera is to be listed under CameraName rather than its address.
        /// </summary>
        public bool UseName
        {
            get { return rbName.Checked; }
        }

        public CameraType CameraType
        {
            // The cast works because Load adds the enum values themselves as items. Before Load,
            // SelectedItem is null and unboxing it throws.
            get { return (CameraType)cboType.SelectedItem; }
        }

        #region Event handlers

        private void AddCameraForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
            foreach (CameraType type in Enum.GetValues(typeof(CameraType)))
            {
                cboType.Items.Add(type);
            }
            // Selecting the first item before EnableControls means that CameraType always has a
            // value once the form has loaded.
            cboType.SelectedIndex = 0;
            EnableControls();
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            // An earlier ping result no longer applies to the edited input, so it is cleared
            // rather than left showing.
            lblStatus.Text = string.Empty;
            EnableControls();
        }

        /// <summary>
        /// Pings the address with the user's ping timeout and shows whether the camera answered.
        /// </summary>
        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool answered = false;
            try
            {
                using (var ping = new Ping())
                {
                    // A reply with any status other than Success, such as a timeout, counts as not
                    // answered. A PingException is caught below and gives the same result.
                    answered = ping.Send(CameraIPAddress, UserSettings.PingTimeout).Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
            }
            Cursor = Cursors.Default;
            lblStatus.Text = answered ? MonitorResources.STATUS_CONNECTED : MonitorResources.STATUS_NOT_CONNECTED;
        }

        #endregion

        /// <summary>
        /// OK needs a valid address, and a name when the camera is to be listed under one.
        /// </summary>
        private void EnableControls()
        {
            IPAddress address;
            bool validAddress = IPAddress.TryParse(CameraIPAddress, out address);
            // In address mode the name box is only disabled. Its text is kept in case the user
            // switches back.
            txtName.Enabled = UseName;
            btnCheckConnection.Enabled = validAddress;
            // OK needs a parsable address in both modes. In name mode it also needs a name that is
            // not blank after trimming, so a name made only of spaces keeps OK disabled.
            btnOK.Enabled = validAddress && (!UseName || CameraName.Length > 0);
        }

        private void LoadResourceStrings()
        {
            grpCamera.Text = MonitorResources.GROUP_CAMERA_INFORMATION;
            rbIPAddress.Text = MonitorResources.RADIO_IP_ADDRESS;
            rbName.Text = MonitorResources.RADIO_NAME;
            lblType.Text = MonitorResources.LABEL_TYPE;
            btnCheckConnection.Text = MonitorResources.BUTTON_CHECK_CONNECTION;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            Text = MonitorResources.ADDCAMERA_DIALOG_CAPTION;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.grpCamera = new System.Windows.Forms.GroupBox();
            this.rbIPAddress = new System.Windows.Forms.RadioButton();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.rbName = new System.Windows.Forms.RadioButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.btnCheckConnection = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCamera
            // 
            this.grpCamera.Controls.Add(this.rbIPAddress);
            this.grpCamera.Controls.Add(this.txtIPAddress);
            this.grpCamera.Controls.Add(this.rbName);
            this.grpCamera.Controls.Add(this.txtName);
            this.grpCamera.Controls.Add(this.lblType);
            this.grpCamera.Controls.Add(this.cboType);
            this.grpCamera.Controls.Add(this.btnCheckConnection);
            this.grpCamera.Controls.Add(this.lblStatus);
            this.grpCamera.Location = new System.Drawing.Point(12, 12);
            this.grpCamera.Name = "grpCamera";
            this.grpCamera.Size = new System.Drawing.Size(300, 136);
            this.grpCamera.TabIndex = 0;
            this.grpCamera.TabStop = false;
            this.grpCamera.Text = "Camera Information";
            // 
            // rbIPAddress
            // 
            this.rbIPAddress.AutoSize = true;
            this.rbIPAddress.Checked = true;
            this.rbIPAddress.Location = new System.Drawing.Point(10, 22);
            this.rbIPAddress.Name = "rbIPAddress";
            this.rbIPAddress.Size = new System.Drawing.Size(76, 17);
            this.rbIPAddress.TabIndex = 0;
            this.rbIPAddress.TabStop = true;
            this.rbIPAddress.Text = "IP Address";
            this.rbIPAddress.UseVisualStyleBackColor = true;
            this.rbIPAddress.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(120, 21);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(170, 20);
            this.txtIPAddress.TabIndex = 1;
            this.txtIPAddress.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // rbName
            // 
            this.rbName.AutoSize = true;
            this.rbName.Location = new System.Drawing.Point(10, 49);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(53, 17);
            this.rbName.TabIndex = 2;
            this.rbName.Text = "Name";
            this.rbName.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 48);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 20);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 78);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(120, 75);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(170, 21);
            this.cboType.TabIndex = 5;
            // 
            // btnCheckConnection
            // 
            this.btnCheckConnection.Location = new System.Drawing.Point(10, 104);
            this.btnCheckConnection.Name = "btnCheckConnection";
            this.btnCheckConnection.Size = new System.Drawing.Size(104, 23);
            this.btnCheckConnection.TabIndex = 6;
            this.btnCheckConnection.Text = "Check Connection";
            this.btnCheckConnection.UseVisualStyleBackColor = true;
            this.btnCheckConnection.Click += new System.EventHandler(this.btnCheckConnection_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(120, 109);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AddCameraForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 192);
            this.Controls.Add(this.grpCamera);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCameraForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Camera";
            this.Load += new System.EventHandler(this.AddCameraForm_Load);
            this.grpCamera.ResumeLayout(false);
            this.grpCamera.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
