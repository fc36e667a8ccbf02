namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    partial class FtpSettingsControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpFtpSettings;
        private System.Windows.Forms.TextBox txtFtpUser;
        private System.Windows.Forms.TextBox txtFtpPassword;
        private System.Windows.Forms.Label lblFtpServer;
        private System.Windows.Forms.Label lblFtpUser;
        private System.Windows.Forms.Label lblFtpPassword;
        private System.Windows.Forms.CheckBox chkPassiveMode;
        private IPAddressControl ipAddressControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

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

        private void InitializeComponent()
        {
            this.grpFtpSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFtpServer = new System.Windows.Forms.Label();
            this.lblFtpUser = new System.Windows.Forms.Label();
            this.txtFtpUser = new System.Windows.Forms.TextBox();
            this.lblFtpPassword = new System.Windows.Forms.Label();
            this.txtFtpPassword = new System.Windows.Forms.TextBox();
            this.chkPassiveMode = new System.Windows.Forms.CheckBox();
            this.ipAddressControl1 = new IPAddressControl();
            this.grpFtpSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFtpSettings
            // 
            this.grpFtpSettings.Controls.Add(this.tableLayoutPanel1);
            this.grpFtpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFtpSettings.Location = new System.Drawing.Point(0, 0);
            this.grpFtpSettings.Margin = new System.Windows.Forms.Padding(2);
            this.grpFtpSettings.Name = "grpFtpSettings";
            this.grpFtpSettings.Padding = new System.Windows.Forms.Padding(2);
            this.grpFtpSettings.Size = new System.Drawing.Size(341, 193);
            this.grpFtpSettings.TabIndex = 0;
            this.grpFtpSettings.TabStop = false;
            this.grpFtpSettings.Text = "FTP settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFtpServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFtpUser, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFtpUser, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFtpPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtFtpPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkPassiveMode, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 15);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(337, 115);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // lblFtpServer
            // 
            this.lblFtpServer.AutoSize = true;
            this.lblFtpServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFtpServer.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFtpServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtpServer.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblFtpServer.Location = new System.Drawing.Point(2, 2);
            this.lblFtpServer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFtpServer.Name = "lblFtpServer";
            this.lblFtpServer.Size = new System.Drawing.Size(111, 27);
            this.lblFtpServer.TabIndex = 0;
            this.lblFtpServer.Text = "FTP server IP address";
            this.lblFtpServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFtpServer.Click += new System.EventHandler(this.lblFtpServer_Click);
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.AutoHeight = true;
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl1.Location = new System.Drawing.Point(133, 4);
            this.ipAddressControl1.Margin = new System.Windows.Forms.Padding(2);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(87, 20);
            this.ipAddressControl1.TabIndex = 1;
            this.ipAddressControl1.Text = "...";
            // 
            // lblFtpUser
            // 
            this.lblFtpUser.AutoSize = true;
            this.lblFtpUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFtpUser.Location = new System.Drawing.Point(2, 29);
            this.lblFtpUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFtpUser.Name = "lblFtpUser";
            this.lblFtpUser.Size = new System.Drawing.Size(29, 27);
            this.lblFtpUser.TabIndex = 2;
            this.lblFtpUser.Text = "User";
            this.lblFtpUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFtpUser.Location = new System.Drawing.Point(134, 32);
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Size = new System.Drawing.Size(200, 20);
            this.txtFtpUser.TabIndex = 3;
            // 
            // lblFtpPassword
            // 
            this.lblFtpPassword.AutoSize = true;
            this.lblFtpPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFtpPassword.Location = new System.Drawing.Point(2, 56);
            this.lblFtpPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFtpPassword.Name = "lblFtpPassword";
            this.lblFtpPassword.Size = new System.Drawing.Size(53, 27);
            this.lblFtpPassword.TabIndex = 4;
            this.lblFtpPassword.Text = "Password";
            this.lblFtpPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFtpPassword.Location = new System.Drawing.Point(134, 59);
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.PasswordChar = '*';
            this.txtFtpPassword.Size = new System.Drawing.Size(200, 20);
            this.txtFtpPassword.TabIndex = 5;
            // 
            // chkPassiveMode
            // 
            this.chkPassiveMode.AutoSize = true;
            this.chkPassiveMode.Location = new System.Drawing.Point(134, 86);
            this.chkPassiveMode.Name = "chkPassiveMode";
            this.chkPassiveMode.Size = new System.Drawing.Size(120, 17);
            this.chkPassiveMode.TabIndex = 6;
            this.chkPassiveMode.Text = "Passive transfer mode";
            this.chkPassiveMode.UseVisualStyleBackColor = true;
            // 
            // FtpSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFtpSettings);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FtpSettingsControl";
            this.Size = new System.Drawing.Size(341, 193);
            this.grpFtpSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
