/*
 * Wraps a native alarm table, reached through a raw pointer, as pairs of getter and setter calls
 * keyed by alarm index. Each call forwards straight to a Module1 function. The settings cover what
 * an alarm watches, its condition, its timing and its actions. Enum values cross the boundary as
 * plain ints and are cast on the way in and out without range checks. Alarm messages travel the
 * other way: RegisterNativeHandler gives the native side a function pointer to OnNativeAlarm,
 * which turns each message into a string and raises the public NativeAlarm delegate.
 * UnRegisterNativeHandler stops that flow and frees the GC handle. Dispose releases nothing
 * native.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Receives the alarm text after OnNativeAlarm has converted the native message. Handlers run
    /// on whatever thread the native side calls back on.
    /// </summary>
    public delegate void AlarmHandler(String message);

    /// Alarms
    /// <summary>
    /// Wrapper class for managing alarms.
    /// </summary>
    unsafe public class Alarms : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "alarms"> Native alarms object </param>
        public unsafe Alarms(SWPlatform.Live.Alarms* alarms)
        {
            // The pointer is stored as given, with no null check. Every later call forwards it
            // unchanged, and this class never deletes it.
            alarms_ = alarms;
        }
        #endregion //constructor

        #region nested types

        /// <summary>
        /// Type definition specifying allowed alarm types.
        /// Below:
        /// Above:
        /// Match:
        /// </summary>
        public enum AlarmType
        {
            /// <summary>
            /// SetAlarmType sends these as ints and GetAlarmType casts them back. A native value
            /// outside 0 to 2 therefore arrives as an unnamed AlarmType value instead of raising an
            /// error.
            /// </summary>
            Below = 0,
            Above = 1,
            Match = 2
        }
        /// <summary>
        /// Type definition specifying what the system should do when the alarm is triggered.
        /// Tag:
        /// Start:
        /// Stop:
        /// </summary>
        public enum MarkImage
        {
            /// <summary>
            /// None is declared as an alias of Off. Both names send 0 through SetActionsMarkImage
            /// and compare equal when read back.
            /// </summary>
            Off = 0,
            Tag = 1,
            Start = 2,
            Stop = 3,
            None = Off,
        }
        /// <summary>
        /// Type definition specifying measurement object functions.
        /// Spot: get the temperature data from a spot
        /// Box: get the temperature data from a box
        /// Circle Get: the temperature data from a circle
        /// Line: Get the temperature data from a line
        /// RefTemp: Get the temperature data from a reference
        /// Diff: Get the temperature data from a diff
        /// Script: Get the temperature data from a script
        /// </summary>
        public enum MeasurementFunctionType
        {
            /// <summary>
            /// Numbered 0 to 6 in the same order as Diffs.MeasurementFunctionType. Here the value
            /// reaches the native alarm calls by a plain int cast, while Diffs converts its own
            /// enum through Module1 helpers.
            /// </summary>
            Spot = 0, Box = 1, Circle = 2, Line = 3,
            RefTemp = 4, Diff = 5, Script = 6
        }
        /// <summary>
        /// Type definition specifying measurement result properties for alarm handling.
        ///  ValueT:
        ///  MaxT:
        ///  MinT:
        ///  AverageT:
        ///  StdDevT:
        ///  MedianT:
        ///  IsoCoverageT:
        /// </summary>
        public enum MeasurementResultType
        {
            /// <summary>
            /// Uses the same 0 to 6 numbering as Diffs.MeasurementResultType but has none of its
            /// upper-case aliases. Values cross by int cast.
            /// </summary>
            ValueT = 0, MaxT = 1, MinT = 2, AverageT = 3,
            StdDevT = 4, MedianT = 5, IsoCoverageT = 6
        };
        /// <summary>
        /// Type definition specifying what signal to watch for an alarm.
        /// MeasurementFunction: a measurement object function such as spot, box, circle, line etc.
        /// DigitalInput: The digital input channel on the camera (ie unit 1 channel 1).
        /// TemperatureSensor: a sensor that can measure temperature (often found in outdoor housings for cameras).
        /// </summary>
        public enum MonitoringType
        {
            /// <summary>
            /// The measurement-function, digital-input and temperature-sensor settings below all
            /// sit side by side with their own setters. Changing the monitoring type through the
            /// wrapper leaves the other groups untouched.
            /// </summary>
            MeasurementFunction = 0, DigitalInput = 1, TemperatureSensor = 2
        }


        #endregion //nested types

        #region public methods

        /// <summary>
        /// Returns the alarm count the native side reports. None of the index methods below checks
        /// its index against this count, so range handling is left to the native calls.
        /// </summary>
        public unsafe int GetMaximumNumberOfAlarms()
        {
            int result = Module1.AlarmsGetMaximumNumberOfAlarms(alarms_);
            return result;
        }

        /// <summary>
        /// Index and flag go through unchanged, so an index at or beyond GetMaximumNumberOfAlarms
        /// is handled only by the native call.
        /// </summary>
        public unsafe void Activate(int index, bool active)
        {
            Module1.AlarmsActivate(alarms_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive(int index)
        {
            // IsActive and IsTrigged are separate native queries, and nothing here derives one
            // from the other.
            bool result = Module1.AlarmsIsActive(alarms_, index);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsTrigged(int index)
        {
            // Each call asks the native side afresh; the wrapper caches no trigger state.
            bool result = Module1.AlarmsIsTrigged(alarms_, index);
            return result;
        }

        /// <summary>
        /// Only the native call is made. handler_, refHandle_ and NativeAlarm keep their values, so
        /// a registered handler stays registered on the managed side.
        /// </summary>
        public unsafe void Reinitialize()
        {
            Module1.AlarmsReinitialize(alarms_);
        }

        public unsafe MonitoringType GetMonitoringType(int index)
        {
            // The native int is cast straight to MonitoringType. For example, a stored 1 reads
            // back as DigitalInput.
            MonitoringType result = (MonitoringType)Module1.AlarmsGetMonitoringType(alarms_, index);
            return result;
        }

        public unsafe void SetMonitoringType(int index, MonitoringType type)
        {
            // The cast sends MeasurementFunction as 0, DigitalInput as 1 and TemperatureSensor as
            // 2.
            Module1.AlarmsSetMonitoringType(alarms_, index, (int)type);
        }

        public unsafe AlarmType GetAlarmType(int index)
        {
            // For example, a stored 2 reads back as Match. Any other number is kept as an unnamed
            // value.
            AlarmType result = (AlarmType)Module1.AlarmsGetAlarmType(alarms_, index);
            return result;
        }

        public unsafe void SetAlarmType(int index, AlarmType type)
        {
            Module1.AlarmsSetAlarmType(alarms_, index, (int)type);
        }

        /// <summary>
        /// Visual and audio beep each have their own native getter and setter per alarm, and the
        /// wrapper ties neither to the other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetVisualBeep(int index)
        {
            bool result = Module1.AlarmsGetVisualBeep(alarms_, index);
            return result;
        }

        public unsafe void SetVisualBeep(int index, bool value)
        {
            Module1.AlarmsSetVisualBeep(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetAudioBeep(int index)
        {
            bool result = Module1.AlarmsGetAudioBeep(alarms_, index);
            return result;
        }

        public unsafe void SetAudioBeep(int index, bool value)
        {
            Module1.AlarmsSetAudioBeep(alarms_, index, value);
        }

        /// <summary>
        /// The action flags from here to SetActionsMailResult each map to one native getter and
        /// setter pair keyed by alarm index. The wrapper combines none of them, so enabling one
        /// action never changes another.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsDisableNuc(int index)
        {
            bool result = Module1.AlarmsGetActionsDisableNuc(alarms_, index);
            return result;
        }

        public unsafe void SetActionsDisableNuc(int index, bool value)
        {
            Module1.AlarmsSetActionsDisableNuc(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsEnableOverlay(int index)
        {
            bool result = Module1.AlarmsGetActionsEnableOverlay(alarms_, index);
            return result;
        }

        public unsafe void SetActionsEnableOverlay(int index, bool value)
        {
            Module1.AlarmsSetActionsEnableOverlay(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsStoreImage(int index)
        {
            bool result = Module1.AlarmsGetActionsStoreImage(alarms_, index);
            return result;
        }

        public unsafe void SetActionsStoreImage(int index, bool value)
        {
            Module1.AlarmsSetActionsStoreImage(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsMailImage(int index)
        {
            bool result = Module1.AlarmsGetActionsMailImage(alarms_, index);
            return result;
        }

        public unsafe void SetActionsMailImage(int index, bool value)
        {
            Module1.AlarmsSetActionsMailImage(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsSendImage(int index)
        {
            bool result = Module1.AlarmsGetActionsSendImage(alarms_, index);
            return result;
        }

        public unsafe void SetActionsSendImage(int index, bool value)
        {
            Module1.AlarmsSetActionsSendImage(alarms_, index, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetActionsMailResult(int index)
        {
            bool result = Module1.AlarmsGetActionsMailResult(alarms_, index);
            return result;
        }

        public unsafe void SetActionsMailResult(int index, bool value)
        {
            Module1.AlarmsSetActionsMailResult(alarms_, index, value);
        }

        public unsafe MarkImage GetActionsMarkImage(int index)
        {
            // A native 0 reads back as Off, which is equal to None. For example, 3 reads back as
            // Stop.
            MarkImage result = (MarkImage)Module1.AlarmsGetActionsMarkImage(alarms_, index);
            return result;
        }

        public unsafe void SetActionsMarkImage(int index, MarkImage mark)
        {
            Module1.AlarmsSetActionsMarkImage(alarms_, index, (int)mark);
        }

        /// <summary>
        /// The output action is an int, not a bool, and is passed through as is. What the number
        /// selects is defined by the native side.
        /// </summary>
        public unsafe int GetActionsSetOutput(int index)
        {
            int result = Module1.AlarmsGetActionsSetOutput(alarms_, index);
            return result;
        }

        public unsafe void SetActionsSetOutput(int index, int value)
        {
            Module1.AlarmsSetActionsSetOutput(alarms_, index, value);
        }

        /// <summary>
        /// Passed through unchanged as an int, with no range check here.
        /// </summary>
        public unsafe int GetActionsPulseTime(int index)
        {
            int result = Module1.AlarmsGetActionsPulseTime(alarms_, index);
            return result;
        }

        public unsafe void SetActionsPulseTime(int index, int value)
        {
            Module1.AlarmsSetActionsPulseTime(alarms_, index, value);
        }

        /// <summary>
        /// Duration is unsigned, so a negative value cannot be expressed. A caller casting -1 to
        /// uint would send 4294967295.
        /// </summary>
        public unsafe uint GetDuration(int index)
        {
            uint result = Module1.AlarmsGetDuration(alarms_, index);
            return result;
        }

        public unsafe void SetDuration(int index, uint value)
        {
            Module1.AlarmsSetDuration(alarms_, index, value);
        }

        /// <summary>
        /// The hysteresis is a double and is passed through without validation. The temperature
        /// sensor has its own hysteresis further down.
        /// </summary>
        public unsafe double GetHysteresis(int index)
        {
            double result = Module1.AlarmsGetHysteresis(alarms_, index);
            return result;
        }

        public unsafe void SetHysteresis(int index, double value)
        {
            Module1.AlarmsSetHysteresis(alarms_, index, value);
        }

        /// <summary>
        /// The id and the function type below are stored by separate calls. The wrapper does not
        /// check that a measurement object with this id exists.
        /// </summary>
        public unsafe int GetMeasurementFunctionId(int index)
        {
            int result = Module1.AlarmsGetMeasurementFunctionId(alarms_, index);
            return result;
        }

        public unsafe void SetMeasurementFunctionId(int index, int value)
        {
            Module1.AlarmsSetMeasurementFunctionId(alarms_, index, value);
        }

        public unsafe MeasurementFunctionType GetMeasurementFunctionType(int index)
        {
            // The native int is cast to this class's MeasurementFunctionType. For example, 5 reads
            // back as Diff.
            MeasurementFunctionType result = (MeasurementFunctionType)Module1.AlarmsGetMeasurementFunctionType(alarms_, index);
            return result;
        }

        public unsafe void SetMeasurementFunctionType(int index, MeasurementFunctionType type)
        {
            Module1.AlarmsSetMeasurementFunctionType(alarms_, index, (int)type);
        }

        public unsafe MeasurementResultType GetMeasurementResultType(int index)
        {
            // For example, a stored 3 reads back as AverageT.
            MeasurementResultType result = (MeasurementResultType)Module1.AlarmsGetMeasurementResultType(alarms_, index);
            return result;
        }

        public unsafe void SetMeasurementResultType(int index, MeasurementResultType type)
        {
            Module1.AlarmsSetMeasurementResultType(alarms_, index, (int)type);
        }

        /// <summary>
        /// The threshold is a double, passed through without unit conversion in the wrapper.
        /// </summary>
        public unsafe double GetMeasurementThresholdTemperature(int index)
        {
            double result = Module1.AlarmsGetMeasurementThresholdTemperature(alarms_, index);
            return result;
        }

        public unsafe void SetMeasurementThresholdTemperature(int index, double value)
        {
            Module1.AlarmsSetMeasurementThresholdTemperature(alarms_, index, value);
        }

        /// <summary>
        /// The input number is an int, passed unchanged. Together with the high-voltage flag below,
        /// it forms the digital-input settings.
        /// </summary>
        public unsafe int GetDigitalInputNumber(int index)
        {
            int result = Module1.AlarmsGetDigitalInputNumber(alarms_, index);
            return result;
        }

        public unsafe void SetDigitalInputNumber(int index, int value)
        {
            Module1.AlarmsSetDigitalInputNumber(alarms_, index, value);
        }

        /// <summary>
        /// Read fresh from the native side on each call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetDigitalInputHighVoltageTrig(int index)
        {
            bool result = Module1.AlarmsGetDigitalInputHighVoltageTrig(alarms_, index);
            return result;
        }

        public unsafe void SetDigitalInputHighVoltageTrig(int index, bool value)
        {
            Module1.AlarmsSetDigitalInputHighVoltageTrig(alarms_, index, value);
        }

        /// <summary>
        /// The temperature sensor condition is a bool rather than an AlarmType, so only above or
        /// not above can be set for it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetTempSensorConditionAbove(int index)
        {
            bool result = Module1.AlarmsGetTempSensorConditionAbove(alarms_, index);
            return result;
        }

        public unsafe void SetTempSensorConditionAbove(int index, bool value)
        {
            Module1.AlarmsSetTempSensorConditionAbove(alarms_, index, value);
        }

        /// <summary>
        /// The sensor hysteresis, duration and value are separate from the measurement-function
        /// hysteresis and duration above. Each has its own native pair.
        /// </summary>
        public unsafe double GetTempSensorHysteresis(int index)
        {
            double result = Module1.AlarmsGetTempSensorHysteresis(alarms_, index);
            return result;
        }

        public unsafe void SetTempSensorHysteresis(int index, double value)
        {
            Module1.AlarmsSetTempSensorHysteresis(alarms_, index, value);
        }

        /// <summary>
        /// Unsigned like GetDuration, so values cannot be negative.
        /// </summary>
        public unsafe uint GetTempSensorDuration(int index)
        {
            uint result = Module1.AlarmsGetTempSensorDuration(alarms_, index);
            return result;
        }

        public unsafe void SetTempSensorDuration(int index, uint value)
        {
            Module1.AlarmsSetTempSensorDuration(alarms_, index, value);
        }

        /// <summary>
        /// Returns the sensor value stored on the native side. SetTempSensorValue writes it through
        /// the matching native setter.
        /// </summary>
        public unsafe double GetTempSensorValue(int index)
        {
            double result = Module1.AlarmsGetTempSensorValue(alarms_, index);
            return result;
        }

        public unsafe void SetTempSensorValue(int index, double value)
        {
            Module1.AlarmsSetTempSensorValue(alarms_, index, value);
        }

        /// <summary>
        /// Asks the camera to send its alarm messages to NativeAlarm.
        /// </summary>
        public unsafe void RegisterNativeHandler()
        {
            // Each call creates a fresh delegate bound to this instance's OnNativeAlarm and stores
            // it in handler_.
            handler_ = new NativeHandler(OnNativeAlarm);
            // The native side holds only the function pointer, so the delegate is kept alive here.
            refHandle_ = GCHandle.Alloc(handler_);
            // GetFunctionPointerForDelegate produces an unmanaged entry point that forwards to
            // OnNativeAlarm. The native side stores only this address.
            IntPtr function = Marshal.GetFunctionPointerForDelegate(handler_);
            // Null is passed as the last argument, and OnNativeAlarm ignores its context
            // parameter, so no state travels that way.
            Module1.AlarmsRegisterHandler(alarms_, function.ToPointer(), null);
        }

        /// <summary>
        /// Stops the camera sending alarm messages.
        /// </summary>
        public unsafe void UnRegisterNativeHandler()
        {
            // The native side unregisters first, so it no longer holds the function pointer by the
            // time the delegate can be collected.
            Module1.AlarmsUnRegisterHandler(alarms_);
            // IsAllocated guards the Free call. Without it, calling UnRegisterNativeHandler
            // without a prior registration, or calling it twice, would throw
            // InvalidOperationException. Free on the field itself clears the flag for later calls.
            if (refHandle_.IsAllocated)
            {
                refHandle_.Free();
            }
        }

        #endregion //public methods

        #region private methods

        /// <summary>
        /// Called by the camera with an alarm message; hands it on as a managed string.
        /// </summary>
        private unsafe void OnNativeAlarm(NativeBlock* message, void* context)
        {
            // Copying the field to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            AlarmHandler nativeAlarm = NativeAlarm;

            // When no one subscribes, the message is dropped.
            if (nativeAlarm != null)
            {
                // A new managed String is built from the c_str() pointer of the native block, so
                // handlers receive managed text and never the native block.
                nativeAlarm(new String(message->c_str()));
            }
        }

        #endregion //private methods

        #region protected methods

        /// <summary>
        /// The body is empty. Disposing neither deletes the native alarm object nor unregisters a
        /// native handler; only UnRegisterNativeHandler frees refHandle_.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path does any work; passing false does nothing.
            if (disposing)
            {
                DoDispose();
            }
        }
        #endregion //protected methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        public void Dispose()
        {
            // Calling Dispose more than once is harmless, because every step it reaches is empty.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// .NET delegate object - reference to .NET function.
        /// </summary>
        public AlarmHandler NativeAlarm;
        /// <summary>
        /// A raw pointer copied from the constructor. Nothing in this class clears or deletes it.
        /// </summary>
        unsafe private SWPlatform.Live.Alarms* alarms_;    /// Native alarms object
        /// <summary>
        /// Kept in a field so the delegate behind the registered function pointer stays referenced
        /// from managed code.
        /// </summary>
        NativeHandler handler_;                 /// .NET to native handler
        /// <summary>
        /// Unallocated by default until RegisterNativeHandler runs. UnRegisterNativeHandler checks
        /// IsAllocated before freeing it.
        /// </summary>
        GCHandle refHandle_;                    /// Current reference handle.

        #endregion //data members
    }
}
