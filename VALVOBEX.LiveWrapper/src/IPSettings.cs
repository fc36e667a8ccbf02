using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    #region IIPSettings

    /// <summary>
    /// Interface for camera IPSettings.
    /// </summary>
    public partial interface IIPSettings
    {
        #region methods

        /// <summary>
        /// Retrieves the camera's network setup: DHCP, static IP etc.
        /// </summary>
        /// <returns></returns>
        ulong GetNetworkMode();

        /// <summary>
        /// Sets the camera up for DHCP handling.
        /// </summary>
        void SetDhcpMode();

        /// <summary>
        ///  Sets the camera up for static IP configuration.
        /// </summary>
        void SetStaticMode();

        /// <summary>
        ///  Sets the camera up for APIPA.
        /// </summary>
        void SetApipaMode();

        /// <summary>
        /// Sets the camera up for default mode.
        /// </summary>
        void SetDefaultMode();

        /// <summary>
        /// Disables network stack (the Ethernet will go down).
        /// </summary>
        void DisableOnEthernet();
        #endregion //public methods

    }
    #endregion //IIPSettings

    #region IPSettings
	
    /// <summary>
    /// Wrapper class for management of camera network settings.
    /// </summary>
    partial class IPSettings : IIPSettings, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="ipSettings"> Holds the facility interface </param>
        unsafe public IPSettings(SWPlatform.Live.IPSettings* ipSettings)
        {
            ipSettings_ = ipSettings;
        }

        #endregion //constructor

        #region public methods

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Set(IPInfo ipInfo)
        {
            bool result = Module1.IPSettingsSet(ipSettings_, ipInfo);

            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Get(IPInfo ipInfo)
        {
            bool result = Module1.IPSettingsGet(ipSettings_, ipInfo);

            return result;
        }

        public unsafe ulong GetNetworkMode()
        {
            ulong result = Module1.IPSettingsGetNetworkMode(ipSettings_);

            return result;
        }

        public unsafe void SetDhcpMode()
        {
            Module1.IPSettingsSetDhcpMode(ipSettings_);
        }

        public unsafe void SetStaticMode()
        {
            Module1.IPSettingsSetStaticMode(ipSettings_);
        }

        public unsafe void SetApipaMode()
        {
            Module1.IPSettingsSetApipaMode(ipSettings_);
        }

        public unsafe void SetDefaultMode()
        {
            Module1.IPSettingsSetDefaultMode(ipSettings_);
        }

        public unsafe void DisableOnEthernet()
        {
            Module1.IPSettingsDisableOnEthernet(ipSettings_);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// Empty, so the native IP settings object is left to the commander that owns it.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
        public void Dispose()
        {
            // Calling this more than once has no further effect.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion 
        #region data members

        /// <summary>
        /// Native IP settings object
        /// </summary>
        unsafe private SWPlatform.Live.IPSettings* ipSettings_;

        #endregion //data members
    }
    #endregion //IPSettings

}
