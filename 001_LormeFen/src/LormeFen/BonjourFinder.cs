namespace LormeFen
{
	using System;
	using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
	using Microsoft.VisualC;

	public delegate void HandlerResolveReply(IPInfo message);
	public unsafe delegate void NativeHandlerResolveReply(ResolveInfo* pInfo, void* pContext);

    /// <summary>
    /// Browses for camera services and forwards native notices to managed delegates.
    /// </summary>
    public class BonjourFinder : IDisposable
	{
        public enum BonjourService
        {
            ValvobexCameras,
            AxisCameras
        }

        /// <summary>
        /// Set these delegates before results arrive; a null delegate drops the notice.
        /// </summary>
        public HandlerResolveReply NativeResolveReply;
		public HandlerDeviceReply NativeDeviceReply;
		private NativeHandlerResolveReply handlerResolveReply_;
		private GCHandle refHandleResolveReply_;
		private NativeHandlerDeviceReply handlerDeviceReply_;
		private GCHandle refHandleDeviceReply_;
		private unsafe CBonjourScanner* bonjourScanner;


        /// <summary>
        /// Clears the native callbacks first so none fire after the pinned handles below are freed.
        /// </summary>
        public unsafe void UnRegisterHandler()
		{
			Module1.aqd(this.bonjourScanner, null, null);
			Module1.aqe(this.bonjourScanner, null, null);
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
			Module1.aqf(this.bonjourScanner);
		}

        // Instance handler for the device callback
        private unsafe void HandlerDeviceReply(DeviceInfo* pInfo, void* pContext)
		{
			Device device = null;
			if (NativeDeviceReply != null)
			{
				device = new Device();
                // Field offsets mirror the native DeviceInfo layout: index at 0, three 28-byte
                // strings at 4, 32 and 60, then flags at 88 and 89.
                device.interfaceIndex = *(int*)pInfo;
                device.added = *((byte*)pInfo + 88) != 0;
                device.moreComing = *((byte*)pInfo + 89) != 0;
                // Strings are copied into managed memory because pInfo is valid only during this
                // call.
                device.displayName = new string(Module1.bdm((NativeStd.NativeString*)((byte*)pInfo + 4)));
                device.replyType = new string(Module1.bdm((NativeStd.NativeString*)((byte*)pInfo + 32)));
                device.replyDomain = new string(Module1.bdm((NativeStd.NativeString*)((byte*)pInfo + 60)));
				NativeDeviceReply(device);
			}
		}

        /// <summary>
        /// Disposal only stops browsing; handlers remain registered unless UnRegisterHandler is
        /// called.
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
