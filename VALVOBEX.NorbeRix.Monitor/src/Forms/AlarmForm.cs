/*
 * Shows a modal dialog that edits one alarm definition, held in the nested AlarmData struct, for
 * one of three condition kinds: a camera measurement function, a digital input or a temperature
 * sensor. On Load the form fills its dropdowns, with measurement functions taken from the primary
 * selected camera, copies the alarm's fields into the controls and then sets the localized texts.
 * The OK handler takes the condition kind from the selected tab. It parses and range-checks that
 * tab's fields and the shared action fields into the form's own copy of the alarm, and sets
 * DialogResult.OK only when every check passes. The caller reads the edited copy back through
 * Alarm. GetUnit builds the value label and also sets MaxThresholdTemp, which GetLimit later
 * checks against, so it must have run for the current result type before OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;
using VALVOBEX.LiveNET;
using static VALVOBEX.LiveNET.Alarms;
using MeasurementFunctionType = VALVOBEX.LiveNET.Alarms.MeasurementFunctionType;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;


namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class AlarmForm : Form
    {
        #region Constructor

        //--------------------------------------------------------- CONSTRUCTOR -------------------------------------------

        public AlarmForm(AlarmData alarm, TemperatureUnit tempUnit)
        {
            // AlarmData is a struct, so the form keeps its own copy; edits never reach the
            // caller's variable until it reads Alarm back.
            _alarm = alarm;
            _tempUnit = tempUnit;

            // Controls are only created here; they are filled from _alarm later, in the Load
            // handler, once the form is about to be shown.
            InitializeComponent();
        }

        /// <summary>
        /// Same as the two-argument constructor, but it also keeps the given collection in
        /// _measurementObjects.
        /// </summary>
        public AlarmForm(AlarmData alarm, TemperatureUnit tempUnit, ListBox.ObjectCollection measurementObjects)
        {
            _alarm = alarm;
            _tempUnit = tempUnit;
            _measurementObjects = measurementObjects;
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters: InitControls selects entries by matching them against the lists
        /// FillDropdowns builds, and LoadResourceStrings then replaces the designer texts. It
        /// leaves labelValue alone, so the unit text set by GetUnit survives.
        /// </summary>
        private void AlarmForm_Load(object sender, System.EventArgs e)
        {
            FillDropdowns();
            InitControls();
            LoadResourceStrings();
        }

        private void cboFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Null when the function list is empty, in which case neither type test below
                // matches and the full non-temperature list is offered.
                IMeasurementObject func = (IMeasurementObject)cboFunction.SelectedItem;

                // Only the position is kept, not the item. The list is rebuilt with different
                // entries, so the same index may point at another result type, or past the end and
                // fall back to 0.
                int indexToRemember = cboResult.SelectedIndex;


                // Clearing resets SelectedIndex to -1, so setting an index below always changes it
                // and fires cboResult_SelectedIndexChanged, which refreshes the unit label and
                // MaxThresholdTemp.
                cboResult.Items.Clear();

                //when alarm function type is spot or diff, only the temperature result is offered
                if (func is Spot || func is Diff)
                {
                        // A Spot or Diff alarm therefore always saves the temperature result type,
                        // and GetUnit keeps MaxThresholdTemp at MaxTemperature.
                        GUIResultType resultType = GUIResultType.GetForType(MeasurementResultType.MeasurementResultTypeTemperature);
                        cboResult.Items.Add(resultType);
                        cboResult.SelectedIndex = 0;
                }
                else
                {
                    // Every other function type gets every result type except temperature. For
                    // example, if Distance is among them, choosing it later switches the threshold
                    // to a percentage capped at 100.
                    foreach (GUIResultType ii in GUIResultType.Items)
                    {
                        if (ii.MeasurementResultType != MeasurementResultType.MeasurementResultTypeTemperature)
                        {
                            cboResult.Items.Add(ii);
                        }
                    }

                    // For example, index 2 was selected and the new list has only 2 entries, so
                    // the index is out of range and the first entry is selected instead.
                    if (indexToRemember >= 0 && indexToRemember < cboResult.Items.Count)
                    {
                        cboResult.SelectedIndex = indexToRemember;
                    }
                    else
                    {
                        cboResult.SelectedIndex = 0;
                    }
                    // This is called directly as well as through the result handler, so the label
                    // also matches when the selected index stays the same.
                    labelValue.Text = GetUnit();

                }

            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed, so the dialog stays open with whatever the
                // result list holds at that point.
                _log.Error("Failed to change function type", exc);
            }
        }

        /// <summary>
        /// The dialog closes with OK only when the values pass; a rejected value keeps it open (the
        /// button itself carries no DialogResult: under Mono that closes the dialog whatever the
        /// handler sets afterwards).
        /// Tab index 0, 1 and 2 map to measurement function, digital input and temperature sensor,
        /// in the order the tabs are added.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            bool ok = true;

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // The type is written before validation, so _alarm keeps the new type even
                    // when the tab's values are rejected and the dialog stays open.
                    _alarm.type = MonitoringType.MonitoringTypeMeasurementFunction;
                    ok = ValidateMeasurementFunctionTab();
                    break;
                case 1:
                    _alarm.type = MonitoringType.MonitoringTypeDigitalInput;
                    ok = ValidateDigitalInputTab();
                    break;
                case 2:
                    _alarm.type = MonitoringType.MonitoringTypeTmpScene;
                    ok = ValidateTempSensorTab();
                    break;
            }

            // Action fields are only checked once the condition tab has passed, so the user sees
            // at most one error message per click.
            if (ok)
            {
                ok = ValidateAlarmActions();
            }
            if (ok)
            {
                // The active flag is written only after every check has passed.
                _alarm.active = chkActivate.Checked;
            }

            if (ok)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void grpAlarmAction_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the label text and the MaxThresholdTemp limit used by GetLimit in step with the
        /// chosen result type.
        /// </summary>
        private void cboResult_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            labelValue.Text = GetUnit();
        }
      
        #endregion

        #region Properties

        /// <summary>
        /// Returns a copy of the struct; changing the returned value does not change the form's
        /// alarm.
        /// </summary>
        public AlarmData Alarm
        {
            get { return _alarm; }
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// Initiates alarm-form's controls.
        /// </summary>
        private void InitControls()
        {
            //init rest of the controls
            switch (_alarm.type)
            {
                // The alarm's type selects which tab is filled and shown. A type that matches none
                // of these cases leaves the designer's first tab selected and fills no condition
                // controls.
                case MonitoringType.MonitoringTypeDigitalInput:
                    InitDigitalInputControls();
                    break;
                case MonitoringType.MonitoringTypeMeasurementFunction:
                    InitMeasurementFunctionControls();
                    break;
                case MonitoringType.MonitoringTypeTmpScene:
                    InitTemperatureSensorControls();
                    break;
            }

            // Action and active settings are shared by all condition kinds, so they are filled
            // whatever the type.
            InitAlarmActions();

            InitIsActive();

            // Refreshes the label and MaxThresholdTemp for the result type that the init steps
            // above left selected.
            labelValue.Text = GetUnit();
        }
        /// <summary>
        /// Inits the is alarm active checkbox
        /// </summary>
        private void InitIsActive()
        {
            this.chkActivate.Checked = this._alarm.active;
        }
        /// <summary>
        /// Inits the controls for the alarm actions section.
        /// </summary>
        private void InitAlarmActions()
        {
            // Each action flag maps one to one onto a checkbox; ValidateAlarmActions writes them
            // back in the same mapping.
            chkActionBeep.Checked = _alarm.audioBeep;
            chkActionDisableNUC.Checked = _alarm.disableNuc;
            chkActionEmail.Checked = _alarm.mailImage;
            chkActionFlash.Checked = _alarm.visualBeep;
            chkActionFTP.Checked = _alarm.sendImage;
            chkActionOverlay.Checked = _alarm.enableOverlay;
            chkActionStore.Checked = _alarm.storeImage;
            cboMarkImage.SelectedItem = GUIMarkImage.GetForType(_alarm.markImage);
            txtPulseTime.Text = _alarm.pulseTime.ToString();
            // Index 0 is the "none" entry and 1 and 2 are the outputs FillDropdowns adds. A stored
            // value outside -1 to 2 makes the SelectedIndex setter throw.
            cboDigOut.SelectedIndex = _alarm.setDigitalOutput;
        }

        /// <summary>
        /// Inits the controls for the temperature sensor alarm section
        /// </summary>
        private void InitTemperatureSensorControls()
        {
            // Selecting tab 2 matters: btnOK_Click saves the alarm as a temperature sensor alarm
            // only if this tab is still selected.
            this.tabControl1.SelectedIndex = 2;
            
            chkConditionAbove.Checked = _alarm.tempSensorConditionAbove;
            // "F1" shows one decimal, for example 1.46 is shown as "1.5", so the value read back
            // on OK can differ from the stored one.
            txtTempSensorHysteresis.Text = _alarm.tempSensorHysteresis.ToString("F1");
            txtTempSensorDuration.Text = _alarm.tempSensorDuration.ToString();
            // The sensor value is stored in Kelvin and shown in the user's unit;
            // ValidateTempSensorTab converts it back.
            txtTempSensorAlarmValue.Text = Conversion.GetTempInSelectedUnit(_alarm.tempSensorValue, _tempUnit);
        }

        ///<summary>
        /// Initiates the controls for measurement function alarms section. 
        ///</summary>
        private void InitMeasurementFunctionControls()
        {
            // Tab 0 makes btnOK_Click save the alarm as a measurement function alarm.
            this.tabControl1.SelectedIndex = 0;
            //Set correct function in dropdown list
            foreach (IMeasurementObject i in cboFunction.Items)
            {
                // An entry must match both the stored function type and the stored index, since
                // each type can have several numbered instances. FillDropdowns leaves RefTemp
                // objects out, so a stored RefTemp alarm finds no entry and the first function
                // stays selected.
                if ((i is Spot && _alarm.measurementFunctionType == MeasurementFunctionType.MeasurementFunctionTypeSpot) ||
                    (i is Box && _alarm.measurementFunctionType == MeasurementFunctionType.MeasurementFunctionTypeBox) ||
                    (i is Diff && _alarm.measurementFunctionType == MeasurementFunctionType.MeasurementFunctionTypeDiff) ||
                    (i is RefTemp && _alarm.measurementFunctionType == MeasurementFunctionType.MeasurementFunctionTypeRefTemp))
                {
                    if (i.Index == _alarm.measurementFunctionId)
                    {
                        // Setting the function fires cboFunction_SelectedIndexChanged, which
                        // rebuilds cboResult; that is why the result is picked only after this
                        // loop.
                        cboFunction.SelectedItem = i;
                    }
                }
            }



            // This searches the rebuilt result list. A stored result type not offered for the
            // selected function leaves the selection the handler chose.
            foreach (GUIResultType i in cboResult.Items)
            {
                if (_alarm.measurementResultType == i.MeasurementResultType)
                {
                    cboResult.SelectedItem = i;
                }
            }
                        
            foreach (GUIAlarmType i in cboCondition.Items)
            {
                if (_alarm.measurementAlarmType == i.AlarmType)
                {
                    cboCondition.SelectedItem = i;
                }
            }

            // The selection is read back from the control, so a stored function that was not found
            // is judged by whatever entry is selected.
            IMeasurementObject measObj = (IMeasurementObject)cboFunction.SelectedItem;

            // Diff thresholds and Distance percentages are plain numbers, not temperatures, so
            // they skip unit conversion. GetLimit uses the same split when reading the text back.
            if (measObj is Diff || this._alarm.measurementResultType == MeasurementResultType.MeasurementResultTypeDistance)
            {
                // The format gives one decimal with a leading digit, for example 12.34 becomes
                // "12.3" and 0.05 becomes "0.1".
                txtThresholdTemp.Text = _alarm.measurementThresholdTemperature.ToString("######0.0");
            }
            else
            {
                // Other results are temperatures stored in Kelvin and shown in the selected unit.
                txtThresholdTemp.Text = Conversion.GetTempInSelectedUnit(_alarm.measurementThresholdTemperature, _tempUnit);
            }


            // Shown with one decimal; GetHysteresis parses it back and requires 0 to 5000.
            this.txtMeasurementFunctionHysteresis.Text = _alarm.measurementHysteresis.ToString("F1");
            this.txtThresholdTime.Text = _alarm.measurementDuration.ToString();

            labelValue.Text = GetUnit();
        }


        /// <summary>
        /// Sets the correct controls in the digital input alarm tab.
        /// </summary>
        private void InitDigitalInputControls()
        {
            // Tab 1 makes btnOK_Click save the alarm as a digital input alarm.
            this.tabControl1.SelectedIndex = 1;
            chkHighVoltage.Checked = _alarm.digitalInputHighVoltageTrigger;
            // The input list holds the strings "1" and "2", so the stored number is matched as its
            // string form.
            cboInput.SelectedItem = _alarm.digitalInputInputNumber.ToString();
        }


        /// <summary>
        /// Fills all dropdowns with data
        /// </summary>
        private void FillDropdowns()
        {
            // Measurement Function tab
            // -- Function

            cboFunction.Items.Clear();
            // If no camera is selected the function list stays empty, and the measurement tab then
            // refuses OK.
            ValvobexCamera fCamera = (ValvobexCamera)CameraController.Instance.PrimarySelected;
            // With no camera selected the function list stays empty, and
            // ValidateMeasurementFunctionTab then refuses OK on the measurement tab.
            if (fCamera != null)
            {
                // Only objects the camera reports as supported are offered, so an alarm stored for
                // another camera may find no match.
                List <IMeasurementObject> measurementObjects = fCamera.GetSupportedMeasurementObjects();
                foreach (IMeasurementObject mo in measurementObjects)
                {
                    //Leave out isotherm measurements and RefTemps
                    if (!(mo is Isotherm) && !  (mo is RefTemp))
                    {
                        // Each entry is the measurement object itself; its FriendlyName is shown
                        // and its Index is saved as measurementFunctionId.
                        cboFunction.Items.Add(mo);
                    }
                }
            }
            
            // -- Result
            cboResult.Items.Clear();

            GUIResultType.Items = null;

            // The full list is only an initial fill. Selecting the first function below fires
            // cboFunction_SelectedIndexChanged, which replaces it with the subset for that
            // function; it stays in place only when there is no function.
            foreach (GUIResultType rt in GUIResultType.Items)
            {
                cboResult.Items.Add(rt);
            }

            // -- Condition
            cboCondition.Items.Clear();

            GUIAlarmType.Items = null;

            foreach (GUIAlarmType at in GUIAlarmType.Items)
            {
                cboCondition.Items.Add(at);
            }

            // Alarm Action tab
            // --- Mark Image
            GUIMarkImage.Items = null;

            // The mark-image choices are bound as a data source instead of added as items;
            // GetMarkImage reads the selected GUIMarkImage back.
            cboMarkImage.DataSource = GUIMarkImage.Items;


            // Select something for the user
            if (cboFunction.Items.Count > 0)
            {
                // This fires cboFunction_SelectedIndexChanged and rebuilds the result list, so the
                // following result selection applies to the filtered list.
                cboFunction.SelectedIndex = 0;
            }
            if (cboResult.Items.Count > 0)
            {
                // Selecting the first result also fires cboResult_SelectedIndexChanged, so the
                // unit label and MaxThresholdTemp are set before any alarm data is loaded.
                cboResult.SelectedIndex = 0;
            }
            if (cboCondition.Items.Count > 0)
            {
                cboCondition.SelectedIndex = 0;
            }
            
            // The designer's items are replaced so the first entry uses the localized "none" text.
            // The position of each entry is what gets saved, so "none" must stay at index 0.
            cboDigOut.Items.Clear();
            cboDigOut.Items.Add(MonitorResources.ALARM_TYPE_NONE);
            cboDigOut.Items.Add("1");
            cboDigOut.Items.Add("2");
            // This is a default only; InitAlarmActions sets the stored output afterwards.
            cboDigOut.SelectedIndex = 0;

            
            // Input 1 is preselected; InitDigitalInputControls overrides it only for digital input
            // alarms.
            this.cboInput.SelectedIndex = 0;

            
        }


        /// <summary>
        /// Validates the alarm action objects and saves them in _alarm.
        /// </summary>
        /// <returns>True on success, false if validation fails.</returns>
        private bool ValidateAlarmActions()
        {
            // All action fields are written whether or not the pulse time later passes, so _alarm
            // can hold new actions after a rejected OK.
            _alarm.audioBeep = chkActionBeep.Checked;

            _alarm.disableNuc = chkActionDisableNUC.Checked;

            _alarm.enableOverlay = chkActionOverlay.Checked;

            _alarm.mailImage = chkActionEmail.Checked;
            // The result mail flag has no control of its own; it always follows the e-mail image
            // checkbox.
            _alarm.mailResult = _alarm.mailImage;

            _alarm.markImage = GetMarkImage();

            // Pulse time is the only action field that can fail; the method's result depends on it
            // alone.
            bool ok = GetPulseTime();

            _alarm.sendImage = chkActionFTP.Checked;

            // The combo position is stored directly: 0 for none, 1 or 2 for the output number.
            _alarm.setDigitalOutput = cboDigOut.SelectedIndex;
            
            _alarm.storeImage = chkActionStore.Checked;

            _alarm.visualBeep = chkActionFlash.Checked;

            return ok;
        }

        /// <summary>
        /// Retrieves the pulse time from the cotrol and validates it.
        /// </summary>
        /// <returns>True on success, false on validation fail.</returns>
        private bool GetPulseTime()
        {
            bool ok = true;

            // Pulse time
            try
            {
                // A blank box throws FormatException, and a value above int.MaxValue, such as
                // "2147483648", throws OverflowException. Both are handled below.
                _alarm.pulseTime = Convert.ToInt32(txtPulseTime.Text);

                // A negative value has already been written to _alarm before it is rejected here,
                // for example "-5".
                if (_alarm.pulseTime < 0)
                {
                    ShowErrorMessage(MonitorResources.ERROR_PULSE_TIME_LESS_THAN_ZERO);
                    txtPulseTime.Focus();
                    txtPulseTime.SelectAll();

                    ok = false;
                }
            }
            catch (OverflowException)
            {
                ShowErrorMessage(MonitorResources.ERROR_PULSE_TIME_TO_HIGH);
                txtPulseTime.Focus();
                txtPulseTime.SelectAll();
                ok = false;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtPulseTime.Focus();
                txtPulseTime.SelectAll();
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Retrieves the Mark Image type from the control.
        /// </summary>
        /// <returns>The retrieved Mark Image type.</returns>
        private MarkImage GetMarkImage()
        {
            // The combo is bound to GUIMarkImage.Items in FillDropdowns, so the selected item is a
            // GUIMarkImage.
            GUIMarkImage gmi = (GUIMarkImage)cboMarkImage.SelectedItem;

            return gmi.MarkImage;
        }

        private bool ValidateTempSensorTab()
        {
            // The condition flag is saved before any parsing, so it persists even if a later field
            // is rejected.
            _alarm.tempSensorConditionAbove = chkConditionAbove.Checked;

            try
            {
                // Parsing uses the current culture; any number is accepted here, with no range
                // check, and every failure gives the same hysteresis message.
                _alarm.tempSensorHysteresis = double.Parse(txtTempSensorHysteresis.Text);
            }
            catch (Exception)
            {
                ShowErrorMessage(MonitorResources.INCORRECT_HYSTERESIS_SETTING);
                txtTempSensorHysteresis.Focus();
                return false;
            }

            try
            {
                // The duration is unsigned, so "-1" throws OverflowException and is reported as a
                // bad duration rather than as bad characters.
                _alarm.tempSensorDuration = Convert.ToUInt32(txtTempSensorDuration.Text);
            }
            catch (OverflowException)
            {
                ShowErrorMessage(MonitorResources.INCORRECT_DURATION_SETTING);
                txtTempSensorDuration.Focus();
                txtTempSensorDuration.SelectAll();
                return false;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtTempSensorDuration.Focus();
                txtTempSensorDuration.SelectAll();
                return false;
            }
            catch (Exception)
            {
                ShowErrorMessage(MonitorResources.INCORRECT_DURATION_SETTING);
                txtTempSensorDuration.Focus();
                txtTempSensorDuration.SelectAll();
                return false;
            }
            // A sensor value is always a temperature, so MaxTemperature applies whatever result
            // type the measurement tab shows.
            try
            {
                // The text is converted to Kelvin first, so the range check below is the same for
                // every display unit.
                _alarm.tempSensorValue = Conversion.GetTempInKelvinFromSelectedUnit(txtTempSensorAlarmValue.Text, _tempUnit);

                // The range is checked after conversion, against MinThresholdTemp and the
                // temperature upper limit. OverflowException is thrown on purpose so that the
                // out-of-range handler below is reused.
                if (_alarm.tempSensorValue < MinThresholdTemp || _alarm.tempSensorValue > MaxTemperature)
                {
                    // For example, a value that converts to 5001 K lands in the handler below,
                    // which shows 0 and 5000 converted back to the selected unit with two
                    // decimals.
                    throw new OverflowException();
                }
            }
            catch (OverflowException)
            {
                string minThresholdTempString = Conversion.GetTempInSelectedUnitTwoDecimals(MinThresholdTemp, _tempUnit);
                string maxThresholdTempString = Conversion.GetTempInSelectedUnitTwoDecimals(MaxTemperature, _tempUnit);

                ShowErrorMessage(String.Format(MonitorResources.TEMPSENSOR_OUT_OF_RANGE, minThresholdTempString, maxThresholdTempString));
                txtTempSensorAlarmValue.Focus();
                txtTempSensorAlarmValue.SelectAll();
                return false;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtTempSensorAlarmValue.Focus();
                txtTempSensorAlarmValue.SelectAll();
                return false;
            }
            catch (Exception)
            {
                ShowErrorMessage(MonitorResources.INCORRECT_VALUE_SETTING);
                txtTempSensorAlarmValue.Focus();
                txtTempSensorAlarmValue.SelectAll();
                return false;
            }
            return true;
        }

        private bool ValidateDigitalInputTab()
        {
            _alarm.digitalInputHighVoltageTrigger = chkHighVoltage.Checked;
            // The selected item is one of the strings "1" or "2", so the stored input number is 1
            // or 2.
            _alarm.digitalInputInputNumber = Convert.ToInt32((string)cboInput.SelectedItem);
            return true;
        }

        private bool ValidateMeasurementFunctionTab()
        {
            // The result type is saved before the function is checked, so it is written even when
            // the function is missing.
            MeasurementResultType resultType = ((GUIResultType)cboResult.SelectedItem).MeasurementResultType;
            _alarm.measurementResultType = resultType;

            IMeasurementObject measObj = (IMeasurementObject)cboFunction.SelectedItem;

            // An empty function list (no camera selected) leaves no function to save.
            if (measObj == null)
            {
                // The message's placeholder is filled with an empty string, since there is no
                // object type to name.
                ShowErrorMessage(string.Format(MonitorResources.MEASUREMENT_FUNCTION_NOT_SUPPORTED_X, string.Empty));
                return false;
            }

            if (measObj is Spot)
            {
                _alarm.measurementFunctionType = MeasurementFunctionType.MeasurementFunctionTypeSpot;
            }
            
            else if (measObj is Box)
            {
                _alarm.measurementFunctionType = MeasurementFunctionType.MeasurementFunctionTypeBox;
                
            }

            else if (measObj is Diff)
            {
                _alarm.measurementFunctionType = MeasurementFunctionType.MeasurementFunctionTypeDiff;
            }
            else if (measObj is RefTemp)
            {
                _alarm.measurementFunctionType = MeasurementFunctionType.MeasurementFunctionTypeRefTemp;
            }
            else
            {
                // This exception is not caught here or in btnOK_Click, so it leaves the OK
                // handler.
                throw new Exception(string.Format(MonitorResources.MEASUREMENT_FUNCTION_NOT_SUPPORTED_X, measObj.GetType()));
            }

            // The object's Index identifies which instance of that function type the alarm
            // watches; InitMeasurementFunctionControls matches on it.
            _alarm.measurementFunctionId = measObj.Index;
            _alarm.measurementAlarmType = ((GUIAlarmType)cboCondition.SelectedItem).AlarmType;

            // The checks run in turn and stop at the first failure, so only one error message
            // appears and focus lands on that field.
            bool ok = GetDuration();
            if (ok)
            {
                ok = GetLimit();
            }
            if (ok)
            {
                ok = GetHysteresis();
            }
            return ok;
        }


        /// <summary>
        /// Fetches and validates the duration for the measurement alarm.
        /// </summary>
        /// <returns>True if duration is valid, else false.</returns>
        private bool GetDuration()
        {
            bool ok = true;
            try
            {
                // Unsigned parse: "abc" gives FormatException and "-1" gives OverflowException,
                // each with its own message.
                _alarm.measurementDuration = Convert.ToUInt32(this.txtThresholdTime.Text);
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                this.txtThresholdTime.Focus();
                this.txtThresholdTime.SelectAll();
                ok = false;
            }
            catch (OverflowException)
            {
                ShowErrorMessage(MonitorResources.ERROR_THRESHOLD_TIME_OUTOFRANGE);
                this.txtThresholdTime.Focus();
                this.txtThresholdTime.SelectAll();
                ok = false;
            }
            return ok;
        }


        /// <summary>
        /// Fetches and validates the temperature limit for the measurement alarm.
        /// </summary>
        /// <returns>True if limit is valid, else false.</returns>
        private bool GetLimit()
        {
            bool ok = true;

            // The limit's meaning depends on the function and result type, so the same text is
            // read in three ways below.
            IMeasurementObject measObj = (IMeasurementObject)cboFunction.SelectedItem;

            try
            {
                double temp;
                if (measObj is Diff)
                {

                    // A Diff threshold is a difference, so it is read as a plain number and not
                    // converted. Diff only offers the temperature result, so the cap is
                    // MaxTemperature and, for example, "-1" fails the lower bound of 0.
                    temp = Convert.ToDouble(txtThresholdTemp.Text);

                    if (temp < MinThresholdTemp || temp > MaxThresholdTemp)
                    {
                        throw new OverflowException();
                    }

                    _alarm.measurementThresholdTemperature = temp;
                }
                else
                {
                    // For non-Diff functions a temperature result is converted to Kelvin, while a
                    // Distance result is read as a percentage.
                    if (_alarm.measurementResultType != MeasurementResultType.MeasurementResultTypeDistance)
                    {
                        temp = Conversion.GetTempInKelvinFromSelectedUnit(txtThresholdTemp.Text, _tempUnit);
                    }
                    else
                    {
                        temp = Convert.ToDouble(txtThresholdTemp.Text);
                    }

                    // MaxThresholdTemp was set by GetUnit: 100 for Distance, else MaxTemperature.
                    // For example, Distance with "120" gives 120 > 100 and lands in the
                    // out-of-range handler.
                    if (temp < MinThresholdTemp || temp > MaxThresholdTemp)
                    {
                        throw new OverflowException();
                    }

                    _alarm.measurementThresholdTemperature = temp;

                    ok = true;
                }
            }
            catch (OverflowException)
            {
                // The message bounds always go through the temperature conversion, whichever
                // branch raised the exception.
                string minThresholdTempString = Conversion.GetTempInSelectedUnitTwoDecimals(MinThresholdTemp, _tempUnit);
                string maxThresholdTempString = Conversion.GetTempInSelectedUnitTwoDecimals(MaxThresholdTemp, _tempUnit);

                ShowErrorMessage(string.Format(MonitorResources.THRESHOLDTEMP_OUT_OF_RANGE, minThresholdTempString, maxThresholdTempString));
                
                txtThresholdTemp.Focus();
                txtThresholdTemp.SelectAll();
                ok = false;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtThresholdTemp.Focus();
                txtThresholdTemp.SelectAll();
                ok = false;
            }
            if (!ok)
            {
                txtThresholdTemp.Focus();
            }
            return ok;
        }


        /// <summary>
        /// Fetches and validates the hysteresis for the measurement alarm.
        /// </summary>
        /// <returns>True if hysteresis is valid, else false.</returns>
        private bool GetHysteresis()
        {
            bool ok = true;
            try
            {
                // Uses the current culture, like the temperature sensor hysteresis.
                double hyst = double.Parse(txtMeasurementFunctionHysteresis.Text);

                // For example, "5000.5" or "-0.1" is rejected and the stored hysteresis is left
                // unchanged.
                if (hyst < 0 || hyst > 5000)
                {
                    throw new OverflowException();
                }
                _alarm.measurementHysteresis = hyst;
            }
            catch (OverflowException)
            {
                ShowErrorMessage(MonitorResources.ERROR_HYSTERESIS_OUT_OF_BOUNDS);
                txtMeasurementFunctionHysteresis.Focus();
                txtMeasurementFunctionHysteresis.SelectAll();
                ok = false;
            }
            catch (FormatException)
            {
                ShowErrorMessage(MonitorResources.ERROR_ILLEGAL_CHARACTERS);
                txtMeasurementFunctionHysteresis.Focus();
                txtMeasurementFunctionHysteresis.SelectAll();
                ok = false;
            }
            return ok;
        }


        private void ShowErrorMessage(string message)
        {
            // The box is modal, so validation waits until the user dismisses it before focusing
            // the bad field.
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Gets the correct value unit string. ex. ( %):
        /// </summary>
        /// <returns>Returns the correct value unit string.</returns>
        private string GetUnit()
        {
            string unit = MonitorResources.LABEL_VALUE;

            // The symbol follows _tempUnit, which is fixed for the form's lifetime.
            string tempSymbol = Conversion.GetTempSymbol(_tempUnit);

            // The selected result decides both the label suffix and the threshold cap set below.
            GUIResultType item = (GUIResultType)cboResult.SelectedItem;

            if (item.MeasurementResultType != MeasurementResultType.MeasurementResultTypeDistance)
            {
                unit += string.Concat(" (", tempSymbol, "):");
                // Temperatures, including Diff differences, may go up to the Kelvin limit.
                MaxThresholdTemp = MaxTemperature;
            }
            else
            {
                unit += " ( % ):";
                // Distance is a percentage, so GetLimit caps it at 100; the label then reads the
                // value text followed by " ( % ):".
                MaxThresholdTemp = 100;
            }

            return unit;
        }

        /// <summary>
        /// Loads all resource strings
        /// </summary>
        private void LoadResourceStrings()
        {
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            chkActionBeep.Text = MonitorResources.CHKBOX_BEEP;
            chkActionDisableNUC.Text = MonitorResources.CHKBOX_DISABLE_NUC;
            chkActionEmail.Text = MonitorResources.CHKBOX_EMAIL_IMAGE;
            chkActionFlash.Text = MonitorResources.CHKBOX_FLASH;
            chkActionFTP.Text = MonitorResources.CHKBOX_FTP_IMAGE;
            chkActionOverlay.Text = MonitorResources.CHKBOX_OVERLAY;
            chkActionStore.Text = MonitorResources.CHKBOX_STORE_IMAGE;
            this.chkActivate.Text = MonitorResources.CHKBOX_ACTIVE_ALARM;
            chkConditionAbove.Text = MonitorResources.CHKBOX_CONDITION_ABOVE;
            chkHighVoltage.Text = MonitorResources.CHKBOX_HIGH_VOLTAGE_TRIGGER;
            this.grpAlarmAction.Text = MonitorResources.GROUP_ALARM_ACTION;
            this.grpAlarmCondition.Text = MonitorResources.GROUP_ALARM_CONDITION;
            this.labelFunction.Text = MonitorResources.LABEL_FUNCTION;
            this.labelResult.Text = MonitorResources.LABEL_RESULT;
            this.labelCondition.Text = MonitorResources.LABEL_CONDITION;
            // Hysteresis and sensor-value labels show the temperature symbol; the measurement
            // value label is set by GetUnit instead.
            string unit = Conversion.GetTempSymbol(_tempUnit);
            lblDigOut.Text = MonitorResources.LABEL_DIGITAL_OUT;
            this.lblHysteresis.Text = MonitorResources.LABEL_HYSTERESIS + " (" + unit + "):";
            lblInput.Text = MonitorResources.LABEL_INPUT + ":";
            lblMarkImage.Text = MonitorResources.LABEL_MARK_IMAGE;
            lblPulseTime.Text = MonitorResources.LABEL_PULSE_TIME;
            lblTempSensorDuration.Text = MonitorResources.LABEL_TEMP_SENSOR_DURATION + ":";
            lblTempSensorHysteresis.Text = MonitorResources.LABEL_TEMP_SENSOR_HYSTERESIS + " (" + unit + "):";
            lblTempSensorValue.Text = MonitorResources.LABEL_TEMP_SENSOR_VALUE + " (" + unit + "):";
            lblThresholdTime.Text = MonitorResources.LABEL_THRESHOLD_TIME + ":";
            tabPageDigitalInput.Text = MonitorResources.TAB_DIGITAL_INPUT_ALARM;
            tabPageMeasAlarm.Text = MonitorResources.TAB_MEASUREMENT_ALARM;
            tabPageTempSensor.Text = MonitorResources.TAB_TEMP_SENSOR_ALARM;

        }

        #endregion

        #region Member Variables

        /// <summary>
        /// One logger shared by every instance, named after this class through reflection.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); // Logger for this class
        
        /// <summary>
        /// The upper limit of a temperature, in Kelvin; a temperature sensor's value is always held to it.
        /// </summary>
        private const double MaxTemperature = 5000.0;
        /// <summary>
        /// Lower bound for every threshold and sensor value, in the same units the value is stored
        /// in.
        /// </summary>
        private double MinThresholdTemp = 0.0;
        /// <summary>
        /// Upper bound used by GetLimit; GetUnit changes it to 100 for Distance and back to
        /// MaxTemperature otherwise.
        /// </summary>
        private double MaxThresholdTemp = MaxTemperature;
        /// <summary>
        /// The form's working copy of the alarm; the init methods read it and the validate methods
        /// write it.
        /// </summary>
        private AlarmData _alarm;
        /// <summary>
        /// Display and input unit for temperatures; values are converted to and from Kelvin at the
        /// boundaries.
        /// </summary>
        private TemperatureUnit _tempUnit;
        /// <summary>
        /// Set only by the three-argument constructor and null otherwise.
        /// </summary>
        private ListBox.ObjectCollection _measurementObjects;

        /// <summary>
        /// A value type holding the settings of one alarm. Fields are grouped by kind: type and the
        /// action fields apply to all alarms, while the tempSensor, measurement and digitalInput
        /// groups apply only when type selects that kind.
        /// </summary>
        public struct AlarmData
        {
            /// <summary>
            /// Decides which group of condition fields is meaningful; btnOK_Click sets it from the
            /// selected tab.
            /// </summary>
            public MonitoringType type;

            public bool active;
            public bool audioBeep;
            public bool disableNuc;
            public bool enableOverlay;
            public bool mailImage;
            public bool mailResult;
            public MarkImage markImage;
            public int pulseTime;
            public bool sendImage;
            /// <summary>
            /// Index into the digital output list: 0 for none, 1 or 2 for the output number.
            /// </summary>
            public int setDigitalOutput;
            public bool storeImage;
            public bool visualBeep;

            public bool tempSensorConditionAbove;
            public uint tempSensorDuration;
            public double tempSensorHysteresis;
            /// <summary>
            /// Stored in Kelvin and kept between MinThresholdTemp and MaxTemperature by
            /// ValidateTempSensorTab.
            /// </summary>
            public double tempSensorValue;

            public AlarmType measurementAlarmType;
            public uint measurementDuration;
            public double measurementHysteresis;
            public int measurementFunctionId;
            public MeasurementFunctionType measurementFunctionType;
            public MeasurementResultType measurementResultType;
            /// <summary>
            /// Kelvin for temperature results, a plain difference for Diff, or a percentage from 0
            /// to 100 for Distance.
            /// </summary>
            public double measurementThresholdTemperature;
            
            public bool digitalInputHighVoltageTrigger;
            public int digitalInputInputNumber;
        }

        #endregion

        #region Controls

        //------------------------------------------------------------- CONTROLS ------------------------------------------
        private TabControl tabControl1;
        private TabPage tabPageMeasAlarm;
        private TabPage tabPageDigitalInput;
        private GroupBox grpAlarmCondition;
        private TextBox txtMeasurementFunctionHysteresis;
        private Label lblHysteresis;
        private TextBox txtThresholdTime;
        private Label lblThresholdTime;
        private TextBox txtThresholdTemp;
        private ComboBox cboCondition;
        private ComboBox cboResult;
        private ComboBox cboFunction;
        private TabPage tabPageTempSensor;
        private GroupBox grpAlarmAction;
        /// <summary>
        /// Holds the strings "1" and "2"; the digital input code converts between these strings and
        /// the stored number.
        /// </summary>
        private ComboBox cboInput;
        private Label lblInput;
        private CheckBox chkHighVoltage;
        private CheckBox chkConditionAbove;
        private TextBox txtTempSensorAlarmValue;
        private Label lblTempSensorValue;
        private TextBox txtTempSensorHysteresis;
        private Label lblTempSensorHysteresis;
        private TextBox txtTempSensorDuration;
        private Label lblTempSensorDuration;
        private CheckBox chkActionStore;
        private CheckBox chkActionFTP;
        private CheckBox chkActionEmail;
        private CheckBox chkActionOverlay;
        private CheckBox chkActionDisableNUC;
        private CheckBox chkActionFlash;
        private CheckBox chkActionBeep;
        private ComboBox cboMarkImage;
        private Label lblMarkImage;
        private Label lblPulseTime;
        /// <summary>
        /// Its items are replaced in FillDropdowns, and the selected position is what gets stored.
        /// </summary>
        private ComboBox cboDigOut;
        private Label lblDigOut;
        private CheckBox chkActivate;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtPulseTime;
        private Label labelValue;
        private Label labelCondition;
        private Label labelResult;
        private Label labelFunction;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: components owned through the container are disposed along
        /// with the form.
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
        /// Builds the layout and wires the events the form depends on: Load, both combo
        /// SelectedIndexChanged handlers and the OK click. Cancel carries DialogResult.Cancel and
        /// is the CancelButton; OK is the AcceptButton, so pressing Enter runs the same validation
        /// as clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMeasAlarm = new System.Windows.Forms.TabPage();
            this.txtMeasurementFunctionHysteresis = new System.Windows.Forms.TextBox();
            this.lblHysteresis = new System.Windows.Forms.Label();
            this.txtThresholdTime = new System.Windows.Forms.TextBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelCondition = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.labelFunction = new System.Windows.Forms.Label();
            this.lblThresholdTime = new System.Windows.Forms.Label();
            this.txtThresholdTemp = new System.Windows.Forms.TextBox();
            this.cboCondition = new System.Windows.Forms.ComboBox();
            this.cboResult = new System.Windows.Forms.ComboBox();
            this.cboFunction = new System.Windows.Forms.ComboBox();
            this.tabPageDigitalInput = new System.Windows.Forms.TabPage();
            this.cboInput = new System.Windows.Forms.ComboBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.chkHighVoltage = new System.Windows.Forms.CheckBox();
            this.tabPageTempSensor = new System.Windows.Forms.TabPage();
            this.txtTempSensorAlarmValue = new System.Windows.Forms.TextBox();
            this.lblTempSensorValue = new System.Windows.Forms.Label();
            this.txtTempSensorHysteresis = new System.Windows.Forms.TextBox();
            this.lblTempSensorHysteresis = new System.Windows.Forms.Label();
            this.txtTempSensorDuration = new System.Windows.Forms.TextBox();
            this.lblTempSensorDuration = new System.Windows.Forms.Label();
            this.chkConditionAbove = new System.Windows.Forms.CheckBox();
            this.grpAlarmCondition = new System.Windows.Forms.GroupBox();
            this.grpAlarmAction = new System.Windows.Forms.GroupBox();
            this.txtPulseTime = new System.Windows.Forms.TextBox();
            this.cboMarkImage = new System.Windows.Forms.ComboBox();
            this.lblMarkImage = new System.Windows.Forms.Label();
            this.lblPulseTime = new System.Windows.Forms.Label();
            this.cboDigOut = new System.Windows.Forms.ComboBox();
            this.lblDigOut = new System.Windows.Forms.Label();
            this.chkActionStore = new System.Windows.Forms.CheckBox();
            this.chkActionFTP = new System.Windows.Forms.CheckBox();
            this.chkActionEmail = new System.Windows.Forms.CheckBox();
            this.chkActionOverlay = new System.Windows.Forms.CheckBox();
            this.chkActionDisableNUC = new System.Windows.Forms.CheckBox();
            this.chkActionFlash = new System.Windows.Forms.CheckBox();
            this.chkActionBeep = new System.Windows.Forms.CheckBox();
            this.chkActivate = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageMeasAlarm.SuspendLayout();
            this.tabPageDigitalInput.SuspendLayout();
            this.tabPageTempSensor.SuspendLayout();
            this.grpAlarmCondition.SuspendLayout();
            this.grpAlarmAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageMeasAlarm);
            this.tabControl1.Controls.Add(this.tabPageDigitalInput);
            this.tabControl1.Controls.Add(this.tabPageTempSensor);
            this.tabControl1.Location = new System.Drawing.Point(6, 19);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(406, 122);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageMeasAlarm
            // 
            this.tabPageMeasAlarm.Controls.Add(this.txtMeasurementFunctionHysteresis);
            this.tabPageMeasAlarm.Controls.Add(this.lblHysteresis);
            this.tabPageMeasAlarm.Controls.Add(this.txtThresholdTime);
            this.tabPageMeasAlarm.Controls.Add(this.labelValue);
            this.tabPageMeasAlarm.Controls.Add(this.labelCondition);
            this.tabPageMeasAlarm.Controls.Add(this.labelResult);
            this.tabPageMeasAlarm.Controls.Add(this.labelFunction);
            this.tabPageMeasAlarm.Controls.Add(this.lblThresholdTime);
            this.tabPageMeasAlarm.Controls.Add(this.txtThresholdTemp);
            this.tabPageMeasAlarm.Controls.Add(this.cboCondition);
            this.tabPageMeasAlarm.Controls.Add(this.cboResult);
            this.tabPageMeasAlarm.Controls.Add(this.cboFunction);
            this.tabPageMeasAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageMeasAlarm.Name = "tabPageMeasAlarm";
            this.tabPageMeasAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMeasAlarm.Size = new System.Drawing.Size(398, 96);
            this.tabPageMeasAlarm.TabIndex = 0;
            this.tabPageMeasAlarm.Text = "Measurement Alarm";
            this.tabPageMeasAlarm.UseVisualStyleBackColor = true;
            // 
            // txtMeasurementFunctionHysteresis
            // 
            this.txtMeasurementFunctionHysteresis.Location = new System.Drawing.Point(132, 65);
            this.txtMeasurementFunctionHysteresis.Name = "txtMeasurementFunctionHysteresis";
            this.txtMeasurementFunctionHysteresis.Size = new System.Drawing.Size(80, 20);
            this.txtMeasurementFunctionHysteresis.TabIndex = 7;
            this.txtMeasurementFunctionHysteresis.Text = "0";
            // 
            // lblHysteresis
            // 
            this.lblHysteresis.AutoSize = true;
            this.lblHysteresis.Location = new System.Drawing.Point(130, 49);
            this.lblHysteresis.Name = "lblHysteresis";
            this.lblHysteresis.Size = new System.Drawing.Size(58, 13);
            this.lblHysteresis.TabIndex = 6;
            this.lblHysteresis.Text = "Hysteresis:";
            // 
            // txtThresholdTime
            // 
            this.txtThresholdTime.Location = new System.Drawing.Point(6, 65);
            this.txtThresholdTime.Name = "txtThresholdTime";
            this.txtThresholdTime.Size = new System.Drawing.Size(117, 20);
            this.txtThresholdTime.TabIndex = 5;
            this.txtThresholdTime.Text = "0";
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(321, 3);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(37, 13);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = "Value:";
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Location = new System.Drawing.Point(215, 3);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(54, 13);
            this.labelCondition.TabIndex = 4;
            this.labelCondition.Text = "Condition:";
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(109, 3);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(40, 13);
            this.labelResult.TabIndex = 4;
            this.labelResult.Text = "Result:";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Location = new System.Drawing.Point(3, 3);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(51, 13);
            this.labelFunction.TabIndex = 4;
            this.labelFunction.Text = "Function:";
            // 
            // lblThresholdTime
            // 
            this.lblThresholdTime.Location = new System.Drawing.Point(3, 49);
            this.lblThresholdTime.Name = "lblThresholdTime";
            this.lblThresholdTime.Size = new System.Drawing.Size(132, 13);
            this.lblThresholdTime.TabIndex = 4;
            this.lblThresholdTime.Text = "Threshold time (ms):";
            // 
            // txtThresholdTemp
            // 
            this.txtThresholdTemp.Location = new System.Drawing.Point(324, 20);
            this.txtThresholdTemp.Name = "txtThresholdTemp";
            this.txtThresholdTemp.Size = new System.Drawing.Size(64, 20);
            this.txtThresholdTemp.TabIndex = 3;
            this.txtThresholdTemp.Text = "0";
            // 
            // cboCondition
            // 
            this.cboCondition.DisplayMember = "FriendlyName";
            this.cboCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCondition.FormattingEnabled = true;
            this.cboCondition.Location = new System.Drawing.Point(218, 19);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Size = new System.Drawing.Size(100, 21);
            this.cboCondition.TabIndex = 2;
            // 
            // cboResult
            // 
            this.cboResult.DisplayMember = "FriendlyName";
            this.cboResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResult.FormattingEnabled = true;
            this.cboResult.Location = new System.Drawing.Point(112, 19);
            this.cboResult.Name = "cboResult";
            this.cboResult.Size = new System.Drawing.Size(100, 21);
            this.cboResult.TabIndex = 1;
            this.cboResult.SelectedIndexChanged += new System.EventHandler(this.cboResult_SelectedIndexChanged);
            // 
            // cboFunction
            // 
            this.cboFunction.DisplayMember = "FriendlyName";
            this.cboFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new System.Drawing.Point(6, 19);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new System.Drawing.Size(100, 21);
            this.cboFunction.TabIndex = 0;
            this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.cboFunction_SelectedIndexChanged);
            // 
            // tabPageDigitalInput
            // 
            this.tabPageDigitalInput.Controls.Add(this.cboInput);
            this.tabPageDigitalInput.Controls.Add(this.lblInput);
            this.tabPageDigitalInput.Controls.Add(this.chkHighVoltage);
            this.tabPageDigitalInput.Location = new System.Drawing.Point(4, 22);
            this.tabPageDigitalInput.Name = "tabPageDigitalInput";
            this.tabPageDigitalInput.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDigitalInput.Size = new System.Drawing.Size(398, 96);
            this.tabPageDigitalInput.TabIndex = 1;
            this.tabPageDigitalInput.Text = "Digital Input Alarm";
            this.tabPageDigitalInput.UseVisualStyleBackColor = true;
            // 
            // cboInput
            // 
            this.cboInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInput.FormattingEnabled = true;
            this.cboInput.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cboInput.Location = new System.Drawing.Point(11, 49);
            this.cboInput.Name = "cboInput";
            this.cboInput.Size = new System.Drawing.Size(71, 21);
            this.cboInput.TabIndex = 2;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(8, 33);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(34, 13);
            this.lblInput.TabIndex = 1;
            this.lblInput.Text = "Input:";
            // 
            // chkHighVoltage
            // 
            this.chkHighVoltage.AutoSize = true;
            this.chkHighVoltage.Location = new System.Drawing.Point(10, 9);
            this.chkHighVoltage.Name = "chkHighVoltage";
            this.chkHighVoltage.Size = new System.Drawing.Size(118, 17);
            this.chkHighVoltage.TabIndex = 0;
            this.chkHighVoltage.Text = "High voltage trigger";
            this.chkHighVoltage.UseVisualStyleBackColor = true;
            // 
            // tabPageTempSensor
            // 
            this.tabPageTempSensor.Controls.Add(this.txtTempSensorAlarmValue);
            this.tabPageTempSensor.Controls.Add(this.lblTempSensorValue);
            this.tabPageTempSensor.Controls.Add(this.txtTempSensorHysteresis);
            this.tabPageTempSensor.Controls.Add(this.lblTempSensorHysteresis);
            this.tabPageTempSensor.Controls.Add(this.txtTempSensorDuration);
            this.tabPageTempSensor.Controls.Add(this.lblTempSensorDuration);
            this.tabPageTempSensor.Controls.Add(this.chkConditionAbove);
            this.tabPageTempSensor.Location = new System.Drawing.Point(4, 22);
            this.tabPageTempSensor.Name = "tabPageTempSensor";
            this.tabPageTempSensor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTempSensor.Size = new System.Drawing.Size(398, 96);
            this.tabPageTempSensor.TabIndex = 2;
            this.tabPageTempSensor.Text = "Temp. Sensor Alarm";
            this.tabPageTempSensor.UseVisualStyleBackColor = true;
            // 
            // txtTempSensorAlarmValue
            // 
            this.txtTempSensorAlarmValue.Location = new System.Drawing.Point(255, 52);
            this.txtTempSensorAlarmValue.Name = "txtTempSensorAlarmValue";
            this.txtTempSensorAlarmValue.Size = new System.Drawing.Size(100, 20);
            this.txtTempSensorAlarmValue.TabIndex = 6;
            this.txtTempSensorAlarmValue.Text = "0";
            // 
            // lblTempSensorValue
            // 
            this.lblTempSensorValue.AutoSize = true;
            this.lblTempSensorValue.Location = new System.Drawing.Point(252, 36);
            this.lblTempSensorValue.Name = "lblTempSensorValue";
            this.lblTempSensorValue.Size = new System.Drawing.Size(37, 13);
            this.lblTempSensorValue.TabIndex = 5;
            this.lblTempSensorValue.Text = "Value:";
            // 
            // txtTempSensorHysteresis
            // 
            this.txtTempSensorHysteresis.Location = new System.Drawing.Point(134, 52);
            this.txtTempSensorHysteresis.Name = "txtTempSensorHysteresis";
            this.txtTempSensorHysteresis.Size = new System.Drawing.Size(100, 20);
            this.txtTempSensorHysteresis.TabIndex = 4;
            this.txtTempSensorHysteresis.Text = "0";
            // 
            // lblTempSensorHysteresis
            // 
            this.lblTempSensorHysteresis.AutoSize = true;
            this.lblTempSensorHysteresis.Location = new System.Drawing.Point(131, 36);
            this.lblTempSensorHysteresis.Name = "lblTempSensorHysteresis";
            this.lblTempSensorHysteresis.Size = new System.Drawing.Size(58, 13);
            this.lblTempSensorHysteresis.TabIndex = 3;
            this.lblTempSensorHysteresis.Text = "Hysteresis:";
            // 
            // txtTempSensorDuration
            // 
            this.txtTempSensorDuration.Location = new System.Drawing.Point(9, 52);
            this.txtTempSensorDuration.Name = "txtTempSensorDuration";
            this.txtTempSensorDuration.Size = new System.Drawing.Size(100, 20);
            this.txtTempSensorDuration.TabIndex = 2;
            this.txtTempSensorDuration.Text = "0";
            // 
            // lblTempSensorDuration
            // 
            this.lblTempSensorDuration.AutoSize = true;
            this.lblTempSensorDuration.Location = new System.Drawing.Point(6, 36);
            this.lblTempSensorDuration.Name = "lblTempSensorDuration";
            this.lblTempSensorDuration.Size = new System.Drawing.Size(72, 13);
            this.lblTempSensorDuration.TabIndex = 1;
            this.lblTempSensorDuration.Text = "Duration (ms):";
            // 
            // chkConditionAbove
            // 
            this.chkConditionAbove.AutoSize = true;
            this.chkConditionAbove.Location = new System.Drawing.Point(9, 6);
            this.chkConditionAbove.Name = "chkConditionAbove";
            this.chkConditionAbove.Size = new System.Drawing.Size(103, 17);
            this.chkConditionAbove.TabIndex = 0;
            this.chkConditionAbove.Text = "Condition above";
            this.chkConditionAbove.UseVisualStyleBackColor = true;
            // 
            // grpAlarmCondition
            // 
            this.grpAlarmCondition.Controls.Add(this.tabControl1);
            this.grpAlarmCondition.Location = new System.Drawing.Point(12, 12);
            this.grpAlarmCondition.Name = "grpAlarmCondition";
            this.grpAlarmCondition.Size = new System.Drawing.Size(419, 150);
            this.grpAlarmCondition.TabIndex = 0;
            this.grpAlarmCondition.TabStop = false;
            this.grpAlarmCondition.Text = "Alarm Condition";
            // 
            // grpAlarmAction
            // 
            this.grpAlarmAction.Controls.Add(this.txtPulseTime);
            this.grpAlarmAction.Controls.Add(this.cboMarkImage);
            this.grpAlarmAction.Controls.Add(this.lblMarkImage);
            this.grpAlarmAction.Controls.Add(this.lblPulseTime);
            this.grpAlarmAction.Controls.Add(this.cboDigOut);
            this.grpAlarmAction.Controls.Add(this.lblDigOut);
            this.grpAlarmAction.Controls.Add(this.chkActionStore);
            this.grpAlarmAction.Controls.Add(this.chkActionFTP);
            this.grpAlarmAction.Controls.Add(this.chkActionEmail);
            this.grpAlarmAction.Controls.Add(this.chkActionOverlay);
            this.grpAlarmAction.Controls.Add(this.chkActionDisableNUC);
            this.grpAlarmAction.Controls.Add(this.chkActionFlash);
            this.grpAlarmAction.Controls.Add(this.chkActionBeep);
            this.grpAlarmAction.Location = new System.Drawing.Point(13, 174);
            this.grpAlarmAction.Name = "grpAlarmAction";
            this.grpAlarmAction.Size = new System.Drawing.Size(418, 182);
            this.grpAlarmAction.TabIndex = 1;
            this.grpAlarmAction.TabStop = false;
            this.grpAlarmAction.Text = "Alarm Action";
            this.grpAlarmAction.Enter += new System.EventHandler(this.grpAlarmAction_Enter);
            // 
            // txtPulseTime
            // 
            this.txtPulseTime.Location = new System.Drawing.Point(210, 92);
            this.txtPulseTime.Name = "txtPulseTime";
            this.txtPulseTime.Size = new System.Drawing.Size(88, 20);
            this.txtPulseTime.TabIndex = 10;
            this.txtPulseTime.Text = "0";
            // 
            // cboMarkImage
            // 
            this.cboMarkImage.DisplayMember = "FriendlyName";
            this.cboMarkImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarkImage.FormattingEnabled = true;
            this.cboMarkImage.Location = new System.Drawing.Point(210, 153);
            this.cboMarkImage.Name = "cboMarkImage";
            this.cboMarkImage.Size = new System.Drawing.Size(88, 21);
            this.cboMarkImage.TabIndex = 12;
            // 
            // lblMarkImage
            // 
            this.lblMarkImage.AutoSize = true;
            this.lblMarkImage.Location = new System.Drawing.Point(207, 137);
            this.lblMarkImage.Name = "lblMarkImage";
            this.lblMarkImage.Size = new System.Drawing.Size(65, 13);
            this.lblMarkImage.TabIndex = 11;
            this.lblMarkImage.Text = "Mark image:";
            // 
            // lblPulseTime
            // 
            this.lblPulseTime.AutoSize = true;
            this.lblPulseTime.Location = new System.Drawing.Point(207, 76);
            this.lblPulseTime.Name = "lblPulseTime";
            this.lblPulseTime.Size = new System.Drawing.Size(80, 13);
            this.lblPulseTime.TabIndex = 9;
            this.lblPulseTime.Text = "Pulse time (ms):";
            // 
            // cboDigOut
            // 
            this.cboDigOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDigOut.FormattingEnabled = true;
            this.cboDigOut.Items.AddRange(new object[] {
            "None",
            "1",
            "2"});
            this.cboDigOut.Location = new System.Drawing.Point(210, 32);
            this.cboDigOut.Name = "cboDigOut";
            this.cboDigOut.Size = new System.Drawing.Size(88, 21);
            this.cboDigOut.TabIndex = 8;
            // 
            // lblDigOut
            // 
            this.lblDigOut.AutoSize = true;
            this.lblDigOut.Location = new System.Drawing.Point(207, 16);
            this.lblDigOut.Name = "lblDigOut";
            this.lblDigOut.Size = new System.Drawing.Size(47, 13);
            this.lblDigOut.TabIndex = 7;
            this.lblDigOut.Text = "Dig. out:";
            // 
            // chkActionStore
            // 
            this.chkActionStore.AutoSize = true;
            this.chkActionStore.Location = new System.Drawing.Point(9, 134);
            this.chkActionStore.Name = "chkActionStore";
            this.chkActionStore.Size = new System.Drawing.Size(82, 17);
            this.chkActionStore.TabIndex = 6;
            this.chkActionStore.Text = "Store image";
            this.chkActionStore.UseVisualStyleBackColor = true;
            // 
            // chkActionFTP
            // 
            this.chkActionFTP.AutoSize = true;
            this.chkActionFTP.Location = new System.Drawing.Point(9, 111);
            this.chkActionFTP.Name = "chkActionFTP";
            this.chkActionFTP.Size = new System.Drawing.Size(77, 17);
            this.chkActionFTP.TabIndex = 5;
            this.chkActionFTP.Text = "FTP image";
            this.chkActionFTP.UseVisualStyleBackColor = true;
            // 
            // chkActionEmail
            // 
            this.chkActionEmail.AutoSize = true;
            this.chkActionEmail.Location = new System.Drawing.Point(9, 88);
            this.chkActionEmail.Name = "chkActionEmail";
            this.chkActionEmail.Size = new System.Drawing.Size(85, 17);
            this.chkActionEmail.TabIndex = 4;
            this.chkActionEmail.Text = "E-mail image";
            this.chkActionEmail.UseVisualStyleBackColor = true;
            // 
            // chkActionOverlay
            // 
            this.chkActionOverlay.AutoSize = true;
            this.chkActionOverlay.Location = new System.Drawing.Point(9, 88);
            this.chkActionOverlay.Name = "chkActionOverlay";
            this.chkActionOverlay.Size = new System.Drawing.Size(98, 17);
            this.chkActionOverlay.TabIndex = 3;
            this.chkActionOverlay.Text = "Enable Overlay";
            this.chkActionOverlay.UseVisualStyleBackColor = true;
            this.chkActionOverlay.Visible = false;
            // 
            // chkActionDisableNUC
            // 
            this.chkActionDisableNUC.AutoSize = true;
            this.chkActionDisableNUC.Location = new System.Drawing.Point(9, 65);
            this.chkActionDisableNUC.Name = "chkActionDisableNUC";
            this.chkActionDisableNUC.Size = new System.Drawing.Size(87, 17);
            this.chkActionDisableNUC.TabIndex = 2;
            this.chkActionDisableNUC.Text = "Disable NUC";
            this.chkActionDisableNUC.UseVisualStyleBackColor = true;
            // 
            // chkActionFlash
            // 
            this.chkActionFlash.AutoSize = true;
            this.chkActionFlash.Location = new System.Drawing.Point(9, 42);
            this.chkActionFlash.Name = "chkActionFlash";
            this.chkActionFlash.Size = new System.Drawing.Size(51, 17);
            this.chkActionFlash.TabIndex = 1;
            this.chkActionFlash.Text = "Flash";
            this.chkActionFlash.UseVisualStyleBackColor = true;
            // 
            // chkActionBeep
            // 
            this.chkActionBeep.AutoSize = true;
            this.chkActionBeep.Location = new System.Drawing.Point(9, 19);
            this.chkActionBeep.Name = "chkActionBeep";
            this.chkActionBeep.Size = new System.Drawing.Size(51, 17);
            this.chkActionBeep.TabIndex = 0;
            this.chkActionBeep.Text = "Beep";
            this.chkActionBeep.UseVisualStyleBackColor = true;
            // 
            // chkActivate
            // 
            this.chkActivate.AutoSize = true;
            this.chkActivate.Location = new System.Drawing.Point(22, 371);
            this.chkActivate.Name = "chkActivate";
            this.chkActivate.Size = new System.Drawing.Size(93, 17);
            this.chkActivate.TabIndex = 2;
            this.chkActivate.Text = "Activate alarm";
            this.chkActivate.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(275, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AlarmForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(443, 414);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkActivate);
            this.Controls.Add(this.grpAlarmAction);
            this.Controls.Add(this.grpAlarmCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlarmForm";
            this.Load += new System.EventHandler(this.AlarmForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMeasAlarm.ResumeLayout(false);
            this.tabPageMeasAlarm.PerformLayout();
            this.tabPageDigitalInput.ResumeLayout(false);
            this.tabPageDigitalInput.PerformLayout();
            this.tabPageTempSensor.ResumeLayout(false);
            this.tabPageTempSensor.PerformLayout();
            this.grpAlarmCondition.ResumeLayout(false);
            this.grpAlarmAction.ResumeLayout(false);
            this.grpAlarmAction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
