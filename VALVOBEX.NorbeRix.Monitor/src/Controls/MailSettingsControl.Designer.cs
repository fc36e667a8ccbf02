namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    partial class MailSettingsControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpMailSettings;
        private System.Windows.Forms.TextBox txtHelo;
        private System.Windows.Forms.TextBox txtMailSender;
        private System.Windows.Forms.TextBox txtMailReceiver;
        private System.Windows.Forms.Label lblMailServerIP;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label lblSenderAddress;
        private System.Windows.Forms.Label lblMailAddress;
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
            this.grpMailSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMailServerIP = new System.Windows.Forms.Label();
            this.txtHelo = new System.Windows.Forms.TextBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.lblSenderAddress = new System.Windows.Forms.Label();
            this.txtMailSender = new System.Windows.Forms.TextBox();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.txtMailReceiver = new System.Windows.Forms.TextBox();
            this.ipAddressControl1 = new IPAddressControl();
            this.grpMailSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMailSettings
            // 
            this.grpMailSettings.Controls.Add(this.tableLayoutPanel1);
            this.grpMailSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMailSettings.Location = new System.Drawing.Point(0, 0);
            this.grpMailSettings.Margin = new System.Windows.Forms.Padding(2);
            this.grpMailSettings.Name = "grpMailSettings";
            this.grpMailSettings.Padding = new System.Windows.Forms.Padding(2);
            this.grpMailSettings.Size = new System.Drawing.Size(407, 133);
            this.grpMailSettings.TabIndex = 0;
            this.grpMailSettings.TabStop = false;
            this.grpMailSettings.Text = "Mail settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblMailServerIP, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtHelo, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblHostName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSenderAddress, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMailSender, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMailAddress, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMailReceiver, 1, 1);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(403, 115);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // lblMailServerIP
            // 
            this.lblMailServerIP.AutoSize = true;
            this.lblMailServerIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMailServerIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMailServerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailServerIP.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMailServerIP.Location = new System.Drawing.Point(2, 2);
            this.lblMailServerIP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMailServerIP.Name = "lblMailServerIP";
            this.lblMailServerIP.Size = new System.Drawing.Size(111, 27);
            this.lblMailServerIP.TabIndex = 0;
            this.lblMailServerIP.Text = "Mail server IP address";
            this.lblMailServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailServerIP.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtHelo
            // 
            this.txtHelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelo.Location = new System.Drawing.Point(134, 86);
            this.txtHelo.Name = "txtHelo";
            this.txtHelo.Size = new System.Drawing.Size(266, 20);
            this.txtHelo.TabIndex = 7;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHostName.Location = new System.Drawing.Point(2, 83);
            this.lblHostName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(95, 27);
            this.lblHostName.TabIndex = 6;
            this.lblHostName.Text = "Camera host name";
            this.lblHostName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSenderAddress
            // 
            this.lblSenderAddress.AutoSize = true;
            this.lblSenderAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSenderAddress.Location = new System.Drawing.Point(2, 56);
            this.lblSenderAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSenderAddress.Name = "lblSenderAddress";
            this.lblSenderAddress.Size = new System.Drawing.Size(81, 27);
            this.lblSenderAddress.TabIndex = 4;
            this.lblSenderAddress.Text = "Sender address";
            this.lblSenderAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMailSender
            // 
            this.txtMailSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMailSender.Location = new System.Drawing.Point(134, 59);
            this.txtMailSender.Name = "txtMailSender";
            this.txtMailSender.Size = new System.Drawing.Size(266, 20);
            this.txtMailSender.TabIndex = 5;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMailAddress.Location = new System.Drawing.Point(2, 29);
            this.lblMailAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(90, 27);
            this.lblMailAddress.TabIndex = 2;
            this.lblMailAddress.Text = "Receiver address";
            this.lblMailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMailReceiver
            // 
            this.txtMailReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMailReceiver.Location = new System.Drawing.Point(134, 32);
            this.txtMailReceiver.Name = "txtMailReceiver";
            this.txtMailReceiver.Size = new System.Drawing.Size(266, 20);
            this.txtMailReceiver.TabIndex = 3;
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
            // MailSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMailSettings);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MailSettingsControl";
            this.Size = new System.Drawing.Size(407, 133);
            this.grpMailSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
