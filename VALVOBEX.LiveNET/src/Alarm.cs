/*
 * Wraps one numbered camera alarm slot as an object that caches its settings locally and copies
 * them to and from the native alarms wrapper. Retrieve reads the common settings for the slot,
 * converts the native mark-image enum to this library's enum, then calls the subclass hook
 * DoRetrieve for type-specific fields. Apply writes them back the other way through DoApply and
 * ends with a Reinitialize of the native alarms. Property setters only change the cached fields,
 * so nothing reaches the camera until Apply runs. MeasurementFunctionAlarm and DigitalInputAlarm
 * add their own fields and a readable condition string, and both operations need a connected
 * camera.
 */
using System;
using VALVOBEX.LiveNET.Interfaces;
using VALVOBEX.LiveNET.Utilities;

namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// Base for the alarm kinds. The slot number, native wrapper and camera are held here for all
    /// subclasses, which supply DoRetrieve and DoApply and may override FriendlyCondition.
    /// </summary>
    public abstract class Alarm : IAlarm
    {
        /// <summary>
        /// The slot number passed to every native get and set call. Alarms numbers slots from 1,
        /// and ReplaceAlarmInList reassigns it through Index, which is why it is not readonly.
        /// </summary>
        protected int _index;
        /// <summary>
        /// Set once by the subclass constructor and sent by Apply as the slot's monitoring type, so
        /// a slot changes kind only when its object is replaced by one of another subclass.
        /// </summary>
        protected readonly Alarms.MonitoringType _type;
        /// <summary>
        /// Alarms passes the same wrapper instance to every alarm it creates, so all slots of a
        /// camera talk through one object and are told apart only by _index.
        /// </summary>
        protected readonly VALVOBEX.LiveWrapper.Alarms _alarms;
        protected readonly LiveCamera _camera;
        protected bool _active;
        protected bool _visualBeep;
        protected bool _audioBeep;
        protected bool _disableNuc;
        protected bool _enableOverlay;
        protected bool _storeImage;
        protected bool _mailImage;
        /// <summary>
        /// Holds this library's MarkImage value; Retrieve and Apply translate it to and from the
        /// native enum, where Off corresponds to the native None.
        /// </summary>
        protected Alarms.MarkImage _markImage;
        protected bool _sendImage;
        protected int _setDigitalOutput;
        protected int _pulseTime;
        protected bool _mailResult;
        /// <summary>
        /// Read by Retrieve and also overwritten by Alarms.NativeHandler when an alarm message
        /// arrives; Apply never writes it back to the camera.
        /// </summary>
        protected bool _trigged;
        /// <summary>
        /// Stays at the DateTime default until the first Retrieve or Apply completes, and after
        /// that records when the cache last synced with the camera.
        /// </summary>
        protected DateTime _timeStamp = new DateTime();

        /// <summary>
        /// No camera I/O happens here: every setting keeps its default value until Retrieve is
        /// called.
        /// </summary>
        public Alarm(int index, VALVOBEX.LiveWrapper.Alarms alarms, LiveCamera camera, Alarms.MonitoringType type)
        {
            _index = index;
            _alarms = alarms;
            _camera = camera;
            _type = type;
        }

        /// <summary>
        /// The base version returns an empty string; subclasses build their own text and may ignore
        /// the unit.
        /// </summary>
        public virtual string FriendlyCondition(TemperatureUnit unit)
        {
            return string.Empty;
        }

        /// <summary>
        /// Overwrites the cached settings with the camera's current values. All fields are read
        /// whether or not the slot is active. If the mark-image conversion throws, the fields read
        /// before it are already updated while the later ones and the timestamp keep their old
        /// values.
        /// </summary>
        public void Retrieve()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _active = _alarms.IsActive(_index);
            _visualBeep = _alarms.GetVisualBeep(_index);
            _audioBeep = _alarms.GetAudioBeep(_index);
            _disableNuc = _alarms.GetActionsDisableNuc(_index);
            _enableOverlay = _alarms.GetActionsEnableOverlay(_index);
            _storeImage = _alarms.GetActionsStoreImage(_index);
            _mailImage = _alarms.GetActionsMailImage(_index);

            // The native None becomes Off and the other three keep their names; any other native
            // value throws NotSupportedException and ends Retrieve at this point.
            VALVOBEX.LiveWrapper.Alarms.MarkImage markImage = _alarms.GetActionsMarkImage(_index);
            switch (markImage)
            {
                case VALVOBEX.LiveWrapper.Alarms.MarkImage.None:
                    _markImage = Alarms.MarkImage.Off;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MarkImage.Start:
                    _markImage = Alarms.MarkImage.Start;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MarkImage.Stop:
                    _markImage = Alarms.MarkImage.Stop;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MarkImage.Tag:
                    _markImage = Alarms.MarkImage.Tag;
                    break;

                default:
                    throw (new NotSupportedException("Invalid mark image mode"));
            }

            _sendImage = _alarms.GetActionsSendImage(_index);
            _setDigitalOutput = _alarms.GetActionsSetOutput(_index);
            _pulseTime = _alarms.GetActionsPulseTime(_index);
            _mailResult = _alarms.GetActionsMailResult(_index);
            _trigged = _alarms.IsTrigged(_index);

            // Runs after the common fields so subclass values come from the same slot; the
            // timestamp is set only if DoRetrieve returns without throwing.
            DoRetrieve();

            _timeStamp = DateTime.Now;
        }

        /// <summary>
        /// Pushes the cached settings to the camera. For an inactive alarm only the activation flag
        /// is written: actions, monitoring type and subclass settings stay as they are on the
        /// camera, DoApply is skipped and Reinitialize is not called.
        /// </summary>
        public void Apply()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            if (_active)
            {
                _alarms.SetVisualBeep(_index, _visualBeep);
                _alarms.SetAudioBeep(_index, _audioBeep);
                _alarms.SetActionsDisableNuc(_index, _disableNuc);
                _alarms.SetActionsEnableOverlay(_index, _enableOverlay);
                _alarms.SetActionsStoreImage(_index, _storeImage);
                _alarms.SetActionsMailImage(_index, _mailImage);

                VALVOBEX.LiveWrapper.Alarms.MarkImage markImage;
                // Reverse of the mapping in Retrieve, so a Retrieve followed by an Apply writes
                // back the same mark-image mode.
                switch (_markImage)
                {
                    case Alarms.MarkImage.Off:
                        markImage = VALVOBEX.LiveWrapper.Alarms.MarkImage.None;
                        break;

                    case Alarms.MarkImage.Tag:
                        markImage = VALVOBEX.LiveWrapper.Alarms.MarkImage.Tag;
                        break;

                    case Alarms.MarkImage.Start:
                        markImage = VALVOBEX.LiveWrapper.Alarms.MarkImage.Start;
                        break;

                    case Alarms.MarkImage.Stop:
                        markImage = VALVOBEX.LiveWrapper.Alarms.MarkImage.Stop;
                        break;
                    default:
                        throw (new NotSupportedException("Invalid mark image mode"));
                }

                _alarms.SetActionsMarkImage(_index, markImage);
                _alarms.SetActionsSendImage(_index, _sendImage);
                _alarms.SetActionsSetOutput(_index, _setDigitalOutput);
                _alarms.SetActionsPulseTime(_index, _pulseTime);
                _alarms.SetActionsMailResult(_index, _mailResult);
                
                VALVOBEX.LiveWrapper.Alarms.MonitoringType mType;
                // The type comes from _type, which the subclass fixed. The alias members of
                // MonitoringType share values with the three named here, so they land in the same
                // cases; only a value outside 0 to 2 reaches the default.
                switch(_type)
                {
                    case Alarms.MonitoringType.MeasurementFunction:
                        mType = VALVOBEX.LiveWrapper.Alarms.MonitoringType.MeasurementFunction;
                        break;

                    case Alarms.MonitoringType.DigitalInput:
                        mType = VALVOBEX.LiveWrapper.Alarms.MonitoringType.DigitalInput;
                        break;

                    case Alarms.MonitoringType.TemperatureSensor:
                        mType = VALVOBEX.LiveWrapper.Alarms.MonitoringType.TemperatureSensor;
                        break;

                    default:
                        throw (new NotSupportedException("Invalid monitoring type"));
                }

                _alarms.SetMonitoringType(_index, mType);
                // Activation is sent before DoApply, so the subclass settings are written to a
                // slot that is already switched on.
                _alarms.Activate(_index, _active);

                // DoApply writes the type-specific fields; if one of its conversions throws,
                // everything set above has already reached the camera and Reinitialize below is
                // not reached.
                DoApply();

                // Called once, after every set call including the subclass ones, and only on the
                // active path.
                _alarms.Reinitialize();
            }
            else
            {
                // Sends false to turn the slot off without touching any other stored setting.
                _alarms.Activate(_index, _active);
            }

            // Updated on both paths, so an Apply that only deactivated the alarm still counts as a
            // sync.
            _timeStamp = DateTime.Now;
        }

        // Properties

        public int Index
        {
            get
            {
                return _index;
            }

            // Changing Index only points later Retrieve and Apply calls at a different slot; no
            // setting is copied or moved.
            set
            {
                _index = value;
            }
        }

        public Alarms.MonitoringType Type
        {
            get
            {
                return _type;
            }
        }

        public string FriendlyName
        {
            get
            {
                // For example, index 3 gives "Alarm 3".
                return $"Alarm {_index}";
            }
        }

        public bool Active
        {
            get
            {
                return _active;
            }
            // Clearing Active and then calling Apply switches the slot off and leaves its other
            // camera settings unwritten.
            set
            {
                _active = value;
            }
        }

        public bool VisualBeep
        {
            get
            {
                return _visualBeep;
            }
            set
            {
                _visualBeep = value;
            }
        }

        public bool AudioBeep
        {
            get
            {
                return _audioBeep;
            }
            set
            {
                _audioBeep = value;
            }
        }

        public bool DisableNuc
        {
            get
            {
                return _disableNuc;
            }
            set
            {
                _disableNuc = value;
            }
        }

        public bool EnableOverlay
        {
            get
            {
                return _enableOverlay;
            }
            set
            {
                _enableOverlay = value;
            }
        }

        public bool StoreImage
        {
            get
            {
                return _storeImage;
            }
            set
            {
                _storeImage = value;
            }
        }

        public bool MailImage
        {
            get
            {
                return _mailImage;
            }
            set
            {
                _mailImage = value;
            }
        }

        public Alarms.MarkImage MarkImage
        {
            get
            {
                return _markImage;
            }
            // Any member can be stored; a value outside the four named members makes the next
            // Apply on an active alarm throw NotSupportedException.
            set
            {
                _markImage = value;
            }
        }

        public bool SendImage
        {
            get
            {
                return _sendImage;
            }
            set
            {
                _sendImage = value;
            }
        }

        public int SetDigitalOutput
        {
            get
            {
                return _setDigitalOutput;
            }
            // Passed unchanged to SetActionsSetOutput on Apply; no range check is made here.
            set
            {
                _setDigitalOutput = value;
            }
        }

        public int PulseTime
        {
            get
            {
                return _pulseTime;
            }
            // Passed unchanged to SetActionsPulseTime on Apply; no range check is made here.
            set
            {
                _pulseTime = value;
            }
        }

        public bool MailResult
        {
            get
            {
                return _mailResult;
            }
            set
            {
                _mailResult = value;
            }
        }

        public bool Trigged
        {
            get
            {
                return _trigged;
            }
            // Public code and Alarms.NativeHandler can both set this; the value lives only in the
            // cache because Apply never sends it.
            set
            {
                _trigged = value;
            }
        }

        public DateTime TimeStamp
        {
            // Local time from DateTime.Now, taken at the end of the last successful Retrieve or
            // Apply.
            get
            {
                return _timeStamp;
            }
        }

        // Internal methods
        protected abstract void DoRetrieve();
        /// <summary>
        /// DoRetrieve runs at the end of Retrieve, before the timestamp is set. DoApply runs only
        /// when Apply finds the alarm active, after Activate and before Reinitialize.
        /// </summary>
        protected abstract void DoApply();
    }

    /// <summary>
    /// Alarm on the result of a camera measurement function compared with a threshold; its
    /// monitoring type is always MeasurementFunction.
    /// </summary>
    public class MeasurementFunctionAlarm : Alarm
    {
        private uint _duration;
        private double _hysteresis;
        private int _measurementFunctionId;
        private Alarms.MeasurementResultType _measurementResultType;
        private Alarms.MeasurementFunctionType _measurementFunctionType;
        /// <summary>
        /// Stored and sent to the camera as the raw camera value; only FriendlyCondition converts
        /// it from Kelvin for display.
        /// </summary>
        private double _measurementThresholdTemperature;
        private Alarms.AlarmType _alarmType;

        /// <summary>
        /// Internal, so outside code gets instances from Alarms, either through RetrieveAlarms or
        /// CreateMeasurementFunctionAlarm.
        /// </summary>
        internal MeasurementFunctionAlarm(int index, VALVOBEX.LiveWrapper.Alarms alarms, LiveCamera camera) : base(index, alarms, camera, Alarms.MonitoringType.MeasurementFunction)
        {
        }

        public uint Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                _duration = value;
            }
        }

        public double Hysteresis
        {
            get
            {
                return _hysteresis;
            }
            set
            {
                _hysteresis = value;
            }
        }

        public int MeasurementFunctionId
        {
            get
            {
                return _measurementFunctionId;
            }
            set
            {
                _measurementFunctionId = value;
            }
        }

        public Alarms.MeasurementResultType MeasurementResultType
        {
            get
            {
                return _measurementResultType;
            }
            set
            {
                _measurementResultType = value;
            }
        }

        public Alarms.MeasurementFunctionType MeasurementFunctionType
        {
            get
            {
                return _measurementFunctionType;
            }
            set
            {
                _measurementFunctionType = value;
            }
        }

        public double MeasurementThresholdTemperature
        {
            get
            {
                return _measurementThresholdTemperature;
            }
            set
            {
                _measurementThresholdTemperature = value;
            }
        }

        public Alarms.AlarmType AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                _alarmType = value;
            }
        }

        /// <summary>
        /// Builds "function id result comparison value". For example, Diff 1 with ValueT, Above and
        /// a threshold of 5 gives "Diff 1  &gt; 5.0", with two spaces because ValueT contributes an
        /// empty word.
        /// </summary>
        public override string FriendlyCondition(TemperatureUnit unit)
        {
            string measFuncType;
            switch (_measurementFunctionType)
            {
                case Alarms.MeasurementFunctionType.Spot:
                    measFuncType = "Spot";
                    break;

                case Alarms.MeasurementFunctionType.Box:
                    measFuncType = "Box";
                    break;

                case Alarms.MeasurementFunctionType.Diff:
                    measFuncType = "Diff";
                    break;

                // Circle, Line, RefTemp and Script all show as "Unknown" here, although the Get
                // and Set conversions accept them.
                default:
                    measFuncType = "Unknown";
                    break;
            }

            string resultType;
            switch (_measurementResultType)
            {
                case Alarms.MeasurementResultType.ValueT:
                    resultType = string.Empty;
                    break;

                case Alarms.MeasurementResultType.MaxT:
                    resultType = "Max";
                    break;

                case Alarms.MeasurementResultType.MinT:
                    resultType = "Min";
                    break;

                case Alarms.MeasurementResultType.AverageT:
                    resultType = "Average";
                    break;

                case Alarms.MeasurementResultType.StdDevT:
                    resultType = "StdDev";
                    break;

                case Alarms.MeasurementResultType.MedianT:
                    resultType = "Median";
                    break;

                case Alarms.MeasurementResultType.IsoCoverageT:
                    resultType = "IsoCoverage";
                    break;

                // Unlisted values also give an empty word, so they look the same as ValueT in the
                // output.
                default:
                    resultType = string.Empty;
                    break;
            }

            string alarmType;
            switch (_alarmType)
            {
                case Alarms.AlarmType.Below:
                    alarmType = "<";
                    break;

                case Alarms.AlarmType.Above:
                    alarmType = ">";
                    break;

                case Alarms.AlarmType.Match:
                    alarmType = "=";
                    break;

                default:
                    // Reached only for a value outside Below, Above and Match.
                    alarmType = "?";
                    break;
            }

            double degree = _measurementThresholdTemperature;
            // Diff functions and IsoCoverage results show the stored number unconverted. For the
            // others the Kelvin value is converted only for Celsius or Fahrenheit; any other unit
            // also leaves it as stored.
            if (_measurementFunctionType != Alarms.MeasurementFunctionType.Diff &&
                _measurementResultType != Alarms.MeasurementResultType.IsoCoverageT)
            {
                switch (unit)
                {
                    case TemperatureUnit.Celsius:
                        degree = Temperature.KelvinToCelsius(_measurementThresholdTemperature);
                        break;

                    case TemperatureUnit.Fahrenheit:
                        degree = Temperature.KelvinToFahrenheit(_measurementThresholdTemperature);
                        break;
                }
            }

            // "F1" rounds to one decimal and uses the current culture's decimal separator.
            return $"{measFuncType} {_measurementFunctionId} {resultType} {alarmType} {degree.ToString("F1")}";
        }

        /// <summary>
        /// Each enum read goes through a converter that throws a plain Exception on an unknown
        /// native value, leaving the fields read before it updated and those after it unchanged.
        /// </summary>
        protected override void DoRetrieve()
        {
            _duration = _alarms.GetDuration(_index);
            _hysteresis = _alarms.GetHysteresis(_index);
            _measurementFunctionId = _alarms.GetMeasurementFunctionId(_index);
            _measurementResultType = GetMeasurementResultType();
            _measurementFunctionType = GetMeasurementFunctionType();
            _measurementThresholdTemperature = _alarms.GetMeasurementThresholdTemperature(_index);
            _alarmType = GetAlarmType();
        }

        /// <summary>
        /// Writes in the same order as DoRetrieve reads; a throwing converter stops the sequence
        /// after the earlier sets have already gone to the camera.
        /// </summary>
        protected override void DoApply()
        {
            _alarms.SetDuration(_index, _duration);
            _alarms.SetHysteresis(_index, _hysteresis);
            _alarms.SetMeasurementFunctionId(_index, _measurementFunctionId);
            SetMeasurementResultType();
            SetMeasurementFunctionType();
            _alarms.SetMeasurementThresholdTemperature(_index, _measurementThresholdTemperature);
            SetAlarmType();
        }

        /// <summary>
        /// One-to-one mapping by member name; the library's alias members are never produced, only
        /// the seven primary names.
        /// </summary>
        private Alarms.MeasurementResultType GetMeasurementResultType()
        {
            VALVOBEX.LiveWrapper.Alarms.MeasurementResultType resultType = _alarms.GetMeasurementResultType(_index);
            Alarms.MeasurementResultType returnType;
            switch (resultType)
            {
                case LiveWrapper.Alarms.MeasurementResultType.ValueT:
                    returnType = Alarms.MeasurementResultType.ValueT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.MaxT:
                    returnType = Alarms.MeasurementResultType.MaxT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.MinT:
                    returnType = Alarms.MeasurementResultType.MinT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.AverageT:
                    returnType = Alarms.MeasurementResultType.AverageT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.StdDevT:
                    returnType = Alarms.MeasurementResultType.StdDevT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.MedianT:
                    returnType = Alarms.MeasurementResultType.MedianT;
                    break;

                case LiveWrapper.Alarms.MeasurementResultType.IsoCoverageT:
                    returnType = Alarms.MeasurementResultType.IsoCoverageT;
                    break;

                default:
                    throw (new Exception("Alarm.GetMeasurementResultType failed. Unknown type"));
            }

            return returnType;
        }

        /// <summary>
        /// Alias members such as Max or Median share values with the primary names and so hit the
        /// same cases.
        /// </summary>
        private void SetMeasurementResultType()
        {
            VALVOBEX.LiveWrapper.Alarms.MeasurementResultType resultType;
            switch (_measurementResultType)
            {
                case Alarms.MeasurementResultType.ValueT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.ValueT;
                    break;

                case Alarms.MeasurementResultType.MaxT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.MaxT;
                    break;

                case Alarms.MeasurementResultType.MinT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.MinT;
                    break;

                case Alarms.MeasurementResultType.AverageT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.AverageT;
                    break;

                case Alarms.MeasurementResultType.StdDevT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.StdDevT;
                    break;

                case Alarms.MeasurementResultType.MedianT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.MedianT;
                    break;

                case Alarms.MeasurementResultType.IsoCoverageT:
                    resultType = VALVOBEX.LiveWrapper.Alarms.MeasurementResultType.IsoCoverageT;
                    break;

                default:
                    throw (new Exception("Alarm.SetMeasurementResultType failed. Unknown type"));
            }
            
            _alarms.SetMeasurementResultType(_index, resultType);
        }

        /// <summary>
        /// Accepts all seven native function types, unlike FriendlyCondition, which has display
        /// names for only three.
        /// </summary>
        private Alarms.MeasurementFunctionType GetMeasurementFunctionType()
        {
            VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType funcType = _alarms.GetMeasurementFunctionType(_index);
            LiveNET.Alarms.MeasurementFunctionType returnType;
            switch (funcType)
            {
                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Spot:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Spot;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Box:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Box;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Circle:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Circle;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Line:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Line;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.RefTemp:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.RefTemp;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Diff:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Diff;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Script:
                    returnType = LiveNET.Alarms.MeasurementFunctionType.Script;
                    break;

                default:
                    throw (new Exception("Alarm.GetMeasurementFunctionType failed. Unknown type"));
            }

            return returnType;
        }

        /// <summary>
        /// Throws a plain Exception for any value outside the seven members, after SetDuration,
        /// SetHysteresis, SetMeasurementFunctionId and SetMeasurementResultType have already been
        /// sent by DoApply.
        /// </summary>
        private void SetMeasurementFunctionType()
        {
            VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType funcType;
            switch (_measurementFunctionType)
            {
                case Alarms.MeasurementFunctionType.Spot:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Spot;
                    break;

                case Alarms.MeasurementFunctionType.Box:
                     funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Box;
                    break;

                case Alarms.MeasurementFunctionType.Circle:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Circle;
                    break;

                case Alarms.MeasurementFunctionType.Line:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Line;
                    break;

                case Alarms.MeasurementFunctionType.RefTemp:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.RefTemp;
                    break;

                case Alarms.MeasurementFunctionType.Diff:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Diff;
                    break;

                case Alarms.MeasurementFunctionType.Script:
                    funcType = VALVOBEX.LiveWrapper.Alarms.MeasurementFunctionType.Script;
                    break;

                default:
                    throw (new Exception("Alarm.SetMeasurementFunctionType failed. Unknown type"));
            }

            _alarms.SetMeasurementFunctionType(_index, funcType);
        }

        /// <summary>
        /// Only Below, Above and Match are accepted; anything else throws and ends DoRetrieve
        /// before the alarm type is cached.
        /// </summary>
        private Alarms.AlarmType GetAlarmType()
        {
            VALVOBEX.LiveWrapper.Alarms.AlarmType alarmType = _alarms.GetAlarmType(_index);
            Alarms.AlarmType returnType;
            switch (alarmType)
            {
                case VALVOBEX.LiveWrapper.Alarms.AlarmType.Below:
                    returnType = Alarms.AlarmType.Below;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.AlarmType.Above:
                    returnType = Alarms.AlarmType.Above;
                    break;

                case VALVOBEX.LiveWrapper.Alarms.AlarmType.Match:
                    returnType = Alarms.AlarmType.Match;
                    break;

                default:
                    throw (new Exception("Alarm.GetAlarmType failed. Unknown type"));
            }

            return returnType;
        }

        private void SetAlarmType()
        {
            VALVOBEX.LiveWrapper.Alarms.AlarmType alarmType;
            switch (_alarmType)
            {
                case Alarms.AlarmType.Below:
                    alarmType = VALVOBEX.LiveWrapper.Alarms.AlarmType.Below;
                    break;

                case Alarms.AlarmType.Above:
                    alarmType = VALVOBEX.LiveWrapper.Alarms.AlarmType.Above;
                    break;

                case Alarms.AlarmType.Match:
                    alarmType = VALVOBEX.LiveWrapper.Alarms.AlarmType.Match;
                    break;
                
                default:
                    throw (new Exception("Alarm.SetAlarmType failed. Unknown type"));
            }

            _alarms.SetAlarmType(_index, alarmType);
        }
    }

    /// <summary>
    /// Alarm driven by a digital input line; its monitoring type is always DigitalInput.
    /// </summary>
    public class DigitalInputAlarm : Alarm
    {
        private int _inputNumber;
        private bool _highVoltageTrigger;

        internal DigitalInputAlarm(int index, VALVOBEX.LiveWrapper.Alarms alarms, LiveCamera camera) : base(index, alarms, camera, Alarms.MonitoringType.DigitalInput)
        {
        }

        public int InputNumber
        {
            get
            {
                return _inputNumber;
            }
            set
            {
                _inputNumber = value;
            }
        }

        public bool HighVoltageTrigger
        {
            get
            {
                return _highVoltageTrigger;
            }
            set
            {
                _highVoltageTrigger = value;
            }
        }

        /// <summary>
        /// The unit is ignored. Input 2 with HighVoltageTrigger set gives "Dig Input 2 High".
        /// </summary>
        public override string FriendlyCondition(TemperatureUnit unit)
        {
            return $"Dig Input {InputNumber} {(HighVoltageTrigger ? "High" : "Low")}";
        }

        /// <summary>
        /// Both values come straight from the wrapper with no conversion, so this hook cannot throw
        /// a conversion error.
        /// </summary>
        protected override void DoRetrieve()
        {
            _inputNumber = _alarms.GetDigitalInputNumber(_index);
            _highVoltageTrigger = _alarms.GetDigitalInputHighVoltageTrig(_index);
        }

        /// <summary>
        /// Writes the input number and the trigger level unchanged; Apply calls Reinitialize after
        /// this.
        /// </summary>
        protected override void DoApply()
        {
            _alarms.SetDigitalInputNumber(_index, _inputNumber);
            _alarms.SetDigitalInputHighVoltageTrig(_index, _highVoltageTrigger);
        }
    }
}
