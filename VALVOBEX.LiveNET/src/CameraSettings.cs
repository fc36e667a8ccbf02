/*
 * Adapts a native camera settings object to the public settings interface. Each method forwards to
 * the matching native getter or setter and translates values where the two sides differ.
 * Enum-typed settings pass through switch statements that map each public member to its native
 * counterpart and back. A value outside the listed cases throws NotSupportedException. The time
 * mode is converted between the public tokens "24-hour" and "12-hour" and native format patterns.
 * Date formats and video sizes arrive as space-separated strings that are split into arrays, and
 * date and time are written one field at a time and then committed.
 */
using System;

namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// Holds no setting values of its own, so every read goes to the native object and reflects its
    /// state at the moment of the call.
    /// </summary>
    class CameraSettings : ICameraSettings
    {
        /// <summary>
        /// Public tokens for the time mode. GetTimeFormats offers exactly these two, and
        /// SetTimeFormatString compares its input only against the 24-hour one.
        /// </summary>
        private const string _time24Hour = "24-hour"; // 24 hour mode
        private const string _time12Hour = "12-hour"; // 12 hour mode
        /// <summary>
        /// Native patterns the two modes translate to. GetTimeFormatString recognizes only the
        /// 24-hour pattern and reports everything else as 12-hour.
        /// </summary>
        private const string _nativeTime24Hour = "HH:mm";
        private const string _nativeTime12Hour = "h:mm tt"; // 4:00 PM

        /// <summary>
        /// Native settings object that every method delegates to. It is set once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly VALVOBEX.LiveWrapper.ICameraSettings _cameraSettings;
        private readonly LiveCamera _camera;

        /// <summary>
        /// Both arguments are stored as given with no null check. A null cameraSettings surfaces as
        /// a NullReferenceException at the first method call, not here.
        /// </summary>
        internal CameraSettings(VALVOBEX.LiveWrapper.ICameraSettings cameraSettings, LiveCamera camera)
        {
            _cameraSettings = cameraSettings;
            _camera = camera;
        }

        /// <summary>
        /// Writes the six components one call at a time and only then calls CommitDateAndTime.
        /// Milliseconds and DateTime.Kind are not passed on, so 14:05:09.750 is sent as 14:05:09
        /// whatever zone the value was meant in.
        /// </summary>
        public void SetDateAndTime(DateTime dateTime)
        {
            _cameraSettings.SetYear(dateTime.Year);
            _cameraSettings.SetMonth(dateTime.Month);
            _cameraSettings.SetDay(dateTime.Day);
            _cameraSettings.SetHour(dateTime.Hour);
            _cameraSettings.SetMinute(dateTime.Minute);
            _cameraSettings.SetSecond(dateTime.Second);
            _cameraSettings.CommitDateAndTime();
        }

        /// <summary>
        /// Reads each component with a separate native call and assembles them into a DateTime
        /// whose Kind is Unspecified.
        /// </summary>
        public DateTime GetDateAndTime()
        {
            int year = _cameraSettings.GetYear();
            int month = _cameraSettings.GetMonth();
            int day = _cameraSettings.GetDay();
            int hour = _cameraSettings.GetHour();
            int min = _cameraSettings.GetMinute();
            int second = _cameraSettings.GetSecond();
            // The DateTime constructor throws ArgumentOutOfRangeException if the reported parts
            // form no valid date, for example month 0, or day 31 with month 4.
            DateTime dt = new DateTime(year, month, day, hour, min, second);
            return dt;
        }

        /// <summary>
        /// The server string is forwarded unchanged, with no format or null check here.
        /// </summary>
        public void SetSntpServer(string sntpServer)
        {
            _cameraSettings.SetSntpServer(sntpServer);
        }

        public string GetSntpServer()
        {
            return _cameraSettings.GetSntpServer();
        }

        /// <summary>
        /// The offset is a double, so fractional values such as 5.5 can be expressed. It is
        /// forwarded unchanged.
        /// </summary>
        public void SetTimeZone(double timeZone)
        {
            _cameraSettings.SetTimeZone(timeZone);
        }

        public double GetTimeZone()
        {
            return _cameraSettings.GetTimeZone();
        }

        /// <summary>
        /// Builds a new two-element array on every call, with "24-hour" first. Callers may modify
        /// the result without affecting later calls or the constants.
        /// </summary>
        public string[] GetTimeFormats()
        {
            string[] timeModes ={ _time24Hour, _time12Hour };
            return timeModes;
        }

        /// <summary>
        /// Set time mode to 24 hour or 12 hour mode.
        /// Valid input format:  "24-hour" "12-hour"
        /// </summary>
        /// <param name="format">"24-hour" or "12-hour"; any other value selects 12 hour mode</param>
        public void SetTimeFormatString(string format)
        {
            // Only an exact match under the current-culture, case-sensitive comparison of
            // String.CompareTo selects 24-hour. "24-Hour" or " 24-hour" fall to the 12-hour
            // branch, and a null format throws NullReferenceException before any native call.
            if (0 == format.CompareTo(_time24Hour))
            {
                _cameraSettings.SetTimeFormatString(_nativeTime24Hour);
            }
            else
            {
                _cameraSettings.SetTimeFormatString(_nativeTime12Hour);
            }
        }

        /// <summary>
        /// Get time mode, 24 hour or 12 hour mode. 
        /// </summary>
        /// <returns>Returns "24-hour" or "12-hour"</returns>
        public string GetTimeFormatString()
        {
            // If this returned null, the CompareTo call below would throw NullReferenceException.
            string format = _cameraSettings.GetTimeFormatString();
            // Any native pattern other than exactly "HH:mm" is reported as "12-hour". That
            // includes patterns this class never writes, such as "H:mm".
            if (0 == format.CompareTo(_nativeTime24Hour))
                return _time24Hour;
            return _time12Hour;
        }

        /// <summary>
        /// Only Celsius and Fahrenheit are mapped. Any other TemperatureUnit value, such as one
        /// cast from an unlisted integer, throws NotSupportedException, and nothing is sent to the
        /// camera.
        /// </summary>
        public void SetTempUnit(TemperatureUnit tempUnit)
        {
            switch (tempUnit)
            {
                case TemperatureUnit.Celsius:
                    _cameraSettings.SetTempUnit(VALVOBEX.LiveWrapper.ICameraSettings.TempUnit.CELSIUS);
                    break;
                case TemperatureUnit.Fahrenheit:
                    _cameraSettings.SetTempUnit(VALVOBEX.LiveWrapper.ICameraSettings.TempUnit.FAHRENHEIT);
                    break;
                default:
                    throw new NotSupportedException("Invalid temperature unit");
            }
        }

        /// <summary>
        /// Reverse of SetTempUnit. A native unit outside the two known members throws rather than
        /// falling back to a default.
        /// </summary>
        public TemperatureUnit GetTempUnit()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.TempUnit tempUnit = _cameraSettings.GetTempUnit();
            switch (tempUnit)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.TempUnit.CELSIUS:
                    return TemperatureUnit.Celsius;
                case VALVOBEX.LiveWrapper.ICameraSettings.TempUnit.FAHRENHEIT:
                    return TemperatureUnit.Fahrenheit;
                default:
                    throw new NotSupportedException("Unknown temperature unit");
            }
        }

        /// <summary>
        /// Meter and Feet are the only accepted values. Any other value throws before the native
        /// setter is reached.
        /// </summary>
        public void SetDistanceUnit(DistUnit distUnit)
        {
            switch (distUnit)
            {
                case DistUnit.Meter:
                    _cameraSettings.SetDistanceUnit(VALVOBEX.LiveWrapper.ICameraSettings.DistanceUnit.METER);
                    break;
                case DistUnit.Feet:
                    _cameraSettings.SetDistanceUnit(VALVOBEX.LiveWrapper.ICameraSettings.DistanceUnit.FEET);
                    break;
                default:
                    throw new NotSupportedException("Invalid distance unit");
            }
        }

        /// <summary>
        /// A native unit other than METER or FEET throws, so callers see only the two public
        /// members.
        /// </summary>
        public DistUnit GetDistanceUnit()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.DistanceUnit distUnit = _cameraSettings.GetDistanceUnit();
            switch (distUnit)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.DistanceUnit.METER:
                    return DistUnit.Meter;
                case VALVOBEX.LiveWrapper.ICameraSettings.DistanceUnit.FEET:
                    return DistUnit.Feet;
                default:
                    throw new NotSupportedException("Unknown distance unit");
            }
        }

        /// <summary>
        /// The native side supplies all formats in one string. Splitting on single spaces gives one
        /// entry per format, so "a b c" yields three entries. Repeated spaces yield empty entries
        /// between them.
        /// </summary>
        public string[] GetDateFormats()
        {
            string dateFormatsCamera = _cameraSettings.GetDateFormats();
            return dateFormatsCamera.Split(' ');
        }

        /// <summary>
        /// The format string is forwarded as given. It is not checked here against the list from
        /// GetDateFormats.
        /// </summary>
        public void SetDateFormatString(string dateFormat)
        {
            _cameraSettings.SetDateFormatString(dateFormat);
        }

        public string GetDateFormatString()
        {
            return _cameraSettings.GetDateFormatString();
        }

        /// <summary>
        /// Pal and Ntsc are the only accepted values. Anything else throws before the native call.
        /// </summary>
        public void SetVideoOutput(VideoOutput output)
        {
            switch (output)
            {
                case VideoOutput.Pal:
                    _cameraSettings.SetVideoOutput(VALVOBEX.LiveWrapper.ICameraSettings.VideoOutput.PAL);
                    break;
                case VideoOutput.Ntsc:
                    _cameraSettings.SetVideoOutput(VALVOBEX.LiveWrapper.ICameraSettings.VideoOutput.NTSC);
                    break;
                default:
                    throw new NotSupportedException("Invalid video output");
            }
        }

        public VideoOutput GetVideoOutput()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.VideoOutput output = _cameraSettings.GetVideoOutput();
            switch (output)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.VideoOutput.PAL:
                    return VideoOutput.Pal;
                case VALVOBEX.LiveWrapper.ICameraSettings.VideoOutput.NTSC:
                    return VideoOutput.Ntsc;
                default:
                    throw new NotSupportedException("Unknown video output");
            }
        }

        /// <summary>
        /// Entries are separated by spaces, and each uses ';' between its two numbers, which is
        /// rewritten for display. For example, "640;480 320;240" becomes "640 × 480" and "320 ×
        /// 240".
        /// </summary>
        public string[] GetVideoSizes()
        {
            string videoSizes = _cameraSettings.GetVideoSizes();
            string[] sizes = videoSizes.Split(' ');
            for (int i = 0; i < sizes.Length; i++)
            {
                sizes[i] = sizes[i].Replace(";", " × ");
            }
            return sizes;
        }

        /// <summary>
        /// Takes a position rather than a size string. The index is forwarded without any range
        /// check here.
        /// </summary>
        public void SetVideoSize(int index)
        {
            _cameraSettings.SetVideoSize(index);
        }

        public int GetVideoSize()
        {
            return _cameraSettings.GetVideoSize();
        }

        /// <summary>
        /// Detector dimensions are read from the native object on each call; nothing is cached.
        /// </summary>
        public int DetectorWidth()
        {
            return _cameraSettings.DetectorWidth();
        }

        public int DetectorHeight()
        {
            return _cameraSettings.DetectorHeight();
        }

        /// <summary>
        /// The native format is chosen first and sent once after the switch, so an unsupported
        /// value throws without touching the camera.
        /// </summary>
        public void SetVideoFormat(VideoFormat format)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat nativeFormat;
            switch (format)
            {
                case VideoFormat.MPEG4:
                    nativeFormat = VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat.MPEG4;
                    break;
                case VideoFormat.SIGNAL:
                    nativeFormat = VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat.SIGNAL;
                    break;
                default:
                    throw new NotSupportedException("Invalid video format");
            }
            _cameraSettings.SetVideoFormat(nativeFormat);
        }

        public VideoFormat GetVideoFormat()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat nativeFormat = _cameraSettings.GetVideoFormat();
            switch (nativeFormat)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat.MPEG4:
                    return VideoFormat.MPEG4;
                case VALVOBEX.LiveWrapper.ICameraSettings.VideoFormat.SIGNAL:
                    return VideoFormat.SIGNAL;
                default:
                    throw new NotSupportedException("Unsupported video format");
            }
        }

        /// <summary>
        /// The public method names say Quality while the native calls say CompRatio, but the three
        /// members NORMAL, LOW and POOR map one-to-one.
        /// </summary>
        public void SetCompQuality(CompRatio compRatio)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.CompRatio nativeCompRatio;
            switch (compRatio)
            {
                case CompRatio.NORMAL:
                    nativeCompRatio = VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.NORMAL;
                    break;
                case CompRatio.LOW:
                    nativeCompRatio = VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.LOW;
                    break;
                case CompRatio.POOR:
                    nativeCompRatio = VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.POOR;
                    break;
                default:
                    throw new NotSupportedException("Invalid compression ratio");
            }
            _cameraSettings.SetCompRatio(nativeCompRatio);
        }

        /// <summary>
        /// Reverse of SetCompQuality. A native ratio outside the three known members throws
        /// NotSupportedException.
        /// </summary>
        public CompRatio GetCompQuality()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.CompRatio nativeCompRatio = _cameraSettings.GetCompRatio();
            switch (nativeCompRatio)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.LOW:
                    return CompRatio.LOW;
                case VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.NORMAL:
                    return CompRatio.NORMAL;
                case VALVOBEX.LiveWrapper.ICameraSettings.CompRatio.POOR:
                    return CompRatio.POOR;
                default:
                    throw new NotSupportedException("Unsupported compression quality");
            }
        }

        /// <summary>
        /// The file name is forwarded unchanged, with no path handling or null check here.
        /// </summary>
        public void SetImageFileName(string fileName)
        {
            _cameraSettings.SetImageFileName(fileName);
        }

        public string GetImageFileName()
        {
            return _cameraSettings.GetImageFileName();
        }

        /// <summary>
        /// Seven formats are accepted, each mapped to the native member of the same name. Because
        /// the native value is chosen before the single call, an unsupported value never reaches
        /// SetImageFormat.
        /// </summary>
        public void SetImageFormat(FileImageFormat imageFormat)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat nativeImageFormat;
            switch (imageFormat)
            {
                case FileImageFormat.FFF:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF;
                    break;
                case FileImageFormat.FFF_PNG:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF_PNG;
                    break;
                case FileImageFormat.FFF_NO_PIXELS:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF_NO_PIXELS;
                    break;
                case FileImageFormat.JPEG:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG;
                    break;
                case FileImageFormat.JPEG_PNG:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_PNG;
                    break;
                case FileImageFormat.JPEG_NO_IR:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_NO_IR;
                    break;
                case FileImageFormat.JPEG_NO_PIXELS:
                    nativeImageFormat = VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_NO_PIXELS;
                    break;
                default:
                    throw new NotSupportedException("Unsupported image format");
            }
            _cameraSettings.SetImageFormat(nativeImageFormat);
        }

        /// <summary>
        /// Covers the same seven members as SetImageFormat, so any format written through this
        /// class reads back as itself.
        /// </summary>
        public FileImageFormat GetImageFormat()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat imageFormat = _cameraSettings.GetImageFormat();
            switch (imageFormat)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF:
                    return FileImageFormat.FFF;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF_NO_PIXELS:
                    return FileImageFormat.FFF_NO_PIXELS;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.FFF_PNG:
                    return FileImageFormat.FFF_PNG;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG:
                    return FileImageFormat.JPEG;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_NO_IR:
                    return FileImageFormat.JPEG_NO_IR;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_NO_PIXELS:
                    return FileImageFormat.JPEG_NO_PIXELS;
                case VALVOBEX.LiveWrapper.ICameraSettings.ImageFormat.JPEG_PNG:
                    return FileImageFormat.JPEG_PNG;
                default:
                    throw new NotSupportedException("Unsupported image format");
            }
        }

        public void SetImageOverlay(bool overlay)
        {
            _cameraSettings.SetImageOverlay(overlay);
        }

        public bool GetImageOverlay()
        {
            return _cameraSettings.GetImageOverlay();
        }

        /// <summary>
        /// The quality is an int forwarded without range checking in this class.
        /// </summary>
        public void SetImageQuality(int quality)
        {
            _cameraSettings.SetImageQuality(quality);
        }

        public int GetImageQuality()
        {
            return _cameraSettings.GetImageQuality();
        }

        public void SetImageOverwrite(bool overwrite)
        {
            _cameraSettings.SetImageOverwrite(overwrite);
        }

        public bool GetImageOverwrite()
        {
            return _cameraSettings.GetImageOverwrite();
        }

        public int GetFocusSpeed()
        {
            return _cameraSettings.GetFocusSpeed();
        }

        /// <summary>
        /// The speed value is passed through as given, with no clamping.
        /// </summary>
        public void SetFocusSpeed(int speed)
        {
            _cameraSettings.SetFocusSpeed(speed);
        }

        public bool GetPolarity()
        {
            return _cameraSettings.GetPolarity();
        }

        /// <summary>
        /// The bool is passed straight through; no translation happens on either side of this pair.
        /// </summary>
        public void SetPolarity(bool polarity)
        {
            _cameraSettings.SetPolarity(polarity);
        }

        /// <summary>
        /// The port is forwarded without a check. Seven native settings are recognized, including
        /// DI_UNKNOWN, which is returned as a value rather than raising an exception.
        /// </summary>
        public DiginSetting GetDigin(int port)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting diginSetting = _cameraSettings.GetDigin(port);
            switch (diginSetting)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_AUTO:
                    return DiginSetting.DI_AUTO;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_DISABLE:
                    return DiginSetting.DI_DISABLE;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_FAR:
                    return DiginSetting.DI_FAR;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_NEAR:
                    return DiginSetting.DI_NEAR;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_RESETREF:
                    return DiginSetting.DI_RESETREF;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_SETREF:
                    return DiginSetting.DI_SETREF;
                case VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_UNKNOWN:
                    return DiginSetting.DI_UNKNOWN;
                default:
                    throw new NotSupportedException("Unsupported digin setting");
            }
        }

        /// <summary>
        /// Six settings are accepted. DI_UNKNOWN, which GetDigin can return, is rejected here with
        /// NotSupportedException, so a value read back as unknown cannot be written back unchanged.
        /// </summary>
        public void SetDigin(int port, DiginSetting setting)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting nativeSetting;
            switch (setting)
            {
                case DiginSetting.DI_DISABLE:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_DISABLE;
                    break;
                case DiginSetting.DI_SETREF:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_SETREF;
                    break;
                case DiginSetting.DI_RESETREF:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_RESETREF;
                    break;
                case DiginSetting.DI_AUTO:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_AUTO;
                    break;
                case DiginSetting.DI_FAR:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_FAR;
                    break;
                case DiginSetting.DI_NEAR:
                    nativeSetting = VALVOBEX.LiveWrapper.ICameraSettings.DiginSetting.DI_NEAR;
                    break;
                default:
                    throw new NotSupportedException("Unsupported digin setting");
            }
            _cameraSettings.SetDigin(port, nativeSetting);
        }

        /// <summary>
        /// A single argument-less native call. Nothing is staged locally or returned.
        /// </summary>
        public void TrigSetRef()
        {
            _cameraSettings.TrigSetRef();
        }

        public void TrigResetRef()
        {
            _cameraSettings.TrigResetRef();
        }

        public int GetRefTempId()
        {
            return _cameraSettings.GetRefTempId();
        }

        /// <summary>
        /// The id is forwarded as is; GetRefTempId reads it back from the native side rather than
        /// from a cached copy.
        /// </summary>
        public void SetRefTempId(int id)
        {
            _cameraSettings.SetRefTempId(id);
        }

        /// <summary>
        /// Only MBOX and SPOT are mapped. Any other native function type throws
        /// NotSupportedException.
        /// </summary>
        public FuncType GetFuncType()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.FuncType funcType = _cameraSettings.GetFuncType();
            switch (funcType)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncType.MBOX:
                    return FuncType.MBOX;
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncType.SPOT:
                    return FuncType.SPOT;
                default:
                    throw new NotSupportedException("Unsupported func type setting");
            }
        }

        /// <summary>
        /// Mirrors GetFuncType. Values other than MBOX and SPOT throw before the native setter is
        /// called.
        /// </summary>
        public void SetFuncType(FuncType type)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.FuncType nativeType;
            switch (type)
            {
                case FuncType.MBOX:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncType.MBOX;
                    break;
                case FuncType.SPOT:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncType.SPOT;
                    break;
                default:
                    throw new NotSupportedException("Unsupported func type setting");
            }
            _cameraSettings.SetFuncType(nativeType);
        }

        /// <summary>
        /// The five result kinds map one-to-one in both directions with SetFuncResType.
        /// </summary>
        public FuncResType GetFuncResType()
        {
            VALVOBEX.LiveWrapper.ICameraSettings.FuncResType funcResType = _cameraSettings.GetFuncResType();
            switch (funcResType)
            {
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.AVG_T:
                    return FuncResType.AVG_T;
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.MAX_T:
                    return FuncResType.MAX_T;
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.MIN_T:
                    return FuncResType.MIN_T;
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.SDEV_T:
                    return FuncResType.SDEV_T;
                case VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.VALUE_T:
                    return FuncResType.VALUE_T;
                default:
                    throw new NotSupportedException("Unsupported func restype setting");
            }
        }

        /// <summary>
        /// Chooses the native kind first and sends it once after the switch, so an unsupported
        /// value leaves the camera unchanged.
        /// </summary>
        public void SetFuncResType(FuncResType type)
        {
            VALVOBEX.LiveWrapper.ICameraSettings.FuncResType nativeType;
            switch (type)
            {
                case FuncResType.VALUE_T:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.VALUE_T;
                    break;
                case FuncResType.MIN_T:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.MIN_T;
                    break;
                case FuncResType.MAX_T:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.MAX_T;
                    break;
                case FuncResType.AVG_T:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.AVG_T;
                    break;
                case FuncResType.SDEV_T:
                    nativeType = VALVOBEX.LiveWrapper.ICameraSettings.FuncResType.SDEV_T;
                    break;
                default:
                    throw new NotSupportedException("Unsupported func restype setting");
            }
            _cameraSettings.SetFuncResType(nativeType);
        }

        public int GetFuncId()
        {
            return _cameraSettings.GetFuncId();
        }

        /// <summary>
        /// The id is forwarded unchanged, with no check that a function with that id exists.
        /// </summary>
        public void SetFuncId(int id)
        {
            _cameraSettings.SetFuncId(id);
        }

        /// <summary>
        /// A direct native call. This class keeps no local copies of settings, so nothing here
        /// needs resetting afterwards.
        /// </summary>
        public void SetDefaultSarsConfig()
        {
            _cameraSettings.SetDefaultSarsConfig();
        }

        /// <summary>
        /// Version strings are returned exactly as the native object reports them.
        /// </summary>
        public String GetConfkitVersion()
        {
            return _cameraSettings.GetConfkitVersion();
        }

        public String GetAppkitVersion()
        {
            return _cameraSettings.GetAppkitVersion();
        }

        /// <summary>
        /// Returns the native flag as is. It does not call SupportsIsoIndication itself; callers
        /// wanting that check must make it separately.
        /// </summary>
        public bool GetIsoIndication()
        {
            return _cameraSettings.GetIsoIndication();
        }

        public bool SupportsIsoIndication()
        {
            return _cameraSettings.SupportsIsoIndication();
        }
    }
}
