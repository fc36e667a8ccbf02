/*
 * Edits the object parameters of the primary selected camera through a WinForms group of eight
 * text boxes, each with a caption and a unit label. SetInControl copies a camera's values into the
 * boxes, converting temperatures and distance to the camera's selected units. It then clears the
 * per-box changed flags so that this copy is not written back. Typing in a box sets its flag;
 * leaving the box or pressing Enter calls its Set method, which parses, range-checks and writes to
 * the camera only when that flag is set. Outcomes, success and failure alike, are reported through
 * the OnIllegalValue event and by the box's background colour, and the reset button pushes default
 * texts through the same Set methods.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Monitor.Languages;
using System.Drawing;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// The control holds no camera reference of its own; every write goes through the Camera
    /// property. Values loaded by SetInControl from one camera are therefore written to whichever
    /// camera is primary when the edit is committed.
    /// </summary>
    public class OjectParameterControl : UserControl
    {
        #region Default values
        /// <summary>
        /// The defaults below are in the units the camera properties take; btnReset_Click converts
        /// the temperature and distance ones to the selected units before showing them.
        /// </summary>
        private const Double DefaultAmbTemp = 293.15;
        private const Double DefaultATmTemp = 293.15;
        private const Double DefaultEmissivity = 0.95;
        /// <summary>
        /// Zero is accepted on reset because the check against MinEstAtmTrans is inclusive.
        /// </summary>
        private const Double DefaultEstAtmTrans = 0;
        private const Double DefaultOptTemp = 293.15;
        private const Double DefaultOptTrans = 1.00;
        private const Double DefaultObjectDistance = 1;
        /// <summary>
        /// A fraction, not a percent: btnReset_Click passes it through Conversion.ToPercent for
        /// display, and SetRelativeHumidity checks the value FromPercent returns against
        /// MinRelHum..MaxRelHum.
        /// </summary>
        private const Double DefaultRelHum = 0.5;

        /// <summary>
        /// Inclusive bounds: each Set method rejects only values strictly below Min or strictly
        /// above Max. For example, emissivity 0.01 and 1.00 are accepted, while 1.05 is rejected
        /// and never reaches the camera.
        /// </summary>
        private const Double MinEmis = 0.01;
        private const Double MaxEmis = 1.00;
        /// <summary>
        /// Temperature bounds are compared with the value after conversion from the selected unit,
        /// and the error message converts them back to that unit with two decimals.
        /// </summary>
        private const Double MinAmbTemp = 0.0;
        private const Double MaxAmbTemp = 5000.0;
        private const Double MinAtmTemp = 0.0;
        private const Double MaxAtmTemp = 5000.0;
        /// <summary>
        /// Compared after the typed distance is converted from the camera's DistanceUnit; the
        /// message shows these bounds in the selected unit.
        /// </summary>
        private const Double MinObjDistance = 0.0;
        private const Double MaxObjDistance = 9999.0;
        /// <summary>
        /// Checked against the fraction returned by FromPercent, not against the typed text.
        /// </summary>
        private const Double MinRelHum = 0;
        private const Double MaxRelHum = 1;
        private const Double MinOptTemp = 0.0;
        private const Double MaxOptTemp = 5000.0;
        /// <summary>
        /// The lower bound is above zero, so a typed 0 is rejected here, unlike MinEstAtmTrans
        /// which admits 0.
        /// </summary>
        private const Double MinExtOptTrans = 0.01;
        private const Double MaxExtOptTrans = 1.00;
        private const Double MinEstAtmTrans = 0;
        private const Double MaxEstAtmTrans = 1;
        #endregion

        #region Events

        /// <summary>
        /// Raised for every status message the control produces, including the confirmations after
        /// a successful write, not only for rejected input; the message argument is a
        /// ready-to-display string.
        /// </summary>
        public delegate void IllegalValueHandler(Object sender, EventArgs e, String message);

        // Declare the event.
        public event IllegalValueHandler OnIllegalValue;

        #endregion

        #region Private fields
        /// <summary>
        /// Dirty flags, one per box, set by each box's TextChanged handler and cleared after a
        /// successful write or by SetInControl. A Set method does nothing while its flag is false,
        /// so leaving a box without typing sends nothing. A rejected or unparsable value leaves the
        /// flag set, so the next Leave or Enter retries it.
        /// </summary>
        private Boolean _ambientTempChanged;
        private Boolean _emissivityChanged;
        private Boolean _objectDistanceChanged;
        private Boolean _relHumidityChanged;
        private Boolean _atmTempChanged;
        private Boolean _estAtmChanged;
        private Boolean _extOptTempChanged;
        private Boolean _extOptTransChanged;
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private GroupBox grpObjectParams;
        private TextBox txtExtOpticsTransmission;
        private Label labelExtOptTrans;
        private TextBox txtExtOpticsTemperature;
        private TextBox txtEstAtmTransmission;
        private TextBox txtAtmTemperature;
        private TextBox txtRelativeHumidity;
        private TextBox txtObjectDistance;
        private TextBox txtEmissivity;
        private TextBox txtAmbientTemp;
        private Label labelEmissivity;
        private Label labelObjectDist;
        private Label labelRelHum;
        private Label labelAtmTemp;
        private Label labelEstimatedAtmTrans;
        private Label labelExtOptTemp;
        /// <summary>
        /// Caption for txtAmbientTemp, whose value is written to
        /// ObjectParametersAmbientTemperature.
        /// </summary>
        private Label labelReflAppTemp;
        /// <summary>
        /// Unit labels beside the boxes, filled by SetUnits; lblEmissivity, lblEstAtmTrans and
        /// lblExtOptTrans are never given text, so those rows show no unit.
        /// </summary>
        private Label lblAmbTemp;
        private Label lblExtOptTrans;
        private Label lblExtOptTemp;
        private Label lblEstAtmTrans;
        private Label lblAtmTemp;
        private Label lblRelHum;
        private Label lblObjDist;
        private Label lblEmissivity;
        private Button btnReset;
        #endregion

        /// <summary>
        /// Only builds the layout; captions and box contents stay at designer defaults until
        /// LoadResourceStrings and SetInControl are called.
        /// </summary>
        public OjectParameterControl()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Loads resourcestirngs for this control
        /// </summary>
        public void LoadResourceStrings()
        {
            // Replaces the designer's English captions; unit labels are left to SetUnits and box
            // contents to SetInControl.
            grpObjectParams.Text = MonitorResources.GROUPBOX_OBJECT_PARAMETERS;
            labelReflAppTemp.Text = MonitorResources.LABEL_REFL_APP_TEMP;
            labelRelHum.Text = MonitorResources.LABEL_RELATIVE_HUMIDITY;
            labelAtmTemp.Text = MonitorResources.LABEL_ATM_TEMP;
            labelEmissivity.Text = MonitorResources.LABEL_EMISSIVITY;
            labelEstimatedAtmTrans.Text = MonitorResources.LABEL_EST_ATM_TRANS;
            labelExtOptTemp.Text = MonitorResources.LABEL_EXT_OPT_TEMP;
            labelExtOptTrans.Text = MonitorResources.LABEL_EXT_OPTIC_TRANS;
            labelObjectDist.Text = MonitorResources.LABEL_OBJECT_DISTANCE;
            btnReset.Text = MonitorResources.BUTTON_RESET_OBJECT_PARAMETERS;
        }

        /// <summary>
        /// Called from SetInControl, so the unit labels follow the camera passed there.
        /// </summary>
        private void SetUnits(TemperatureUnit tempUnit, DistUnit distUnit)
        {
            String symbol = Conversion.GetTempSymbol(tempUnit);
            lblAmbTemp.Text = symbol;
            lblAtmTemp.Text = symbol;
            lblExtOptTemp.Text = symbol;

            String dist = Conversion.GetDistanceSymbol(distUnit);
            lblObjDist.Text = dist;
            // Relative humidity is always labelled as percent, whatever the camera's units.
            lblRelHum.Text = "%";
        }

        /// <summary>
        /// Each Text assignment that changes a box's text raises TextChanged and sets that box's
        /// dirty flag, so the flags must be cleared after the assignments. Clearing them first
        /// would make leaving any box write its freshly loaded value back to the camera. Background
        /// colours are reset so that earlier error marking does not linger.
        /// </summary>
        public void SetInControl(ValvobexCamera camera)
        {
            TemperatureUnit tempUnit = camera.TempUnit;
            DistUnit distanceUnit = camera.DistanceUnit;

            SetUnits(tempUnit, distanceUnit);

            txtAmbientTemp.Text = Conversion.GetTempInSelectedUnit(camera.ObjectParametersAmbientTemperature, tempUnit);
            _ambientTempChanged = false;


            txtAtmTemperature.Text = Conversion.GetTempInSelectedUnit(camera.ObjectParametersAtmosphericTemperature, tempUnit);

            // Unitless ratios are shown with exactly two decimals through the format "######0.00":
            // 0.95 shows as 0.95, 1 as 1.00, and 0.956 rounds to 0.96.
            txtEmissivity.Text = camera.ObjectParametersEmissivity.ToString("######0.00");

            txtEstAtmTransmission.Text = camera.ObjectParametersEstimatedAtmosphericTransmission.ToString("######0.00");

            txtExtOpticsTemperature.Text = Conversion.GetTempInSelectedUnit(camera.ObjectParametersExternalOpticsTemperature, tempUnit);
            txtExtOpticsTransmission.Text = camera.ObjectParametersExternalOpticsTransmission.ToString("######0.00");
            txtRelativeHumidity.Text = Conversion.ToPercent(camera.ObjectParametersRelativeHumidity);

            txtObjectDistance.Text = Conversion.GetDistanceInSelectedUnit(camera.ObjectParametersObjectDistance, distanceUnit);
            // Cleared together only after every box is filled, because each fill above may have
            // set its flag.
            _atmTempChanged = _emissivityChanged = _estAtmChanged = _extOptTempChanged = _extOptTransChanged = _relHumidityChanged = _objectDistanceChanged = false;

            txtAmbientTemp.BackColor = SystemColors.Window;
            txtAtmTemperature.BackColor = SystemColors.Window;
            txtEmissivity.BackColor = SystemColors.Window;
            txtEstAtmTransmission.BackColor = SystemColors.Window;
            txtExtOpticsTemperature.BackColor = SystemColors.Window;
            txtExtOpticsTransmission.BackColor = SystemColors.Window;
            txtRelativeHumidity.BackColor = SystemColors.Window;
            txtObjectDistance.BackColor = SystemColors.Window;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Only Return commits; other keys just edit the text.
        /// </summary>
        private Boolean IsEnter(KeyEventArgs e)
        {
            return e.KeyCode == Keys.Return;
        }

        /// <summary>
        /// Despite its name, this forwards every status message, success included; with no
        /// subscriber the message is dropped.
        /// </summary>
        private void ShowErrorMessage(String message)
        {
            if (OnIllegalValue != null)
            {
                OnIllegalValue(this, new EventArgs(), message);
            }
        }
        #endregion

        /// <summary>
        /// Background for a rejected box; a later successful write or SetInControl restores
        /// SystemColors.Window.
        /// </summary>
        private readonly Color ErrorColor = Color.OrangeRed;

        #region Camera

        /// <summary>
        /// The camera is looked up again on every access, so a change of primary selection takes
        /// effect at once. The getter throws if the primary selection is not a ValvobexCamera.
        /// Every caller is inside a try block.
        /// </summary>
        private ValvobexCamera Camera
        {
            get
            {
                // Queried afresh on each access, so a Set method that reads the unit and then
                // writes the value queries the controller more than once.
                ICamera camera = CameraController.Instance.PrimarySelected;

                if (camera is ValvobexCamera)
                {
                    return camera as ValvobexCamera;
                }

                // The exception propagates to the caller's catch. Most Set methods report it as
                // illegal characters, SetRelativeHumidity reports it as out of range, and
                // btnReset_Click shows this message text.
                throw new ApplicationException("No camera to apply object parameters to.");
            }
        }

        #endregion

        #region Set methods

        /// <summary>
        /// Leave and Enter both commit. Because the flag is cleared on success, pressing Enter and
        /// then leaving the box writes the value only once.
        /// </summary>
        private void txtAmbientTemp_Leave(object sender, EventArgs e)
        {
            SetAmbientTemp();
        }

        private void txtAmbientTemp_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetAmbientTemp();
            }
        }

        /// <summary>
        /// Fires for programmatic assignments too, which is why SetInControl clears the flag
        /// afterwards and why btnReset_Click's text assignments mark the boxes they change.
        /// </summary>
        private void txtAmbientTemp_TextChanged(object sender, EventArgs e)
        {
            _ambientTempChanged = true;
        }

        /// <summary>
        /// Converts the typed text from the camera's TempUnit, rejects values outside
        /// MinAmbTemp..MaxAmbTemp, and on success writes ObjectParametersAmbientTemperature.
        /// Parsing errors and a missing camera both land in the catch below, and in every failure
        /// the flag stays set.
        /// </summary>
        private void SetAmbientTemp()
        {
            try
            {
                if (_ambientTempChanged)
                {
                    Double val = Conversion.GetTempInKelvinFromSelectedUnit(txtAmbientTemp.Text, Camera.TempUnit);
                    if (val < MinAmbTemp || val > MaxAmbTemp)
                    {
                        // Bounds are converted to the selected unit so the message matches what
                        // the user types.
                        String min = Conversion.GetTempInSelectedUnitTwoDecimals(MinAmbTemp, Camera.TempUnit);
                        String max = Conversion.GetTempInSelectedUnitTwoDecimals(MaxAmbTemp, Camera.TempUnit);

                        ShowErrorMessage(String.Format(MonitorResources.AMBTEMP_OUT_OF_RANGE, min, max));
                        txtAmbientTemp.BackColor = ErrorColor;
                    }
                    else
                    {
                        // The write comes before the flag is cleared; if the camera setter throws,
                        // the flag stays set and the box turns ErrorColor.
                        Camera.ObjectParametersAmbientTemperature = val;
                        _ambientTempChanged = false;
                        txtAmbientTemp.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.REFL_TEMP_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtAmbientTemp.BackColor = ErrorColor;
            }
        }

        private void txtEmissivity_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetEmissivity();
            }
        }

        private void txtEmissivity_Leave(object sender, EventArgs e)
        {
            SetEmissivity();
        }

        private void txtEmissivity_TextChanged(object sender, EventArgs e)
        {
            _emissivityChanged = true;
        }

        private void SetEmissivity()
        {
            try
            {
                if (_emissivityChanged)
                {
                    Double val = Convert.ToDouble(txtEmissivity.Text);
                    if (val < MinEmis || val > MaxEmis)
                    {
                        ShowErrorMessage(MonitorResources.EMISSIVITY_OUT_OF_RANGE);
                        txtEmissivity.BackColor = ErrorColor;
                    }
                    else
                    {
                        Camera.ObjectParametersEmissivity = val;
                        _emissivityChanged = false;
                        txtEmissivity.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.EMISSIVITY_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtEmissivity.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        private void txtObjectDistance_Leave(object sender, EventArgs e)
        {
            SetObjectDistance();
        }

        private void txtObjectDistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetObjectDistance();
            }
        }

        private void txtObjectDistance_TextChanged(object sender, EventArgs e)
        {
            _objectDistanceChanged = true;
        }

        /// <summary>
        /// Same flow as SetAmbientTemp, but for distance. The text is converted from
        /// Camera.DistanceUnit and checked against MinObjDistance..MaxObjDistance, and the message
        /// shows the bounds through GetDistanceInSelectedUnit rather than a two-decimal variant.
        /// </summary>
        private void SetObjectDistance()
        {
            try
            {
                if (_objectDistanceChanged)
                {
                    Double val = Conversion.GetDistanceInMeterFromSelectedUnit(txtObjectDistance.Text, Camera.DistanceUnit);
                    if (val < MinObjDistance || val > MaxObjDistance)
                    {
                        String min = Conversion.GetDistanceInSelectedUnit(MinObjDistance, Camera.DistanceUnit);
                        String max = Conversion.GetDistanceInSelectedUnit(MaxObjDistance, Camera.DistanceUnit);

                        ShowErrorMessage(String.Format(MonitorResources.DISTANCE_OUT_OF_RANGE, min, max));
                        txtObjectDistance.BackColor = ErrorColor;
                    }
                    else
                    {
                        Camera.ObjectParametersObjectDistance = val;
                        _objectDistanceChanged = false;
                        txtObjectDistance.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.OBJECT_DISTANCE_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtObjectDistance.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        private void txtRelativeHumidity_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetRelativeHumidity();
            }
        }

        private void txtRelativeHumidity_Leave(object sender, EventArgs e)
        {
            SetRelativeHumidity();
        }

        private void txtRelativeHumidity_TextChanged(object sender, EventArgs e)
        {
            _relHumidityChanged = true;
        }

        /// <summary>
        /// Unlike the other Set methods, this one tells exceptions apart. FormatException gives the
        /// illegal-characters message, while OverflowException and any other exception give the
        /// out-of-range message.
        /// </summary>
        private void SetRelativeHumidity()
        {
            try
            {
                if (_relHumidityChanged)
                {
                    Double val = Conversion.FromPercent(txtRelativeHumidity.Text);
                    if (val < MinRelHum || val > MaxRelHum)
                    {
                        ShowErrorMessage(MonitorResources.RELATIVE_HUMIDITY_OUT_OF_RANGE);
                        txtRelativeHumidity.BackColor = ErrorColor;
                    }
                    else
                    {
                        Camera.ObjectParametersRelativeHumidity = val;
                        txtRelativeHumidity.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.RELATIVE_HUMIDITY_UPDATED);
                        _relHumidityChanged = false;
                    }
                }
            }
            catch (OverflowException)
            {
                txtRelativeHumidity.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.RELATIVE_HUMIDITY_OUT_OF_RANGE);
            }
            catch (FormatException)
            {
                txtRelativeHumidity.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
            catch (Exception)
            {
                txtRelativeHumidity.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.RELATIVE_HUMIDITY_OUT_OF_RANGE);
            }
        }

        private void txtAtmTemperature_Leave(object sender, EventArgs e)
        {
            SetAtmTemperature();
        }

        private void txtAtmTemperature_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetAtmTemperature();
            }
        }

        private void txtAtmTemperature_TextChanged(object sender, EventArgs e)
        {
            _atmTempChanged = true;
        }

        /// <summary>
        /// Same flow as SetAmbientTemp against MinAtmTemp..MaxAtmTemp, writing
        /// ObjectParametersAtmosphericTemperature.
        /// </summary>
        private void SetAtmTemperature()
        {
            try
            {
                if (_atmTempChanged)
                {
                    Double val = Conversion.GetTempInKelvinFromSelectedUnit(txtAtmTemperature.Text, Camera.TempUnit);
                    if (val < MinAtmTemp || val > MaxAtmTemp)
                    {
                        String min = Conversion.GetTempInSelectedUnitTwoDecimals(MinAtmTemp, Camera.TempUnit);
                        String max = Conversion.GetTempInSelectedUnitTwoDecimals(MaxAtmTemp, Camera.TempUnit);

                        ShowErrorMessage(String.Format(MonitorResources.ATMTEMP_OUT_OF_RANGE, min, max));
                        txtAtmTemperature.BackColor = ErrorColor;
                    }
                    else
                    {
                        Camera.ObjectParametersAtmosphericTemperature = val;
                        _atmTempChanged = false;
                        txtAtmTemperature.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.ATMOSPHERIC_TEMPERATURE_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtAtmTemperature.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        private void txtExtOpticsTemperature_Leave(object sender, EventArgs e)
        {
            SetExtOpticsTemperature();
        }

        private void txtExtOpticsTemperature_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetExtOpticsTemperature();
            }
        }

        private void txtExtOpticsTemperature_TextChanged(object sender, EventArgs e)
        {
            _extOptTempChanged = true;
        }

        /// <summary>
        /// Same flow as SetAmbientTemp against MinOptTemp..MaxOptTemp, writing
        /// ObjectParametersExternalOpticsTemperature.
        /// </summary>
        private void SetExtOpticsTemperature()
        {
            try
            {
                if (_extOptTempChanged)
                {
                    Double val = Conversion.GetTempInKelvinFromSelectedUnit(txtExtOpticsTemperature.Text, Camera.TempUnit);
                    if (val < MinOptTemp || val > MaxOptTemp)
                    {
                        String min = Conversion.GetTempInSelectedUnitTwoDecimals(MinOptTemp, Camera.TempUnit);
                        String max = Conversion.GetTempInSelectedUnitTwoDecimals(MaxOptTemp, Camera.TempUnit);

                        ShowErrorMessage(String.Format(MonitorResources.EXTOPTTEMP_OUT_OF_RANGE, min, max));
                        txtExtOpticsTemperature.BackColor = ErrorColor;
                    }
                    else
                    {
                        Camera.ObjectParametersExternalOpticsTemperature = val;
                        _extOptTempChanged = false;
                        txtExtOpticsTemperature.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.EXTERNAL_OPTIC_TEMP_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtExtOpticsTemperature.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        private void txtExtOpticsTransmission_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetExtOpticsTransmission();
            }
        }

        private void txtExtOpticsTransmission_Leave(object sender, EventArgs e)
        {
            SetExtOpticsTransmission();
        }

        private void txtExtOpticsTransmission_TextChanged(object sender, EventArgs e)
        {
            _extOptTransChanged = true;
        }

        /// <summary>
        /// Parsed like emissivity with no unit conversion; the inclusive range 0.01..1.00 rejects 0
        /// and accepts 0.01.
        /// </summary>
        private void SetExtOpticsTransmission()
        {
            try
            {
                if (_extOptTransChanged)
                {
                    Double val = Convert.ToDouble(txtExtOpticsTransmission.Text);
                    if (val < MinExtOptTrans || val > MaxExtOptTrans)
                    {
                        txtExtOpticsTransmission.BackColor = ErrorColor;
                        ShowErrorMessage(MonitorResources.EXTERNAL_OPTICS_TRANSMISSION_OUT_OF_RANGE);
                    }
                    else
                    {
                        Camera.ObjectParametersExternalOpticsTransmission = val;
                        _extOptTransChanged = false;
                        txtExtOpticsTransmission.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.EXTERNAL_OPTIC_TRANS_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtExtOpticsTransmission.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        private void txtEstAtmTransmission_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
            {
                SetEstAtmTransmission();
            }
        }

        private void txtEstAtmTransmission_Leave(object sender, EventArgs e)
        {
            SetEstAtmTransmission();
        }

        private void txtEstAtmTransmission_TextChanged(object sender, EventArgs e)
        {
            _estAtmChanged = true;
        }

        /// <summary>
        /// Parsed like emissivity; the inclusive range 0..1 accepts the reset default of 0.
        /// </summary>
        private void SetEstAtmTransmission()
        {
            try
            {
                if (_estAtmChanged)
                {
                    Double val = Convert.ToDouble(txtEstAtmTransmission.Text);
                    if (val < MinEstAtmTrans || val > MaxEstAtmTrans)
                    {
                        txtEstAtmTransmission.BackColor = ErrorColor;
                        ShowErrorMessage(MonitorResources.ESTIMATED_ATM_TRANSMISSION_OUT_OF_RANGE);
                    }
                    else
                    {
                        Camera.ObjectParametersEstimatedAtmosphericTransmission = val;
                        _estAtmChanged = false;
                        txtEstAtmTransmission.BackColor = SystemColors.Window;
                        ShowErrorMessage(MonitorResources.ESTIMATED_ATMOSPHERIC_TRANSMISSION_UPDATED);
                    }
                }
            }
            catch (Exception)
            {
                txtEstAtmTransmission.BackColor = ErrorColor;
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
            }
        }

        /// <summary>
        /// Writes default texts into all eight boxes, then commits them through the Set methods so
        /// that the usual parsing and range checks apply. A Set call acts only if its box's flag is
        /// set. A box that already showed the default text raised no TextChanged here, so it keeps
        /// whatever flag state it had.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // set text in textboxes to default values

                TemperatureUnit tempUnit = Camera.TempUnit;
                // The units are read before any box changes. If no camera is selected, the first
                // read throws and the catch reports it with no box altered.
                DistUnit distanceUnit = Camera.DistanceUnit;

                txtAmbientTemp.Text = Conversion.GetTempInSelectedUnit(DefaultAmbTemp, tempUnit);
                txtAtmTemperature.Text = Conversion.GetTempInSelectedUnit(DefaultATmTemp, tempUnit);
                txtEmissivity.Text = DefaultEmissivity.ToString("######0.00");
                txtEstAtmTransmission.Text = DefaultEstAtmTrans.ToString("######0.00");
                txtExtOpticsTemperature.Text = Conversion.GetTempInSelectedUnit(DefaultATmTemp, tempUnit);
                txtExtOpticsTransmission.Text = DefaultOptTrans.ToString("######0.00");
                txtRelativeHumidity.Text = Conversion.ToPercent(DefaultRelHum);
                txtObjectDistance.Text = Conversion.GetDistanceInSelectedUnit(DefaultObjectDistance, distanceUnit);

                // set settings
                SetAmbientTemp();
                // Each Set method catches its own failures, so one rejected default does not stop
                // the later calls.
                SetAtmTemperature();
                SetEmissivity();
                SetExtOpticsTemperature();
                SetExtOpticsTransmission();
                SetObjectDistance();
                SetRelativeHumidity();
                SetEstAtmTransmission();
                // This final message follows whatever per-field messages the Set calls raised.
                ShowErrorMessage(MonitorResources.OBJECT_PARAMETERS_RESET);
            }
            catch (Exception ex)
            {
                // Only failures outside the Set methods reach this catch, such as the Camera
                // getter above, and the raw exception text is shown.
                ShowErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard disposal: designer components are released only on an explicit Dispose, and the
        /// base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed layout: one group box with eight text boxes in a column with rows 24
        /// pixels apart, captions on the left, unit labels on the right and the reset button below.
        /// Each text box gets TextChanged, KeyDown and Leave handlers, which drive the dirty-flag
        /// flow. SuspendLayout and ResumeLayout batch the layout work while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            grpObjectParams = new GroupBox();
            btnReset = new Button();
            lblExtOptTrans = new Label();
            lblExtOptTemp = new Label();
            lblEstAtmTrans = new Label();
            lblAtmTemp = new Label();
            lblRelHum = new Label();
            lblObjDist = new Label();
            lblEmissivity = new Label();
            lblAmbTemp = new Label();
            txtExtOpticsTransmission = new TextBox();
            labelExtOptTrans = new Label();
            txtExtOpticsTemperature = new TextBox();
            txtEstAtmTransmission = new TextBox();
            txtAtmTemperature = new TextBox();
            txtRelativeHumidity = new TextBox();
            txtObjectDistance = new TextBox();
            txtEmissivity = new TextBox();
            txtAmbientTemp = new TextBox();
            labelEmissivity = new Label();
            labelObjectDist = new Label();
            labelRelHum = new Label();
            labelAtmTemp = new Label();
            labelEstimatedAtmTrans = new Label();
            labelExtOptTemp = new Label();
            labelReflAppTemp = new Label();
            grpObjectParams.SuspendLayout();
            SuspendLayout();
            //
            // grpObjectParams
            //
            grpObjectParams.Controls.Add(btnReset);
            grpObjectParams.Controls.Add(lblExtOptTrans);
            grpObjectParams.Controls.Add(lblExtOptTemp);
            grpObjectParams.Controls.Add(lblEstAtmTrans);
            grpObjectParams.Controls.Add(lblAtmTemp);
            grpObjectParams.Controls.Add(lblRelHum);
            grpObjectParams.Controls.Add(lblObjDist);
            grpObjectParams.Controls.Add(lblEmissivity);
            grpObjectParams.Controls.Add(lblAmbTemp);
            grpObjectParams.Controls.Add(txtExtOpticsTransmission);
            grpObjectParams.Controls.Add(labelExtOptTrans);
            grpObjectParams.Controls.Add(txtExtOpticsTemperature);
            grpObjectParams.Controls.Add(txtEstAtmTransmission);
            grpObjectParams.Controls.Add(txtAtmTemperature);
            grpObjectParams.Controls.Add(txtRelativeHumidity);
            grpObjectParams.Controls.Add(txtObjectDistance);
            grpObjectParams.Controls.Add(txtEmissivity);
            grpObjectParams.Controls.Add(txtAmbientTemp);
            grpObjectParams.Controls.Add(labelEmissivity);
            grpObjectParams.Controls.Add(labelObjectDist);
            grpObjectParams.Controls.Add(labelRelHum);
            grpObjectParams.Controls.Add(labelAtmTemp);
            grpObjectParams.Controls.Add(labelEstimatedAtmTrans);
            grpObjectParams.Controls.Add(labelExtOptTemp);
            grpObjectParams.Controls.Add(labelReflAppTemp);
            grpObjectParams.Location = new Point(2, 2);
            grpObjectParams.Margin = new Padding(2);
            grpObjectParams.Name = "grpObjectParams";
            grpObjectParams.Padding = new Padding(2);
            grpObjectParams.Size = new Size(181, 242);
            grpObjectParams.TabIndex = 0;
            grpObjectParams.TabStop = false;
            grpObjectParams.Text = "Object parameters";
            //
            // btnReset
            //
            btnReset.Location = new Point(9, 212);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(148, 25);
            btnReset.TabIndex = 24;
            btnReset.Text = "Reset object parameters";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new EventHandler(btnReset_Click);
            //
            // lblExtOptTrans
            //
            lblExtOptTrans.AutoSize = true;
            lblExtOptTrans.Location = new Point(157, 186);
            lblExtOptTrans.Name = "lblExtOptTrans";
            lblExtOptTrans.Size = new Size(0, 13);
            lblExtOptTrans.TabIndex = 23;
            //
            // lblExtOptTemp
            //
            lblExtOptTemp.AutoSize = true;
            lblExtOptTemp.Location = new Point(157, 162);
            lblExtOptTemp.Name = "lblExtOptTemp";
            lblExtOptTemp.Size = new Size(0, 13);
            lblExtOptTemp.TabIndex = 20;
            //
            // lblEstAtmTrans
            //
            lblEstAtmTrans.AutoSize = true;
            lblEstAtmTrans.Location = new Point(157, 138);
            lblEstAtmTrans.Name = "lblEstAtmTrans";
            lblEstAtmTrans.Size = new Size(0, 13);
            lblEstAtmTrans.TabIndex = 17;
            //
            // lblAtmTemp
            //
            lblAtmTemp.AutoSize = true;
            lblAtmTemp.Location = new Point(157, 114);
            lblAtmTemp.Name = "lblAtmTemp";
            lblAtmTemp.Size = new Size(0, 13);
            lblAtmTemp.TabIndex = 14;
            //
            // lblRelHum
            //
            lblRelHum.AutoSize = true;
            lblRelHum.Location = new Point(157, 90);
            lblRelHum.Name = "lblRelHum";
            lblRelHum.Size = new Size(0, 13);
            lblRelHum.TabIndex = 11;
            //
            // lblObjDist
            //
            lblObjDist.AutoSize = true;
            lblObjDist.Location = new Point(157, 66);
            lblObjDist.Name = "lblObjDist";
            lblObjDist.Size = new Size(0, 13);
            lblObjDist.TabIndex = 8;
            //
            // lblEmissivity
            //
            lblEmissivity.AutoSize = true;
            lblEmissivity.Location = new Point(157, 42);
            lblEmissivity.Name = "lblEmissivity";
            lblEmissivity.Size = new Size(0, 13);
            lblEmissivity.TabIndex = 5;
            //
            // lblAmbTemp
            //
            lblAmbTemp.AutoSize = true;
            lblAmbTemp.Location = new Point(157, 18);
            lblAmbTemp.Name = "lblAmbTemp";
            lblAmbTemp.Size = new Size(0, 13);
            lblAmbTemp.TabIndex = 2;
            //
            // txtExtOpticsTransmission
            //
            txtExtOpticsTransmission.Location = new Point(110, 183);
            txtExtOpticsTransmission.Margin = new Padding(2);
            txtExtOpticsTransmission.Name = "txtExtOpticsTransmission";
            txtExtOpticsTransmission.Size = new Size(46, 20);
            txtExtOpticsTransmission.TabIndex = 22;
            txtExtOpticsTransmission.TextChanged += new EventHandler(txtExtOpticsTransmission_TextChanged);
            txtExtOpticsTransmission.KeyDown += new KeyEventHandler(txtExtOpticsTransmission_KeyDown);
            txtExtOpticsTransmission.Leave += new EventHandler(txtExtOpticsTransmission_Leave);
            //
            // labelExtOptTrans
            //
            labelExtOptTrans.AutoSize = true;
            labelExtOptTrans.Location = new Point(8, 186);
            labelExtOptTrans.Margin = new Padding(2, 0, 2, 0);
            labelExtOptTrans.Name = "labelExtOptTrans";
            labelExtOptTrans.Size = new Size(75, 13);
            labelExtOptTrans.TabIndex = 21;
            labelExtOptTrans.Text = "Ext. opt. trans.";
            //
            // txtExtOpticsTemperature
            //
            txtExtOpticsTemperature.Location = new Point(110, 159);
            txtExtOpticsTemperature.Margin = new Padding(2);
            txtExtOpticsTemperature.Name = "txtExtOpticsTemperature";
            txtExtOpticsTemperature.Size = new Size(46, 20);
            txtExtOpticsTemperature.TabIndex = 19;
            txtExtOpticsTemperature.TextChanged += new EventHandler(txtExtOpticsTemperature_TextChanged);
            txtExtOpticsTemperature.KeyDown += new KeyEventHandler(txtExtOpticsTemperature_KeyDown);
            txtExtOpticsTemperature.Leave += new EventHandler(txtExtOpticsTemperature_Leave);
            //
            // txtEstAtmTransmission
            //
            txtEstAtmTransmission.Location = new Point(110, 135);
            txtEstAtmTransmission.Margin = new Padding(2);
            txtEstAtmTransmission.Name = "txtEstAtmTransmission";
            txtEstAtmTransmission.Size = new Size(46, 20);
            txtEstAtmTransmission.TabIndex = 16;
            txtEstAtmTransmission.TextChanged += new EventHandler(txtEstAtmTransmission_TextChanged);
            txtEstAtmTransmission.KeyDown += new KeyEventHandler(txtEstAtmTransmission_KeyDown);
            txtEstAtmTransmission.Leave += new EventHandler(txtEstAtmTransmission_Leave);
            //
            // txtAtmTemperature
            //
            txtAtmTemperature.Location = new Point(110, 111);
            txtAtmTemperature.Margin = new Padding(2);
            txtAtmTemperature.Name = "txtAtmTemperature";
            txtAtmTemperature.Size = new Size(46, 20);
            txtAtmTemperature.TabIndex = 13;
            txtAtmTemperature.TextChanged += new EventHandler(txtAtmTemperature_TextChanged);
            txtAtmTemperature.KeyDown += new KeyEventHandler(txtAtmTemperature_KeyDown);
            txtAtmTemperature.Leave += new EventHandler(txtAtmTemperature_Leave);
            //
            // txtRelativeHumidity
            //
            txtRelativeHumidity.Location = new Point(110, 87);
            txtRelativeHumidity.Margin = new Padding(2);
            txtRelativeHumidity.Name = "txtRelativeHumidity";
            txtRelativeHumidity.Size = new Size(46, 20);
            txtRelativeHumidity.TabIndex = 10;
            txtRelativeHumidity.TextChanged += new EventHandler(txtRelativeHumidity_TextChanged);
            txtRelativeHumidity.KeyDown += new KeyEventHandler(txtRelativeHumidity_KeyDown);
            txtRelativeHumidity.Leave += new EventHandler(txtRelativeHumidity_Leave);
            //
            // txtObjectDistance
            //
            txtObjectDistance.Location = new Point(110, 63);
            txtObjectDistance.Margin = new Padding(2);
            txtObjectDistance.Name = "txtObjectDistance";
            txtObjectDistance.Size = new Size(46, 20);
            txtObjectDistance.TabIndex = 7;
            txtObjectDistance.TextChanged += new EventHandler(txtObjectDistance_TextChanged);
            txtObjectDistance.KeyDown += new KeyEventHandler(txtObjectDistance_KeyDown);
            txtObjectDistance.Leave += new EventHandler(txtObjectDistance_Leave);
            //
            // txtEmissivity
            //
            txtEmissivity.Location = new Point(110, 39);
            txtEmissivity.Margin = new Padding(2);
            txtEmissivity.Name = "txtEmissivity";
            txtEmissivity.Size = new Size(46, 20);
            txtEmissivity.TabIndex = 4;
            txtEmissivity.TextChanged += new EventHandler(txtEmissivity_TextChanged);
            txtEmissivity.KeyDown += new KeyEventHandler(txtEmissivity_KeyDown);
            txtEmissivity.Leave += new EventHandler(txtEmissivity_Leave);
            //
            // txtAmbientTemp
            //
            txtAmbientTemp.Location = new Point(110, 15);
            txtAmbientTemp.Margin = new Padding(2);
            txtAmbientTemp.Name = "txtAmbientTemp";
            txtAmbientTemp.Size = new Size(46, 20);
            txtAmbientTemp.TabIndex = 1;
            txtAmbientTemp.TextChanged += new EventHandler(txtAmbientTemp_TextChanged);
            txtAmbientTemp.KeyDown += new KeyEventHandler(txtAmbientTemp_KeyDown);
            txtAmbientTemp.Leave += new EventHandler(txtAmbientTemp_Leave);
            //
            // labelEmissivity
            //
            labelEmissivity.AutoSize = true;
            labelEmissivity.Location = new Point(8, 41);
            labelEmissivity.Margin = new Padding(2, 0, 2, 0);
            labelEmissivity.Name = "labelEmissivity";
            labelEmissivity.Size = new Size(52, 13);
            labelEmissivity.TabIndex = 3;
            labelEmissivity.Text = "Emissivity";
            //
            // labelObjectDist
            //
            labelObjectDist.AutoSize = true;
            labelObjectDist.Location = new Point(8, 66);
            labelObjectDist.Margin = new Padding(2, 0, 2, 0);
            labelObjectDist.Name = "labelObjectDist";
            labelObjectDist.Size = new Size(60, 13);
            labelObjectDist.TabIndex = 6;
            labelObjectDist.Text = "Object dist.";
            //
            // labelRelHum
            //
            labelRelHum.AutoSize = true;
            labelRelHum.Location = new Point(8, 90);
            labelRelHum.Margin = new Padding(2, 0, 2, 0);
            labelRelHum.Name = "labelRelHum";
            labelRelHum.Size = new Size(52, 13);
            labelRelHum.TabIndex = 9;
            labelRelHum.Text = "Rel. hum.";
            //
            // labelAtmTemp
            //
            labelAtmTemp.AutoSize = true;
            labelAtmTemp.Location = new Point(8, 114);
            labelAtmTemp.Margin = new Padding(2, 0, 2, 0);
            labelAtmTemp.Name = "labelAtmTemp";
            labelAtmTemp.Size = new Size(57, 13);
            labelAtmTemp.TabIndex = 12;
            labelAtmTemp.Text = "Atm. temp.";
            //
            // labelEstimatedAtmTrans
            //
            labelEstimatedAtmTrans.Location = new Point(7, 138);
            labelEstimatedAtmTrans.Margin = new Padding(2, 0, 2, 0);
            labelEstimatedAtmTrans.Name = "labelEstimatedAtmTrans";
            labelEstimatedAtmTrans.Size = new Size(99, 17);
            labelEstimatedAtmTrans.TabIndex = 15;
            labelEstimatedAtmTrans.Text = "Est. atm. Trans.";
            //
            // labelExtOptTemp
            //
            labelExtOptTemp.AutoSize = true;
            labelExtOptTemp.Location = new Point(8, 162);
            labelExtOptTemp.Margin = new Padding(2, 0, 2, 0);
            labelExtOptTemp.Name = "labelExtOptTemp";
            labelExtOptTemp.Size = new Size(75, 13);
            labelExtOptTemp.TabIndex = 18;
            labelExtOptTemp.Text = "Ext. opt. temp.";
            //
            // labelReflAppTemp
            //
            labelReflAppTemp.AutoSize = true;
            labelReflAppTemp.Location = new Point(8, 18);
            labelReflAppTemp.Margin = new Padding(2, 0, 2, 0);
            labelReflAppTemp.Name = "labelReflAppTemp";
            labelReflAppTemp.Size = new Size(82, 13);
            labelReflAppTemp.TabIndex = 0;
            labelReflAppTemp.Text = "Refl. app. temp.";
            //
            // OjectParameterControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpObjectParams);
            Name = "OjectParameterControl";
            Size = new Size(194, 246);
            grpObjectParams.ResumeLayout(false);
            grpObjectParams.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }

}
