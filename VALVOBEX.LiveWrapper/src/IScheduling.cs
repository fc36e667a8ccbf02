/*
 * Declares scheduled capture and delivery settings: an on/off switch, email and FTP destinations,
 * the image format, mail and send toggles, a set of measurement slots addressed by int index, and
 * per-weekday schedule entries keyed by WeekDay. Start, stop and interval are passed as strings,
 * and the interface fixes no text format for them. As elsewhere, every bool is marshaled as one
 * byte through UnmanagedType.U1.
 */
using System.Runtime.InteropServices;

namespace VALVOBEX.LiveWrapper
{
	 public partial interface IScheduling
	 {

	    /// <summary>
	    /// SPOT = 0 and MBOX = 1, the reverse of ICameraSettings.FuncType, so values must be mapped
	    /// by name when moving between the two enums.
	    /// </summary>
	    public enum MeasurementFunctionType 
        { MEASUREMENT_FUNCTION_SPOT, MEASUREMENT_FUNCTION_MBOX };

	    /// <summary>
	    /// These members are ordered differently from ICameraSettings.ImageFormat. Here IMAGE_FORMAT_JPEG = 0
	    /// and IMAGE_FORMAT_FFF = 3, so the two enums must not be cast into each other.
	    /// </summary>
	    public enum ImageFormat 
        { IMAGE_FORMAT_JPEG, IMAGE_FORMAT_FFF_JPEG, IMAGE_FORMAT_PNG_JPEG, IMAGE_FORMAT_FFF, IMAGE_FORMAT_PNG };

		void Activate([MarshalAs(UnmanagedType.U1)]bool active);

		[return: MarshalAs(UnmanagedType.U1)]  bool IsActive();

		string GetConfigEmail ();

		string GetConfigEmailHelo ();

		string GetConfigEmailSender ();

		string GetConfigFtp ();

		[return: MarshalAs(UnmanagedType.U1)]  bool GetConfigFtpModePassive ();

		ImageFormat GetConfigImageFormat ();

		void SetConfigEmail (string address);

		void SetConfigEmailHelo (string address);

		void SetConfigEmailSender (string address);

		void SetConfigFtp (string address);

		void SetConfigFtpModePassive ([MarshalAs(UnmanagedType.U1)] bool passive);

		void SetConfigImageFormat (ImageFormat format);

		void SetMailResult ([MarshalAs(UnmanagedType.U1)] bool enable);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetMailResult ();

		void SetMailImage ([MarshalAs(UnmanagedType.U1)] bool enable);

		[return: MarshalAs(UnmanagedType.U1)] bool GetMailImage ();

		void SetSendImage ([MarshalAs(UnmanagedType.U1)]bool enable);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetSendImage ();

		/// <summary>
		/// Each measurement slot carries three settings: an active flag, a function type and a
		/// function id, all addressed by the same index. The interface states no range for that
		/// index.
		/// </summary>
		void SetMeasurementActive (int index, [MarshalAs(UnmanagedType.U1)]bool active);

		[return: MarshalAs(UnmanagedType.U1)] bool GetMeasurementActive (int index);

		void SetMeasurementType (int index, MeasurementFunctionType type);

		MeasurementFunctionType GetMeasurementType (int index);

		void SetMeasurementId (int index, int measurementFunctionId);

		int GetMeasurementId (int index);

		/// <summary>
		/// Day-keyed settings come as get/set pairs for activate, repeat, start, stop and interval,
		/// and each takes the WeekDay as its first argument.
		/// </summary>
		void SetScheduleActivate (WeekDay dayOfWeek, [MarshalAs(UnmanagedType.U1)]bool active);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetScheduleActivate (WeekDay dayOfWeek);

		void SetScheduleRepeat (WeekDay dayOfWeek, [MarshalAs(UnmanagedType.U1)]bool repeat);

		[return: MarshalAs(UnmanagedType.U1)] bool GetScheduleRepeat (WeekDay dayOfWeek);

		void SetScheduleStart (WeekDay dayOfWeek, string start);

		string GetScheduleStart (WeekDay dayOfWeek);

		void SetScheduleStop (WeekDay dayOfWeek, string stop);

		string GetScheduleStop (WeekDay dayOfWeek);

		void SetScheduleInterval (WeekDay dayOfWeek, string interval);

		string GetScheduleInterval (WeekDay dayOfWeek);

		void Reinitialize ();
	};
}
