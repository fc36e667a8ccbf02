/*
 * Edits the user's options: UI language, connection behaviour, ping timeout and alarm sound file.
 * Load reads the current values from Settings.Default and UserSettings into the controls. OK has
 * both DialogResult.OK and a Click handler, so btnOK_Click writes everything back and calls
 * Settings.Default.Save before the dialog closes. Cancel writes nothing. The chosen language also
 * becomes MonitorResources.Culture, so later resource lookups use it, but this form's own labels
 * keep the language they were loaded in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Properties;
using VALVOBEX.NorbeRix.Monitor.Utils;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// The user's options: language, connection behaviour and alarm sound. OK writes them to the
    /// user settings and saves them; a new language takes effect when MainForm reloads its strings.
    /// </summary>
    public class UserSettingsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.CheckBox chkAutoConnect;
        private System.Windows.Forms.CheckBox chkAutoReconnect;
        private System.Windows.Forms.CheckBox chkMoveAnalysis;
        private System.Windows.Forms.Label lblPingTimeout;
        private System.Windows.Forms.NumericUpDown numPingTimeout;
        private System.Windows.Forms.GroupBox grpSound;
        private System.Windows.Forms.Label lblSoundFile;
        private System.Windows.Forms.TextBox txtSoundFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Supplied by the caller; each entry's Name must be a culture name, since btnOK_Click
        /// builds a CultureInfo from it.
        /// </summary>
        private readonly List<MainForm.Languages> _languages;

        public UserSettingsForm(List<MainForm.Languages> languages)
        {
            _languages = languages;
            InitializeComponent();
        }

        #region Event handlers

        private void UserSettingsForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();

            // Set before items are added, so the combo shows each entry's NativeName property
            // instead of its ToString.
            cboLanguage.DisplayMember = "NativeName";
            foreach (MainForm.Languages language in _languages)
            {
                cboLanguage.Items.Add(language);
                // The saved setting is matched by Name. If no entry matches, nothing is selected,
                // and OK then leaves the language unchanged.
                if (language.Name == Settings.Default.lanugage)
                {
                    cboLanguage.SelectedIndex = cboLanguage.Items.Count - 1;
                }
            }

            chkAutoConnect.Checked = UserSettings.AutoConnect;
            chkAutoReconnect.Checked = UserSettings.AutoReconnect;
            chkMoveAnalysis.Checked = UserSettings.MoveAnalysisWhenClicking;
            // Clamped to the control's range of 100 to 60000, because assigning an out-of-range
            // Value to a NumericUpDown throws. A stored 50 shows as 100, and OK then saves 100.
            numPingTimeout.Value = Math.Max(numPingTimeout.Minimum, Math.Min(numPingTimeout.Maximum, UserSettings.PingTimeout));
            txtSoundFile.Text = UserSettings.SoundFile;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                // Only .wav files are offered, and the dialog starts from the path already in the
                // box.
                dialog.Filter = "Wave (*.wav)|*.wav";
                dialog.FileName = txtSoundFile.Text;
                // Only OK in the file dialog replaces the path; cancelling it keeps the old one.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtSoundFile.Text = dialog.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboLanguage.SelectedItem != null)
            {
                string language = ((MainForm.Languages)cboLanguage.SelectedItem).Name;
                Settings.Default.lanugage = language;
                // Sets the culture for later MonitorResources lookups; labels already filled in,
                // including this form's, are not changed here.
                MonitorResources.Culture = new CultureInfo(language);
            }
            UserSettings.AutoConnect = chkAutoConnect.Checked;
            UserSettings.AutoReconnect = chkAutoReconnect.Checked;
            UserSettings.MoveAnalysisWhenClicking = chkMoveAnalysis.Checked;
            UserSettings.PingTimeout = (int)numPingTimeout.Value;
            // The path is stored as typed, without checking that the file exists; an empty box is
            // stored as empty.
            UserSettings.SoundFile = txtSoundFile.Text;
            // Runs after all the assignments, so every value set above on Settings.Default is in
            // place when it is saved.
            Settings.Default.Save();
        }

        #endregion

        private void LoadResourceStrings()
        {
            lblLanguage.Text = MonitorResources.LABEL_LANGUAGE;
            grpConnection.Text = MonitorResources.GROUP_CONNECTION;
            chkAutoConnect.Text = MonitorResources.CHKBOX_AUTO_CONNECT;
            chkAutoReconnect.Text = MonitorResources.CHECKBOX_AUTO_RECONNECT;
            chkMoveAnalysis.Text = MonitorResources.CHECKBOX_MOVE_ANALYSIS;
            lblPingTimeout.Text = MonitorResources.LABEL_PING_TIMEOUT;
            grpSound.Text = MonitorResources.GROUP_SOUND;
            lblSoundFile.Text = MonitorResources.LABEL_SOUNDFILE;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            Text = MonitorResources.OPTIONS_DIALOG_CAPTION;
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
        /// <summary>
        /// numPingTimeout steps by 100 and starts at 500 until the Load handler overwrites it with
        /// the stored value.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.chkAutoReconnect = new System.Windows.Forms.CheckBox();
            this.chkMoveAnalysis = new System.Windows.Forms.CheckBox();
            this.lblPingTimeout = new System.Windows.Forms.Label();
            this.numPingTimeout = new System.Windows.Forms.NumericUpDown();
            this.grpSound = new System.Windows.Forms.GroupBox();
            this.lblSoundFile = new System.Windows.Forms.Label();
            this.txtSoundFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPingTimeout)).BeginInit();
            this.grpSound.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 15);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language:";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Location = new System.Drawing.Point(120, 12);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(200, 21);
            this.cboLanguage.TabIndex = 1;
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.chkAutoConnect);
            this.grpConnection.Controls.Add(this.chkAutoReconnect);
            this.grpConnection.Controls.Add(this.chkMoveAnalysis);
            this.grpConnection.Controls.Add(this.lblPingTimeout);
            this.grpConnection.Controls.Add(this.numPingTimeout);
            this.grpConnection.Location = new System.Drawing.Point(12, 42);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new System.Drawing.Size(308, 122);
            this.grpConnection.TabIndex = 2;
            this.grpConnection.TabStop = false;
            this.grpConnection.Text = "Connection";
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.AutoSize = true;
            this.chkAutoConnect.Location = new System.Drawing.Point(10, 20);
            this.chkAutoConnect.Name = "chkAutoConnect";
            this.chkAutoConnect.Size = new System.Drawing.Size(220, 17);
            this.chkAutoConnect.TabIndex = 0;
            this.chkAutoConnect.Text = "Connect to the cameras at start";
            this.chkAutoConnect.UseVisualStyleBackColor = true;
            // 
            // chkAutoReconnect
            // 
            this.chkAutoReconnect.AutoSize = true;
            this.chkAutoReconnect.Location = new System.Drawing.Point(10, 43);
            this.chkAutoReconnect.Name = "chkAutoReconnect";
            this.chkAutoReconnect.Size = new System.Drawing.Size(220, 17);
            this.chkAutoReconnect.TabIndex = 1;
            this.chkAutoReconnect.Text = "Reconnect automatically";
            this.chkAutoReconnect.UseVisualStyleBackColor = true;
            // 
            // chkMoveAnalysis
            // 
            this.chkMoveAnalysis.AutoSize = true;
            this.chkMoveAnalysis.Location = new System.Drawing.Point(10, 66);
            this.chkMoveAnalysis.Name = "chkMoveAnalysis";
            this.chkMoveAnalysis.Size = new System.Drawing.Size(220, 17);
            this.chkMoveAnalysis.TabIndex = 2;
            this.chkMoveAnalysis.Text = "Move analysis when clicking in the image";
            this.chkMoveAnalysis.UseVisualStyleBackColor = true;
            // 
            // lblPingTimeout
            // 
            this.lblPingTimeout.AutoSize = true;
            this.lblPingTimeout.Location = new System.Drawing.Point(10, 93);
            this.lblPingTimeout.Name = "lblPingTimeout";
            this.lblPingTimeout.Size = new System.Drawing.Size(95, 13);
            this.lblPingTimeout.TabIndex = 3;
            this.lblPingTimeout.Text = "Ping timeout (ms):";
            // 
            // numPingTimeout
            // 
            this.numPingTimeout.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPingTimeout.Location = new System.Drawing.Point(200, 91);
            this.numPingTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.numPingTimeout.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPingTimeout.Name = "numPingTimeout";
            this.numPingTimeout.Size = new System.Drawing.Size(98, 20);
            this.numPingTimeout.TabIndex = 4;
            this.numPingTimeout.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // grpSound
            // 
            this.grpSound.Controls.Add(this.lblSoundFile);
            this.grpSound.Controls.Add(this.txtSoundFile);
            this.grpSound.Controls.Add(this.btnBrowse);
            this.grpSound.Location = new System.Drawing.Point(12, 170);
            this.grpSound.Name = "grpSound";
            this.grpSound.Size = new System.Drawing.Size(308, 52);
            this.grpSound.TabIndex = 3;
            this.grpSound.TabStop = false;
            this.grpSound.Text = "Alarm Sound";
            // 
            // lblSoundFile
            // 
            this.lblSoundFile.AutoSize = true;
            this.lblSoundFile.Location = new System.Drawing.Point(10, 23);
            this.lblSoundFile.Name = "lblSoundFile";
            this.lblSoundFile.Size = new System.Drawing.Size(57, 13);
            this.lblSoundFile.TabIndex = 0;
            this.lblSoundFile.Text = "Sound file:";
            // 
            // txtSoundFile
            // 
            this.txtSoundFile.Location = new System.Drawing.Point(80, 20);
            this.txtSoundFile.Name = "txtSoundFile";
            this.txtSoundFile.Size = new System.Drawing.Size(184, 20);
            this.txtSoundFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(270, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // UserSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 266);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.grpSound);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.UserSettingsForm_Load);
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPingTimeout)).EndInit();
            this.grpSound.ResumeLayout(false);
            this.grpSound.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
