/*
 * Shows a lock dialog that accepts a password only when it is not empty and both fields match
 * exactly. It then stores the SHA-256 hash of its UTF-8 bytes as a binary "data" value under
 * MainForm.REGKEY_MONITOR in the current user's registry and closes with DialogResult.OK. Every
 * rejected entry or failed write keeps the dialog open and shows a message in the red label. The
 * static Hash is also used by UnrestrictForm to check the password, so both sides always hash the
 * same way.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// Locks the application with a password, entered twice. The password's hash is kept as the
    /// "data" value under the monitor key, which MainForm reads at start; UnrestrictForm removes it.
    /// </summary>
    public class RestrictForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblRepeatPassword;
        private System.Windows.Forms.TextBox txtRepeatPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public RestrictForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The stored form of a password: its SHA-256 hash.
        /// </summary>
        internal static byte[] Hash(string password)
        {
            // The SHA256 instance is disposable, so the using block releases it once the single
            // hash is done.
            using (SHA256 sha = SHA256.Create())
            {
                // Changing the encoding or the algorithm here would stop UnrestrictForm from
                // matching any hash already stored.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }

        #region Event handlers

        private void RestrictForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
        }

        /// <summary>
        /// The dialog stays open with a message while the password is empty or not repeated, or
        /// cannot be saved; OK carries no DialogResult of its own, as under Mono that would close it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order, so an empty first field is reported before anything about
            // the second one.
            if (txtPassword.Text.Length == 0)
            {
                ShowMessage(MonitorResources.ENTER_PASSWORD, txtPassword);
            }
            else if (txtRepeatPassword.Text.Length == 0)
            {
                ShowMessage(MonitorResources.REPEAT_PASSWORD, txtRepeatPassword);
            }
            else if (txtPassword.Text != txtRepeatPassword.Text)
            {
                // String != compares ordinally, so a difference in case or a trailing space counts
                // as a mismatch.
                ShowMessage(MonitorResources.PASSWORD_NOT_REPEATED_OK, txtRepeatPassword);
            }
            else
            {
                try
                {
                    // CreateSubKey opens the key, or creates it when absent, so locking also works
                    // on a first run.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.REGKEY_MONITOR))
                    {
                        // Overwrites any earlier value, so locking again replaces the previous
                        // password's hash.
                        key.SetValue("data", Hash(txtPassword.Text), RegistryValueKind.Binary);
                    }
                    // Reached only after the write succeeded; setting DialogResult closes the
                    // modal dialog.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    // Any exception from opening or writing the key lands here, and no
                    // DialogResult is set, so the dialog stays open.
                    ShowMessage(MonitorResources.FAILED_TO_SAVE_PASSWORD, txtPassword);
                }
            }
        }

        #endregion

        /// <summary>
        /// Selecting the whole text lets the user type straight over the rejected entry.
        /// </summary>
        private void ShowMessage(string message, TextBox field)
        {
            lblMessage.Text = message;
            field.Focus();
            field.SelectAll();
        }

        private void LoadResourceStrings()
        {
            lblPassword.Text = MonitorResources.LABEL_PASSWORD;
            lblRepeatPassword.Text = MonitorResources.LABEL_REPEAT_PASSWORD;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            Text = MonitorResources.DIALOG_LOCK_APPLICATION;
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
        /// Only btnCancel carries a DialogResult, and it is the CancelButton, so Escape closes the
        /// dialog; Enter triggers btnOK as the AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblRepeatPassword = new System.Windows.Forms.Label();
            this.txtRepeatPassword = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblRepeatPassword
            // 
            this.lblRepeatPassword.AutoSize = true;
            this.lblRepeatPassword.Location = new System.Drawing.Point(12, 41);
            this.lblRepeatPassword.Name = "lblRepeatPassword";
            this.lblRepeatPassword.Size = new System.Drawing.Size(94, 13);
            this.lblRepeatPassword.TabIndex = 2;
            this.lblRepeatPassword.Text = "Repeat password:";
            // 
            // txtRepeatPassword
            // 
            this.txtRepeatPassword.Location = new System.Drawing.Point(120, 38);
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.Size = new System.Drawing.Size(160, 20);
            this.txtRepeatPassword.TabIndex = 3;
            this.txtRepeatPassword.UseSystemPasswordChar = true;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 66);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(268, 30);
            this.lblMessage.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 102);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 102);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RestrictForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 136);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblRepeatPassword);
            this.Controls.Add(this.txtRepeatPassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestrictForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lock Application";
            this.Load += new System.EventHandler(this.RestrictForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
