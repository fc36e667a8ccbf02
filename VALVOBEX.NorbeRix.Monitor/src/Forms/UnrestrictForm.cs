/*
 * Asks for the lock password and compares RestrictForm.Hash of it with the "data" value stored
 * under MainForm.REGKEY_MONITOR. On a match, or when no lock is stored, it deletes that value and
 * closes with DialogResult.OK. A wrong password keeps the dialog open with a message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// Unlocks the application with the password it was locked with (see RestrictForm), and
    /// removes the lock so the next start is unlocked too.
    /// </summary>
    public class UnrestrictForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public UnrestrictForm()
        {
            InitializeComponent();
        }

        #region Event handlers

        private void UnrestrictForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
        }

        /// <summary>
        /// A password whose hash differs from the stored one keeps the dialog open with a message.
        /// With no stored lock, any password unlocks.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Opened writable because DeleteValue below needs write access; OpenSubKey returns
            // null when the key does not exist.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(MainForm.REGKEY_MONITOR, true))
            {
                // A value of another type makes the as-cast yield null, which is treated like no
                // lock.
                byte[] data = key == null ? null : key.GetValue("data") as byte[];
                // SequenceEqual compares the arrays byte by byte. An empty stored array skips the
                // check, so any password is accepted and the value is then deleted.
                if (data != null && data.Length > 0 && !data.SequenceEqual(RestrictForm.Hash(txtPassword.Text)))
                {
                    lblMessage.Text = MonitorResources.INCORRECT_PASSWORD;
                    txtPassword.Focus();
                    txtPassword.SelectAll();
                    return;
                }
                // Removing the value means the next start finds no lock.
                if (data != null)
                {
                    key.DeleteValue("data");
                }
            }
            // Also reached when the key or the value is missing.
            DialogResult = DialogResult.OK;
        }

        #endregion

        private void LoadResourceStrings()
        {
            lblPassword.Text = MonitorResources.LABEL_PASSWORD;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            Text = MonitorResources.DIALOG_UNLOCK_APPLICATION;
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
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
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
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 40);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(268, 30);
            this.lblMessage.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // UnrestrictForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 110);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnrestrictForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unlock Application";
            this.Load += new System.EventHandler(this.UnrestrictForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
