/*
 * Drives a native Bonjour scanner through Module1 and turns its raw callbacks into managed events.
 * The constructor creates the scanner, and replies reach managed code only through the function
 * pointers RegisterHandler hands it. A Scan reports devices through HandlerDeviceReply, which
 * builds a Device and passes it to NativeDeviceReply. Passing that Device to Resolve later yields
 * an IPInfo through HandlerResolveReply and NativeResolveReply. Both handlers read the native
 * structs at fixed byte offsets that step in 28-byte NativeString slots.
 */
namespace LormeFen
{
	using System;
	using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
	using Microsoft.VisualC;

	/// <summary>
	/// Managed signature that subscribers see; it receives an IPInfo whose strings are already
	/// copied out of native memory.
	/// </summary>
	public delegate void HandlerResolveReply(IPInfo message);
	/// <summary>
	/// Signature of the native entry point; RegisterHandler registers null as the context, so
	/// pContext is not used by the handlers.
	/// </summary>
	public unsafe delegate void NativeHandlerResolveReply(ResolveInfo* pInfo, void* pContext);

    public class BonjourFinder : IDisposable
	{
        /// <summary>
        /// Scan casts these to int for the native scanner, so the aliases are the same values:
        /// BonjourServiceMdns is 0 and BonjourServiceAxis is 1.
        /// </summary>
        public enum BonjourService
        {
            ValvobexCameras,
            AxisCameras,
            BonjourServiceMdns = ValvobexCameras,
            BonjourServiceAxis = AxisCameras
        }

        /// <summary>
        /// Subscriber for resolved addresses; while it is null, the resolve callback returns
        /// without reading the native struct at all.
        /// </summary>
        public HandlerResolveReply NativeResolveReply;
		public HandlerDeviceReply NativeDeviceReply;
		/// <summary>
		/// Kept in a field, along with its GCHandle, so UnRegisterHandler can free the handle and
		/// drop the delegate later.
		/// </summary>
		private NativeHandlerResolveReply handlerResolveReply_;
		private GCHandle refHandleResolveReply_;
		private NativeHandlerDeviceReply handlerDeviceReply_;
		private GCHandle refHandleDeviceReply_;
		private unsafe CBonjourScanner* bonjourScanner;

        public unsafe BonjourFinder()
		{
			this.bonjourScanner = Module1.BonjourScannerNew();
		}

        /// <summary>
        /// Holds both delegates by handles, so they live while the scanner has their native entry points.
        /// </summary>
        public unsafe void RegisterHandler()
		{
			this.handlerResolveReply_ = new NativeHandlerResolveReply(this.HandlerResolveReply);
			this.refHandleResolveReply_ = GCHandle.Alloc(this.handlerResolveReply_);
			Module1.BonjourScannerSetResolveCallback(this.bonjourScanner, Marshal.GetFunctionPointerForDelegate(this.handlerResolveReply_).ToPointer(), null);
			this.handlerDeviceReply_ = new NativeHandlerDeviceReply(this.HandlerDeviceReply);
			this.refHandleDeviceReply_ = GCHandle.Alloc(this.handlerDeviceReply_);
			Module1.BonjourScannerSetDeviceCallback(this.bonjourScanner, Marshal.GetFunctionPointerForDelegate(this.handlerDeviceReply_).ToPointer(), null);
		}

        public unsafe void Scan(BonjourService service)
		{
			Module1.BonjourScannerScan(this.bonjourScanner, (int)service);
		}

        public unsafe void Resolve(Device device)
		{
			// Each string is copied into unmanaged ANSI memory, and the finally block frees all
			// three once the native call returns or throws, so these pointers are valid only
			// during the call.
			IntPtr name = Marshal.StringToHGlobalAnsi(device.displayName);
			IntPtr type = Marshal.StringToHGlobalAnsi(device.replyType);
			IntPtr domain = Marshal.StringToHGlobalAnsi(device.replyDomain);
			try
			{
				Module1.BonjourScannerResolve(this.bonjourScanner, device.interfaceIndex, (sbyte*)name, (sbyte*)type, (sbyte*)domain);
			}
			finally
			{
				Marshal.FreeHGlobal(name);
				Marshal.FreeHGlobal(type);
				Marshal.FreeHGlobal(domain);
			}
		}

