namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    partial class SpotForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.grpLocalParameters = new System.Windows.Forms.GroupBox();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.lblDistUnit = new System.Windows.Forms.Label();
            this.txtReflAppTemp = new System.Windows.Forms.TextBox();
            this.lblReflAppTemp = new System.Windows.Forms.Label();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.txtEmis = new System.Windows.Forms.TextBox();
            this.lblEmis = new System.Windows.Forms.Label();
            this.chkUseLocal = new System.Windows.Forms.CheckBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpPosition.SuspendLayout();
            this.grpLocalParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(179, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(98, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpPosition
            // 
            this.grpPosition.Controls.Add(this.txtY);
            this.grpPosition.Controls.Add(this.txtX);
            this.grpPosition.Controls.Add(this.lblY);
            this.grpPosition.Controls.Add(this.lblX);
            this.grpPosition.Location = new System.Drawing.Point(12, 12);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new System.Drawing.Size(98, 100);
            this.grpPosition.TabIndex = 0;
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "Position";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(28, 49);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(52, 20);
            this.txtY.TabIndex = 3;
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(29, 23);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(51, 20);
            this.txtX.TabIndex = 1;
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(5, 52);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(17, 13);
            this.lblY.TabIndex = 2;
            this.lblY.Text = "&Y:";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(6, 26);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(17, 13);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "&X:";
            // 
            // grpLocalParameters
            // 
            this.grpLocalParameters.Controls.Add(this.lblTempUnit);
            this.grpLocalParameters.Controls.Add(this.lblDistUnit);
            this.grpLocalParameters.Controls.Add(this.txtReflAppTemp);
            this.grpLocalParameters.Controls.Add(this.lblReflAppTemp);
            this.grpLocalParameters.Controls.Add(this.txtDistance);
            this.grpLocalParameters.Controls.Add(this.lblDistance);
            this.grpLocalParameters.Controls.Add(this.txtEmis);
            this.grpLocalParameters.Controls.Add(this.lblEmis);
            this.grpLocalParameters.Location = new System.Drawing.Point(136, 12);
            this.grpLocalParameters.Name = "grpLocalParameters";
            this.grpLocalParameters.Size = new System.Drawing.Size(199, 100);
            this.grpLocalParameters.TabIndex = 2;
            this.grpLocalParameters.TabStop = false;
            this.grpLocalParameters.Text = "Local Object Parameters";
            // 
            // lblTempUnit
            // 
            this.lblTempUnit.AutoSize = true;
            this.lblTempUnit.Location = new System.Drawing.Point(179, 74);
            this.lblTempUnit.Name = "lblTempUnit";
            this.lblTempUnit.Size = new System.Drawing.Size(14, 13);
            this.lblTempUnit.TabIndex = 6;
            this.lblTempUnit.Text = "C";
            // 
            // lblDistUnit
            // 
            this.lblDistUnit.AutoSize = true;
            this.lblDistUnit.Location = new System.Drawing.Point(179, 48);
            this.lblDistUnit.Name = "lblDistUnit";
            this.lblDistUnit.Size = new System.Drawing.Size(13, 13);
            this.lblDistUnit.TabIndex = 6;
            this.lblDistUnit.Text = "ft";
            // 
            // txtReflAppTemp
            // 
            this.txtReflAppTemp.Location = new System.Drawing.Point(124, 71);
            this.txtReflAppTemp.Name = "txtReflAppTemp";
            this.txtReflAppTemp.Size = new System.Drawing.Size(51, 20);
            this.txtReflAppTemp.TabIndex = 5;
            this.txtReflAppTemp.TextChanged += new System.EventHandler(this.txtReflAppTemp_TextChanged);
            // 
            // lblReflAppTemp
            // 
            this.lblReflAppTemp.AutoSize = true;
            this.lblReflAppTemp.Location = new System.Drawing.Point(16, 74);
            this.lblReflAppTemp.Name = "lblReflAppTemp";
            this.lblReflAppTemp.Size = new System.Drawing.Size(85, 13);
            this.lblReflAppTemp.TabIndex = 4;
            this.lblReflAppTemp.Text = "&Refl. app. temp.:";
            // 
            // txtDistance
            // 
            this.txtDistance.Location = new System.Drawing.Point(124, 45);
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Size = new System.Drawing.Size(51, 20);
            this.txtDistance.TabIndex = 3;
            this.txtDistance.TextChanged += new System.EventHandler(this.txtDistance_TextChanged);
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(16, 48);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(63, 13);
            this.lblDistance.TabIndex = 2;
            this.lblDistance.Text = "&Object dist.:";
            // 
            // txtEmis
            // 
            this.txtEmis.Location = new System.Drawing.Point(124, 19);
            this.txtEmis.Name = "txtEmis";
            this.txtEmis.Size = new System.Drawing.Size(51, 20);
            this.txtEmis.TabIndex = 1;
            this.txtEmis.TextChanged += new System.EventHandler(this.txtEmis_TextChanged);
            // 
            // lblEmis
            // 
            this.lblEmis.AutoSize = true;
            this.lblEmis.Location = new System.Drawing.Point(16, 22);
            this.lblEmis.Name = "lblEmis";
            this.lblEmis.Size = new System.Drawing.Size(55, 13);
            this.lblEmis.TabIndex = 0;
            this.lblEmis.Text = "&Emissivity:";
            // 
            // chkUseLocal
            // 
            this.chkUseLocal.AutoSize = true;
            this.chkUseLocal.Location = new System.Drawing.Point(136, 118);
            this.chkUseLocal.Name = "chkUseLocal";
            this.chkUseLocal.Size = new System.Drawing.Size(157, 17);
            this.chkUseLocal.TabIndex = 1;
            this.chkUseLocal.Text = "&Use local object parameters";
            this.chkUseLocal.UseVisualStyleBackColor = true;
            this.chkUseLocal.CheckedChanged += new System.EventHandler(this.chkUseLocal_CheckedChanged);
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(12, 160);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(102, 17);
            this.chkShow.TabIndex = 3;
            this.chkShow.Text = "&Show spotmeter";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(260, 194);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // SpotForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 228);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.chkUseLocal);
            this.Controls.Add(this.grpLocalParameters);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpotForm";
            this.Load += new System.EventHandler(this.SpotForm_Load);
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            this.grpLocalParameters.ResumeLayout(false);
            this.grpLocalParameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpPosition;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.GroupBox grpLocalParameters;
        private System.Windows.Forms.TextBox txtEmis;
        private System.Windows.Forms.Label lblEmis;
        private System.Windows.Forms.TextBox txtDistance;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.TextBox txtReflAppTemp;
        private System.Windows.Forms.Label lblReflAppTemp;
        private System.Windows.Forms.CheckBox chkUseLocal;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblDistUnit;
        private System.Windows.Forms.Label lblTempUnit;
    }
}
