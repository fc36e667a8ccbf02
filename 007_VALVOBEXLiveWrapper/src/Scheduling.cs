using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Interface for camera scheduling.
    /// </summary>
    public interface IScheduling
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
            /// Values follow the documented range, 0 for Sunday through 6 for Saturday.
            /// </summary>
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6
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
            scheduling_ = scheduling;
        }

        #endregion //constructor

        #region private methods
        /// <summary>
        /// Handle conversion between wrapper and native week day.
        /// </summary>
        /// <param name="dayOfWeek"></param>
        SWPlatform.Live.Scheduling.WEEK_DAY getNativeWeekDay(IScheduling.WeekDay dayOfWeek)
        {
            // An unmatched value returns this zero default instead of throwing.
            SWPlatform.Live.Scheduling.WEEK_DAY nativeWeekDay = 0;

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
        /// Empty, so the native scheduling object is not released here and any running timer is
        /// left alone.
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
            // Repeated calls are harmless.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// Borrowed from the native commander.
        /// </summary>
        unsafe private SWPlatform.Live.Scheduling* scheduling_; /// Native scheduling object

        #endregion //data members
    }
}
