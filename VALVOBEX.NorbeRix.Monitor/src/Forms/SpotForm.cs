/*
 * Lets the user edit one spot meter's position, its visibility and, optionally, its local object
 * parameters, working on a private SpotData copy given at construction. Load fills the controls
 * from that copy, or from the primary selected camera's global parameters when local ones are off,
 * and any later edit enables Apply. Apply or OK first validates the position and then the local
 * parameters, writing accepted values into the copy. It then raises OnApply so the owner can read
 * Spot, and reads ApplyEventArgs.ApplyOK afterwards to decide success. _initializing keeps the
 * control setup in Load from enabling Apply.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;


namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class SpotForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// ApplyData reads e.ApplyOK after calling the handlers, so a subscriber signals success or
        /// failure through that property.
        /// </summary>
        public delegate void ApplyHandler(object sender, ApplyEventArgs e);

        /// <summary>
        /// Checked against the converted value, which is stored in reflAppTemp (a Kelvin field), so
        /// the range is 0 to 5000 K whatever unit is shown.
        /// </summary>
        private const double MinAmbTemp = 0;
        private const double MaxAmbTemp = 5000;
        /// <summary>
        /// Checked against the value stored in objDist, a meter field; the error message converts
        /// both bounds back to the selected unit.
        /// </summary>
        private const double MinObjDistance = 0;
        private const double MaxObjDistance = 9999;

        /// <summary>
        /// Stays true until Load has filled the controls, so the TextChanged and CheckedChanged
        /// events raised by InitControls leave Apply disabled.
        /// </summary>
        private bool _initializing = true;
        /// <summary>
        /// Inclusive upper bounds for X and Y in GetPosition, replaced in the constructor by
        /// spotData.maxWidth and maxHeight; with 319, X may be 0 to 319.
        /// </summary>
        private int MaxWidth = 319;
        private int MaxHeight = 239;

        /// <summary>
        /// A value type, so the form edits its own copy and the caller only sees changes by reading
        /// Spot. When useLocalSupported is false, the local parameter controls are disabled.
        /// </summary>
        public struct SpotData
        {
            public int xPos;
            public int yPos;
            public bool useLocal;
            public double emis;
            public double objDist;      // given in meter
            public double reflAppTemp;  // given in Kelvin
            public bool showSpot;
            public bool useLocalSupported;
            public int maxWidth;
            public int maxHeight;
        }


        SpotData _spotData;
        TemperatureUnit _tempUnit;
        DistUnit _distUnit;

        public event ApplyHandler OnApply;
        /// <summary>
        /// Returns a copy of the working data; read it inside an OnApply handler or after the
        /// dialog closes to get the validated values.
        /// </summary>
        public SpotData Spot
        {
            get { return this._spotData; }
        }


        /// <summary>
        /// Only stores the inputs and the bounds; the controls are filled later, in Load.
        /// </summary>
        public SpotForm(SpotData spotData, TemperatureUnit tempUnit, DistUnit distUnit)
        {
            _spotData = spotData;
            _tempUnit = tempUnit;
            _distUnit = distUnit;
            MaxWidth = spotData.maxWidth;
            MaxHeight = spotData.maxHeight;

            this.InitializeComponent();
        }


        private void SpotForm_Load(object sender, EventArgs e)
        {
            InitControls();
            LoadResourceStrings();

            _initializing = false;
        }

        /// <summary>
        /// With local parameters on, shows the stored values in display units and makes them
        /// editable. Otherwise it shows the camera's global parameters in a disabled group. If the
        /// primary selection is not a ValvobexCamera, those fields keep their designer text.
        /// </summary>
        private void InitControls()
        {
            chkShow.Checked = _spotData.showSpot;
            txtX.Text = _spotData.xPos.ToString();
            txtY.Text = _spotData.yPos.ToString();
            chkUseLocal.Checked = _spotData.useLocal;

            if (_spotData.useLocalSupported)
            {
                if (chkUseLocal.Checked)
                {
                    // At least one integer digit and exactly two decimals, so 1 shows as "1.00"
                    // and 0.9 as "0.90".
                    txtEmis.Text = (_spotData.emis).ToString("######0.00");
                    txtDistance.Text = Conversion.GetDistanceInSelectedUnit(_spotData.objDist, _distUnit);
                    txtReflAppTemp.Text = Conversion.GetTempInSelectedUnit(_spotData.reflAppTemp, _tempUnit);
                    grpLocalParameters.Enabled = true;
                }
                else    // use global parameters 
                {
                    // These global values are only displayed; nothing here is written to
                    // _spotData, and GetLocalParameters ignores the fields while the box is
                    // unchecked.
                    ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
                    if (cam != null)
                    {
                        ObjectParameters op = cam.ObjectParameters;
                        txtReflAppTemp.Text = Conversion.GetTempInSelectedUnit(op.GetAmbientTemperature(), _tempUnit);
                        txtEmis.Text = (op.GetEmissivity()).ToString("######0.00");
                        txtDistance.Text = Conversion.GetDistanceInSelectedUnit(op.GetObjectDistance(), _distUnit);
                    }
                    grpLocalParameters.Enabled = false;
                }
            }
            else
            {
                grpLocalParameters.Enabled = false;
                chkUseLocal.Enabled = false;
            }

            string tempSymbol = Conversion.GetTempSymbol(_tempUnit);
            lblTempUnit.Text = tempSymbol;

            string distSymbol = Conversion.GetDistanceSymbol(_distUnit);
            lblDistUnit.Text = distSymbol;
        }


		private void btnOK_Click(object sender, EventArgs e)
		{
            // In case Apply button is enabled, apply the selected values and keep the dialog open if that fails.
            // Otherwise, close the dialog as cancelled.
			if ( btnApply.Enabled )
			{
				// ApplyData shows its own error messages. On failure DialogResult stays unset, and
				// btnOK has no DialogResult of its own, so the dialog stays open.
				bool bApplyOk = ApplyData();
                if (bApplyOk)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Also reached after a successful Apply followed by OK, because that Apply
                // disabled the button; the caller then gets Cancel even though values were
                // applied.
                this.DialogResult = DialogResult.Cancel;
            }
        }


        private void chkUseLocal_CheckedChanged(object sender, EventArgs e)
        {
            // Stored at once so the state is kept even if validation fails; GetLocalParameters
            // sets it again from the box.
            _spotData.useLocal = chkUseLocal.Checked;
            grpLocalParameters.Enabled = chkUseLocal.Checked;
            EnableApply(true);
        }


        private void chkShow_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility needs no validation, so it is taken directly from the box.
            _spotData.showSpot = chkShow.Checked;
            EnableApply(true);
        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyData();
        }


        /// <summary>
        /// Validates the position, then the local parameters; each stage stops at its first bad
        /// field after showing a message and focusing that field. Apply stays enabled after any
        /// failure so the user can retry, and is disabled after success.
        /// </summary>
        private bool ApplyData()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            bool bApplyOk = GetPosition();
            if (bApplyOk)
            {
                bApplyOk = GetLocalParameters();
            }

            if (bApplyOk)
            {
                // The result depends only on ea.ApplyOK after the handlers run; with no subscriber
                // it is whatever ApplyEventArgs starts with.
                ApplyEventArgs ea = new ApplyEventArgs();
                if (OnApply != null)
                {
                    OnApply(this, ea);
                }
                if (ea.ApplyOK == false)
                {
                    ShowErrorMessage(MonitorResources.ERROR_CANT_SET_SPOT_VALUES);
                }
                bApplyOk = ea.ApplyOK;
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            EnableApply(!bApplyOk);

            return bApplyOk;
        }

        /// <summary>
        /// Reads the fields only when the box is checked, in the order temperature, emissivity,
        /// distance. When it is unchecked it returns true and leaves the stored values alone. The
        /// catch reports any exception the field readers do not handle themselves.
        /// </summary>
        private bool GetLocalParameters()
        {
            bool bApplyOk = true;

            try
            {
                _spotData.useLocal = chkUseLocal.Checked;

                if (_spotData.useLocal)
                {
                    bApplyOk = GetAmbientTemp();
                    if (bApplyOk)
                    {
                        bApplyOk = GetEmissivity();
                    }
                    if (bApplyOk)
                    {
                        bApplyOk = GetObjectDistance();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                bApplyOk = false;
            }
            return bApplyOk;
        }


        private bool GetObjectDistance()
        {
            bool bApplyOk = true;

            try
            {
                // A FormatException raised here is reported as illegal characters. Out-of-range
                // values are turned into an OverflowException below, so both cases share the
                // focus-and-select handling.
                double distVal = Conversion.GetDistanceInMeterFromSelectedUnit(txtDistance.Text, _distUnit);

                if (distVal < MinObjDistance || distVal > MaxObjDistance) throw new System.OverflowException();

                _spotData.objDist = distVal;
            }

            catch (System.FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtDistance.Focus();
                txtDistance.SelectAll();
                bApplyOk = false;
            }
            catch (System.OverflowException)
            {
                // The bounds are shown in the user's unit, so with feet selected the 9999 m
                // maximum is displayed as its foot equivalent.
                String minStr = Conversion.GetDistanceInSelectedUnit(MinObjDistance, _distUnit);
                String maxStr = Conversion.GetDistanceInSelectedUnit(MaxObjDistance, _distUnit);
                ShowErrorMessage(string.Format(MonitorResources.DISTANCE_OUT_OF_RANGE, minStr, maxStr));
                txtDistance.Focus();
                txtDistance.SelectAll();
                bApplyOk = false;
            }

            return bApplyOk;
        }


        private bool GetEmissivity()
        {
            // Starts as false and is set to true only once the value is stored, so both catch
            // paths return false without setting it.
            bool bApplyOk = false;

            try
            {
                // Parsed with the current culture, so the decimal separator depends on the locale.
                // An empty box throws FormatException. No unit conversion applies.
                double emisVal = Convert.ToDouble(txtEmis.Text);

                // Accepts 0.01 to 1 inclusive; 0 or 1.2 are rejected with the range message.
                if (emisVal < 0.01 || emisVal > 1) throw new System.OverflowException();

                _spotData.emis = emisVal;
                bApplyOk = true;
            }
            catch (System.FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtEmis.Focus();
                txtEmis.SelectAll();
            }
            catch (System.OverflowException)
            {
                ShowErrorMessage(MonitorResources.EMISSIVITY_OUT_OF_RANGE);
                txtEmis.Focus();
                txtEmis.SelectAll();
            }

            return bApplyOk;
        }

        private bool GetAmbientTemp()
        {
            bool bApplyOk = true;

            try
            {
                // Out-of-range values and parse errors are handled separately below; both focus
                // the box so the user can retype.
                double tempVal = Conversion.GetTempInKelvinFromSelectedUnit(txtReflAppTemp.Text, _tempUnit);

                if (tempVal < MinAmbTemp || tempVal > MaxAmbTemp) throw new System.OverflowException();

                _spotData.reflAppTemp = tempVal;
            }

            catch (System.OverflowException)
            {
                // The Kelvin bounds are shown in the selected unit with two decimals.
                String minStr = Conversion.GetTempInSelectedUnitTwoDecimals(MinAmbTemp, _tempUnit);
                String maxStr = Conversion.GetTempInSelectedUnitTwoDecimals(MaxAmbTemp, _tempUnit);
                ShowErrorMessage(string.Format(MonitorResources.AMBTEMP_OUT_OF_RANGE, minStr, maxStr));
                txtReflAppTemp.Focus();
                txtReflAppTemp.SelectAll();
                bApplyOk = false;
            }
            catch (System.FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtReflAppTemp.Focus();
                txtReflAppTemp.SelectAll();
                bApplyOk = false;
            }

            return bApplyOk;
        }

        /// <summary>
        /// Validates X first and parses Y only if X passed, so each attempt shows at most one
        /// position error.
        /// </summary>
        private bool GetPosition()
        {
            bool bApplyOk = true;

            try
            {
                // Assigned before the range check, so an out-of-range X stays in _spotData even
                // though false is returned. Text such as "12.5" or an empty box throws
                // FormatException.
                _spotData.xPos = System.Convert.ToInt32(txtX.Text.Trim());
                if ((_spotData.xPos < 0) || (_spotData.xPos > MaxWidth))
                {
                    throw new System.OverflowException();
                }
            }
            catch (System.FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ONLY_INTEGERS_ALLOWED);
                txtX.Focus();
                txtX.SelectAll();
                bApplyOk = false;
            }
            catch (System.OverflowException)
            {
                ShowErrorMessage(MonitorResources.ERROR_SPOT_X_OUT_OF_BOUNDS);
                txtX.Focus();
                txtX.SelectAll();
                bApplyOk = false;
            }

            // Returns early so that a bad X does not also produce a Y error dialog.
            if (!bApplyOk) return bApplyOk;

            try
            {
                // Same rules as X, bounded by MaxHeight.
                _spotData.yPos = System.Convert.ToInt32(txtY.Text.Trim());
                if ((_spotData.yPos < 0) || (_spotData.yPos > MaxHeight))
                {
                    throw new System.OverflowException();
                }
            }
            catch (System.FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ONLY_INTEGERS_ALLOWED);
                txtY.Focus();
                txtY.SelectAll();
                bApplyOk = false;
            }
            catch (System.OverflowException)
            {
                ShowErrorMessage(MonitorResources.ERROR_SPOT_Y_OUT_OF_BOUNDS);
                txtY.Focus();
                txtY.SelectAll();
                bApplyOk = false;
            }
            return bApplyOk;
        }


        /// <summary>
        /// Every edit, even retyping the original value, enables Apply.
        /// </summary>
        private void txtX_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }
        
        private void txtY_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }
        
        private void txtEmis_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }
        
        private void txtDistance_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void txtReflAppTemp_TextChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }


        /// <summary>
        /// Does nothing while Load is running, so filling the controls cannot enable Apply.
        /// </summary>
        private void EnableApply(bool enable)
        {
            if (!_initializing) { btnApply.Enabled = enable; }
        }


        private void ShowErrorMessage(string message)
        {
            // Hand is the error-style icon; all validation failures and handler failures go
            // through this.
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Replaces the designer texts with localized resources. The unit labels are not changed
        /// here, since InitControls sets them from the selected units.
        /// </summary>
        private void LoadResourceStrings()
        {
            grpLocalParameters.Text = MonitorResources.GROUP_LOCAL_OBJECT_PARAMETERS;

            grpPosition.Text = MonitorResources.GROUP_POSITION;

            lblX.Text = MonitorResources.LABEL_X;
            lblY.Text = MonitorResources.LABEL_Y;

            lblDistance.Text = MonitorResources.LABEL_OBJECT_DISTANCE;
            lblEmis.Text = MonitorResources.LABEL_EMISSIVITY;
            lblReflAppTemp.Text = MonitorResources.LABEL_REFL_APP_TEMP;

            chkUseLocal.Text = MonitorResources.CHKBOX_USE_LOCAL_PARAMETERS;
            chkShow.Text = MonitorResources.CHKBOX_SHOW_SPOT;

            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            btnApply.Text = MonitorResources.BUTTON_APPLY;
        }
    }
}
