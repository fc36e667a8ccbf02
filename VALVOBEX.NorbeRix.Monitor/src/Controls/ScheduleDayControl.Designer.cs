namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    partial class ScheduleDayControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStart = new System.Windows.Forms.Label();
            this.dtmStart = new System.Windows.Forms.DateTimePicker();
            this.rdoInterval = new System.Windows.Forms.RadioButton();
            this.rdoOnce = new System.Windows.Forms.RadioButton();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtmOnce = new System.Windows.Forms.DateTimePicker();
            this.chkDay = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(493, 5);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(29, 13);
            this.lblStart.TabIndex = 8;
            this.lblStart.Text = "Start";
            // 
            // dtmStart
            // 
            this.dtmStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtmStart.Location = new System.Drawing.Point(558, 1);
            this.dtmStart.Name = "dtmStart";
            this.dtmStart.ShowUpDown = true;
            this.dtmStart.Size = new System.Drawing.Size(88, 20);
            this.dtmStart.TabIndex = 9;
            // 
            // rdoInterval
            // 
            this.rdoInterval.Location = new System.Drawing.Point(297, 3);
            this.rdoInterval.Name = "rdoInterval";
            this.rdoInterval.Size = new System.Drawing.Size(78, 15);
            this.rdoInterval.TabIndex = 3;
            this.rdoInterval.TabStop = true;
            this.rdoInterval.Text = "Interval";
            this.rdoInterval.UseVisualStyleBackColor = true;
            this.rdoInterval.CheckedChanged += new System.EventHandler(this.rdoInterval_CheckedChanged);
            // 
            // rdoOnce
            // 
            this.rdoOnce.Location = new System.Drawing.Point(100, 3);
            this.rdoOnce.Name = "rdoOnce";
            this.rdoOnce.Size = new System.Drawing.Size(93, 18);
            this.rdoOnce.TabIndex = 1;
            this.rdoOnce.TabStop = true;
            this.rdoOnce.Text = "Once";
            this.rdoOnce.UseVisualStyleBackColor = true;
            this.rdoOnce.CheckedChanged += new System.EventHandler(this.rdoOnce_CheckedChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(465, 5);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(23, 13);
            this.lblMin.TabIndex = 7;
            this.lblMin.Text = "min";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(416, 5);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(16, 13);
            this.lblHour.TabIndex = 5;
            this.lblHour.Text = "hr";
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(443, 2);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(22, 20);
            this.txtMin.TabIndex = 6;
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(391, 2);
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(22, 20);
            this.txtHour.TabIndex = 4;
            // 
            // dtmEnd
            // 
            this.dtmEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtmEnd.Location = new System.Drawing.Point(708, 1);
            this.dtmEnd.Name = "dtmEnd";
            this.dtmEnd.ShowUpDown = true;
            this.dtmEnd.Size = new System.Drawing.Size(88, 20);
            this.dtmEnd.TabIndex = 11;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(652, 5);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(26, 13);
            this.lblEnd.TabIndex = 10;
            this.lblEnd.Text = "End";
            // 
            // dtmOnce
            // 
            this.dtmOnce.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtmOnce.Location = new System.Drawing.Point(199, 1);
            this.dtmOnce.Name = "dtmOnce";
            this.dtmOnce.ShowUpDown = true;
            this.dtmOnce.Size = new System.Drawing.Size(88, 20);
            this.dtmOnce.TabIndex = 2;
            // 
            // chkDay
            // 
            this.chkDay.AutoSize = true;
            this.chkDay.Location = new System.Drawing.Point(4, 4);
            this.chkDay.Name = "chkDay";
            this.chkDay.Size = new System.Drawing.Size(45, 17);
            this.chkDay.TabIndex = 0;
            this.chkDay.Text = "Day";
            this.chkDay.UseVisualStyleBackColor = true;
            this.chkDay.CheckedChanged += new System.EventHandler(this.chkDay_CheckedChanged);
            // 
            // ScheduleDayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtmStart);
            this.Controls.Add(this.rdoInterval);
            this.Controls.Add(this.rdoOnce);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.dtmEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtmOnce);
            this.Controls.Add(this.chkDay);
            this.Name = "ScheduleDayControl";
            this.Size = new System.Drawing.Size(803, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtmStart;
        private System.Windows.Forms.RadioButton rdoInterval;
        private System.Windows.Forms.RadioButton rdoOnce;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.DateTimePicker dtmEnd;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtmOnce;
        private System.Windows.Forms.CheckBox chkDay;
    }
}
