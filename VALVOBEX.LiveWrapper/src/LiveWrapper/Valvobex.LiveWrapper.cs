using System;
using System.Runtime.InteropServices;
using System.Runtime;
using boost;
using SWPlatform.Live;
using std;

namespace LiveWrapper
{
    /// <summary>
    /// This type has no members and its constructor does nothing, so creating one has no side
    /// effects.
    /// </summary>
    public class WrapperMarker
    {
        public WrapperMarker()
        {
        }
    }
}

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Class represents an IP info container object.
    /// </summary>
    public class IPInfo
    {
        #region data members
        /// <summary>
        /// Every field here is a plain string or integer with no validation, so any format rule in
        /// the property docs is up to the caller.
        /// </summary>
        private string name_;
        private string macAddress_;
        private bool automaticIPAddress_;
        /// <summary>
        /// Stored as text exactly as given, so a malformed address is not caught here.
        /// </summary>
        private string ipAddress_;
        private string subnetMask_;
        private string defaultGateway_;
        private string multicastAddress_;
        /// <summary>
        /// No range is checked, so zero or a negative index is stored as is.
        /// </summary>
        private Int32 interfaceIndex_;

        #endregion

        #region properties
        /// <summary>
        /// Name of the camera
        /// </summary>
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        /// <summary>
        /// MAC address of the camera 
        /// </summary>
        public string MACAddress
        {
            get { return macAddress_; }
            set { macAddress_ = value; }
        }
        /// <summary>
        /// if true pick an IP from the 169.254.0.0/16 subnet
        /// </summary>
        public bool UseAutomaticIPAddress
        {
            get { return automaticIPAddress_; }
            set { automaticIPAddress_ = value; }
        }
        /// <summary>
        /// Ipv4 address of the camera in the format "xxx.xxx.xxx.xxx"
        /// </summary>
        public string IPAddress
        {
            get { return ipAddress_; }
            set { ipAddress_ = value; }
        }
        /// <summary>
        /// Subnet mask of the camera in the format "xxx.xxx.xxx.xxx"
        /// </summary>
        public string SubnetMask
        {
            get { return subnetMask_; }
            set { subnetMask_ = value; }
        }
        /// <summary>
        /// Default gateway of the camera in the format "xxx.xxx.xxx.xxx" 
        /// </summary>
        public string DefaultGateway
        {
            get { return defaultGateway_; }
            set { defaultGateway_ = value; }
        }
        /// <summary>
        /// Multicast address for the camera data stream in the format "xxx.xxx.xxx.xxx" 
        /// </summary>
        public string MulticastAddress
        {
            get { return multicastAddress_; }
            set { multicastAddress_ = value; }
        }
        /// <summary>
        /// Index of the network interface
        /// </summary>
        public Int32 interfaceIndex
        {
            get { return interfaceIndex_; }
            set { interfaceIndex_ = value; }
        }
        #endregion //properties
    };

    /// <summary>
    /// Class represents the extended properties containing the IP Info
    /// </summary>
    public class ExtendedInfo
    {
        #region constructor
        /// <summary>
        /// The constructor always creates an IPInfo, so IpInfo is not null right after
        /// construction; only the setter can make it null.
        /// </summary>
        public ExtendedInfo()
        {
            IpInfo = new IPInfo();
        }
        #endregion //constructor

        #region data members
        private IPInfo ipInfo;
        #endregion //data members

        #region properties
        public IPInfo IpInfo
        {
            get { return ipInfo; }
            set { ipInfo = value; }
        }
        #endregion //properties

    };

    /// <summary>
    /// Container class describing one camera.
    /// </summary>
	public class Identity
    {
        #region constructor

        /// <summary>
        /// ExtInfo is created here, so a new Identity always starts with a non-null ExtInfo and
        /// IpInfo chain.
        /// </summary>
        public Identity()
        {
            ExtInfo = new ExtendedInfo();
        }

        #endregion //constructor

        #region data members
        private string Name_;                ///< name of the camera
        private string serialNumber_;               ///< serial number of product
        private string modelIdentifier_;            ///< one of the ModelID_t
        private string familyIdentifier_;           ///< one of the FamilyID_t
        private string modelName_;                  ///< human-readable model name
        private string familyName_;                 ///< human-readable family name
        private string category_;      ///< one of the Categories
        private string description_;                ///< name provided by user from configuration pages
        private string username_;                   ///< will be default value if no user name exists
        /// <summary>
        /// Kept as a plain managed string with no protection of its own.
        /// </summary>
        private string password_;                   ///< no password needed by default
        private ExtendedInfo extInfo_;
        #endregion //data members

        #region properties
        /// <summary>
        /// Name of the camera.
        /// </summary>
        public string Name
        {
            get { return Name_; }
            set { Name_ = value; }
        }
        /// <summary>
        /// A unique identifier for the camera serial number of the product.
        /// </summary>
		public string CameraID
        {
            get { return serialNumber_; }
            set { serialNumber_ = value; }
        }
        /// <summary>
        /// ModelID_t - Specific model identifier
        /// </summary>
		public string ModelID
        {
            get { return modelIdentifier_; }
            set { modelIdentifier_ = value; }
        }
        /// <summary>
        /// FamilyID_t - Family to which this model belongs
        /// </summary>
		public string FamilyID
        {
            get { return familyIdentifier_; }
            set { familyIdentifier_ = value; }
        }
        /// <summary>
        /// Human-readable model name.
        /// </summary>
		public string Model
        {
            get { return modelName_; }
            set { modelName_ = value; }
        }
        /// <summary>
        /// Human-readable family name.
        /// </summary>
		public string Family
        {
            get { return familyName_; }
            set { familyName_ = value; }
        }
        /// <summary>
        /// C_IRI - infrared one, C_VC - visual camera
        /// </summary>
		public string Category
        {
            get { return category_; }
            set { category_ = value; }
        }
        /// <summary>
        /// Description provided by user from configuration pages.
        /// </summary>
		public string Description
        {
            get { return description_; }
            set { description_ = value; }
        }
        /// <summary>
        /// Will be default value if no username exists.
        /// </summary>
		public string Username
        {
            get { return username_; }
            set { username_ = value; }
        }
        /// <summary>
        /// No password needed by default.
        /// </summary>
        public string Password
        {
            get { return password_; }
            set { password_ = value; }
        }
        /// <summary>
        /// Extended information, such as the IP settings of the camera.
        /// </summary>
        public ExtendedInfo ExtInfo
        {
            get { return extInfo_; }
            set { extInfo_ = value; }
        }

        #endregion //properties

    };

    /// <summary>
    /// Wrapper class for Bonjour finder implementation.
    /// </summary>
	partial class BonjourFinder : IFinder
    {
        #region data members
        unsafe private SWPlatform.Live.Finder* finder_;         ///< pointer to mapping of native object
        #endregion data members

        #region constructor

        /// <summary>
        /// Constructor: a native finder for the service, e.g. "_valvobex-ircam._tcp".
        /// </summary>
        public unsafe BonjourFinder(String service)
        {
            finder_ = Module1.CreateFinder(service);
        }

        #endregion //constructor

        #region public methods

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool StartFinding(IFinder.FindingMode mode, int timeout)
        {
            bool result = Module1.FinderStartFinding(finder_, (int)mode, timeout);
            return result;
        }

        /// <summary>
        /// Fills the identity with the next camera found; false when there is none left.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetOne(Identity id)
        {
            bool result = Module1.FinderGetOne(finder_, id);
            return result;
        }

        public virtual unsafe void StopFinding()
        {
            Module1.FinderStopFinding(finder_);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsFinding()
        {
            bool result = Module1.FinderIsFinding(finder_);
            return result;
        }

        /// <summary>
        /// Identity of an S camera at an address, without finding.
        /// </summary>
        public virtual unsafe Identity CreateSCameraIdentity(String ip)
        {
            Identity result = new Identity();
            Module1.FinderCreateCameraIdentity(finder_, ip, "S", result);
            return result;
        }

        /// <summary>
        /// Identity of an R camera at an address, without finding.
        /// </summary>
        public virtual unsafe Identity CreateRCameraIdentity(String ip)
        {
            Identity result = new Identity();
            Module1.FinderCreateCameraIdentity(finder_, ip, "R", result);
            return result;
        }

        /// <summary>
        /// Marshalled as a one-byte bool so native callers see a single byte rather than a
        /// four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetExtendedInfo(Identity id)
        {
            // Callers get false whatever identity they pass, including null.
            bool result = false;
            return result;
        }

        #endregion // public methods

        #region protected methods

        private unsafe void DoDispose()
        {
            SWPlatform.Live.Finder* finder = finder_;

            if (finder != null)
            {
                finder_ = null;
                Module1.DeleteFinder(finder);
            }
        }

        ///
        /// <summary>
        /// Internal release
        /// </summary>
        ///
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native work runs only on the explicit Dispose path; a finalizer call with false does
            // nothing here.
            if (disposing == true)
            {
                DoDispose();
            }
        }

        #endregion //protected methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        ///
        public unsafe void Dispose()
        {
            // The dispose work must run before SuppressFinalize, so an exception in it leaves the
            // finalizer registered.
            Dispose(true);

            // The finalizer is skipped once Dispose has completed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
};
