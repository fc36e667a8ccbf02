/*
 * Holds an IP configuration as text plus a DHCP flag; nothing here checks the addresses or ties
 * them to the dhcp value.
 */
namespace LormeFen
{
    using System.Runtime.InteropServices;

    public class IPSettings
	{
		private string ip_;
		private string subnetMask_;
		private string gateway_;
		private bool dhcp_;

        public string ip
		{
            get { return this.ip_; }
            set { this.ip_ = value; }
		}

        public string subnetMask
		{
            get { return this.subnetMask_; }
            set { this.subnetMask_ = value; }
		}

        public string gateway
		{
            get { return this.gateway_; }
            set { this.gateway_ = value; }
		}

        public bool dhcp
		{
            // The U1 attributes marshal the flag as one byte in interop calls rather than as a
            // four-byte BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.dhcp_; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.dhcp_ = value; }
		}
	}
}
