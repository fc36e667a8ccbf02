/*
 * Discovers network cameras through two Bonjour finders, one scanning the general mDNS service and
 * one the Axis service, and both feed the same handlers. Device replies become CameraFound or
 * CameraDeleted events carrying a DeviceInfo snapshot, while resolve replies are cached by camera
 * name as ResolvInfo. Callers subscribe to the events, call StartFind, and later call
 * ResolvCamera, which returns the cached entry or requests a resolve and pumps the UI message loop
 * until the reply arrives or the timeout passes. ResolvInfo.ToIdentity turns a resolved camera
 * into an Identity with empty credentials, and Dispose unhooks and releases both finders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVOBEX.LiveNET;
using LormeFen;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using VALVOBEX.NorbeRix.Monitor.Properties;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	class CameraFinder : IDisposable
	{
		/// <summary>
		/// Wait limit in seconds for ResolvCamera; a name that never resolves blocks the caller for
		/// about this long.
		/// </summary>
		private int RESOLVE_TIMEOUT_SECONDS = 10;
		private BonjourFinder finder;
		private BonjourFinder axisFinder;
		/// <summary>
		/// Cache of resolve replies keyed by name, shared by both finders and guarded by
		/// lock(this); entries are replaced but never removed.
		/// </summary>
		Dictionary<string, ResolvInfo> resolvedCameras = new Dictionary<string, ResolvInfo>();

		public CameraFinder()
		{
			finder = new BonjourFinder();
			finder.NativeDeviceReply += OnDeviceReply;
			finder.NativeResolveReply += OnResolveReply;
			finder.RegisterHandler();

			//Here we also want to find any Axis cameras
			axisFinder = new BonjourFinder();
			axisFinder.NativeDeviceReply += OnDeviceReply;
			axisFinder.NativeResolveReply += OnResolveReply;
			axisFinder.RegisterHandler();
		}

		#region IDisposable

		// Track whether Dispose has been called.
		private bool disposed = false;
		private void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing; each finder is stopped and its
			// handlers removed before it is unregistered and disposed.
			if (!disposed)
			{
				if (disposing)
				{
					// Dispose managed resources.
					finder.Stop();
					finder.NativeDeviceReply -= OnDeviceReply;
					finder.NativeResolveReply -= OnResolveReply;
					finder.UnRegisterHandler();
					finder.Dispose();

					axisFinder.Stop();
					axisFinder.NativeDeviceReply -= OnDeviceReply;
					axisFinder.NativeResolveReply -= OnResolveReply;
					axisFinder.UnRegisterHandler();
					axisFinder.Dispose();
				}
				disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
		#endregion

		public event EventHandler<CameraInfoEventArgs> CameraDeleted;
		public event EventHandler<CameraInfoEventArgs> CameraFound;

		void OnDeviceReply(LormeFen.Device message)
		{
			// Handlers of both events run while this object's lock is held, so they are serialised
			// with resolve replies and ResolvCamera.
			lock (this)
			{
				// The added flag picks the event, and an event with no subscribers is skipped
				// without building a DeviceInfo.
				if (message.added)
				{
					if (CameraFound != null)
						CameraFound(this, new CameraInfoEventArgs(new DeviceInfo(message)));
				}
				else
				{
					if (CameraDeleted != null)
						CameraDeleted(this, new CameraInfoEventArgs(new DeviceInfo(message)));
				}
			}
		}

		private void OnResolveReply(LormeFen.IPInfo message)
		{
			lock (this)
			{
				var info = new ResolvInfo(message);
				// A repeat reply for the same name overwrites the earlier entry, so the cache
				// holds the latest address data.
				if (resolvedCameras.ContainsKey(message.Name))
					resolvedCameras[message.Name] = info;
				else
					resolvedCameras.Add(info.Name,info);
			}
		}

		public void StartFind()
		{
			// Both scans start together, and their results arrive later through the reply
			// handlers.
			finder.Scan(BonjourFinder.BonjourService.BonjourServiceMdns); //show all supported cameras
			axisFinder.Scan(BonjourFinder.BonjourService.BonjourServiceAxis); //and any axis cameras
		}

		public ResolvInfo ResolvCamera(DeviceInfo info)
		{
			
			lock (this)
			{
				// A cached entry is returned at once, with no new resolve request.
				if (resolvedCameras.ContainsKey(info.Name))
					return resolvedCameras[info.Name];
				
				// The resolve request goes through finder only; its reply lands in the shared
				// cache through OnResolveReply.
				finder.Resolve(info.RawDevice);
				var startTime = DateTime.Now;
				// The UI message loop is pumped while waiting so that the reply callback can
				// arrive and cache the device's result under its name; replies for other devices
				// do not end the wait. TimeSpan.Seconds is only the seconds component, not the
				// total elapsed time.
				while (!resolvedCameras.ContainsKey(info.Name) && (DateTime.Now - startTime).Seconds < RESOLVE_TIMEOUT_SECONDS)
					Application.DoEvents();

				// The result is null when the wait timed out.
				ResolvInfo returnInfo;
				resolvedCameras.TryGetValue(info.Name, out returnInfo);
				return returnInfo;
			}
		}
	}

	public class DeviceInfo
	{
		/// <summary>
		/// Copies five fields of the native Device; a null device throws.
		/// </summary>
		public DeviceInfo(LormeFen.Device info)
		{
			if (info == null)
				throw new ArgumentNullException("Device info can not be null");

			name = info.displayName;
			interfaceIndex = info.interfaceIndex;
			replyDomain = info.replyDomain;
			replyType = info.replyType;
			moreComing = info.moreComing;
		}

		string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		int interfaceIndex;

		public int InterfaceIndex
		{
			get { return interfaceIndex; }
			set { interfaceIndex = value; }
		}
		string replyDomain;

		public string ReplyDomain
		{
			get { return replyDomain; }
			set { replyDomain = value; }
		}

		string replyType;

		public string ReplyType
		{
			get { return replyType; }
			set { replyType = value; }
		}
		bool moreComing;

		public bool MoreComing
		{
			get { return moreComing; }
			set { moreComing = value; }
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Builds a new Device from the stored fields on every read, so property changes carry into
		/// later Resolve calls.
		/// </summary>
		public LormeFen.Device RawDevice {
			get
			{
				return new LormeFen.Device
				{
					displayName = name,
					interfaceIndex = interfaceIndex,
					replyDomain = replyDomain,
					replyType = replyType,
					moreComing = moreComing
				};
			}
		}
	}

	public class CameraInfoEventArgs : EventArgs
	{
		DeviceInfo info;

		public CameraInfoEventArgs(DeviceInfo info)
		{
			this.info = info;
		}

		internal DeviceInfo Info
		{
			get { return info; }
			set { info = value; }
		}
	}

	public class ResolvInfo
	{
		/// <summary>
		/// Copies each field of the native IPInfo; a null argument throws.
		/// </summary>
		public ResolvInfo(LormeFen.IPInfo info)
		{
			if (info == null)
				throw new ArgumentNullException("IPinfo can not be null");

			name = info.Name;
			_MACAddress = info.MACAddress;
			_IPAddress = info.IPAddress;
			hostname = info.hostname;
			modelID = info.modelID;
			familyID = info.familyID;
			description = info.description;
			cameraId = info.cameraId;
			category = info.category;
			model = info.model;
			family = info.family;
		}

		string hostname;
		public string Hostname
		{
			get { return hostname; }
			set { hostname = value; }
		}

		string description;

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		string familyID;

		public string FamilyID
		{
			get { return familyID; }
			set { familyID = value; }
		}

		string _IPAddress;

		public string IPAddress
		{
			get { return _IPAddress; }
			set { _IPAddress = value; }
		}

		string _MACAddress;

		public string MACAddress
		{
			get { return _MACAddress; }
			set { _MACAddress = value; }
		}

		string modelID;

		public string ModelID
		{
			get { return modelID; }
			set { modelID = value; }
		}

		string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		string cameraId;

		public string CameraId
		{
			get { return cameraId; }
			set { cameraId = value; }
		}

		string category;

		public string Category
		{
			get { return category; }
			set { category = value; }
		}

		string model;

		public string Model
		{
			get { return model; }
			set { model = value; }
		}

		string family;

		public string Family
		{
			get { return family; }
			set { family = value; }
		}

		/// <summary>
		/// Hostname goes into IPInfo.Name while the camera name goes into Identity.Name; username
		/// and password are always set empty.
		/// </summary>
		public Identity ToIdentity()
		{
			Identity identity = new Identity();
			identity.CameraID = CameraId;
			identity.Category = Category;
			identity.Description = Description;
			identity.Family = Family;
			identity.FamilyID = FamilyID;
			identity.IPInfo = new VALVOBEX.LiveNET.IPInfo();
			identity.IPInfo.IpAddress = IPAddress;
			identity.IPInfo.MacAddress = MACAddress;
			identity.IPInfo.Name = Hostname;
			identity.Model = Model;
			identity.ModelID = ModelID;
			identity.Name = Name;
			identity.Password = string.Empty;
			identity.Username = string.Empty;

			return identity;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// Wraps a ResolvInfo the same way CameraInfoEventArgs wraps a DeviceInfo; CameraFinder itself
	/// raises no event with it.
	/// </summary>
	public class CameraResolvedEventArgs : EventArgs
	{
		ResolvInfo info;

		public CameraResolvedEventArgs(ResolvInfo info)
		{
			this.info = info;
		}

		internal ResolvInfo Info
		{
			get { return info; }
			set { info = value; }
		}
	}
}
