/*
 * Declares the overlay display switches as twelve Set/Get pairs, each passing one bool. The bool
 * is marshaled as a single byte through UnmanagedType.U1 on both arguments and return values.
 */
using System.Runtime.InteropServices;

namespace VALVOBEX.LiveWrapper 
{
	public partial interface IOverlayGraphics
	{

		/// <summary>
		/// This is the only switch phrased as hiding rather than showing, so true here has the
		/// opposite sense to the eleven Show flags.
		/// </summary>
		void SetHideGraphics([MarshalAs(UnmanagedType.U1)]bool hide);

		/// <summary>
		/// With the U1 return form, a returned byte of 0 reads as false and any nonzero byte reads
		/// as true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]  bool GetHideGraphics();

		void SetShowCameraLabel([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowCameraLabel();

		void SetShowScale([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowScale();

		void SetShowDateTime([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowDateTime();

		void SetShowEmissivity([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowEmissivity();

		void SetShowDistance([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowDistance();

		void SetShowReflectedTemperature([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowReflectedTemperature();

		void SetShowAtmosphereTemperature([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowAtmosphereTemperature();

		void SetShowRelativeHumidity([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowRelativeHumidity();

		void SetShowLens([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowLens();

		void SetShowGrid([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowGrid();

		void SetShowResultTable([MarshalAs(UnmanagedType.U1)]bool show);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetShowResultTable();

	};
}
