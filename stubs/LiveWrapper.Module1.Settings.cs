// Stand-in for the native functions of the camera's SDK (SWPlatform.Live) that 007's Module1 calls
// for the settings facilities: camera control, camera settings, scheduling, alarm settings, overlay
// graphics and IP settings. Compiled into 007. Each reads the stand-in camera of its native object
// (StandInCamera.All[first field]) and keeps the values in it under "<Facility>.<Name>".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SWPlatform.Live;
using Stubs;

internal unsafe partial class Module1
{
    static T SettingGet<T>(void* p, string key, T defaultValue) => Camera(p).Get(key, defaultValue);
    static void SettingSet(void* p, string key, object value) => Camera(p).Set(key, value);

    // CameraControl. Level and span (Kelvin), palette and reversed are what frames are drawn with;
    // the scale limits are the ends of that span.
    internal static void CameraControlNuc(CameraControl* p) => SettingSet(p, "CameraControl.LastNuc", DateTime.Now);
    internal static void CameraControlAutoAdjust(CameraControl* p)
    {
        double min, max, average;
        Camera(p).Measure(0, 0, StandInCamera.Width, StandInCamera.Height, out min, out max, out average);
        SettingSet(p, "CameraControl.Level", (min + max) / 2);
        SettingSet(p, "CameraControl.Span", max - min);
    }
    internal static void CameraControlSetAdjustMode(CameraControl* p, int mode)
    {
        SettingSet(p, "CameraControl.AdjustMode", mode);
        if (mode == 1) CameraControlAutoAdjust(p);
    }
    internal static int CameraControlGetAdjustMode(CameraControl* p) => SettingGet(p, "CameraControl.AdjustMode", 0);
    internal static void CameraControlSetColorDistrMode(CameraControl* p, int mode) => SettingSet(p, "CameraControl.ColorDistrMode", mode);
    internal static int CameraControlGetColorDistrMode(CameraControl* p) => SettingGet(p, "CameraControl.ColorDistrMode", 0);
    internal static void CameraControlSetScaleLimitLow(CameraControl* p, double low) => SetScale(p, low, CameraControlGetScaleLimitUpper(p));
    internal static double CameraControlGetScaleLimitLow(CameraControl* p) => CameraControlGetLevel(p) - CameraControlGetSpan(p) / 2;
    internal static void CameraControlSetScaleLimitUpper(CameraControl* p, double upper) => SetScale(p, CameraControlGetScaleLimitLow(p), upper);
    internal static double CameraControlGetScaleLimitUpper(CameraControl* p) => CameraControlGetLevel(p) + CameraControlGetSpan(p) / 2;
    static void SetScale(CameraControl* p, double low, double upper)
    {
        CameraControlSetLevel(p, (low + upper) / 2);
        CameraControlSetSpan(p, upper - low);
    }
    internal static void CameraControlSetLevel(CameraControl* p, double level) => SettingSet(p, "CameraControl.Level", level);
    internal static double CameraControlGetLevel(CameraControl* p) => SettingGet(p, "CameraControl.Level", 310.0);
    internal static void CameraControlSetSpan(CameraControl* p, double span) => SettingSet(p, "CameraControl.Span", span);
    internal static double CameraControlGetSpan(CameraControl* p) => SettingGet(p, "CameraControl.Span", 40.0);
    internal static bool CameraControlGetReadLevelAndSpanAtReboot(CameraControl* p) => SettingGet(p, "CameraControl.ReadLevelAndSpanAtReboot", false);
    internal static void CameraControlSetReadLevelAndSpanAtReboot(CameraControl* p, bool active) => SettingSet(p, "CameraControl.ReadLevelAndSpanAtReboot", active);
    internal static void CameraControlSetLatchMode(CameraControl* p, int mode) => SettingSet(p, "CameraControl.LatchMode", mode);
    internal static int CameraControlGetLatchMode(CameraControl* p) => SettingGet(p, "CameraControl.LatchMode", 0);
    internal static void CameraControlFocus(CameraControl* p, int movement) => SettingSet(p, "CameraControl.FocusMovement", movement);
    internal static void CameraControlAutoFocus(CameraControl* p) => SettingSet(p, "CameraControl.LastAutoFocus", DateTime.Now);
    internal static void CameraControlSetDigitalZoomFactor(CameraControl* p, int factor) => SettingSet(p, "CameraControl.DigitalZoomFactor", factor);
    internal static int CameraControlGetDigitalZoomFactor(CameraControl* p) => SettingGet(p, "CameraControl.DigitalZoomFactor", 0);
    internal static string CameraControlGetSupportedPalettes(CameraControl* p) => StandInCamera.Palettes;
    internal static void CameraControlSetPalette(CameraControl* p, int index) => SettingSet(p, "CameraControl.Palette", index);
    internal static int CameraControlGetPalette(CameraControl* p) => SettingGet(p, "CameraControl.Palette", 0);
    internal static void CameraControlSetPaletteReversed(CameraControl* p, bool reversed) => SettingSet(p, "CameraControl.PaletteReversed", reversed);
    internal static bool CameraControlGetPaletteReversed(CameraControl* p) => SettingGet(p, "CameraControl.PaletteReversed", false);
    /// <summary>The camera's ranges, "low;high" in Kelvin: -20 to 120 °C and 0 to 500 °C.</summary>
    internal static string CameraControlGetTemperatureRanges(CameraControl* p) => "253.15;393.15 273.15;773.15";
    internal static void CameraControlSetTemperatureRange(CameraControl* p, int index) => SettingSet(p, "CameraControl.TemperatureRange", index);
    internal static int CameraControlGetTemperatureRange(CameraControl* p) => SettingGet(p, "CameraControl.TemperatureRange", 0);
    internal static string CameraControlGetLabel(CameraControl* p) => SettingGet(p, "CameraControl.Label", Camera(p).Name);
    internal static void CameraControlSetLabel(CameraControl* p, string label) => SettingSet(p, "CameraControl.Label", label);

