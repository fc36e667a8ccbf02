/*
 * Edits an Isotherm passed in by the caller, showing its limits in the camera's temperature unit
 * while keeping Kelvin internally. The constructor fills the type and color lists, converts the
 * stored limits for display, selects the current type and color, and only then clears
 * _initializing, so that later edits can enable Apply. Every change handler enables Apply.
 * ApplyIsotherm converts the text back to Kelvin, checks it against 0 to 5000 K and checks that
 * low does not exceed high, then writes into the Isotherm and calls its Apply. OK runs that same
 * apply step when changes are pending.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;

// NOTE:
// Everything that has to do with temperature has to be converted to Kelvin here!

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// This form is used to set the isotherm values.
    /// </summary>
    public partial class IsothermForm : Form
    {
        /// <summary>
        /// Low limit of isotherm.
        /// </summary>
        private const double MinIso = 0.0;

        /// <summary>
        /// High limit.
        /// </summary>
        private const double MaxIso = 5000.0;

        /// <summary>
        /// Holds current isotherm.
        /// </summary>
        private Isotherm _isotherm;

        /// <summary>
        /// Keep the unit that is shown to user.
        /// </summary>
        private TemperatureUnit _tempUnit;

        /// <summary>
        /// Apply is disabled when this is true. (To prevent event loop)
        /// </summary>
        private bool _initializing = true;

        /// <summary>
        /// Creates the form.
        /// </summary>
        public IsothermForm(CameraControl cameraControl, Isotherm isotherm)
        {
            _isotherm = isotherm;
            _tempUnit = cameraControl.Camera.TempUnit;

            InitializeComponent();
            LoadResourceStrings();

            // Must run before the selections below, because the type indexes and the SetColor
            // range check depend on the lists already being filled.
            FillComboboxes(cameraControl, isotherm);

            // Set values
            txtLimitLow.Text = Conversion.GetTempInSelectedUnit(isotherm.LimitLow, _tempUnit);
            // Limits are stored in Kelvin and converted to the display unit for editing;
            // ApplyIsotherm converts them back with the same unit.
            txtLimitHigh.Text = Conversion.GetTempInSelectedUnit(isotherm.LimitUpper, _tempUnit);
            lblTempUnitHigh.Text = Conversion.GetTempSymbol(cameraControl.Camera.TempUnit);
            lblTempUnitLow.Text = lblTempUnitHigh.Text;

            // The type list uses the order Below 0, Above 1, Interval 2. The Count guards leave
            // the type unselected, instead of throwing, when the camera supplies fewer entries.
            switch (isotherm.Type)
            {
                case Isotherm.IsoType.Above:
                    if (cboType.Items.Count > 1)
                        cboType.SelectedIndex = 1;
                    break;
                case Isotherm.IsoType.Below:
                    if (cboType.Items.Count > 0)
                        cboType.SelectedIndex = 0;
                    break;
                case Isotherm.IsoType.Interval:
                    if (cboType.Items.Count > 2)
                        cboType.SelectedIndex = 2;
                    break;
            }
            chkShowISo.Checked = isotherm.Active;

            SetColor(isotherm);

            // Cleared last because setting Text, SelectedIndex and Checked above raises change
            // events; with the flag still set, those events cannot enable Apply as the form opens.
            this._initializing = false;
        }

        /// <summary>
        /// An index of -1 is allowed and clears the selection. Any other value outside 0 to Count -
        /// 1 throws, and because this runs from the constructor, the form is not created.
        /// </summary>
        private void SetColor(Isotherm isotherm)
        {
            if (isotherm.Color < -1 || isotherm.Color >= cboColor.Items.Count)
                throw new IndexOutOfRangeException("Color out of range. Index: " + isotherm.Color + " (Max: " + (cboColor.Items.Count - 1) + ")");

            cboColor.SelectedIndex = isotherm.Color;
        }

        /// <summary>
        /// The type list stays empty unless the camera is a ValvobexCamera. Colors come from the
        /// isotherm itself through data binding.
        /// </summary>
        private void FillComboboxes(CameraControl cameraControl, Isotherm isotherm)
        {
            // Fills up combobox with temp intervals.
            cboType.Items.Clear();
            ValvobexCamera camera = cameraControl.Camera as ValvobexCamera;

            // Add isotherm types.
            if (camera != null)
                foreach (string item in camera.IsothermTypes)
                    cboType.Items.Add(item);

            // Fill colors
            cboColor.DataSource = isotherm.GetColors();
        }

        /// <summary>
        /// Called when apply is clicked.
        /// Checks params and applies isotherm.
        /// </summary>
        /// <returns>True if apply was success, otherwise false.</returns>
        private bool ApplyIsotherm()
        {
            bool success = true;

            // The selected index is cast straight to IsoType, so the order of the camera's list
            // must match the IsoType numbering that the constructor's switch expects.
            Isotherm.IsoType isoType = (Isotherm.IsoType)cboType.SelectedIndex;

            // Low value
            double limitKelvinLow = 0.0;
            // For types other than Interval the low limit stays 0.0. The high value is already
            // range-checked to be at least 0, so the low/high order check further down always
            // passes for those types.
            double limitKelvin = 0.0;
            Cursor = Cursors.WaitCursor;
            if (isoType == Isotherm.IsoType.Interval)
            {
                try
                {
                    limitKelvinLow = Conversion.GetTempInKelvinFromSelectedUnit(txtLimitLow.Text, _tempUnit);
                    // Throws OverflowException on purpose so that out-of-range values share the
                    // handler below. In that handler the bounds of 0 and 5000 K are shown in the
                    // user's unit with two decimals.
                    if (limitKelvinLow < MinIso || limitKelvinLow > MaxIso)
                        throw new OverflowException();
                }
                catch (FormatException)
                {
                    ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                    txtLimitLow.Focus();
                    txtLimitLow.SelectAll();
                    success = false;
                }
                catch (OverflowException)
                {
                    string min = Conversion.GetTempInSelectedUnitTwoDecimals(MinIso, _tempUnit);
                    string max = Conversion.GetTempInSelectedUnitTwoDecimals(MaxIso, _tempUnit);
                    ShowErrorMessage(string.Format(MonitorResources.ISO_OUT_OF_RANGE, min, max));
                    txtLimitLow.Focus();
                    txtLimitLow.SelectAll();
                    success = false;
                }
            }

            // High value
            if (success)
            {
                try
                {
                    limitKelvin = Conversion.GetTempInKelvinFromSelectedUnit(txtLimitHigh.Text, _tempUnit);
                    if (limitKelvin < MinIso || limitKelvin > MaxIso)
                        throw new OverflowException();

                    // Example: low 400 K and high 350 K both pass the range check but fail here.
                    if (limitKelvinLow > limitKelvin)
                    {
                        ShowErrorMessage(MonitorResources.ERROR_LOW_GREATER_THAN_HIGH);
                        txtLimitHigh.Focus();
                        txtLimitHigh.SelectAll();
                        success = false;
                    }
                }
                catch (FormatException)
                {
                    ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                    txtLimitHigh.Focus();
                    txtLimitHigh.SelectAll();
                    success = false;
                }
                catch (OverflowException)
                {
                    string min = Conversion.GetTempInSelectedUnitTwoDecimals(MinIso, _tempUnit);
                    string max = Conversion.GetTempInSelectedUnitTwoDecimals(MaxIso, _tempUnit);
                    ShowErrorMessage(string.Format(MonitorResources.ISO_OUT_OF_RANGE, min, max));
                    txtLimitHigh.Focus();
                    txtLimitHigh.SelectAll();
                    success = false;
                }
            }

            if (success)
            {
                try
                {
                    // Reached only after both values are valid. For non-Interval types LimitLow is
                    // left at its previous value. If a setter or Apply throws, the assignments
                    // already made stay in place.
                    _isotherm.Active = chkShowISo.Checked;
                    _isotherm.Color = cboColor.SelectedIndex;
                    _isotherm.Type = isoType;
                    if (isoType == Isotherm.IsoType.Interval)
                        _isotherm.LimitLow = limitKelvinLow;
                    _isotherm.LimitUpper = limitKelvin;
                    _isotherm.Apply();
                }
                catch
                {
                    ShowErrorMessage(MonitorResources.ERROR_CANT_SET_ISOTHERM_VALUES);
                    success = false;
                }
            }

            // Apply stays enabled after a failure so the user can retry, and after a success it
            // stays disabled until the next edit.
            EnableApply(!success);
            Cursor = Cursors.Default;
            return success;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyIsotherm();
        }

        /// <summary>
        /// The form closes as OK only when the apply succeeds, and stays open for correction when it fails.
        /// With nothing pending it closes as Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnApply.Enabled serves as the "unapplied changes" flag. It is also still enabled
            // after a failed Apply, so OK retries the apply in that case.
            if (btnApply.Enabled)
            {
                bool applyOk = ApplyIsotherm();
                
                if (applyOk)
                    DialogResult = DialogResult.OK;
            }
            else
            {
                // Returns Cancel even if an earlier Apply click has already changed the isotherm.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Ignored while the constructor is still setting up the controls.
        /// </summary>
        private void EnableApply(bool enable)
        {
            if (this._initializing)
                return;
            btnApply.Enabled = enable;
        }

        /// <summary>
        /// Index 2 is the Interval entry, matching the constructor's mapping. When SelectedIndex is
        /// -1, only Apply is enabled.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex >= 0)
            {
                if (cboType.SelectedIndex == 2) // Interval
                {
                    ShowLowValue(true);
                    lblHigh.Text = MonitorResources.LABEL_HIGH;
                }
                else
                {
                    ShowLowValue(false);
                    lblHigh.Text = MonitorResources.LABEL_VALUE;
                }
            }
            EnableApply(true);
        }

        /// <summary>
        /// The low-limit controls are needed only for Interval, because the other types use just
        /// the upper limit.
        /// </summary>
        private void ShowLowValue(bool show)
        {
            lblLow.Visible = show;
            txtLimitLow.Visible = show;
            lblTempUnitLow.Visible = show;
        }

        private void txtLimitHigh_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void txtLimitLow_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void cboColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void chkShowISo_CheckedChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Replaces the designer's texts. cboType_SelectedIndexChanged may later relabel lblHigh to
        /// the single-value label.
        /// </summary>
        private void LoadResourceStrings()
        {
            this.lblColor.Text = MonitorResources.LABEL_COLOR;
            this.lblHigh.Text = MonitorResources.LABEL_HIGH;
            this.lblLow.Text = MonitorResources.LABEL_LOW;
            this.lblType.Text = MonitorResources.LABEL_TYPE;
            this.chkShowISo.Text = MonitorResources.CHKBOX_SHOW_ISOTHERM;
            this.btnOK.Text = MonitorResources.BUTTON_OK;
            this.btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            this.btnApply.Text = MonitorResources.BUTTON_APPLY;
        }

    }
}
