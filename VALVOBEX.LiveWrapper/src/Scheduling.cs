/*
 * Wraps native capture scheduling behind a raw pointer. Three Run overloads start captures: by
 * count alone, by count with a save path, or by a weekly slot with interval, time, count and path.
 * StopTimer stops scheduling. Further public methods set activation, mail and FTP delivery,
 * per-index measurement selections and per-weekday schedule entries. Every weekday goes through
 * getNativeWeekDay, which maps the wrapper enum to the native WEEK_DAY by case rather than by
 * number. Other enums are cast to int, and Dispose releases nothing.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Interface for camera scheduling.
    /// </summary>
    public partial interface IScheduling
    {
        #region methods

        /// <summary>
        /// Capture image(s) from the root facility in "runs".
        /// </summary>
        /// <param name="runs"> The number of captures to perform. </param>
        void Run(Int32 runs);

        /// <summary>
        /// Capture image(s) from the root facility in "runs" with using an internal "moment" detecting scheme and 
        /// prompts a "saver" (any special-purpose facility activator linked to the root facility) to save the image(s)
        /// to "path".
        /// </summary>
        /// <param name="runs"> The number of captures to perform. </param>
        /// <param name="path"> The path to save. </param>
        void Run(Int32 runs, String path);

        /// <summary>
        /// Capture image(s) from the root facility with using an internal "moment" detecting scheme and prompts a "saver" 
        /// (any special-purpose facility activator linked to the root facility) to save the image(s) to "path" on a certain
        /// "weekDay" in range [0 (Sunday), 6 (Saturday)], 0:00 am... and consecutively.
        /// </summary>
        /// <param name="dayOfWeek"> See WEEK_DAY. </param>
        /// <param name="interval"> Day interval, a value 0x7f indicate "Every".</param>
        /// <param name="hour"> Time of day [0, 24)). </param>
        /// <param name="min"> Time of day [0, 60). </param>
        /// <param name="runs"> The number of captures to perform. </param>
        /// <param name="path"> The path to save. </param>
        void Run(WeekDay dayOfWeek, Int32 interval,
        Int32 hour, Int32 min,
        Int32 runs, String path);

        /// <summary>
        /// Stops the internally scheduling timer.
        /// </summary>
        void StopTimer();
        #endregion //public methods

        #region nested types

        /// <summary>
        ///  The week-day of the week.
        /// </summary>
        public enum WeekDay
        {
            /// <summary>
            /// Sunday is 0 through Saturday 6. The WEEKDAY_ names are aliases with the same values,
            /// so they reach the same case in getNativeWeekDay.
            /// </summary>
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6,
            WEEKDAY_SUNDAY = Sunday, WEEKDAY_MONDAY = Monday, WEEKDAY_TUESDAY = Tuesday, WEEKDAY_WEDNESDAY = Wednesday,
            WEEKDAY_THURSDAY = Thursday, WEEKDAY_FRIDAY = Friday, WEEKDAY_SATURDAY = Saturday
        }
        #endregion
    }
    /// <summary>
    /// Wrapper class for camera scheduling.
    /// </summary>
    public partial class Scheduling : IScheduling, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="scheduling"> Holds scheduling facility reference </param>
        unsafe public Scheduling(SWPlatform.Live.Scheduling* scheduling)
        {
            // Stored as given and never deleted by this class.
            scheduling_ = scheduling;
        }

        #endregion //constructor

        #region public methods

        public unsafe void Run(int runs)
        {
            // Each Run overload calls the Module1.SchedulingRun overload with the matching
            // argument list.
            Module1.SchedulingRun(scheduling_, runs);
        }

        public unsafe void Run(int runs, string path)
        {
            Module1.SchedulingRun(scheduling_, runs, path);
        }

        public unsafe void Run(IScheduling.WeekDay dayOfWeek, int interval, int hour, int min, int runs, string path)
        {
            // The weekday is converted first. Interval, hour and min go unchecked, so an hour of
            // 25 reaches the native side as 25.
            Module1.SchedulingRun(scheduling_, getNativeWeekDay(dayOfWeek), interval, hour, min, runs, path);
        }

        public unsafe void StopTimer()
        {
            // Stops the timer only. Activation and the schedule entries keep their values on the
            // managed side.
            Module1.SchedulingStopTimer(scheduling_);
        }

        public unsafe void Activate([MarshalAs(UnmanagedType.U1)] bool active)
        {
            // One flag for the whole scheduler, separate from the per-weekday SetScheduleActivate.
            Module1.SchedulingActivate(scheduling_, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsActive()
        {
            bool result = Module1.SchedulingIsActive(scheduling_);

            return result;
        }

        public unsafe string GetConfigEmail()
        {
            // The email, HELO, sender, FTP and image-format settings here go to the scheduling
            // object's own native calls. The wrapper links none of them to AlarmSettings.
            string result = Module1.SchedulingGetConfigEmail(scheduling_);

            return result;
        }

        public unsafe string GetConfigEmailHelo()
        {
            string result = Module1.SchedulingGetConfigEmailHelo(scheduling_);

            return result;
        }

        public unsafe string GetConfigEmailSender()
        {
            string result = Module1.SchedulingGetConfigEmailSender(scheduling_);

            return result;
        }

        public unsafe string GetConfigFtp()
        {
            string result = Module1.SchedulingGetConfigFtp(scheduling_);

            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetConfigFtpModePassive()
        {
            bool result = Module1.SchedulingGetConfigFtpModePassive(scheduling_);

            return result;
        }

        public unsafe IScheduling.ImageFormat GetConfigImageFormat()
        {
            // IScheduling.ImageFormat is cast from the native int. It is a separate type from
            // IAlarmSettings.ImageFormat.
            IScheduling.ImageFormat result = (IScheduling.ImageFormat)Module1.SchedulingGetConfigImageFormat(scheduling_);

            return result;
        }

        public unsafe void SetConfigEmail(string address)
        {
            Module1.SchedulingSetConfigEmail(scheduling_, address);
        }

        public unsafe void SetConfigEmailHelo(string address)
        {
            Module1.SchedulingSetConfigEmailHelo(scheduling_, address);
        }

        public unsafe void SetConfigEmailSender(string address)
        {
            Module1.SchedulingSetConfigEmailSender(scheduling_, address);
        }

        public unsafe void SetConfigFtp(string address)
        {
            Module1.SchedulingSetConfigFtp(scheduling_, address);
        }

        public unsafe void SetConfigFtpModePassive([MarshalAs(UnmanagedType.U1)] bool passive)
        {
            Module1.SchedulingSetConfigFtpModePassive(scheduling_, passive);
        }

        public unsafe void SetConfigImageFormat(IScheduling.ImageFormat format)
        {
            Module1.SchedulingSetConfigImageFormat(scheduling_, (int)format);
        }

        public unsafe void SetMailResult([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            // Mail result, mail image and send image are three independent bools, each with its
            // own native pair.
            Module1.SchedulingSetMailResult(scheduling_, enable);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetMailResult()
        {
            bool result = Module1.SchedulingGetMailResult(scheduling_);

            return result;
        }

        public unsafe void SetMailImage([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            Module1.SchedulingSetMailImage(scheduling_, enable);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetMailImage()
        {
            bool result = Module1.SchedulingGetMailImage(scheduling_);

            return result;
        }

        public unsafe void SetSendImage([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            Module1.SchedulingSetSendImage(scheduling_, enable);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSendImage()
        {
            bool result = Module1.SchedulingGetSendImage(scheduling_);

            return result;
        }

        public unsafe void SetMeasurementActive(int index, [MarshalAs(UnmanagedType.U1)] bool active)
        {
            // Measurement entries are indexed. The active flag, function type and id for an index
            // are set by separate calls, and the index is not checked here.
            Module1.SchedulingSetMeasurementActive(scheduling_, index, active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetMeasurementActive(int index)
        {
            bool result = Module1.SchedulingGetMeasurementActive(scheduling_, index);

            return result;
        }

        public unsafe void SetMeasurementType(int index, IScheduling.MeasurementFunctionType type)
        {
            // The function type crosses as an int in both directions.
            Module1.SchedulingSetMeasurementType(scheduling_, index, (int)type);
        }

        public unsafe IScheduling.MeasurementFunctionType GetMeasurementType(int index)
        {
            IScheduling.MeasurementFunctionType result = (IScheduling.MeasurementFunctionType)Module1.SchedulingGetMeasurementType(scheduling_, index);

            return result;
        }

        public unsafe void SetMeasurementId(int index, int measurementFunctionId)
        {
            // The id is stored as given, with no check that such a measurement object exists.
            Module1.SchedulingSetMeasurementId(scheduling_, index, measurementFunctionId);
        }

        public unsafe int GetMeasurementId(int index)
        {
            int result = Module1.SchedulingGetMeasurementId(scheduling_, index);

            return result;
        }

        public unsafe void SetScheduleActivate(IScheduling.WeekDay dayOfWeek, [MarshalAs(UnmanagedType.U1)] bool active)
        {
            // Every per-day schedule call converts its WeekDay through getNativeWeekDay before the
            // native call.
            Module1.SchedulingSetScheduleActivate(scheduling_, getNativeWeekDay(dayOfWeek), active);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetScheduleActivate(IScheduling.WeekDay dayOfWeek)
        {
            bool result = Module1.SchedulingGetScheduleActivate(scheduling_, getNativeWeekDay(dayOfWeek));

            return result;
        }

        public unsafe void SetScheduleRepeat(IScheduling.WeekDay dayOfWeek, [MarshalAs(UnmanagedType.U1)] bool repeat)
        {
            Module1.SchedulingSetScheduleRepeat(scheduling_, getNativeWeekDay(dayOfWeek), repeat);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetScheduleRepeat(IScheduling.WeekDay dayOfWeek)
        {
            bool result = Module1.SchedulingGetScheduleRepeat(scheduling_, getNativeWeekDay(dayOfWeek));

            return result;
        }

        public unsafe void SetScheduleStart(IScheduling.WeekDay dayOfWeek, string start)
        {
            // Start, stop and interval are strings passed unchanged. Their format is not checked
            // here.
            Module1.SchedulingSetScheduleStart(scheduling_, getNativeWeekDay(dayOfWeek), start);
        }

        public unsafe string GetScheduleStart(IScheduling.WeekDay dayOfWeek)
        {
            string result = Module1.SchedulingGetScheduleStart(scheduling_, getNativeWeekDay(dayOfWeek));

            return result;
        }

        public unsafe void SetScheduleStop(IScheduling.WeekDay dayOfWeek, string stop)
        {
            Module1.SchedulingSetScheduleStop(scheduling_, getNativeWeekDay(dayOfWeek), stop);
        }

        public unsafe string GetScheduleStop(IScheduling.WeekDay dayOfWeek)
        {
            string result = Module1.SchedulingGetScheduleStop(scheduling_, getNativeWeekDay(dayOfWeek));

            return result;
        }

        public unsafe void SetScheduleInterval(IScheduling.WeekDay dayOfWeek, string interval)
        {
            Module1.SchedulingSetScheduleInterval(scheduling_, getNativeWeekDay(dayOfWeek), interval);
        }

        public unsafe string GetScheduleInterval(IScheduling.WeekDay dayOfWeek)
        {
            string result = Module1.SchedulingGetScheduleInterval(scheduling_, getNativeWeekDay(dayOfWeek));

            return result;
        }

        public unsafe void Reinitialize()
        {
            // A single native call. The wrapper keeps no schedule state to reset.
            Module1.SchedulingReinitialize(scheduling_);
        }

        #endregion //public methods

        #region private methods
        /// <summary>
        /// Handle conversion between wrapper and native week day.
        /// </summary>
        /// <param name="dayOfWeek"></param>
        SWPlatform.Live.Scheduling.WEEK_DAY getNativeWeekDay(IScheduling.WeekDay dayOfWeek)
        {
            // Starts as the native zero value. An input outside the seven named days, such as
            // (WeekDay)9, matches no case and returns that zero value.
            SWPlatform.Live.Scheduling.WEEK_DAY nativeWeekDay = 0;

            // Mapping case by case keeps the result correct even if the native WEEK_DAY numbers
            // differ from 0 to 6.
            switch (dayOfWeek)
            {
                case IScheduling.WeekDay.Sunday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.SUNDAY;
                    break;
                case IScheduling.WeekDay.Monday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.MONDAY;
                    break;
                case IScheduling.WeekDay.Tuesday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.TUESDAY;
                    break;
                case IScheduling.WeekDay.Wednesday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.WEDNESDAY;
                    break;
                case IScheduling.WeekDay.Thursday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.THURSDAY;
                    break;
                case IScheduling.WeekDay.Friday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.FRIDAY;
                    break;
                case IScheduling.WeekDay.Saturday:
                    nativeWeekDay = SWPlatform.Live.Scheduling.WEEK_DAY.SATURDAY;
                    break;
            }
            return nativeWeekDay;
        }
        #endregion //private methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves scheduling_ and the native object alone.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
            // Safe to repeat, since no step releases anything.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// A raw pointer held for the wrapper's lifetime.
        /// </summary>
        unsafe private SWPlatform.Live.Scheduling* scheduling_; /// Native scheduling object

        #endregion //data members
    }
}