        // Instance handler for the resolve callback
        private unsafe void HandlerResolveReply(ResolveInfo* pInfo, void* pContext)
		{
			if (NativeResolveReply != null)
			{
				IPInfo info = new IPInfo();
                // Field offsets mirror the native ResolveInfo layout: index at 0, then eleven
                // 28-byte strings from 4.
                info.interfaceIndex = *(int*)pInfo;
                info.Name = Text((byte*)pInfo + 4);
                info.hostname = Text((byte*)pInfo + 32);
                info.IPAddress = Text((byte*)pInfo + 60);
                info.MACAddress = Text((byte*)pInfo + 88);
                info.modelID = Text((byte*)pInfo + 116);
                info.familyID = Text((byte*)pInfo + 144);
                info.model = Text((byte*)pInfo + 172);
                info.family = Text((byte*)pInfo + 200);
                info.cameraId = Text((byte*)pInfo + 228);
                info.description = Text((byte*)pInfo + 256);
                // Worked offset: category is the eleventh string, so it starts at 4 + 10 × 28 =
                // 284.
                info.category = Text((byte*)pInfo + 284);
				NativeResolveReply(info);
			}
		}

        /// <summary>
        /// Treats the pointer as a NativeString and copies the characters Module1.NativeStringChars
        /// returns into a new managed string, so the result does not point into native memory.
        /// </summary>
        private static unsafe string Text(byte* nativeString)
		{
			return new string(Module1.NativeStringChars((NativeStd.NativeString*)nativeString));
		}


        /// <summary>
        /// Clears both native callbacks before freeing the handles, so the scanner no longer holds
        /// entry points to delegates that may then be collected. The IsAllocated checks let this
        /// run without a prior RegisterHandler, or twice in a row.
        /// </summary>
        public unsafe void UnRegisterHandler()
		{
			Module1.BonjourScannerSetResolveCallback(this.bonjourScanner, null, null);
			Module1.BonjourScannerSetDeviceCallback(this.bonjourScanner, null, null);
			if (this.refHandleResolveReply_.IsAllocated)
			{
				this.refHandleResolveReply_.Free();
			}
			this.handlerResolveReply_ = null;
			if (this.refHandleDeviceReply_.IsAllocated)
			{
				this.refHandleDeviceReply_.Free();
			}
			this.handlerDeviceReply_ = null;
		}

        public unsafe void Stop()
		{
			Module1.BonjourScannerStop(this.bonjourScanner);
		}

        // Instance handler for the device callback
        private unsafe void HandlerDeviceReply(DeviceInfo* pInfo, void* pContext)
		{
			// The device struct starts like the resolve struct: index at 0, then three 28-byte
			// strings at 4, 32 and 60. The added and moreComing flags follow as single bytes at 88
			// and 89 (4 + 3 × 28 = 88), and any nonzero byte reads as true.
			Device device = null;
			if (NativeDeviceReply != null)
			{
				device = new Device();
                device.interfaceIndex = *(int*)pInfo;
                device.added = *((byte*)pInfo + 88) != 0;
                device.moreComing = *((byte*)pInfo + 89) != 0;
                device.displayName = new string(Module1.NativeStringChars((NativeStd.NativeString*)((byte*)pInfo + 4)));
                device.replyType = new string(Module1.NativeStringChars((NativeStd.NativeString*)((byte*)pInfo + 32)));
                device.replyDomain = new string(Module1.NativeStringChars((NativeStd.NativeString*)((byte*)pInfo + 60)));
				NativeDeviceReply(device);
			}
		}

        /// <summary>
        /// With disposing false this does nothing; either way the handlers and their GCHandles stay
        /// registered until UnRegisterHandler runs.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                Stop();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
