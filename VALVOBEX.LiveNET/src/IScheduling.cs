/*
 * Gets and sets a camera's scheduled image delivery: whether scheduling is active, the email and
 * FTP destinations, the image format and what to mail or send. It also holds, for each weekday,
 * the activation, repeat, start, stop and interval values.
 */
using System.Collections.Generic;
namespace VALVOBEX.LiveNET
{
    public interface IScheduling
    {
        bool IsActive();
        void Activate(bool active);

        string GetConfigEmail();
        string GetConfigEmailHelo();
        string GetConfigEmailSender();
        string GetConfigFtp();
        bool GetConfigFtpModePassive();
        /// <summary>
        /// ImageFormat has alias members, so the value returned here may print under either of its
        /// names.
        /// </summary>
        ImageFormat GetConfigImageFormat();

        void SetConfigEmail(string address);
        void SetConfigEmailHelo(string address);
        void SetConfigEmailSender(string address);
        void SetConfigFtp(string address);
        void SetConfigFtpModePassive(bool passive);
        void SetConfigImageFormat(ImageFormat format);
        void SetMailResult(bool enable);
        bool GetMailResult();
        void SetMailImage( bool enable );
        bool GetMailImage();
        void SetSendImage( bool enable);
        bool GetSendImage();
        void SetScheduleActivate(WeekDay dayOfWeek, bool active);
        bool GetScheduleActivate(WeekDay dayOfWeek);
        void SetScheduleRepeat(WeekDay dayOfWeek, bool repeat);
        bool GetScheduleRepeat(WeekDay dayOfWeek);
        /// <summary>
        /// Start, stop and interval values are plain strings, so their format is left to the
        /// implementation. Each per-day setting is keyed by WeekDay, numbered 0 to 6 from Sunday.
        /// </summary>
        void SetScheduleStart(WeekDay dayOfWeek, string start);
        string GetScheduleStart(WeekDay dayOfWeek);
        void SetScheduleStop(WeekDay dayOfWeek, string stop);
        string GetScheduleStop(WeekDay dayOfWeek);
        void SetScheduleInterval(WeekDay dayOfWeek, string interval);
        string GetScheduleInterval(WeekDay dayOfWeek);

        void Reinitialize();
        /// <summary>
        /// The property has no setter, but callers can still change the List it returns.
        /// </summary>
        List<SchedulingObject> SchedulingObjects { get; }

        void Retrieve();
    }
}
