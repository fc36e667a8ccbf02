/*
 * Keeps one temperature-sensor alarm's settings in local fields. DoRetrieve reads all four
 * settings from the LiveWrapper.Alarms entry at _index, the properties edit only these local
 * copies, and DoApply writes all four back in the same order. FriendlyCondition renders the
 * threshold as short text in the requested unit.
 */
using VALVOBEX.LiveNET.Utilities;

namespace VALVOBEX.LiveNET
{
    public class TemperatureSensorAlarm : Alarm
    {
        /// <summary>
        /// Fixes the monitoring type passed to the base Alarm as TemperatureSensor.
        /// </summary>
        internal TemperatureSensorAlarm(int index, LiveWrapper.Alarms alarms, LiveCamera camera) : base(index, alarms, camera, Alarms.MonitoringType.TemperatureSensor) { }

        private bool _conditionAbove;
        /// <summary>
        /// Setters change only the cached field; the camera sees the change only when DoApply runs.
        /// </summary>
        public bool ConditionAbove
        {
            get { return _conditionAbove; }
            set { _conditionAbove = value; }
        }

        private double _hysteresis;
        public double Hysteresis
        {
            get { return _hysteresis; }
            set { _hysteresis = value; }
        }

        private uint _duration;
        public uint Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        private double _value;
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Value is passed to the Kelvin converters, and any unit other than Celsius or Fahrenheit
        /// leaves it unconverted. F1 gives one decimal, e.g. a converted 21.04 with ConditionAbove
        /// true yields "Temp Sensor &gt; 21.0".
        /// </summary>
        public override string FriendlyCondition(TemperatureUnit unit)
        {
            var unitConversion = Value;
            switch (unit)
            {
                case TemperatureUnit.Celsius:
                    unitConversion = Temperature.KelvinToCelsius(Value);
                    break;
                case TemperatureUnit.Fahrenheit:
                    unitConversion = Temperature.KelvinToFahrenheit(Value);
                    break;
            }

            // The text shows only ">" or "<"; hysteresis and duration are not included.
            var condition = ConditionAbove ? ">" : "<";

            return string.Format("Temp Sensor {0} {1}", condition, unitConversion.ToString("F1"));
        }

        protected override void DoRetrieve()
        {
            // Assigns the fields directly, so the property setters are bypassed.
            _conditionAbove = _alarms.GetTempSensorConditionAbove(_index);
            _hysteresis = _alarms.GetTempSensorHysteresis(_index);
            _duration = _alarms.GetTempSensorDuration(_index);
            _value = _alarms.GetTempSensorValue(_index);
        }

        protected override void DoApply()
        {
            _alarms.SetTempSensorConditionAbove(_index, _conditionAbove);
            _alarms.SetTempSensorHysteresis(_index, _hysteresis);
            _alarms.SetTempSensorDuration(_index, _duration);
            _alarms.SetTempSensorValue(_index, _value);
        }
    }
}
