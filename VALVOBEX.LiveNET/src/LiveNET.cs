/*
 * Forwards calls from managed classes to a native-wrapper layer (the LiveWrapper namespace),
 * converting between this layer's enums and the wrapper's enums. Most camera-facing calls first
 * read LiveCamera.Connected and throw CameraNotConnectedException when it is false. Finder runs a
 * discovery and turns each wrapper identity it yields into an Identity. LiveCamera turns an
 * Identity back into a wrapper identity, opens the wrapper camera, wraps its commander and builds
 * a Display. SchedulingObject and Box each cache one indexed slot on the camera: Retrieve copies
 * camera state into fields, the property setters change only those fields, and Apply writes them
 * back, so edits reach the camera only through Apply.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using CameraControl;

namespace VALVOBEX.LiveNET
{
	/// <summary>
	/// Local copy of one measurement entry of the scheduling configuration, addressed by _index.
	/// Setting Active, Type or Id has no effect on the camera until Apply; Retrieve overwrites all
	/// three from the camera.
	/// </summary>
	public class SchedulingObject
	{
		/// <summary>
		/// Scheduling.Retrieve creates these with indices 1 to 5. Until Retrieve runs, the fields
		/// hold their defaults: false, the enum's zero value and 0.
		/// </summary>
		internal SchedulingObject(int index, VALVOBEX.LiveWrapper.IScheduling scheduling, LiveCamera camera)
		{
			_index = index;
			_scheduling = scheduling;
			_camera = camera;
		}
		
		/// <summary>
		/// Passed unchanged as the slot number to every wrapper get and set call.
		/// </summary>
		readonly int _index;
		readonly VALVOBEX.LiveWrapper.IScheduling _scheduling;
		/// <summary>
		/// Used only for the Connected check before each camera access.
		/// </summary>
		readonly LiveCamera _camera;
		bool _active;
		MeasurementFunctionType _type;
		int _id;
		
		public bool Active
		{
			get { return _active;}
			set { _active = value;}
		}
		
		public MeasurementFunctionType Type
		{
			get { return _type;}
			set { _type = value;}
		}
		
		public int Id
		{
			get { return _id;}
			set {_id = value;}
		}
		
		/// <summary>
		/// Only the spot and mbox kinds map to managed values. Any other value reported by the
		/// camera throws NotSupportedException, which makes Retrieve fail.
		/// </summary>
		private MeasurementFunctionType GetMeasurementFunctionType(VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType type)
		{
			switch(type)
			{
				case VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType.MEASUREMENT_FUNCTION_SPOT:
					return MeasurementFunctionType.Spot;
				case VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType.MEASUREMENT_FUNCTION_MBOX:
					return MeasurementFunctionType.Mbox;
				default:
					throw new NotSupportedException("Unknown measurement function type");
			}
		}
		
		/// <summary>
		/// Inverse of GetMeasurementFunctionType. The default branch is reached only if _type holds
		/// a value outside the two named members, for example an integer cast to the enum.
		/// </summary>
		private VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType GetNativeMeasurementFunctionType(MeasurementFunctionType type)
		{
			switch(type)
			{
				case MeasurementFunctionType.Spot:
					return VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType.MEASUREMENT_FUNCTION_SPOT;
				case MeasurementFunctionType.Mbox:
					return VALVOBEX.LiveWrapper.IScheduling.MeasurementFunctionType.MEASUREMENT_FUNCTION_MBOX;
				default:
					throw new NotSupportedException("Unknown measurement function type");
			}
		}
		
		/// <summary>
		/// Writes active, then type, then id, as three separate calls. If the type conversion
		/// throws, the active flag has already been sent while type and id have not.
		/// </summary>
		public void Apply()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetMeasurementActive(_index, _active);
			_scheduling.SetMeasurementType(_index, GetNativeMeasurementFunctionType(_type));
			_scheduling.SetMeasurementId(_index, _id);
		}
		
		/// <summary>
		/// Assigns the fields one at a time. If the type conversion throws, _active is already
		/// updated while _type and _id keep their previous values.
		/// </summary>
		public void Retrieve()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_active = _scheduling.GetMeasurementActive(_index);
			_type   = GetMeasurementFunctionType(_scheduling.GetMeasurementType(_index));
			_id     = _scheduling.GetMeasurementId(_index);
		}
	}

	/// <summary>
	/// Forwards scheduling, mail, FTP, image-format and weekly-schedule settings to the wrapper
	/// after the connection check. The per-slot measurement entries are held in a list that only
	/// Retrieve fills.
	/// </summary>
	class Scheduling : VALVOBEX.LiveNET.IScheduling
	{
		internal Scheduling(VALVOBEX.LiveWrapper.IScheduling scheduling, LiveCamera camera)
		{
			_scheduling = scheduling;
			_camera = camera;
		}
		
		readonly VALVOBEX.LiveWrapper.IScheduling _scheduling;
		readonly LiveCamera _camera;
		/// <summary>
		/// Empty until Retrieve runs. The getter hands out this same list, so callers that add or
		/// remove items change this instance's contents.
		/// </summary>
		List<SchedulingObject> _schedulingObjects = new List<SchedulingObject>();
		
		public bool IsActive()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.IsActive();
		}
		
		public void Activate(bool active)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.Activate(active);
		}
		
		/// <summary>
		/// Always returns the same list instance. Retrieve clears and refills it in place, so a
		/// reference taken earlier sees the new entries.
		/// </summary>
		public List<SchedulingObject> SchedulingObjects
		{
			get
			{
				return _schedulingObjects;
			}
		}
			
		/// <summary>
		/// Has no connection check of its own. Each SchedulingObject.Retrieve checks instead, so
		/// with the camera disconnected the first one throws after Clear and the list is left
		/// empty. Example: the loop creates slots 1, 2, 3, 4, 5; if slot 3 throws, the list holds
		/// the objects for slots 1 and 2.
		/// </summary>
		public void Retrieve()
		{
			_schedulingObjects.Clear();
			for(int i=1; i<=5; i++)
			{
				SchedulingObject obj = new SchedulingObject(i, _scheduling, _camera);
				obj.Retrieve();
				_schedulingObjects.Add(obj);
			}
		}
		
		public string GetConfigEmail()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetConfigEmail();
		}
		
		public string GetConfigEmailHelo()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetConfigEmailHelo();
		}
		
		public string GetConfigEmailSender()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetConfigEmailSender();
		}
		
		public string GetConfigFtp()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetConfigFtp();
		}
		
		public bool GetConfigFtpModePassive()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetConfigFtpModePassive();
		}
		
		/// <summary>
		/// Maps each of the five wrapper formats to the managed value with the same name. Any other
		/// value throws NotSupportedException.
		/// </summary>
		public ImageFormat GetConfigImageFormat()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			var format = _scheduling.GetConfigImageFormat();
			switch(format)
			{
				case VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_FFF:
					return ImageFormat.FFF;
				case VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_FFF_JPEG:
					return ImageFormat.FFF_JPEG;
				case VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_JPEG:
					return ImageFormat.JPEG;
				case VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_PNG:
					return ImageFormat.PNG;
				case VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_PNG_JPEG:
					return ImageFormat.PNG_JPEG;
				default:
					throw new NotSupportedException("Unknown image format");
			}
		}
		
		public void SetConfigEmail(string address)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetConfigEmail(address);
		}
		
		public void SetConfigEmailHelo(string address)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetConfigEmailHelo(address);
		}
		
		public void SetConfigEmailSender(string address)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetConfigEmailSender(address);
		}

		public void SetConfigFtp(string address)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetConfigFtp(address);
		}

		public void SetConfigFtpModePassive(bool passive)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetConfigFtpModePassive(passive);
		}
		
		/// <summary>
		/// Inverse of GetConfigImageFormat. The cases are in a different order, but each managed
		/// value still maps to the native value with the same name.
		/// </summary>
		public void SetConfigImageFormat(ImageFormat format)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			switch(format)
			{
				case ImageFormat.JPEG:
					_scheduling.SetConfigImageFormat(VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_JPEG);
					break;
				case ImageFormat.FFF_JPEG:
					_scheduling.SetConfigImageFormat(VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_FFF_JPEG);
					break;
				case ImageFormat.PNG_JPEG:
					_scheduling.SetConfigImageFormat(VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_PNG_JPEG);
					break;
				case ImageFormat.FFF:
					_scheduling.SetConfigImageFormat(VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_FFF);
					break;
				case ImageFormat.PNG:
					_scheduling.SetConfigImageFormat(VALVOBEX.LiveWrapper.IScheduling.ImageFormat.IMAGE_FORMAT_PNG);
					break;
				default:
					throw new NotSupportedException("Unknown image format");
			}
		}
		
		public void SetMailResult(bool enable)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetMailResult(enable);
		}

		public bool GetMailResult()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetMailResult();
		}

		public void SetMailImage(bool enable)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetMailImage(enable);
		}

		public bool GetMailImage()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetMailImage();
		}

		public void SetSendImage(bool enable)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetSendImage(enable);
		}

		public bool GetSendImage()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetSendImage();
		}
		
		/// <summary>
		/// Shared by every schedule getter and setter. Each of the seven days maps to its native
		/// value by name, and any other value throws NotSupportedException before the camera is
		/// touched.
		/// </summary>
		private VALVOBEX.LiveWrapper.IScheduling.WeekDay getNativeWeekDay(WeekDay day)
		{
			switch(day)
			{
				case WeekDay.Sunday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_SUNDAY;
				case WeekDay.Monday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_MONDAY;
				case WeekDay.Tuesday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_TUESDAY;
				case WeekDay.Wednesday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_WEDNESDAY;
				case WeekDay.Thursday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_THURSDAY;
				case WeekDay.Friday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_FRIDAY;
				case WeekDay.Saturday:
					return VALVOBEX.LiveWrapper.IScheduling.WeekDay.WEEKDAY_SATURDAY;
				default:
					throw new NotSupportedException("Unknown week day");
			}
		}

		public void SetScheduleActivate(WeekDay dayOfWeek, bool active) 
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetScheduleActivate(getNativeWeekDay(dayOfWeek), active);
		}

		public bool GetScheduleActivate(WeekDay dayOfWeek)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetScheduleActivate(getNativeWeekDay(dayOfWeek));
		}

		public void SetScheduleRepeat(WeekDay dayOfWeek, bool repeat)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetScheduleRepeat(getNativeWeekDay(dayOfWeek), repeat);
		}

		public bool GetScheduleRepeat(WeekDay dayOfWeek)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetScheduleRepeat(getNativeWeekDay(dayOfWeek));
		}

		/// <summary>
		/// The start string is passed through unchanged; its format is not checked here, and the
		/// same holds for the stop and interval strings.
		/// </summary>
		public void SetScheduleStart(WeekDay dayOfWeek, string start)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetScheduleStart(getNativeWeekDay(dayOfWeek), start);
		}

		public string GetScheduleStart(WeekDay dayOfWeek)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetScheduleStart(getNativeWeekDay(dayOfWeek));
		}

		public void SetScheduleStop(WeekDay dayOfWeek, string stop)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetScheduleStop(getNativeWeekDay(dayOfWeek), stop);
		}

		public string GetScheduleStop(WeekDay dayOfWeek)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetScheduleStop(getNativeWeekDay(dayOfWeek));
		}

		public void SetScheduleInterval(WeekDay dayOfWeek, string interval)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.SetScheduleInterval(getNativeWeekDay(dayOfWeek), interval);
		}

		public string GetScheduleInterval(WeekDay dayOfWeek)
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			return _scheduling.GetScheduleInterval(getNativeWeekDay(dayOfWeek));
		}
		
		/// <summary>
		/// Forwards to the wrapper after the connection check; any state it resets lives on the
		/// wrapper side.
		/// </summary>
		public void Reinitialize()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_scheduling.Reinitialize();
		}
	}

	/// <summary>
	/// Drives live video through a separate NetworkCamera from the CameraControl library, connected
	/// by the IP address from the Identity rather than through the wrapper camera. None of its
	/// methods check LiveCamera.Connected.
	/// </summary>
	class Display : VALVOBEX.LiveNET.IDisplay
	{
		/// <summary>
		/// The NetworkCamera is created here but is only connected when Start runs.
		/// </summary>
		internal Display(Identity id)
		{
			_id = id;
			_camera = new global::CameraControl.NetworkCamera();
		}

		/// <summary>
		/// Becomes true only after Connect returns in Start, and false after Stop.
		/// </summary>
		bool displaying_;
		readonly global::CameraControl.NetworkCamera _camera;
		/// <summary>
		/// The most recent grabbed frame. Display owns it and disposes it at the start of the next
		/// Grab.
		/// </summary>
		System.Drawing.Bitmap _image;
		readonly Identity _id;
	
		public bool Displaying { get { return displaying_; } }
		public System.Drawing.Bitmap Image { get { return _image; } }

		/// <summary>
		/// Returns at once if already displaying, so a second Start with another window handle does
		/// not reconnect. If Connect throws, displaying_ stays false.
		/// </summary>
		public void Start(IntPtr hwnd)
		{
			if(Displaying == true) return;
			_camera.Connect(_id.IPInfo.IpAddress, hwnd);
			displaying_ = true;
		}
		
		/// <summary>
		/// Calls Disconnect whatever the current state, then clears the flag.
		/// </summary>
		public void Stop()
		{
			_camera.Disconnect();
			displaying_ = false;
		}
		
		public void Resize(IntPtr hwnd)
		{
			_camera.Resize(hwnd);
		}
		
		public void Repaint()
		{
			_camera.Render();
		}

		/// <summary>
		/// Passes the window handle to the NetworkCamera's OpenGL rendering activation.
		/// </summary>
		public void SetDisplayWindow(IntPtr hwnd)
		{
			_camera.ActivateOpenGLRendering(hwnd);
		}

		/// <summary>
		/// Disposes the previous frame before grabbing, so a Bitmap earlier obtained from Image
		/// becomes unusable. If GrabImage returns null, Image stays null rather than keeping the
		/// old frame.
		/// </summary>
		public void Grab()
		{
			if(_image != null)
			{
				_image.Dispose();
				_image = null;
			}
			System.Drawing.Bitmap image = _camera.GrabImage();
			if(image != null)
			{
				_image = image;
			}
		}
		
		/// <summary>
		/// Freeze and Continue map to the NetworkCamera's Pause and Play.
		/// </summary>
		public void Freeze()
		{
			_camera.Pause();
		}
		public void Continue()
		{
			_camera.Play();
		}
	}


	/// <summary>
	/// Wraps a wrapper finder chosen by the Service value. It turns discovery results, or a given
	/// IP address, into managed Identity objects.
	/// </summary>
	public class Finder : IDisposable
	{
		public enum Service
		{
			ValvobexCameras,
			AxisCameras
		}
		
		/// <summary>
		/// Maps the managed Service to the wrapper factory's service of the same name. A value
		/// outside the two members throws a plain Exception naming it.
		/// </summary>
		public static Finder CreateFinder(Service service)
		{
			VALVOBEX.LiveWrapper.IFinder finder = null;
			switch(service)
			{
			case Service.ValvobexCameras:
				finder = VALVOBEX.LiveWrapper.FinderFactory.CreateFinder(VALVOBEX.LiveWrapper.FinderFactory.Service.ValvobexCameras);
				break;
			case Service.AxisCameras:
				finder = VALVOBEX.LiveWrapper.FinderFactory.CreateFinder(VALVOBEX.LiveWrapper.FinderFactory.Service.AxisCameras);
				break;
			default:
				throw new Exception(string.Format("Cannot create Finder for {0}", service));
			}
			return new Finder(finder);
		}
		
		readonly VALVOBEX.LiveWrapper.IFinder _finder;
		
		Finder(VALVOBEX.LiveWrapper.IFinder finder)
		{
			_finder = finder;
		}
		
		/// <summary>
		/// Casts the wrapper finder to IDisposable. If that object does not implement the
		/// interface, the cast throws InvalidCastException.
		/// </summary>
		public void Dispose()
		{
			((IDisposable)_finder).Dispose();
		}
		
		/// <summary>
		/// Passes 2000 unchanged as the timeout argument to the overload below.
		/// </summary>
		public List<Identity> Find()
		{
			return Find(2000);
		}
		/// <summary>
		/// Starts a broadcast search, then drains the results. Each pass gives GetOne a fresh
		/// wrapper identity to fill, and the loop stops on the first false. StopFinding runs once
		/// the loop ends; an empty network gives an empty list.
		/// </summary>
		public List<Identity> Find(int timeout)
		{
			_finder.StartFinding(VALVOBEX.LiveWrapper.IFinder.FindingMode.BROADCAST, timeout);
			List<Identity> identities = new List<Identity>();
			bool available = false;
			do
			{
				// A new wrapper object for each pass, so each result is filled into its own
				// instance before it is copied.
				VALVOBEX.LiveWrapper.Identity id = new VALVOBEX.LiveWrapper.Identity();
				available = _finder.GetOne(id);
				if(available == true)
				{
					var node = new Identity(id);
					identities.Add(node);
				}
			} while(available == true);
			_finder.StopFinding();
			return identities;
		}
		
		/// <summary>
		/// Builds an identity for the given IP address through the wrapper, without a broadcast
		/// search, and copies it into a managed Identity.
		/// </summary>
		public Identity CreateSCameraIdentity(string ip)
		{
			var id = _finder.CreateSCameraIdentity(ip);
			var node = new Identity(id);
			return node;
		}

		/// <summary>
		/// Same as CreateSCameraIdentity, using the wrapper's R variant.
		/// </summary>
		public Identity CreateRCameraIdentity(string ip)
		{
			var id = _finder.CreateRCameraIdentity(ip);
			var node = new Identity(id);
			return node;
		}
	}


	/// <summary>
	/// Managed copy of a wrapper identity. All strings start empty; IPInfo stays null when the
	/// public constructor is used.
	/// </summary>
	public class Identity
	{
		string _name          = string.Empty;
		string _cameraID      = string.Empty;
		string _modelID       = string.Empty;
		string _familyID      = string.Empty;
		string _model         = string.Empty;
		string _family        = string.Empty;
		string _category      = string.Empty;
		string _description   = string.Empty;
		string _username      = string.Empty;
		string _password      = string.Empty;
		/// <summary>
		/// NativeId reads every field of IPInfo, and LiveCamera's constructor calls NativeId. An
		/// Identity built with the public constructor therefore needs IPInfo assigned first, or a
		/// NullReferenceException follows.
		/// </summary>
		IPInfo _ipInfo;
		
		public Identity() {}
		
		/// <summary>
		/// Copies each string, then builds a new IPInfo field by field from id.ExtInfo.IpInfo. The
		/// result shares no object with the wrapper identity.
		/// </summary>
		internal Identity(VALVOBEX.LiveWrapper.Identity id)
		{
			Name        = id.Name;
			CameraID    = id.CameraID;
			ModelID     = id.ModelID;
			FamilyID    = id.FamilyID;
			Model       = id.Model;
			Family      = id.Family;
			Category    = id.Category;
			Description = id.Description;
			Username    = id.Username;
			Password    = id.Password;
			
			IPInfo = new IPInfo();
			IPInfo.Name = id.ExtInfo.IpInfo.Name;
			IPInfo.MacAddress = id.ExtInfo.IpInfo.MACAddress;
			IPInfo.UseAutomaticIPAddress = id.ExtInfo.IpInfo.UseAutomaticIPAddress;
			IPInfo.IpAddress = id.ExtInfo.IpInfo.IPAddress;
			IPInfo.SubnetMask = id.ExtInfo.IpInfo.SubnetMask;
			IPInfo.DefaultGateway = id.ExtInfo.IpInfo.DefaultGateway;
			IPInfo.MulticastAddress = id.ExtInfo.IpInfo.MulticastAddress;
			IPInfo.InterfaceIndex = id.ExtInfo.IpInfo.interfaceIndex;
		}

		public string Name 
		{ 
			get { return _name; }
			set{ _name = value; }
		}
		
		public string CameraID
		{ 
			get { return _cameraID; }
			set{ _cameraID = value; }
		}
		
		public string ModelID
		{ 
			get { return _modelID; }
			set{ _modelID = value; }
		}
		
		public string FamilyID
		{ 
			get { return _familyID; }
			set{ _familyID = value; }
		}
		
		public string Model
		{ 
			get { return _model; }
			set{ _model = value; }
		}
		
		public string Family
		{ 
			get { return _family; }
			set{ _family = value; }
		}
		
		public string Category   
		{ 
			get { return _category; }
			set{ _category = value; }
		}
		
		public string Description
		{ 
			get { return _description; }
			set{ _description = value; }
		}
		
		public string Username
		{ 
			get { return _username; }
			set{ _username = value; }
		}
		
		public string Password    
		{ 
			get { return _password; }
			set{ _password = value; }
		}
		
		public IPInfo IPInfo 
		{ 
			get { return _ipInfo; }
			set{ _ipInfo = value; }
		}
	
		/// <summary>
		/// Inverse of the internal constructor. It creates a new wrapper identity and writes the IP
		/// fields through id.ExtInfo.IpInfo of that new object rather than assigning a new IPInfo.
		/// </summary>
		internal VALVOBEX.LiveWrapper.Identity NativeId()
		{
			VALVOBEX.LiveWrapper.Identity id = new VALVOBEX.LiveWrapper.Identity();
			id.Name        = Name;
			id.CameraID    = CameraID;
			id.ModelID     = ModelID;
			id.FamilyID    = FamilyID;
			id.Model       = Model;
			id.Family      = Family;
			id.Category    = Category;
			id.Description = Description;
			id.Username    = Username;
			id.Password    = Password;
			
			id.ExtInfo.IpInfo.Name = IPInfo.Name;
			id.ExtInfo.IpInfo.MACAddress = IPInfo.MacAddress;
			id.ExtInfo.IpInfo.UseAutomaticIPAddress = IPInfo.UseAutomaticIPAddress;
			id.ExtInfo.IpInfo.IPAddress = IPInfo.IpAddress;
			id.ExtInfo.IpInfo.SubnetMask = IPInfo.SubnetMask;
			id.ExtInfo.IpInfo.DefaultGateway = IPInfo.DefaultGateway;
			id.ExtInfo.IpInfo.MulticastAddress = IPInfo.MulticastAddress;
			id.ExtInfo.IpInfo.interfaceIndex = IPInfo.InterfaceIndex;
			
			return id;
		}
	}

	/// <summary>
	/// Network settings of a camera as plain properties. All strings default to empty; the boolean
	/// defaults to false and the interface index to 0.
	/// </summary>
	public class IPInfo
	{
		public IPInfo() {}
		
		/// <summary>
		/// Copies each native field. The native interfaceIndex maps to InterfaceIndex and
		/// MACAddress to MacAddress.
		/// </summary>
		internal IPInfo(VALVOBEX.LiveWrapper.IPInfo nativeInfo)
		{
			_name = nativeInfo.Name;
			_macAddress = nativeInfo.MACAddress;
			_useAutomaticIPAddress = nativeInfo.UseAutomaticIPAddress;
			_ipAddress = nativeInfo.IPAddress;
			_subnetMask = nativeInfo.SubnetMask;
			_defaultGateway = nativeInfo.DefaultGateway;
			_multicastAddress = nativeInfo.MulticastAddress;
			_interfaceIndex = nativeInfo.interfaceIndex;
		}
		
		string _name = string.Empty;
		string _macAddress = string.Empty;
		bool _useAutomaticIPAddress;
		string _ipAddress = string.Empty;
		string _subnetMask = string.Empty;
		string _defaultGateway = string.Empty;
		string _multicastAddress = string.Empty;
		int _interfaceIndex;

		public string Name { get {return _name;} set{_name=value;} }
		public string MacAddress { get {return _macAddress;} set{_macAddress=value;} }
		public bool UseAutomaticIPAddress { get {return _useAutomaticIPAddress;} set{_useAutomaticIPAddress=value;} }
		public string IpAddress { get {return _ipAddress;} set{_ipAddress=value;} }
		public string SubnetMask { get {return _subnetMask;} set{_subnetMask=value;} }
		public string DefaultGateway { get {return _defaultGateway;} set{_defaultGateway=value;} }
		public string MulticastAddress { get {return _multicastAddress;} set{_multicastAddress=value;} }
		public int InterfaceIndex { get {return _interfaceIndex;} set{_interfaceIndex=value;} }
		
		/// <summary>
		/// Inverse of the internal constructor: builds a new wrapper IPInfo from the current
		/// property values.
		/// </summary>
		internal VALVOBEX.LiveWrapper.IPInfo NativeIPInfo()
		{
			VALVOBEX.LiveWrapper.IPInfo info = new VALVOBEX.LiveWrapper.IPInfo();
			info.Name = Name;
			info.MACAddress = MacAddress;
			info.UseAutomaticIPAddress = UseAutomaticIPAddress;
			info.IPAddress = IpAddress;
			info.SubnetMask = SubnetMask;
			info.DefaultGateway = DefaultGateway;
			info.MulticastAddress = MulticastAddress;
			info.interfaceIndex = InterfaceIndex;
			return info;
		}
	}

	/// <summary>
	/// Owns the wrapper camera. Its Connected property is the guard that the SchedulingObject,
	/// Scheduling and Box code in this file reads before touching the camera.
	/// </summary>
	public class LiveCamera : IDisposable
	{
		readonly VALVOBEX.LiveWrapper.LiveCamera _camera;
		readonly ICommander _commander;
		readonly Display _display;

		/// <summary>
		/// The wrapper camera must exist before GetCommander can be called. Commander receives this
		/// instance so its sub-objects can check Connected, and Display is built from the same
		/// Identity to open its own network connection.
		/// </summary>
		public LiveCamera(Identity id)
		{
			VALVOBEX.LiveWrapper.Identity nId = id.NativeId();
			_camera = new VALVOBEX.LiveWrapper.LiveCamera(nId);
			VALVOBEX.LiveWrapper.Commander nCommander = _camera.GetCommander();
			_commander = new Commander(nCommander, this);
			_display = new Display(id);
		}

		public void Dispose()
		{
			_camera.Dispose();
		}

		/// <summary>
		/// Asks the wrapper on every read; nothing is cached, so each guarded call sees the current
		/// state.
		/// </summary>
		public bool Connected { get { return _camera.IsConnected(); } }
		/// <summary>
		/// These properties return the objects held by the commander; no new objects are created on
		/// each read.
		/// </summary>
		public IIPSettings IPSettings { get { return _commander.IpSettings; } }
		public IDisplay Display { get { return _display; } }
		public ICameraControl CameraControl { get { return _commander.CameraControl; } }
		public ICameraSettings CameraSettings { get { return _commander.CameraSettings; } }
		public IScheduling Scheduling { get { return _commander.Scheduling; } }
		public IMeasurementObjects MeasurementObjects { get { return _commander.MeasurementObjects; } }
		public Alarms Alarms { get { return _commander.Alarms; }}
		public ObjectParameters ObjectParameters { get { return _commander.ObjectParameters; }}
		public AlarmSettings AlarmSettings { get { return _commander.AlarmSettings; }}
		public OverlayGraphics OverlayGraphics { get { return _commander.OverlayGraphics; }}

		public void Connect() 
		{ 
			_camera.Connect();
		}
		
		public void Disconnect() 
		{
			_camera.Disconnect();
		}

		public bool IsRtpReady() 
		{ 
			return _camera.IsRtpReady();
		}

		/// <summary>
		/// Splits the wrapper's string on single spaces. For example "7.5 15 30" gives three
		/// entries, and two adjacent spaces give an empty entry between them.
		/// </summary>
		public string[] GetSupportedFrameRates() 
		{
			string line = _camera.GetSupportedFrameRates();
			return line.Split(' ');
		}
		
		public void SetFrameRate(int index) 
		{
			_camera.SetFrameRate(index);
		}
		
		public int GetFrameRate() 
		{
			return _camera.GetFrameRate();
		}

		internal bool IsGrabbing 
		{
			get { return _camera.IsGrabbing(); }
		}
		
		/// <summary>
		/// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle value does
		/// not fit in 32 bits; SetDisplayWindow converts its handle the same way.
		/// </summary>
		internal void StartGrabbing(IntPtr hwnd)
		{
			_camera.StartGrabbing(hwnd.ToInt32());
		}
		
		internal void StopGrabbing()
		{
			_camera.StopGrabbing();
		}
		
		internal void Resize()
		{
			_camera.Resize();
		}
		
		internal void  Repaint()
		{
			_camera.Repaint();
		}

		internal void SetDisplayWindow(IntPtr hwnd)
		{
			_camera.SetDisplayWindow(hwnd.ToInt32());
		}
		
		internal void Freeze()
		{
			_camera.Freeze();
		}
		
		internal void Continue()
		{
			_camera.Continue();
		}
		
		internal Bitmap Grab()
		{
			return _camera.Grab();
		}
	}

	/// <summary>
	/// Local cache of one measurement box on the camera, with the same Retrieve and Apply pattern
	/// as SchedulingObject. TimeStamp records when the cache last synced with the camera.
	/// </summary>
	public class Box : IMeasurementObject
	{
		/// <summary>
		/// The index is passed to every wrapper Boxes call, and the camera reference is used only
		/// for the Connected check.
		/// </summary>
		internal Box(int index, VALVOBEX.LiveWrapper.Boxes boxes, LiveCamera camera)
		{
			_index = index;
			_boxes = boxes;
			_camera = camera;
		}
		
		readonly int _index;
		readonly VALVOBEX.LiveWrapper.Boxes _boxes;
		readonly LiveCamera _camera;
		
		bool _active;
		string _label = string.Empty;
		Point _position = new Point(0,0);
		DateTime _timeStamp = new DateTime();
		Size _size = new Size(0, 0);
		double _minValue = 0;
		double _maxValue = 0;
		double _averageValue = 0;
		bool _gridEnabled = false;
		double _objectDistance = 0.0;
		double _ambientTemperature = 0.0;
		double _emissivity = 0.0;
		bool _usingLocalObjParams = false;
		/// <summary>
		/// Converted to and from the native cursor values by name in Retrieve and Apply, not by
		/// numeric value.
		/// </summary>
		public enum AreaMaxMinPosition
		{
			Off = 0,	// No max or min cursor for this box or spot
			Max,		// Max cursor for this box or spot
			Min,		// Min cursor for this box or spot
			MaxMin,		// Max and min cursor for this box or spot
		};
		/// <summary>
		/// Defaults to Off, the zero member, until Retrieve or a setter changes it.
		/// </summary>
		AreaMaxMinPosition _areaMaxMinPos;

		public int Index {get { return _index; }}
		public bool Active { get {return _active;} set {_active=value;} } //VALVOBEX.LiveWrapper.Boxes::IsActive, void Boxes::Activate
		public string Label { get {return _label;} set {_label=value;} } // string GetLabel,void SetLabel; 
		/// <summary>
		/// Built from the current label, for example label "3" gives "Area 3" and an empty label
		/// gives "Area ".
		/// </summary>
		public string FriendlyName { get {return string.Format("Area {0}", _label);} } 
		public Point Position { get {return _position;} set {_position=value;} } // cPoint GetPosition,void SetPosition
		/// <summary>
		/// Holds DateTime.MinValue until Retrieve or Apply sets it to the local DateTime.Now.
		/// </summary>
		public DateTime TimeStamp { get {return _timeStamp;} }
		public Size Size { get {return _size;} set {_size=value;} } // cSize GetSize,void SetSize
		public double MinValue { get {return _minValue;} } // double GetMinValue
		public double MaxValue { get {return _maxValue;} } // double GetMaxValue
		public double AverageValue { get {return _averageValue;} } // double GetAverageValue
		public bool GridEnabled { get {return _gridEnabled;} set {_gridEnabled=value;} } // bool IsGridEnabled, void EnableGrid
		public double ObjectDistance { get {return _objectDistance;} set {_objectDistance = value;} } // double GetObjectDistance, void SetObjectDistance
		public double AmbientTemperature { get {return _ambientTemperature;} set {_ambientTemperature = value;} } // double GetAmbTemp, void SetAmbTemp
		public double Emissivity { get {return _emissivity;} set {_emissivity = value;} } // double GetEmissivity, void SetEmissivity
		public bool UsingLocalObjParams { get {return _usingLocalObjParams;} set {_usingLocalObjParams = value;} } // bool IsLocalObjectParametersEnabled, void EnableLocalObjectParameters
		public AreaMaxMinPosition AreaMaxMin { get {return _areaMaxMinPos;} set {_areaMaxMinPos=value;} } // AREA_MAX_MIN_POSITION GetAreaMinMaxPosition, void SetAreaMinMaxPosition
		
		/// <summary>
		/// Refreshes only the three readings and leaves TimeStamp and the settings unchanged.
		/// </summary>
		public void RetrieveValue()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_minValue = _boxes.GetMinValue(_index);
			_maxValue = _boxes.GetMaxValue(_index);
			_averageValue = _boxes.GetAverageValue(_index);
		}

		/// <summary>
		/// Reads every setting and reading. The timestamp is set last, so if a call throws partway
		/// through, it keeps its old value while earlier fields are already updated.
		/// </summary>
		public void Retrieve()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_active = _boxes.IsActive(_index);
			_position = _boxes.GetPosition(_index);
			_size = _boxes.GetSize(_index);
			_minValue = _boxes.GetMinValue(_index);
			_maxValue = _boxes.GetMaxValue(_index);
			_averageValue = _boxes.GetAverageValue(_index);
			_gridEnabled = _boxes.IsGridEnabled(_index);
			_label = _boxes.GetLabel(_index);
			_objectDistance = _boxes.GetObjectDistance(_index);
			_ambientTemperature = _boxes.GetAmbTemp(_index);
			_emissivity = _boxes.GetEmissivity(_index);
			_usingLocalObjParams = _boxes.IsLocalObjectParametersEnabled(_index);
			// Any native value other than the four named cursors throws, leaving _areaMaxMinPos at
			// its previous value.
			switch(_boxes.GetAreaMinMaxPosition(_index))
			{
				case VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MAX:
					_areaMaxMinPos = AreaMaxMinPosition.Max;
					break;
				case VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MINMAX:
					_areaMaxMinPos = AreaMaxMinPosition.MaxMin;
					break;
				case VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MIN:
					_areaMaxMinPos = AreaMaxMinPosition.Min;
					break;
				case VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_NONE:
					_areaMaxMinPos = AreaMaxMinPosition.Off;
					break;
				default:
					throw new Exception("Boxes.GetAreaMinMaxPosition failed. Unknown type");
			}
			_timeStamp = DateTime.Now;
		}
		
		/// <summary>
		/// Always sends the active flag, but sends the other settings only when the box is active,
		/// so applying an inactive box changes nothing else on the camera. The readings are fetched
		/// after the new position and size are set, so they describe the moved or resized box.
		/// </summary>
		public void Apply()
		{
			if(_camera.Connected == false) throw new CameraNotConnectedException();
			_boxes.Activate(_index, _active);
			if(_active == true)
			{
				_boxes.SetPosition(_index, _position);
				_boxes.SetSize(_index, _size);
				_minValue = _boxes.GetMinValue(_index);
				_maxValue = _boxes.GetMaxValue(_index);
				_averageValue = _boxes.GetAverageValue(_index);
				_boxes.EnableGrid(_index, _gridEnabled);
				_boxes.SetLabel(_index, _label);
				_boxes.SetAmbTemp(_index, _ambientTemperature);
				_boxes.SetEmissivity(_index, _emissivity);
				_boxes.SetObjectDistance(_index, _objectDistance);
				_boxes.EnableLocalObjectParameters(_index, _usingLocalObjParams);
				// Converts the managed cursor setting to the native value by name before sending
				// it.
				VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION pos;
				switch(_areaMaxMinPos)
				{
					case AreaMaxMinPosition.Off:
						pos = VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_NONE;
						break;
					case AreaMaxMinPosition.Max:
						pos = VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MAX;
						break;
					case AreaMaxMinPosition.Min:
						pos = VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MIN;
						break;
					case AreaMaxMinPosition.MaxMin:
						pos = VALVOBEX.LiveWrapper.Boxes.AREA_MAX_MIN_POSITION.CURSOR_MINMAX;
						break;
					default:
						throw new Exception("Boxes.GetAreaMinMaxPosition failed. Unknown type");
				}
				_boxes.SetAreaMinMaxPosition(_index, pos);
			}
			// Set even when only the active flag was sent.
			_timeStamp = DateTime.Now;
		}
	}
}
