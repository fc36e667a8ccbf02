/*
 * Owns the alarm objects for one camera and passes native alarm notifications on to .NET
 * subscribers. RetrieveAlarms rebuilds the list by reading each slot's monitoring type and
 * creating the matching Alarm subclass, so list position i holds slot i+1. Register and Unregister
 * switch native notification delivery on and off, while the constructor and Dispose attach and
 * detach the handler that parses each message, updates the matching alarm's Trigged flag and
 * raises Alarm. The nested enums are the public counterparts of the native wrapper enums.
 */
using System;
using System.Collections.Generic;
using VALVOBEX.LiveNET.Interfaces;

namespace VALVOBEX.LiveNET
{
    public class Alarms : IDisposable
    {
        public enum MarkImage
        {
            Off = 0,
            Tag = 1,
            Start = 2,
            Stop = 3
        }

        public enum MonitoringType
        {
            MeasurementFunction = 0,
            DigitalInput = 1,
            TemperatureSensor = 2,
            /// <summary>
            /// The alias members share values with the primary ones, so DigInput equals
            /// DigitalInput and every switch in Alarm treats them identically.
            /// </summary>
            DigInput = DigitalInput, Measurement = MeasurementFunction // names 005 uses
            , MonitoringTypeMeasurementFunction = MeasurementFunction, MonitoringTypeDigitalInput = DigitalInput, MonitoringTypeTmpScene = TemperatureSensor // names 002 uses
        }

        public enum AlarmType
        {
            Below = 0,
            Above = 1,
            Match = 2
        }

        public enum MeasurementResultType
        {
            ValueT = 0,
            MaxT = 1,
            MinT = 2,
            AverageT = 3,
            StdDevT = 4,
            MedianT = 5,
            IsoCoverageT = 6,
            /// <summary>
            /// The aliases share values; for example, MeasurementResultTypeDistance is the same
            /// value as IsoCoverageT and MaxTemperature is the same as MaxT.
            /// </summary>
            Value = ValueT, Max = MaxT, Min = MinT, Average = AverageT, Std = StdDevT, Median = MedianT, ISO_Coverage = IsoCoverageT, MeasurementResultTypeTemperature = ValueT, MeasurementResultTypeDistance = IsoCoverageT, MaxTemperature = MaxT // names 002 uses
        }

        public enum MeasurementFunctionType
        {
            Spot = 0,
            Box = 1,
            Circle = 2,
            Line = 3,
            RefTemp = 4,
            Diff = 5,
            Script = 6,
            /// <summary>
            /// The aliases share values; Threshold equals DeltaTemperature, which equals Diff, so
            /// all three are 5.
            /// </summary>
            MeasurementFunctionTypeSpot = Spot, MeasurementFunctionTypeBox = Box, MeasurementFunctionTypeDiff = Diff, MeasurementFunctionTypeRefTemp = RefTemp, DeltaTemperature = Diff, Threshold = DeltaTemperature // names 002 uses
        }

        private readonly VALVOBEX.LiveWrapper.Alarms _alarms;
        private readonly LiveCamera _camera;

        /// <summary>
        /// Empty until RetrieveAlarms runs; NativeHandler indexes into it, so a message arriving
        /// before then fails the lookup and is dropped.
        /// </summary>
        private List<IAlarm> _alarmList = new List<IAlarm>();

        public Alarms(VALVOBEX.LiveWrapper.Alarms alarms, LiveCamera camera)
        {
            _alarms = alarms;
            // Subscribing here only hooks the C# handler; messages also need Register to be called
            // on a connected camera.
            _alarms.NativeAlarm += NativeHandler;
            _camera = camera;
        }

        public void Dispose()
        {
            // Detaches the handler so this object no longer receives native messages; the list is
            // left as it is.
            _alarms.NativeAlarm -= NativeHandler;
        }

        public event EventHandler<AlarmEventArgs> Alarm;

        public List<IAlarm> AlarmList
        {
            get
            {
                return _alarmList;
            }
        }

