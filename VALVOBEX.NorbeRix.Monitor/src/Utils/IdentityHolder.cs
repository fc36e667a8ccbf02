/*
 * Holds either an Identity or a DeviceInfo for display, each set by its own constructor.
 */
using VALVOBEX.LiveNET;
using LormeFen;


namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	public class IdentityHolder
	{
		Identity identity;
		DeviceInfo device;

		public IdentityHolder(DeviceInfo val)
		{
			device = val;
		}


		public IdentityHolder(Identity val)
		{
			identity = val;

		}

		public Identity Identity
		{
			get { return identity; }
			set { identity = value; }
		}

		public DeviceInfo Device
		{
			get { return device; }
			set { device = value; }
		}

		public bool HasIdentity
		{
			get { return !(identity == null); }
		}

		public string Name
		{
			get
			{
				if (HasIdentity)
					return Identity.Name + " (" + identity.IPInfo.IpAddress + ")";
				if (device != null)
					return device.Name;
				else
					return string.Empty;
			}
		}
	}
}
