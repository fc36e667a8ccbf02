using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Receives the alarm message as a managed string.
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
            /// These values are kept in step with the native alarm type codes, so they must not be
            /// renumbered.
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
            /// Off is zero, so a default-initialised field means the image is not marked.
            /// </summary>
            Off = 0,
            Tag = 1,
            Start = 2,
            Stop = 3,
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
            /// The same numbering appears in Diffs.MeasurementFunctionType; the two must stay in
            /// step.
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
            /// The same numbering appears in Diffs.MeasurementResultType; the two must stay in
            /// step.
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
            MeasurementFunction = 0, DigitalInput = 1, TemperatureSensor = 2
        }


        #endregion //nested types

        #region protected methods

        /// <summary>
        /// This releases nothing, so the native alarms object outlives this wrapper.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path reaches DoDispose.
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
            // Safe to call more than once because DoDispose has no effect here.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// .NET delegate object - reference to .NET function.
        /// </summary>
        public AlarmHandler NativeAlarm;
        unsafe private SWPlatform.Live.Alarms* alarms_;    /// Native alarms object
        NativeHandler handler_;                 /// .NET to native handler
        /// <summary>
        /// A GCHandle is a struct, so until it is allocated it stays unallocated and must not be
        /// freed.
        /// </summary>
        GCHandle refHandle_;                    /// Current reference handle.

        #endregion //data members
    }
}
