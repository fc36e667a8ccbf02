/*
 * Lets the user edit one reference temperature in the display unit while keeping the value in
 * Kelvin. The text box is filled on Load, then parsed back to Kelvin and range-checked on Apply or
 * OK. A valid value is stored for RefTemp, and an OnApply event asks subscribers to apply it, with
 * success reported through ApplyEventArgs.ApplyOK. Edits enable Apply, and a successful apply
 * disables it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Utils;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class RefTempForm : Form
    {
        #region constants
        /// <summary>
        /// Accepted range in Kelvin, checked against the converted input; the error message shows
        /// both bounds converted back to the display unit.
        /// </summary>
        private const double MinRefTemp = 0.0;
        private const double MaxRefTemp = 5000.0; 
        #endregion

        #region private fields
        /// <summary>
        /// Held in Kelvin; every input that parses and falls in range overwrites it, even if the
        /// OnApply subscriber then reports failure.
        /// </summary>
        private double _refTemp;
        private TemperatureUnit _tempUnit;
        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtRefTemp;
        private Label lblRefTemp;
        private Button btnApply;
        private Label lblTempUnit; 
        private bool _initializing = true;
        #endregion

        #region events
        public delegate void ApplyHandler(object sender, ApplyEventArgs e);
        /// <summary>
        /// Raised once per apply with a new ApplyEventArgs; a subscriber reports the outcome by
        /// setting ApplyOK, which decides the error message and the Apply button state.
        /// </summary>
        public event ApplyHandler OnApply;
        #endregion

        public double RefTemp
        {
            get { return _refTemp; }
        }
        
        public RefTempForm(double refTemp, TemperatureUnit tempUnit)
        {
            _refTemp = refTemp;
            _tempUnit = tempUnit;

            InitializeComponent();
        }

        #region EventHandling
        /// <summary>
        /// Controls are filled here rather than in the constructor; setting the text fires
        /// TextChanged, which is ignored because _initializing is cleared only afterwards.
        /// </summary>
        private void SpotForm_Load(object sender, System.EventArgs e)
        {
            InitControls();
            LoadResourceStrings();
            _initializing = false;
        }

        /// <summary>
        /// With Apply disabled nothing is pending, so OK closes as Cancel. Only a successful apply
        /// closes it as OK; a failed one keeps the dialog open for correction.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // If temperature has been changed but not applied, then apply temperature change
            if (btnApply.Enabled)
            {
                bool applyOK = ApplyData();
                if (applyOK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            ApplyData();
        }

        private void txtRefTemp_TextChanged(object sender, System.EventArgs e)
        {
            EnableApply(true);
        }
        #endregion
        
        private void InitControls()
        {
            txtRefTemp.Text = Conversion.GetTempInSelectedUnit(_refTemp, _tempUnit);
            lblTempUnit.Text = Conversion.GetTempSymbol(_tempUnit);
        }

        private bool ApplyData()
        {
            Cursor = Cursors.WaitCursor;
            bool refTempOK = GetRefTemp();
            if (refTempOK)
            {
                ApplyEventArgs e = new ApplyEventArgs();
                // With no subscriber, the outcome is whatever ApplyOK holds on a new
                // ApplyEventArgs.
                if (OnApply != null)
                {
                    OnApply(this, e);
                }
                if (!e.ApplyOK)
                {
                    ShowErrorMessage(MonitorResources.ERROR_CANT_SET_REFTEMP);
                }
                refTempOK = e.ApplyOK;
            }
            Cursor = Cursors.Default;
            // Apply stays enabled after a parse, range or apply failure, so OK will try again.
            EnableApply(!refTempOK);
            return refTempOK;
        }

        /// <summary>
        /// Returns false after showing a message when the text does not parse or is out of range;
        /// other exception types are not caught here.
        /// </summary>
        private bool GetRefTemp()
        {
            bool refTempOK = true;
            // Parse ref temp text and get reference temp in Kelvin
            try
            {
                double refTemp = Conversion.GetTempInKelvinFromSelectedUnit(txtRefTemp.Text, _tempUnit);
                // Example: an input whose Kelvin value is below 0.0 or above 5000.0 goes to the
                // OverflowException handler, which also catches any overflow raised by the
                // conversion itself.
                if ((refTemp < MinRefTemp) || (refTemp > MaxRefTemp))
                {
                    throw new OverflowException();
                }
                _refTemp = refTemp;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                // Focusing and selecting the text lets the user retype the value at once; _refTemp
                // keeps its previous value.
                txtRefTemp.Focus();
                txtRefTemp.SelectAll();
                refTempOK = false;
            }
            catch (OverflowException)
            {
                string minRange = Conversion.GetTempInSelectedUnitTwoDecimals(MinRefTemp, _tempUnit);
                string maxRange = Conversion.GetTempInSelectedUnitTwoDecimals(MaxRefTemp, _tempUnit);
                string msg = String.Format(MonitorResources.REFTEMP_OUT_OF_RANGE, minRange, maxRange);
                ShowErrorMessage(msg);
                txtRefTemp.Focus();
                txtRefTemp.SelectAll();
                refTempOK = false;
            }

            return refTempOK;
        }

        private void EnableApply(bool enable)
        {
            if (!_initializing)
            {
                btnApply.Enabled = enable;
            }
        }

        private void ShowErrorMessage(string message)
        {
            MessageBox.Show(message,
                MonitorResources.APPLICATION_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void LoadResourceStrings()
        {
            lblRefTemp.Text = MonitorResources.LABEL_REF_TEMP;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            btnApply.Text = MonitorResources.BUTTON_APPLY;
        }


        #region Class initialization and cleanup

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtRefTemp = new System.Windows.Forms.TextBox();
            this.lblRefTemp = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(14, 57);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtRefTemp
            // 
            this.txtRefTemp.Location = new System.Drawing.Point(153, 12);
            this.txtRefTemp.Name = "txtRefTemp";
            this.txtRefTemp.Size = new System.Drawing.Size(71, 20);
            this.txtRefTemp.TabIndex = 1;
            this.txtRefTemp.TextChanged += new System.EventHandler(this.txtRefTemp_TextChanged);
            // 
            // lblRefTemp
            // 
            this.lblRefTemp.AutoSize = true;
            this.lblRefTemp.Location = new System.Drawing.Point(12, 15);
            this.lblRefTemp.Name = "lblRefTemp";
            this.lblRefTemp.Size = new System.Drawing.Size(119, 13);
            this.lblRefTemp.TabIndex = 0;
            this.lblRefTemp.Text = "Reference temperature:";
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(176, 57);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblTempUnit
            // 
            this.lblTempUnit.AutoSize = true;
            this.lblTempUnit.Location = new System.Drawing.Point(231, 16);
            this.lblTempUnit.Name = "lblTempUnit";
            this.lblTempUnit.Size = new System.Drawing.Size(14, 13);
            this.lblTempUnit.TabIndex = 5;
            this.lblTempUnit.Text = "C";
            // 
            // RefTempForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(261, 92);
            this.Controls.Add(this.lblTempUnit);
            this.Controls.Add(this.txtRefTemp);
            this.Controls.Add(this.lblRefTemp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefTempForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpotForm";
            this.Load += new System.EventHandler(this.SpotForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
