/*
 * Declares a disposable camera finder and an unsafe callback delegate type that receives raw
 * pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace VALVOBEX.LiveWrapper
{
	/// <summary>
	/// Both parameters are raw pointers, so handlers must be written in an unsafe context.
	/// </summary>
	public unsafe delegate void NativeHandler(std.NativeBlock* message, void* context);

   public interface IFinder : IDisposable
	{ 

		public enum FindingMode
		{
			FindSingleShot,
			FindContinuously,
			/// <summary>
			/// An alias with value 0, identical to FindSingleShot.
			/// </summary>
			BROADCAST = FindSingleShot
		};

		[return: MarshalAs(UnmanagedType.U1)]  bool StartFinding(FindingMode mode, int timeout);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetOne (Identity id);

		[return: MarshalAs(UnmanagedType.U1)]  bool GetExtendedInfo (Identity id);

		void StopFinding ();

		[return: MarshalAs(UnmanagedType.U1)] bool IsFinding();

		Identity CreateSCameraIdentity(String ip);

		Identity CreateRCameraIdentity(String ip);
		
	};
}
