/*
 * Wraps the native camera settings object behind a raw pointer and forwards each call to a Module1
 * function. The calls cover system and version strings, and video size, format, compression and
 * output. They also cover date, time, time zone and SNTP server, display units and formats, and
 * saved image options. The rest handle focus speed, polarity, digital inputs, the reference and
 * function selection, and ISO indication. Enum values cross as int casts; strings and numbers go
 * through unchanged. Date and time are set one field at a time, with CommitDateAndTime as a call
 * of its own.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Interface for accessing camera settings.
    /// </summary>
    public partial interface ICameraSettings
    {
        #region methods
        /// <summary>
        /// Retieve the application name of the camera.
        /// </summary>
        /// <returns>System name.</returns>
        string GetSystemName();
        #endregion
    }

    /// <summary>
    /// Wrapper class for camera CameraSettings.
    /// </summary>
    partial class CameraSettings : ICameraSettings, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="cameraControl"> Holds the facility interface </param>
        unsafe public CameraSettings(SWPlatform.Live.CameraSettings* cameraControl)
        {
            // The parameter named cameraControl holds the native CameraSettings pointer. It is
            // stored as given and never deleted here.
            cameraSettings_ = cameraControl;
        }

        #endregion //constructor

        #region public methods

        public unsafe string GetSystemName()
        {
            // Fetched from the native side on every call; nothing is cached.
            string result = Module1.CameraSettingsGetSystemName(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The video sizes come back as a single string, and the wrapper does not split it.
        /// SetVideoSize and GetVideoSize work with an int index instead.
        /// </summary>
        public unsafe string GetVideoSizes()
        {
            string result = Module1.CameraSettingsGetVideoSizes(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The index is passed unchecked, so a value beyond the sizes in GetVideoSizes reaches the
        /// native call as is.
        /// </summary>
        public unsafe void SetVideoSize(int index)
        {
            Module1.CameraSettingsSetVideoSize(cameraSettings_, index);
        }

        public unsafe int GetVideoSize()
        {
            int result = Module1.CameraSettingsGetVideoSize(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Width and height are separate native queries that return ints, read fresh each time.
        /// </summary>
        public unsafe int DetectorWidth()
        {
            int result = Module1.CameraSettingsDetectorWidth(cameraSettings_);

            return result;
        }

        public unsafe int DetectorHeight()
        {
            int result = Module1.CameraSettingsDetectorHeight(cameraSettings_);

            return result;
        }

        public unsafe void SetVideoFormat(ICameraSettings.VideoFormat format)
        {
            // The cast sends the enum's numeric value, and GetVideoFormat casts the native int
            // back the same way.
            Module1.CameraSettingsSetVideoFormat(cameraSettings_, (int)format);
        }

        public unsafe ICameraSettings.VideoFormat GetVideoFormat()
        {
            ICameraSettings.VideoFormat result = (ICameraSettings.VideoFormat)Module1.CameraSettingsGetVideoFormat(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The compression ratio crosses as an int in both directions, like the other enum settings
        /// here.
        /// </summary>
        public unsafe void SetCompRatio(ICameraSettings.CompRatio compRatio)
        {
            Module1.CameraSettingsSetCompRatio(cameraSettings_, (int)compRatio);
        }

        public unsafe ICameraSettings.CompRatio GetCompRatio()
        {
            ICameraSettings.CompRatio result = (ICameraSettings.CompRatio)Module1.CameraSettingsGetCompRatio(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Year, month, day, hour, minute and second each have their own get and set call with no
        /// range checks here. A month of 13 or an hour of 25 is passed on unchanged.
        /// </summary>
        public unsafe int GetYear()
        {
            int result = Module1.CameraSettingsGetYear(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Setting a field makes only the native setter call. CommitDateAndTime is never called
        /// from here.
        /// </summary>
        public unsafe void SetYear(int year)
        {
            Module1.CameraSettingsSetYear(cameraSettings_, year);
        }

        public unsafe int GetMonth()
        {
            int result = Module1.CameraSettingsGetMonth(cameraSettings_);

            return result;
        }

        public unsafe void SetMonth(int month)
        {
            Module1.CameraSettingsSetMonth(cameraSettings_, month);
        }

        public unsafe int GetDay()
        {
            int result = Module1.CameraSettingsGetDay(cameraSettings_);

            return result;
        }

        public unsafe void SetDay(int day)
        {
            Module1.CameraSettingsSetDay(cameraSettings_, day);
        }

        public unsafe int GetHour()
        {
            int result = Module1.CameraSettingsGetHour(cameraSettings_);

            return result;
        }

        public unsafe void SetHour(int hour)
        {
            Module1.CameraSettingsSetHour(cameraSettings_, hour);
        }

        public unsafe int GetMinute()
        {
            int result = Module1.CameraSettingsGetMinute(cameraSettings_);

            return result;
        }

        public unsafe void SetMinute(int minute)
        {
            Module1.CameraSettingsSetMinute(cameraSettings_, minute);
        }

        public unsafe int GetSecond()
        {
            int result = Module1.CameraSettingsGetSecond(cameraSettings_);

            return result;
        }

        public unsafe void SetSecond(int second)
        {
            Module1.CameraSettingsSetSecond(cameraSettings_, second);
        }

        /// <summary>
        /// The time zone is a double, so fractional offsets such as 5.5 can be passed.
        /// </summary>
        public unsafe double GetTimeZone()
        {
            double result = Module1.CameraSettingsGetTimeZone(cameraSettings_);

            return result;
        }

        public unsafe void SetTimeZone(double timezone)
        {
            Module1.CameraSettingsSetTimeZone(cameraSettings_, timezone);
        }

        /// <summary>
        /// A separate native call that none of the date or time setters makes itself. The order of
        /// the setter calls and the commit is left to the caller.
        /// </summary>
        public unsafe void CommitDateAndTime()
        {
            Module1.CameraSettingsCommitDateAndTime(cameraSettings_);
        }

        /// <summary>
        /// The server string is passed unchanged, with no format check in the wrapper.
        /// </summary>
        public unsafe void SetSntpServer(string sntpServer)
        {
            Module1.CameraSettingsSetSntpServer(cameraSettings_, sntpServer);
        }

        public unsafe string GetSntpServer()
        {
            string result = Module1.CameraSettingsGetSntpServer(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The time formats arrive as one string. SetTimeFormatString then takes a format string,
        /// not an index into that list.
        /// </summary>
        public unsafe string GetTimeFormats()
        {
            string result = Module1.CameraSettingsGetTimeFormats(cameraSettings_);

            return result;
        }

        public unsafe void SetTimeFormatString(string format)
        {
            Module1.CameraSettingsSetTimeFormatString(cameraSettings_, format);
        }

        public unsafe string GetTimeFormatString()
        {
            string result = Module1.CameraSettingsGetTimeFormatString(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Both unit setters cast to int, and the getters cast the native int back to the matching
        /// enum.
        /// </summary>
        public unsafe void SetTempUnit(ICameraSettings.TempUnit tempUnit)
        {
            Module1.CameraSettingsSetTempUnit(cameraSettings_, (int)tempUnit);
        }

        public unsafe ICameraSettings.TempUnit GetTempUnit()
        {
            ICameraSettings.TempUnit result = (ICameraSettings.TempUnit)Module1.CameraSettingsGetTempUnit(cameraSettings_);

            return result;
        }

        public unsafe void SetDistanceUnit(ICameraSettings.DistanceUnit distUnit)
        {
            Module1.CameraSettingsSetDistanceUnit(cameraSettings_, (int)distUnit);
        }

        public unsafe ICameraSettings.DistanceUnit GetDistanceUnit()
        {
            ICameraSettings.DistanceUnit result = (ICameraSettings.DistanceUnit)Module1.CameraSettingsGetDistanceUnit(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Follows the same pattern as the time formats: one list string, then the chosen format as
        /// a string.
        /// </summary>
        public unsafe string GetDateFormats()
        {
            string result = Module1.CameraSettingsGetDateFormats(cameraSettings_);

            return result;
        }

        public unsafe void SetDateFormatString(string dateFormat)
        {
            Module1.CameraSettingsSetDateFormatString(cameraSettings_, dateFormat);
        }

        public unsafe string GetDateFormatString()
        {
            string result = Module1.CameraSettingsGetDateFormatString(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The output selection crosses as an int cast in both directions.
        /// </summary>
        public unsafe void SetVideoOutput(ICameraSettings.VideoOutput output)
        {
            Module1.CameraSettingsSetVideoOutput(cameraSettings_, (int)output);
        }

        public unsafe ICameraSettings.VideoOutput GetVideoOutput()
        {
            ICameraSettings.VideoOutput result = (ICameraSettings.VideoOutput)Module1.CameraSettingsGetVideoOutput(cameraSettings_);

            return result;
        }

        /// <summary>
        /// The file name is handed over unchanged; the wrapper adds no path or extension.
        /// </summary>
        public unsafe void SetImageFileName(string fileName)
        {
            Module1.CameraSettingsSetImageFileName(cameraSettings_, fileName);
        }

        public unsafe string GetImageFileName()
        {
            string result = Module1.CameraSettingsGetImageFileName(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Uses ICameraSettings.ImageFormat, which is a separate type from
        /// IAlarmSettings.ImageFormat, though both travel as ints.
        /// </summary>
        public unsafe void SetImageFormat(ICameraSettings.ImageFormat imageFormat)
        {
            Module1.CameraSettingsSetImageFormat(cameraSettings_, (int)imageFormat);
        }

        public unsafe ICameraSettings.ImageFormat GetImageFormat()
        {
            ICameraSettings.ImageFormat result = (ICameraSettings.ImageFormat)Module1.CameraSettingsGetImageFormat(cameraSettings_);

            return result;
        }

        public unsafe void SetImageOverlay([MarshalAs(UnmanagedType.U1)] bool overlay)
        {
            Module1.CameraSettingsSetImageOverlay(cameraSettings_, overlay);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImageOverlay()
        {
            bool result = Module1.CameraSettingsGetImageOverlay(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Quality is an int with no range check here.
        /// </summary>
        public unsafe void SetImageQuality(int quality)
        {
            Module1.CameraSettingsSetImageQuality(cameraSettings_, quality);
        }

        public unsafe int GetImageQuality()
        {
            int result = Module1.CameraSettingsGetImageQuality(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Overwrite, overlay and polarity are plain bools, each with its own native pair.
        /// </summary>
        public unsafe void SetImageOverwrite([MarshalAs(UnmanagedType.U1)] bool overwrite)
        {
            Module1.CameraSettingsSetImageOverwrite(cameraSettings_, overwrite);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImageOverwrite()
        {
            bool result = Module1.CameraSettingsGetImageOverwrite(cameraSettings_);

            return result;
        }

        /// <summary>
        /// Focus speed is an int passed through unchanged.
        /// </summary>
        public unsafe int GetFocusSpeed()
        {
            int result = Module1.CameraSettingsGetFocusSpeed(cameraSettings_);

            return result;
        }

        public unsafe void SetFocusSpeed(int speed)
        {
            Module1.CameraSettingsSetFocusSpeed(cameraSettings_, speed);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetPolarity()
        {
            bool result = Module1.CameraSettingsGetPolarity(cameraSettings_);

            return result;
        }

        public unsafe void SetPolarity([MarshalAs(UnmanagedType.U1)] bool polarity)
        {
            Module1.CameraSettingsSetPolarity(cameraSettings_, polarity);
        }

        /// <summary>
        /// Digital input settings are keyed by port number. The port goes unchecked to the native
        /// call, and the result is cast to DiginSetting.
        /// </summary>
        public unsafe ICameraSettings.DiginSetting GetDigin(int port)
        {
            ICameraSettings.DiginSetting result = (ICameraSettings.DiginSetting)Module1.CameraSettingsGetDigin(cameraSettings_, port);

            return result;
        }

        /// <summary>
        /// The setting is cast to int before the native call and is kept per port.
        /// </summary>
        public unsafe void SetDigin(int port, ICameraSettings.DiginSetting setting)
        {
            Module1.CameraSettingsSetDigin(cameraSettings_, port, (int)setting);
        }

        /// <summary>
        /// TrigSetRef and TrigResetRef take no arguments and change no wrapper state. Each is a
        /// single native call.
        /// </summary>
        public unsafe void TrigSetRef()
        {
            Module1.CameraSettingsTrigSetRef(cameraSettings_);
        }

        public unsafe void TrigResetRef()
        {
            Module1.CameraSettingsTrigResetRef(cameraSettings_);
        }

        /// <summary>
        /// Reads and writes the reference id as an int, with no check that an object with that id
        /// exists.
        /// </summary>
        public unsafe int GetRefTempId()
        {
            int result = Module1.CameraSettingsGetRefTempId(cameraSettings_);

            return result;
        }

        public unsafe void SetRefTempId(int id)
        {
            Module1.CameraSettingsSetRefTempId(cameraSettings_, id);
        }

        /// <summary>
        /// The function type and the function result type cross as ints, each through its own
        /// native pair.
        /// </summary>
        public unsafe ICameraSettings.FuncType GetFuncType()
        {
            ICameraSettings.FuncType result = (ICameraSettings.FuncType)Module1.CameraSettingsGetFuncType(cameraSettings_);

            return result;
        }

        public unsafe void SetFuncType(ICameraSettings.FuncType type)
        {
            Module1.CameraSettingsSetFuncType(cameraSettings_, (int)type);
        }

        public unsafe ICameraSettings.FuncResType GetFuncResType()
        {
            ICameraSettings.FuncResType result = (ICameraSettings.FuncResType)Module1.CameraSettingsGetFuncResType(cameraSettings_);

            return result;
        }

        public unsafe void SetFuncResType(ICameraSettings.FuncResType type)
        {
            Module1.CameraSettingsSetFuncResType(cameraSettings_, (int)type);
        }

        /// <summary>
        /// Id of the selected function, passed as an int in both directions.
        /// </summary>
        public unsafe int GetFuncId()
        {
            int result = Module1.CameraSettingsGetFuncId(cameraSettings_);

            return result;
        }

        public unsafe void SetFuncId(int id)
        {
            Module1.CameraSettingsSetFuncId(cameraSettings_, id);
        }

        /// <summary>
        /// A single native call with no arguments; no managed state changes.
        /// </summary>
        public unsafe void SetDefaultSarsConfig()
        {
            Module1.CameraSettingsSetDefaultSarsConfig(cameraSettings_);
        }

        /// <summary>
        /// Both version strings are returned as the native side supplies them.
        /// </summary>
        public unsafe string GetConfkitVersion()
        {
            string result = Module1.CameraSettingsGetConfkitVersion(cameraSettings_);

            return result;
        }

        public unsafe string GetAppkitVersion()
        {
            string result = Module1.CameraSettingsGetAppkitVersion(cameraSettings_);

            return result;
        }

        /// <summary>
        /// GetIsoIndication does not consult SupportsIsoIndication first. The two are independent
        /// native queries.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetIsoIndication()
        {
            bool result = Module1.CameraSettingsGetIsoIndication(cameraSettings_);

            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SupportsIsoIndication()
        {
            bool result = Module1.CameraSettingsSupportsIsoIndication(cameraSettings_);

            return result;
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves cameraSettings_ and the native object alone.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path calls DoDispose.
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
            // Repeated calls are harmless, since DoDispose does nothing.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
        #region data members

        /// <summary>
        /// Native camera settings object
        /// </summary>
        unsafe private SWPlatform.Live.CameraSettings* cameraSettings_;

        #endregion //data members
    }

}
