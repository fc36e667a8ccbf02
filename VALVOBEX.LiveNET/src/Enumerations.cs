/*
 * Enum types used by the camera interfaces. Some members are aliases that hold another member's
 * value, so the two names compare equal.
 */
namespace VALVOBEX.LiveNET
{
    public enum MeasurementFunctionType
    {
        Spot,
        Mbox,
        Area = Mbox // name 002 uses
    };
    public enum WeekDay
    {
        /// <summary>
        /// Numbering runs from Sunday = 0 to Saturday = 6, the same as System.DayOfWeek, so a cast
        /// between the two keeps the day.
        /// </summary>
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    };
    public enum LatchMode
    {
        Image,
        Temperature
    };
    public enum TemperatureUnit
    {
        Celsius,
        Fahrenheit,
        CELCIUS = Celsius // name 005 uses
    };

    public enum VideoOutput
    {
        Pal,
        Ntsc
    };

    public enum VideoFormat
    {
        MPEG4,
        SIGNAL,
        Progressive = MPEG4 // name 002 uses
    }

    public enum ImageFormat
    {
        JPEG = 0,
        FFF_JPEG = 1,
        PNG_JPEG = 2,
        FFF = 3,
        PNG = 4,
        /// <summary>
        /// Each alias equals its target; for example, PngJpeg and PNG_JPEG are both 2.
        /// </summary>
        FFFJpeg = FFF_JPEG, PngJpeg = PNG_JPEG, PngImage = PNG, JpegImage = JPEG // names 002 uses
    }
    public enum ZoomFactor
    {
        Zoom_1X,
        Zoom_2X,
        Zoom_4X,
        Zoom_8X,
        Off = Zoom_1X // name 002 uses
    };
}