        public void Register()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _alarms.RegisterNativeHandler();
        }

        public void Unregister()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _alarms.UnRegisterNativeHandler();
        }

        public void RetrieveAlarms()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _alarmList.Clear();
            // Slots run from 1 to max inclusive; a max of 0 leaves the list empty.
            int max = _alarms.GetMaximumNumberOfAlarms();
            for (int index = 1; index <= max; index++)
            {
                switch(_alarms.GetMonitoringType(index))
                {
                    case VALVOBEX.LiveWrapper.Alarms.MonitoringType.MeasurementFunction:
                        MeasurementFunctionAlarm measurmentFunctionAlarm = new MeasurementFunctionAlarm(index, _alarms, _camera);
                        measurmentFunctionAlarm.Retrieve();
                        _alarmList.Add(measurmentFunctionAlarm);
                        break;

                    case VALVOBEX.LiveWrapper.Alarms.MonitoringType.DigitalInput:
                        DigitalInputAlarm digitalInputAlarm = new DigitalInputAlarm(index, _alarms, _camera);
                        digitalInputAlarm.Retrieve();
                        _alarmList.Add(digitalInputAlarm);
                        break;

                    case VALVOBEX.LiveWrapper.Alarms.MonitoringType.TemperatureSensor:
                        TemperatureSensorAlarm temperatureSensorAlarm = new TemperatureSensorAlarm(index, _alarms, _camera);
                        temperatureSensorAlarm.Retrieve();
                        _alarmList.Add(temperatureSensorAlarm);
                        break;

                    default:
                        // Throws for a type outside the three handled ones, leaving the slots
                        // before it already in the list.
                        throw (new Exception("RetrieveAlarms failed. Unknown type"));
                }
            }
        }

        /// <summary>
        /// Relies on the list order built by RetrieveAlarms: an old alarm with Index 3 sits at
        /// position 2, and the new alarm takes Index 3 and that position. The camera is unchanged
        /// until newAlarm.Apply is called.
        /// </summary>
        public void ReplaceAlarmInList(IAlarm oldAlarm, IAlarm newAlarm)
        {
            newAlarm.Index = oldAlarm.Index;
            int index = oldAlarm.Index - 1;
            _alarmList.RemoveAt(index);
            _alarmList.Insert(index, newAlarm);
        }

        /// <summary>
        /// The new alarm gets index 0 from default(int) and is not added to the list; it needs a
        /// real slot, for example through ReplaceAlarmInList, before Retrieve or Apply.
        /// </summary>
        public MeasurementFunctionAlarm CreateMeasurementFunctionAlarm()
        {
            return new MeasurementFunctionAlarm(default(int), _alarms, _camera);
        }

        public DigitalInputAlarm CreateDigitalInputAlarm()
        {
            return new DigitalInputAlarm(default(int), _alarms, _camera);
        }

        public TemperatureSensorAlarm CreateTemperatureSensorAlarm()
        {
            return new TemperatureSensorAlarm(default(int), _alarms, _camera);
        }

        // Internal methods

        private void NativeHandler(string message)
        {
            try
            {
                AlarmEvent alarmEvent = AlarmEvent.CreateFromMessage(message);
                // Message Id 1 maps to position 0; an Id of 0 or one past the list throws
                // ArgumentOutOfRangeException, which the catch below absorbs.
                int loc = (alarmEvent.Id - 1);
                IAlarm alarm = _alarmList[loc];
                // Only the cached flag changes; no other setting is re-read from the camera.
                alarm.Trigged = alarmEvent.Trigged;

                OnAlarm(new AlarmEventArgs(alarmEvent));
            }
            catch (Exception)
            {
                // Any exception from parsing, the lookup or a subscriber's handler ends here, so a
                // bad message raises no event and the native caller sees no error.
                return;
            }
        }

        protected virtual void OnAlarm(AlarmEventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a null reference.
            EventHandler<AlarmEventArgs> handler = Alarm;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
