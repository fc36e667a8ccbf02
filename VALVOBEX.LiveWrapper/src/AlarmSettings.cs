using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;


namespace VALVOBEX.LiveWrapper
{
    #region IAlarmSettings
    /// <summary>
    /// Interface for accessing alarm settings.
    /// </summary>
    public interface IAlarmSettings
    {
        #region methods

        /// <summary>
        /// Gets a configured email address that is used as a source when sending e-mails from the camera.
        /// </summary>
        /// <returns> A string containing the sender address </returns>
        string GetConfigEmail();

        /// <summary>
        ///  Gets a configured Helo value. (Presumably for SMTP.)
        /// </summary>
        /// <returns>Helo string </returns>
        string GetConfigEmailHelo();

        /// <summary>
        /// Gets a configured email address that is used as a source when sending e-mails from the camera.
        /// </summary>
        /// <returns> A string containing the sender address </returns>
        string GetConfigEmailSender();

        /// <summary>
        /// Gets a configured Ftp server. (Possibly includes relative path.)
        /// </summary>
        /// <returns>FTP server as string.</returns>
        string GetConfigFtp();

        /// <summary>
        /// Gets a value indicating whether the facility uses Ftp passive mode.
        /// </summary>
        /// <returns> true if passive FTP mode is used </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConfigFtpModePassive();

        /// <summary>
        /// Retrieves the format(s) used when sending images from the camera.
        /// </summary>
        /// <returns> See ImageFormat</returns>
        ImageFormat GetConfigImageFormat();

        /// <summary>
        /// Sets a configured email address that is used as a source when sending e-mails from the camera.
        /// </summary>
        /// <param name="address"> A string containing the sender address </param>
        void SetConfigEmail(String address);

        /// <summary>
        /// Sets a configured Helo value. (Presumably for SMTP.)
        /// </summary>
        /// <param name="address"> A string containing the Helo address</param>
        void SetConfigEmailHelo(String address);

        /// <summary>
        /// Gets a configured email address that is used as a source when sending e-mails from the camera.
        /// </summary>
        /// <param name="address"> A string containing the sender address </param>
        void SetConfigEmailSender(String address);

        /// <summary>
        /// Sets a configured Ftp server. (Possibly includes relative path.)
        /// </summary>
        /// <param name="address"> String object holding Ftp address </param>
        void SetConfigFtp(String address);

        /// <summary>
        ///  Sets a value indicating whether the facility uses Ftp passive mode.
        /// </summary>
        /// <param name="passive"> true if FTP passive mode is used, otherwise FALSE </param>
        void SetConfigFtpModePassive([MarshalAs(UnmanagedType.U1)] bool passive);

        /// <summary>
        /// Sets the format(s) when sending images from the camera.
        /// </summary>
        /// <param name="format"> see ImageFormat </param>
        void SetConfigImageFormat(ImageFormat format);

        /// <summary>
        /// This member has no documentation; only the name states its effect.
        /// </summary>
        void Reinitialize();
        #endregion //public methods

        #region nested types

        /// <summary>
        /// Specifies the image format(s) to use when sending images from the camera.
        /// </summary>
        public enum ImageFormat
        {
            /// <summary>
            /// The numeric values cross into native code, so they must not be renumbered.
            /// </summary>
            JPEG = 0,
            FFFJPEG = 1,
            PNGJPEG = 2,
            FFF = 3,
            PNG = 4
        }

        #endregion // nested types
    }
    #endregion

    #region AlarmSettings

    /// <summary>
    /// Wrapper class for AlarmSettings camera settings.
    /// </summary>
    partial class AlarmSettings : IAlarmSettings, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="cameraControl"> Holds the facility interface </param>
        unsafe public AlarmSettings(SWPlatform.Live.AlarmSettings* cameraControl)
        {
            alarmSettings_ = cameraControl;
        }

        #endregion //constructor

        #region public methods

        public unsafe string GetConfigEmail()
        {
            string result = Module1.AlarmSettingsGetConfigEmail(alarmSettings_);

            return result;
        }

        public unsafe string GetConfigEmailHelo()
        {
            string result = Module1.AlarmSettingsGetConfigEmailHelo(alarmSettings_);

            return result;
        }

        public unsafe string GetConfigEmailSender()
        {
            string result = Module1.AlarmSettingsGetConfigEmailSender(alarmSettings_);

            return result;
        }

        public unsafe string GetConfigFtp()
        {
            string result = Module1.AlarmSettingsGetConfigFtp(alarmSettings_);

            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetConfigFtpModePassive()
        {
            bool result = Module1.AlarmSettingsGetConfigFtpModePassive(alarmSettings_);

            return result;
        }

        public unsafe IAlarmSettings.ImageFormat GetConfigImageFormat()
        {
            IAlarmSettings.ImageFormat result = (IAlarmSettings.ImageFormat)Module1.AlarmSettingsGetConfigImageFormat(alarmSettings_);

            return result;
        }

        public unsafe void SetConfigEmail(string address)
        {
            Module1.AlarmSettingsSetConfigEmail(alarmSettings_, address);
        }

        public unsafe void SetConfigEmailHelo(string address)
        {
            Module1.AlarmSettingsSetConfigEmailHelo(alarmSettings_, address);
        }

        public unsafe void SetConfigEmailSender(string address)
        {
            Module1.AlarmSettingsSetConfigEmailSender(alarmSettings_, address);
        }

        public unsafe void SetConfigFtp(string address)
        {
            Module1.AlarmSettingsSetConfigFtp(alarmSettings_, address);
        }

        public unsafe void SetConfigFtpModePassive([MarshalAs(UnmanagedType.U1)] bool passive)
        {
            Module1.AlarmSettingsSetConfigFtpModePassive(alarmSettings_, passive);
        }

        public unsafe void SetConfigImageFormat(IAlarmSettings.ImageFormat format)
        {
            Module1.AlarmSettingsSetConfigImageFormat(alarmSettings_, (int)format);
        }

        public unsafe void Reinitialize()
        {
            Module1.AlarmSettingsReinitialize(alarmSettings_);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// Empty, so disposing leaves the native settings object alive; its owner frees it.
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
            // Calling this twice does nothing more, since DoDispose is empty.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
        #region data members

        /// <summary>
        /// Native alarm settings object
        /// </summary>
        unsafe private SWPlatform.Live.AlarmSettings* alarmSettings_;

        #endregion //data members
    }
    #endregion //AlarmSettings

}
