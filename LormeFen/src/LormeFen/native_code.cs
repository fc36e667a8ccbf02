/*
 * Defines the managed Device record that BonjourFinder builds from each native device reply, plus
 * the delegate types for that callback. Its displayName, replyType and replyDomain are the strings
 * Resolve hands back to the scanner, so a Device from one reply is what a caller passes to resolve
 * it.
 */
namespace LormeFen
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Microsoft.VisualC;

	/// <summary>
	/// Subscriber signature for BonjourFinder.NativeDeviceReply.
	/// </summary>
	public delegate void HandlerDeviceReply(Device message);

	public unsafe delegate void NativeHandlerDeviceReply(DeviceInfo* pInfo, void* pContext);

	public class Device
	{
		private int interfaceIndex_;
		private string displayName_;
		private string replyType_;
		private string replyDomain_;
		private bool added_;
		private bool moreComing_;

		public int interfaceIndex
		{
			get { return this.interfaceIndex_; }
			set { this.interfaceIndex_ = value; }
		}

        public string displayName
		{
			get { return this.displayName_; }
			set { this.displayName_ = value; }
		}

        public string replyType
		{
			get { return this.replyType_; }
			set { this.replyType_ = value; }
		}

        public string replyDomain
		{
			get { return this.replyDomain_; }
			set { this.replyDomain_ = value; }
		}

        /// <summary>
        /// Set from byte 88 of the native reply, and moreComing from byte 89; each is true when
        /// that byte is nonzero.
        /// </summary>
        public bool added
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.added_; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { this.added_ = value; }
		}

		public bool moreComing
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.moreComing_; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { this.moreComing_ = value; }
		}
    }
}