    /// <summary>
    /// Saves the frame under the file name and in the format set in the camera settings: the
    /// JPEG formats as a JPEG at the image quality, the FFF formats as the radiometric field
    /// ("FFF", width, height, then one float a pixel in Kelvin; no pixels for FFF_NO_PIXELS).
    /// </summary>
    internal static void CameraControlSaveImage(CameraControl* p)
    {
        StandInCamera camera = Camera(p);
        int format = CameraSettingsGetImageFormat((CameraSettings*)p);
        var stream = new MemoryStream();
        if (format >= 3)
        {
            var quality = new EncoderParameters(1);
            quality.Param[0] = new EncoderParameter(Encoder.Quality, (long)CameraSettingsGetImageQuality((CameraSettings*)p));
            using (Bitmap frame = camera.Frame(CameraControlGetPalette(p), CameraControlGetLevel(p), CameraControlGetSpan(p), CameraControlGetPaletteReversed(p)))
                frame.Save(stream, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), quality);
        }
        else
        {
            var writer = new BinaryWriter(stream);
            writer.Write("FFF".ToCharArray());
            writer.Write(StandInCamera.Width);
            writer.Write(StandInCamera.Height);
            for (int y = 0; format != 2 && y < StandInCamera.Height; y++)
                for (int x = 0; x < StandInCamera.Width; x++)
                    writer.Write((float)camera.Temperature(x, y));
            writer.Flush();
        }
        camera.SaveFile(CameraSettingsGetImageFileName((CameraSettings*)p), stream.ToArray());
    }

    // CameraSettings. The camera's clock runs at an offset from this machine's; CommitDateAndTime
    // sets it from the parts set before.
    internal static string CameraSettingsGetSystemName(CameraSettings* p) => Camera(p).Model;
    internal static string CameraSettingsGetVideoSizes(CameraSettings* p) => StandInCamera.Width + ";" + StandInCamera.Height + " " + StandInCamera.Width / 2 + ";" + StandInCamera.Height / 2;
    internal static void CameraSettingsSetVideoSize(CameraSettings* p, int index) => SettingSet(p, "CameraSettings.VideoSize", index);
    internal static int CameraSettingsGetVideoSize(CameraSettings* p) => SettingGet(p, "CameraSettings.VideoSize", 0);
    internal static int CameraSettingsDetectorWidth(CameraSettings* p) => StandInCamera.Width;
    internal static int CameraSettingsDetectorHeight(CameraSettings* p) => StandInCamera.Height;
    internal static void CameraSettingsSetVideoFormat(CameraSettings* p, int format) => SettingSet(p, "CameraSettings.VideoFormat", format);
    internal static int CameraSettingsGetVideoFormat(CameraSettings* p) => SettingGet(p, "CameraSettings.VideoFormat", 0);
    internal static void CameraSettingsSetCompRatio(CameraSettings* p, int compRatio) => SettingSet(p, "CameraSettings.CompRatio", compRatio);
    internal static int CameraSettingsGetCompRatio(CameraSettings* p) => SettingGet(p, "CameraSettings.CompRatio", 0);
    static DateTime CameraClock(void* p) => DateTime.Now + SettingGet(p, "CameraSettings.ClockOffset", TimeSpan.Zero);
    internal static int CameraSettingsGetYear(CameraSettings* p) => CameraClock(p).Year;
    internal static void CameraSettingsSetYear(CameraSettings* p, int year) => SettingSet(p, "CameraSettings.Year", year);
    internal static int CameraSettingsGetMonth(CameraSettings* p) => CameraClock(p).Month;
    internal static void CameraSettingsSetMonth(CameraSettings* p, int month) => SettingSet(p, "CameraSettings.Month", month);
    internal static int CameraSettingsGetDay(CameraSettings* p) => CameraClock(p).Day;
    internal static void CameraSettingsSetDay(CameraSettings* p, int day) => SettingSet(p, "CameraSettings.Day", day);
    internal static int CameraSettingsGetHour(CameraSettings* p) => CameraClock(p).Hour;
    internal static void CameraSettingsSetHour(CameraSettings* p, int hour) => SettingSet(p, "CameraSettings.Hour", hour);
    internal static int CameraSettingsGetMinute(CameraSettings* p) => CameraClock(p).Minute;
    internal static void CameraSettingsSetMinute(CameraSettings* p, int minute) => SettingSet(p, "CameraSettings.Minute", minute);
    internal static int CameraSettingsGetSecond(CameraSettings* p) => CameraClock(p).Second;
    internal static void CameraSettingsSetSecond(CameraSettings* p, int second) => SettingSet(p, "CameraSettings.Second", second);
    internal static double CameraSettingsGetTimeZone(CameraSettings* p) => SettingGet(p, "CameraSettings.TimeZone", 0.0);
    internal static void CameraSettingsSetTimeZone(CameraSettings* p, double timezone) => SettingSet(p, "CameraSettings.TimeZone", timezone);
    internal static void CameraSettingsCommitDateAndTime(CameraSettings* p)
    {
        DateTime now = CameraClock(p);
        var set = new DateTime(SettingGet(p, "CameraSettings.Year", now.Year), SettingGet(p, "CameraSettings.Month", now.Month),
            SettingGet(p, "CameraSettings.Day", now.Day), SettingGet(p, "CameraSettings.Hour", now.Hour),
            SettingGet(p, "CameraSettings.Minute", now.Minute), SettingGet(p, "CameraSettings.Second", now.Second));
        SettingSet(p, "CameraSettings.ClockOffset", set - DateTime.Now);
    }
    internal static void CameraSettingsSetSntpServer(CameraSettings* p, string sntpServer) => SettingSet(p, "CameraSettings.SntpServer", sntpServer);
    internal static string CameraSettingsGetSntpServer(CameraSettings* p) => SettingGet(p, "CameraSettings.SntpServer", "");
    internal static string CameraSettingsGetTimeFormats(CameraSettings* p) => "HH:mm;h:mm tt";
    internal static void CameraSettingsSetTimeFormatString(CameraSettings* p, string format) => SettingSet(p, "CameraSettings.TimeFormat", format);
    internal static string CameraSettingsGetTimeFormatString(CameraSettings* p) => SettingGet(p, "CameraSettings.TimeFormat", "HH:mm");
    internal static void CameraSettingsSetTempUnit(CameraSettings* p, int tempUnit) => SettingSet(p, "CameraSettings.TempUnit", tempUnit);
    internal static int CameraSettingsGetTempUnit(CameraSettings* p) => SettingGet(p, "CameraSettings.TempUnit", 0);
    internal static void CameraSettingsSetDistanceUnit(CameraSettings* p, int distUnit) => SettingSet(p, "CameraSettings.DistanceUnit", distUnit);
    internal static int CameraSettingsGetDistanceUnit(CameraSettings* p) => SettingGet(p, "CameraSettings.DistanceUnit", 0);
    internal static string CameraSettingsGetDateFormats(CameraSettings* p) => "yyyy-MM-dd MM/dd/yyyy dd.MM.yyyy";
    internal static void CameraSettingsSetDateFormatString(CameraSettings* p, string dateFormat) => SettingSet(p, "CameraSettings.DateFormat", dateFormat);
    internal static string CameraSettingsGetDateFormatString(CameraSettings* p) => SettingGet(p, "CameraSettings.DateFormat", "yyyy-MM-dd");
    internal static void CameraSettingsSetVideoOutput(CameraSettings* p, int output) => SettingSet(p, "CameraSettings.VideoOutput", output);
    internal static int CameraSettingsGetVideoOutput(CameraSettings* p) => SettingGet(p, "CameraSettings.VideoOutput", 0);
    internal static void CameraSettingsSetImageFileName(CameraSettings* p, string fileName) => SettingSet(p, "CameraSettings.ImageFileName", fileName);
    internal static string CameraSettingsGetImageFileName(CameraSettings* p) => SettingGet(p, "CameraSettings.ImageFileName", "\\image.jpg");
    internal static void CameraSettingsSetImageFormat(CameraSettings* p, int imageFormat) => SettingSet(p, "CameraSettings.ImageFormat", imageFormat);
    internal static int CameraSettingsGetImageFormat(CameraSettings* p) => SettingGet(p, "CameraSettings.ImageFormat", 3);
    internal static void CameraSettingsSetImageOverlay(CameraSettings* p, bool overlay) => SettingSet(p, "CameraSettings.ImageOverlay", overlay);
    internal static bool CameraSettingsGetImageOverlay(CameraSettings* p) => SettingGet(p, "CameraSettings.ImageOverlay", false);
    internal static void CameraSettingsSetImageQuality(CameraSettings* p, int quality) => SettingSet(p, "CameraSettings.ImageQuality", quality);
    internal static int CameraSettingsGetImageQuality(CameraSettings* p) => SettingGet(p, "CameraSettings.ImageQuality", 75);
    internal static void CameraSettingsSetImageOverwrite(CameraSettings* p, bool overwrite) => SettingSet(p, "CameraSettings.ImageOverwrite", overwrite);
    internal static bool CameraSettingsGetImageOverwrite(CameraSettings* p) => SettingGet(p, "CameraSettings.ImageOverwrite", false);
    internal static int CameraSettingsGetFocusSpeed(CameraSettings* p) => SettingGet(p, "CameraSettings.FocusSpeed", 50);
    internal static void CameraSettingsSetFocusSpeed(CameraSettings* p, int speed) => SettingSet(p, "CameraSettings.FocusSpeed", speed);
    internal static bool CameraSettingsGetPolarity(CameraSettings* p) => SettingGet(p, "CameraSettings.Polarity", false);
    internal static void CameraSettingsSetPolarity(CameraSettings* p, bool polarity) => SettingSet(p, "CameraSettings.Polarity", polarity);
    internal static int CameraSettingsGetDigin(CameraSettings* p, int port) => SettingGet(p, "CameraSettings.Digin." + port, 0);
    internal static void CameraSettingsSetDigin(CameraSettings* p, int port, int setting) => SettingSet(p, "CameraSettings.Digin." + port, setting);
    /// <summary>
    /// Takes the reference: reference temperature RefTempId becomes the result (FuncResType) of
    /// measurement function FuncId of FuncType (box or spot); reset puts it back to 20 °C.
    /// </summary>
    internal static void CameraSettingsTrigSetRef(CameraSettings* p)
    {
        int[] results = { 0, 2, 1, 3, 4 };
        double value = Camera(p).MeasureFunction(CameraSettingsGetFuncType(p) == 0 ? 1 : 0, CameraSettingsGetFuncId(p), results[CameraSettingsGetFuncResType(p)]);
        SettingSet(p, "RefTemps." + CameraSettingsGetRefTempId(p) + ".Value", value);
    }
    internal static void CameraSettingsTrigResetRef(CameraSettings* p) => SettingSet(p, "RefTemps." + CameraSettingsGetRefTempId(p) + ".Value", 293.15);
    internal static int CameraSettingsGetRefTempId(CameraSettings* p) => SettingGet(p, "CameraSettings.RefTempId", 1);
    internal static void CameraSettingsSetRefTempId(CameraSettings* p, int id) => SettingSet(p, "CameraSettings.RefTempId", id);
    internal static int CameraSettingsGetFuncType(CameraSettings* p) => SettingGet(p, "CameraSettings.FuncType", 0);
    internal static void CameraSettingsSetFuncType(CameraSettings* p, int type) => SettingSet(p, "CameraSettings.FuncType", type);
    internal static int CameraSettingsGetFuncResType(CameraSettings* p) => SettingGet(p, "CameraSettings.FuncResType", 2);
    internal static void CameraSettingsSetFuncResType(CameraSettings* p, int type) => SettingSet(p, "CameraSettings.FuncResType", type);
    internal static int CameraSettingsGetFuncId(CameraSettings* p) => SettingGet(p, "CameraSettings.FuncId", 1);
    internal static void CameraSettingsSetFuncId(CameraSettings* p, int id) => SettingSet(p, "CameraSettings.FuncId", id);
    /// <summary>
    /// The screening set-up: box 1 (its minimum) is the reference function of reference
    /// temperature 1; diff 1 is box 1's minimum less that reference; alarm 1 goes off when diff 1
    /// is above 2 K; isotherm 1 marks what lies above the reference plus 2 K; iso indication on.
    /// </summary>
    internal static void CameraSettingsSetDefaultSarsConfig(CameraSettings* p)
    {
        StandInCamera camera = Camera(p);
        CameraSettingsSetFuncType(p, 0);
        CameraSettingsSetFuncId(p, 1);
        CameraSettingsSetFuncResType(p, 1);
        CameraSettingsSetRefTempId(p, 1);
        camera.Set("Boxes.1.Active", true);
        camera.Set("RefTemps.1.Active", true);
        camera.Set("Diffs.1.Active", true);
        camera.Set("Diffs.1.FunctionType.0", 1); camera.Set("Diffs.1.FunctionId.0", 1); camera.Set("Diffs.1.ResultType.0", 2);
        camera.Set("Diffs.1.FunctionType.1", 4); camera.Set("Diffs.1.FunctionId.1", 1); camera.Set("Diffs.1.ResultType.1", 1);
        camera.Set("Alarms.1.MonitoringType", 0); camera.Set("Alarms.1.AlarmType", 1);
        camera.Set("Alarms.1.MeasurementFunctionType", 5); camera.Set("Alarms.1.MeasurementFunctionId", 1); camera.Set("Alarms.1.MeasurementResultType", 1);
        camera.Set("Alarms.1.MeasurementThresholdTemperature", 2.0);
        camera.Set("Alarms.1.Active", true);
        camera.Set("Isotherms.1.Type", 1);
        camera.Set("Isotherms.1.LimitUpper", camera.MeasureFunction(4, 1, 0) + 2.0);
        camera.Set("Isotherms.1.Active", true);
        SettingSet(p, "CameraSettings.IsoIndication", true);
    }
    internal static string CameraSettingsGetConfkitVersion(CameraSettings* p) => Camera(p).ConfKit;
    internal static string CameraSettingsGetAppkitVersion(CameraSettings* p) => SettingGet(p, "CameraSettings.AppkitVersion", "1.0");
    internal static bool CameraSettingsGetIsoIndication(CameraSettings* p) => SettingGet(p, "CameraSettings.IsoIndication", false);
    internal static bool CameraSettingsSupportsIsoIndication(CameraSettings* p) => Camera(p).ConfKit.Contains("SARS");

    // Scheduling: per measurement slot "Scheduling.Measurement.<index>.*", per day
    // "Scheduling.<DAY>.*" (start, stop as "HH:mm", interval as "hours:minutes"); mail and FTP
    // settings as "receiver:server" and "user:password@server", empty parts before they are set.
    internal static void SchedulingRun(Scheduling* p, int runs) => SettingSet(p, "Scheduling.Runs", runs);
    internal static void SchedulingRun(Scheduling* p, int runs, string path)
    {
        SchedulingRun(p, runs);
        SettingSet(p, "Scheduling.Path", path);
    }
    internal static void SchedulingRun(Scheduling* p, Scheduling.WEEK_DAY dayOfWeek, int interval, int hour, int min, int runs, string path)
    {
        SchedulingRun(p, runs, path);
        SettingSet(p, "Scheduling.Timer", dayOfWeek + " " + interval + " " + hour + ":" + min);
    }
    internal static void SchedulingStopTimer(Scheduling* p) => SettingSet(p, "Scheduling.Timer", "");
    internal static void SchedulingActivate(Scheduling* p, bool active) => SettingSet(p, "Scheduling.Active", active);
    internal static bool SchedulingIsActive(Scheduling* p) => SettingGet(p, "Scheduling.Active", false);
    internal static string SchedulingGetConfigEmail(Scheduling* p) => SettingGet(p, "Scheduling.ConfigEmail", ":");
    internal static string SchedulingGetConfigEmailHelo(Scheduling* p) => SettingGet(p, "Scheduling.ConfigEmailHelo", "");
    internal static string SchedulingGetConfigEmailSender(Scheduling* p) => SettingGet(p, "Scheduling.ConfigEmailSender", "");
    internal static string SchedulingGetConfigFtp(Scheduling* p) => SettingGet(p, "Scheduling.ConfigFtp", ":@");
    internal static bool SchedulingGetConfigFtpModePassive(Scheduling* p) => SettingGet(p, "Scheduling.ConfigFtpModePassive", false);
    internal static int SchedulingGetConfigImageFormat(Scheduling* p) => SettingGet(p, "Scheduling.ConfigImageFormat", 0);
    internal static void SchedulingSetConfigEmail(Scheduling* p, string address) => SettingSet(p, "Scheduling.ConfigEmail", address);
    internal static void SchedulingSetConfigEmailHelo(Scheduling* p, string address) => SettingSet(p, "Scheduling.ConfigEmailHelo", address);
    internal static void SchedulingSetConfigEmailSender(Scheduling* p, string address) => SettingSet(p, "Scheduling.ConfigEmailSender", address);
    internal static void SchedulingSetConfigFtp(Scheduling* p, string address) => SettingSet(p, "Scheduling.ConfigFtp", address);
    internal static void SchedulingSetConfigFtpModePassive(Scheduling* p, bool passive) => SettingSet(p, "Scheduling.ConfigFtpModePassive", passive);
    internal static void SchedulingSetConfigImageFormat(Scheduling* p, int format) => SettingSet(p, "Scheduling.ConfigImageFormat", format);
    internal static void SchedulingSetMailResult(Scheduling* p, bool enable) => SettingSet(p, "Scheduling.MailResult", enable);
    internal static bool SchedulingGetMailResult(Scheduling* p) => SettingGet(p, "Scheduling.MailResult", false);
    internal static void SchedulingSetMailImage(Scheduling* p, bool enable) => SettingSet(p, "Scheduling.MailImage", enable);
    internal static bool SchedulingGetMailImage(Scheduling* p) => SettingGet(p, "Scheduling.MailImage", false);
    internal static void SchedulingSetSendImage(Scheduling* p, bool enable) => SettingSet(p, "Scheduling.SendImage", enable);
    internal static bool SchedulingGetSendImage(Scheduling* p) => SettingGet(p, "Scheduling.SendImage", false);
    internal static void SchedulingSetMeasurementActive(Scheduling* p, int index, bool active) => SettingSet(p, "Scheduling.Measurement." + index + ".Active", active);
    internal static bool SchedulingGetMeasurementActive(Scheduling* p, int index) => SettingGet(p, "Scheduling.Measurement." + index + ".Active", false);
    internal static void SchedulingSetMeasurementType(Scheduling* p, int index, int type) => SettingSet(p, "Scheduling.Measurement." + index + ".Type", type);
    internal static int SchedulingGetMeasurementType(Scheduling* p, int index) => SettingGet(p, "Scheduling.Measurement." + index + ".Type", 0);
    internal static void SchedulingSetMeasurementId(Scheduling* p, int index, int id) => SettingSet(p, "Scheduling.Measurement." + index + ".Id", id);
    internal static int SchedulingGetMeasurementId(Scheduling* p, int index) => SettingGet(p, "Scheduling.Measurement." + index + ".Id", index);
    internal static void SchedulingSetScheduleActivate(Scheduling* p, Scheduling.WEEK_DAY day, bool active) => SettingSet(p, "Scheduling." + day + ".Activate", active);
    internal static bool SchedulingGetScheduleActivate(Scheduling* p, Scheduling.WEEK_DAY day) => SettingGet(p, "Scheduling." + day + ".Activate", false);
    internal static void SchedulingSetScheduleRepeat(Scheduling* p, Scheduling.WEEK_DAY day, bool repeat) => SettingSet(p, "Scheduling." + day + ".Repeat", repeat);
    internal static bool SchedulingGetScheduleRepeat(Scheduling* p, Scheduling.WEEK_DAY day) => SettingGet(p, "Scheduling." + day + ".Repeat", false);
    internal static void SchedulingSetScheduleStart(Scheduling* p, Scheduling.WEEK_DAY day, string start) => SettingSet(p, "Scheduling." + day + ".Start", start);
    internal static string SchedulingGetScheduleStart(Scheduling* p, Scheduling.WEEK_DAY day) => SettingGet(p, "Scheduling." + day + ".Start", "08:00");
    internal static void SchedulingSetScheduleStop(Scheduling* p, Scheduling.WEEK_DAY day, string stop) => SettingSet(p, "Scheduling." + day + ".Stop", stop);
    internal static string SchedulingGetScheduleStop(Scheduling* p, Scheduling.WEEK_DAY day) => SettingGet(p, "Scheduling." + day + ".Stop", "17:00");
    internal static void SchedulingSetScheduleInterval(Scheduling* p, Scheduling.WEEK_DAY day, string interval) => SettingSet(p, "Scheduling." + day + ".Interval", interval);
    internal static string SchedulingGetScheduleInterval(Scheduling* p, Scheduling.WEEK_DAY day) => SettingGet(p, "Scheduling." + day + ".Interval", "01:00");
    /// <summary>The stand-in camera uses each value as it is written, so there is nothing to reload.</summary>
    internal static void SchedulingReinitialize(Scheduling* p) { }

    // AlarmSettings: where alarm images are sent.
    internal static string AlarmSettingsGetConfigEmail(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigEmail", "");
    internal static string AlarmSettingsGetConfigEmailHelo(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigEmailHelo", "");
    internal static string AlarmSettingsGetConfigEmailSender(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigEmailSender", "");
    internal static string AlarmSettingsGetConfigFtp(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigFtp", "");
    internal static bool AlarmSettingsGetConfigFtpModePassive(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigFtpModePassive", false);
    internal static int AlarmSettingsGetConfigImageFormat(AlarmSettings* p) => SettingGet(p, "AlarmSettings.ConfigImageFormat", 0);
    internal static void AlarmSettingsSetConfigEmail(AlarmSettings* p, string address) => SettingSet(p, "AlarmSettings.ConfigEmail", address);
    internal static void AlarmSettingsSetConfigEmailHelo(AlarmSettings* p, string address) => SettingSet(p, "AlarmSettings.ConfigEmailHelo", address);
    internal static void AlarmSettingsSetConfigEmailSender(AlarmSettings* p, string address) => SettingSet(p, "AlarmSettings.ConfigEmailSender", address);
    internal static void AlarmSettingsSetConfigFtp(AlarmSettings* p, string address) => SettingSet(p, "AlarmSettings.ConfigFtp", address);
    internal static void AlarmSettingsSetConfigFtpModePassive(AlarmSettings* p, bool passive) => SettingSet(p, "AlarmSettings.ConfigFtpModePassive", passive);
    internal static void AlarmSettingsSetConfigImageFormat(AlarmSettings* p, int format) => SettingSet(p, "AlarmSettings.ConfigImageFormat", format);
    /// <summary>The stand-in camera uses each value as it is written, so there is nothing to reload.</summary>
    internal static void AlarmSettingsReinitialize(AlarmSettings* p) { }

    // OverlayGraphics: which values the camera draws over its image, and the shapes drawn on it.
    internal static void OverlayGraphicsClear(OverlayGraphics* p) => SettingSet(p, "OverlayGraphics.Drawing", new List<object>());
    static void OverlayDraw(OverlayGraphics* p, object shape)
    {
        var drawing = SettingGet(p, "OverlayGraphics.Drawing", new List<object>());
        drawing.Add(shape);
        SettingSet(p, "OverlayGraphics.Drawing", drawing);
    }
    internal static void OverlayGraphicsDrawRectangle(OverlayGraphics* p, RectangleF rectangle) => OverlayDraw(p, rectangle);
    internal static void OverlayGraphicsDrawEllipse(OverlayGraphics* p, RectangleF rectangle) => OverlayDraw(p, "ellipse " + rectangle);
    internal static void OverlayGraphicsDrawImage(OverlayGraphics* p, RectangleF target, RectangleF source, Bitmap bitmap) => OverlayDraw(p, new object[] { target, source, bitmap.Clone() });
    internal static void OverlayGraphicsSetHideGraphics(OverlayGraphics* p, bool hide) => SettingSet(p, "OverlayGraphics.HideGraphics", hide);
    internal static bool OverlayGraphicsGetHideGraphics(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.HideGraphics", false);
    internal static void OverlayGraphicsSetShowCameraLabel(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowCameraLabel", show);
    internal static bool OverlayGraphicsGetShowCameraLabel(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowCameraLabel", true);
    internal static void OverlayGraphicsSetShowScale(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowScale", show);
    internal static bool OverlayGraphicsGetShowScale(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowScale", true);
    internal static void OverlayGraphicsSetShowDateTime(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowDateTime", show);
    internal static bool OverlayGraphicsGetShowDateTime(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowDateTime", true);
    internal static void OverlayGraphicsSetShowEmissivity(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowEmissivity", show);
    internal static bool OverlayGraphicsGetShowEmissivity(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowEmissivity", false);
    internal static void OverlayGraphicsSetShowDistance(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowDistance", show);
    internal static bool OverlayGraphicsGetShowDistance(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowDistance", false);
    internal static void OverlayGraphicsSetShowReflectedTemperature(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowReflectedTemperature", show);
    internal static bool OverlayGraphicsGetShowReflectedTemperature(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowReflectedTemperature", false);
    internal static void OverlayGraphicsSetShowAtmosphereTemperature(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowAtmosphereTemperature", show);
    internal static bool OverlayGraphicsGetShowAtmosphereTemperature(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowAtmosphereTemperature", false);
    internal static void OverlayGraphicsSetShowRelativeHumidity(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowRelativeHumidity", show);
    internal static bool OverlayGraphicsGetShowRelativeHumidity(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowRelativeHumidity", false);
    internal static void OverlayGraphicsSetShowLens(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowLens", show);
    internal static bool OverlayGraphicsGetShowLens(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowLens", false);
    internal static void OverlayGraphicsSetShowGrid(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowGrid", show);
    internal static bool OverlayGraphicsGetShowGrid(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowGrid", false);
    internal static void OverlayGraphicsSetShowResultTable(OverlayGraphics* p, bool show) => SettingSet(p, "OverlayGraphics.ShowResultTable", show);
    internal static bool OverlayGraphicsGetShowResultTable(OverlayGraphics* p) => SettingGet(p, "OverlayGraphics.ShowResultTable", false);

    // IPSettings: the camera's network setup, as last set (its own address and MAC otherwise).
    internal static bool IPSettingsGet(IPSettings* p, VALVOBEX.LiveWrapper.IPInfo info)
    {
        StandInCamera camera = Camera(p);
        info.Name = camera.Get("IPSettings.Name", camera.Name);
        info.MACAddress = camera.Mac;
        info.UseAutomaticIPAddress = camera.Get("IPSettings.UseAutomaticIPAddress", false);
        info.IPAddress = camera.Get("IPSettings.IPAddress", camera.Address);
        info.SubnetMask = camera.Get("IPSettings.SubnetMask", "255.0.0.0");
        info.DefaultGateway = camera.Get("IPSettings.DefaultGateway", "127.0.0.1");
        info.MulticastAddress = camera.Get("IPSettings.MulticastAddress", "");
        info.interfaceIndex = camera.Get("IPSettings.InterfaceIndex", 1);
        return true;
    }
    internal static bool IPSettingsSet(IPSettings* p, VALVOBEX.LiveWrapper.IPInfo info)
    {
        StandInCamera camera = Camera(p);
        camera.Set("IPSettings.Name", info.Name);
        camera.Set("IPSettings.UseAutomaticIPAddress", info.UseAutomaticIPAddress);
        camera.Set("IPSettings.IPAddress", info.IPAddress);
        camera.Set("IPSettings.SubnetMask", info.SubnetMask);
        camera.Set("IPSettings.DefaultGateway", info.DefaultGateway);
        camera.Set("IPSettings.MulticastAddress", info.MulticastAddress);
        camera.Set("IPSettings.InterfaceIndex", info.interfaceIndex);
        return true;
    }
    internal static ulong IPSettingsGetNetworkMode(IPSettings* p) => (ulong)SettingGet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.STATIC);
    internal static void IPSettingsSetDhcpMode(IPSettings* p) => SettingSet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.DHCP);
    internal static void IPSettingsSetStaticMode(IPSettings* p) => SettingSet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.STATIC);
    internal static void IPSettingsSetApipaMode(IPSettings* p) => SettingSet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.APIPA);
    internal static void IPSettingsSetDefaultMode(IPSettings* p) => SettingSet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.DEFAULT);
    internal static void IPSettingsDisableOnEthernet(IPSettings* p) => SettingSet(p, "IPSettings.NetworkMode", IPSettings.NETWORK_MODE.DISABLED);
}
