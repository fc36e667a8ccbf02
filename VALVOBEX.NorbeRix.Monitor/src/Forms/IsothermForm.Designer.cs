namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    partial class IsothermForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.chkShowISo = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.txtLimitHigh = new System.Windows.Forms.TextBox();
            this.txtLimitLow = new System.Windows.Forms.TextBox();
            this.lblTempUnitHigh = new System.Windows.Forms.Label();
            this.lblTempUnitLow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 12);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type:";
            // 
            // cboType
            // 
            this.cboType.DisplayMember = "FriendlyName";
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(92, 9);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(121, 21);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 39);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(34, 13);
            this.lblColor.TabIndex = 2;
            this.lblColor.Text = "Color:";
            // 
            // cboColor
            // 
            this.cboColor.DisplayMember = "FriendlyName";
            this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColor.FormattingEnabled = true;
            this.cboColor.Location = new System.Drawing.Point(92, 36);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(121, 21);
            this.cboColor.TabIndex = 3;
            this.cboColor.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // chkShowISo
            // 
            this.chkShowISo.AutoSize = true;
            this.chkShowISo.Location = new System.Drawing.Point(15, 138);
            this.chkShowISo.Name = "chkShowISo";
            this.chkShowISo.Size = new System.Drawing.Size(96, 17);
            this.chkShowISo.TabIndex = 10;
            this.chkShowISo.Text = "Show Isotherm";
            this.chkShowISo.UseVisualStyleBackColor = true;
            this.chkShowISo.CheckedChanged += new System.EventHandler(this.chkShowISo_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(174, 174);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(93, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblHigh
            // 
            this.lblHigh.AutoSize = true;
            this.lblHigh.Location = new System.Drawing.Point(12, 73);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(32, 13);
            this.lblHigh.TabIndex = 4;
            this.lblHigh.Text = "High:";
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Location = new System.Drawing.Point(12, 103);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(30, 13);
            this.lblLow.TabIndex = 7;
            this.lblLow.Text = "Low:";
            // 
            // txtLimitHigh
            // 
            this.txtLimitHigh.Location = new System.Drawing.Point(92, 73);
            this.txtLimitHigh.Name = "txtLimitHigh";
            this.txtLimitHigh.Size = new System.Drawing.Size(100, 20);
            this.txtLimitHigh.TabIndex = 5;
            this.txtLimitHigh.TextChanged += new System.EventHandler(this.txtLimitHigh_TextChanged);
            // 
            // txtLimitLow
            // 
            this.txtLimitLow.Location = new System.Drawing.Point(93, 100);
            this.txtLimitLow.Name = "txtLimitLow";
            this.txtLimitLow.Size = new System.Drawing.Size(100, 20);
            this.txtLimitLow.TabIndex = 8;
            this.txtLimitLow.TextChanged += new System.EventHandler(this.txtLimitLow_TextChanged);
            // 
            // lblTempUnitHigh
            // 
            this.lblTempUnitHigh.AutoSize = true;
            this.lblTempUnitHigh.Location = new System.Drawing.Point(199, 76);
            this.lblTempUnitHigh.Name = "lblTempUnitHigh";
            this.lblTempUnitHigh.Size = new System.Drawing.Size(14, 13);
            this.lblTempUnitHigh.TabIndex = 6;
            this.lblTempUnitHigh.Text = "C";
            // 
            // lblTempUnitLow
            // 
            this.lblTempUnitLow.AutoSize = true;
            this.lblTempUnitLow.Location = new System.Drawing.Point(199, 103);
            this.lblTempUnitLow.Name = "lblTempUnitLow";
            this.lblTempUnitLow.Size = new System.Drawing.Size(14, 13);
            this.lblTempUnitLow.TabIndex = 9;
            this.lblTempUnitLow.Text = "C";
            // 
            // IsothermForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(257, 207);
            this.Controls.Add(this.lblTempUnitLow);
            this.Controls.Add(this.lblTempUnitHigh);
            this.Controls.Add(this.txtLimitLow);
            this.Controls.Add(this.txtLimitHigh);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.chkShowISo);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblLow);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IsothermForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "IsothermForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ComboBox cboColor;
        private System.Windows.Forms.CheckBox chkShowISo;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.TextBox txtLimitHigh;
        private System.Windows.Forms.TextBox txtLimitLow;
        private System.Windows.Forms.Label lblTempUnitHigh;
        private System.Windows.Forms.Label lblTempUnitLow;
    }
}
