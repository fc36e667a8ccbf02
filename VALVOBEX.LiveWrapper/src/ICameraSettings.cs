/*
 * Declares the camera configuration contract as paired getters and setters for video, date and
 * time, display units, image saving, focus, digital inputs and measurement functions, plus a few
 * version and capability queries. The nested enums are plain int-backed enums numbered from zero
 * in declaration order, so those numbers are what an implementation receives and returns. Every
 * bool in the contract, whether argument or return value, is marshaled as a single byte through
 * UnmanagedType.U1 rather than with the default bool marshaling.
 */
using System.Runtime.InteropServices;

namespace VALVOBEX.LiveWrapper
{
	public partial interface ICameraSettings
	{
		public enum VideoFormat
		{
			MPEG4,
			SIGNAL
		};

		public enum CompRatio
		{
			NORMAL,
			LOW, 
			POOR
		};

		string GetVideoSizes();

		void SetVideoSize(int index);

		int GetVideoSize();

		int DetectorWidth();

		int DetectorHeight();

		void SetVideoFormat(VideoFormat format);

		VideoFormat GetVideoFormat();

		void SetCompRatio(CompRatio compRatio);

		CompRatio GetCompRatio();

		int GetYear();

		void SetYear(int year);

		int GetMonth();

		void SetMonth(int month);

		int GetDay();

		void SetDay(int day);

		int GetHour();

		void SetHour(int hour);

		int GetMinute();

		void SetMinute(int minute);

		int GetSecond();

		void SetSecond(int second);

		double GetTimeZone();

		void SetTimeZone(double timezone);

		void CommitDateAndTime();

		void SetSntpServer(string sntpServer);

		string GetSntpServer();

		public enum TempUnit
		{
			CELSIUS,
			FAHRENHEIT
		};

		public enum DistanceUnit
		{
			METER,
			FEET
		};

		string GetTimeFormats();

		void SetTimeFormatString(string format);

		string GetTimeFormatString();

		void SetTempUnit(TempUnit tempUnit);

		TempUnit GetTempUnit();

		void SetDistanceUnit(DistanceUnit distUnit);

		DistanceUnit GetDistanceUnit();

		string GetDateFormats();

		void SetDateFormatString(string dateFormat);

		string GetDateFormatString();

		public enum VideoOutput
		{
			PAL,
			NTSC
		};

		void SetVideoOutput(VideoOutput output);

		VideoOutput GetVideoOutput();

		void SetImageFileName(string fileName);

		string GetImageFileName();

		/// <summary>
		/// Numbered FFF = 0 through JPEG_NO_PIXELS = 6, with JPEG = 3, while
		/// IScheduling.ImageFormat numbers its members differently, so convert between them by name
		/// rather than by casting.
		/// </summary>
		public enum ImageFormat
		{
			FFF,
			FFF_PNG,
			FFF_NO_PIXELS,
			JPEG,
			JPEG_PNG,
			JPEG_NO_IR,
			JPEG_NO_PIXELS
		};

		void SetImageFormat(ImageFormat imageFormat);

		ImageFormat GetImageFormat();

		void SetImageOverlay([MarshalAs(UnmanagedType.U1)]bool overlay);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetImageOverlay();

		void SetImageQuality(int quality);

		int GetImageQuality();

		void SetImageOverwrite([MarshalAs(UnmanagedType.U1)]bool overwrite);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetImageOverwrite();

		int GetFocusSpeed();

		void SetFocusSpeed(int speed);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetPolarity();

		void SetPolarity([MarshalAs(UnmanagedType.U1)] bool polarity);

		/// <summary>
		/// Numbered DI_DISABLE = 0 through DI_UNKNOWN = 6; GetDigin and SetDigin pair one of these
		/// values with an int port argument.
		/// </summary>
		public enum DiginSetting
		{
			DI_DISABLE,
			DI_SETREF,
			DI_RESETREF,
			DI_AUTO,
			DI_FAR,
			DI_NEAR,
			DI_UNKNOWN
		};

		DiginSetting GetDigin(int port);

		void SetDigin(int port, DiginSetting setting);

		void TrigSetRef();

		void TrigResetRef();

		int GetRefTempId();

		void SetRefTempId(int id);

		/// <summary>
		/// MBOX = 0 and SPOT = 1, the reverse of IScheduling.MeasurementFunctionType where SPOT is
		/// 0, so a cast between the two enums swaps their meaning.
		/// </summary>
		public enum FuncType
		{
  			MBOX,
  			SPOT
		};

		// *mbox|spot
		FuncType GetFuncType();

		void SetFuncType (FuncType type);

		/// <summary>
		/// Numbered VALUE_T = 0 through SDEV_T = 4.
		/// </summary>
		public enum FuncResType
		{
			VALUE_T,
			MIN_T,
  			MAX_T,
  			AVG_T,
  			SDEV_T
		};

		FuncResType GetFuncResType();

		void SetFuncResType(FuncResType type);

		int GetFuncId();

		void SetFuncId(int id);

		void SetDefaultSarsConfig();

		string GetConfkitVersion();

		string GetAppkitVersion();

		[return: MarshalAs(UnmanagedType.U1)]  bool GetIsoIndication();

		[return: MarshalAs(UnmanagedType.U1)]  bool SupportsIsoIndication();

	}
}
