/*
 * Caches the camera-wide alarm delivery settings (mail, FTP and image format) and copies them to
 * and from the native settings interface. Retrieve fills the fields from the camera, and Apply
 * writes all of them back and then calls Reinitialize. Setters only change local fields. Both
 * operations need a connected camera and translate the image format enum in each direction.
 */
using VALVOBEX.LiveNET.Interfaces;

namespace VALVOBEX.LiveNET
{
    public class AlarmSettings
    {
        private readonly VALVOBEX.LiveWrapper.IAlarmSettings _alarmSettings;
        private readonly LiveCamera _camera;
        
        /// <summary>
        /// The strings start empty, so the getters return empty text rather than null before the
        /// first Retrieve; a setter can still store null.
        /// </summary>
        private string _configEmail = string.Empty;
        private string _configEmailHelo = string.Empty;
        private string _configEmailSender = string.Empty;
        private string _configFtp = string.Empty;
        private bool _configFtpModePassive;
        /// <summary>
        /// Before Retrieve this holds the enum's default value, which Apply sends only if it is one
        /// of the five members handled by SetImageFormat.
        /// </summary>
        private ImageFormat _imageFormat;

        /// <summary>
        /// Internal and free of camera I/O; the fields keep their initial values until Retrieve.
        /// </summary>
        internal AlarmSettings(VALVOBEX.LiveWrapper.IAlarmSettings alarmSettings, LiveCamera camera)
        {
            _alarmSettings = alarmSettings;
            _camera = camera;
        }

        public string ConfigEmail
        {
            get
            {
                return _configEmail;
            }

            set
            {
                _configEmail = value;
            }
        }

        public string ConfigEmailHelo
        {
            get
            {
                return _configEmailHelo;
            }

            set
            {
                _configEmailHelo = value;
            }
        }

        public string ConfigEmailSender
        {
            get
            {
                return _configEmailSender;
            }

            set
            {
                _configEmailSender = value;
            }
        }

        public string ConfigFtp
        {
            get
            {
                return _configFtp;
            }

            set
            {
                _configFtp = value;
            }
        }

        public bool ConfigFtpModePassive
        {
            get
            {
                return _configFtpModePassive;
            }

            set
            {
                _configFtpModePassive = value;
            }
        }

        public ImageFormat ImageFormat
        {
            get
            {
                return _imageFormat;
            }

            set
            {
                _imageFormat = value;
            }
        }

        /// <summary>
        /// Unlike Alarm, no timestamp is kept. The image format is read last, so if its conversion
        /// throws, the mail and FTP fields are already refreshed.
        /// </summary>
        public void Retrieve()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _configEmail = _alarmSettings.GetConfigEmail();
            _configEmailHelo = _alarmSettings.GetConfigEmailHelo();
            _configEmailSender = _alarmSettings.GetConfigEmailSender();
            _configFtp = _alarmSettings.GetConfigFtp();
            _configFtpModePassive = _alarmSettings.GetConfigFtpModePassive();
            // Assigns _imageFormat directly instead of returning a value.
            GetImageFormat();
        }

        /// <summary>
        /// Writes every field whether or not it changed. Reinitialize comes only after all the
        /// sets, so a throw from SetImageFormat leaves the mail and FTP values written but skips
        /// it.
        /// </summary>
        public void Apply()
        {
            if (!_camera.Connected)
            {
                throw new CameraNotConnectedException();
            }

            _alarmSettings.SetConfigEmail(_configEmail);
            _alarmSettings.SetConfigEmailHelo(_configEmailHelo);
            _alarmSettings.SetConfigEmailSender(_configEmailSender);
            _alarmSettings.SetConfigFtp(_configFtp);
            _alarmSettings.SetConfigFtpModePassive(_configFtpModePassive);
            SetImageFormat();

            _alarmSettings.Reinitialize();
        }

        private void GetImageFormat()
        {
            VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat imageFormat = _alarmSettings.GetConfigImageFormat();
            // The native names without underscores map to FFF_JPEG and PNG_JPEG here; any other
            // native value throws NotSupportedException.
            switch (imageFormat)
            {
                case VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat.FFF:
                    _imageFormat = LiveNET.ImageFormat.FFF;
                    break;

                case VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat.FFFJPEG:
                    _imageFormat = LiveNET.ImageFormat.FFF_JPEG;
                    break;

                case VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat.JPEG:
                    _imageFormat = LiveNET.ImageFormat.JPEG;
                    break;

                case VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat.PNG:
                    _imageFormat = LiveNET.ImageFormat.PNG;
                    break;

                case VALVOBEX.LiveWrapper.IAlarmSettings.ImageFormat.PNGJPEG:
                    _imageFormat = LiveNET.ImageFormat.PNG_JPEG;
                    break;

                default:
                    throw (new System.NotSupportedException("Unknown image format"));
            }
        }

        private void SetImageFormat()
        {
            // Each case calls the native setter itself, so an unhandled value throws before
            // anything is written for the format.
            switch (_imageFormat)
            {
                case ImageFormat.JPEG:
                    _alarmSettings.SetConfigImageFormat(LiveWrapper.IAlarmSettings.ImageFormat.JPEG);
                    break;

                case ImageFormat.FFF_JPEG:
                    _alarmSettings.SetConfigImageFormat(LiveWrapper.IAlarmSettings.ImageFormat.FFFJPEG);
                    break;

                case ImageFormat.PNG_JPEG:
                    _alarmSettings.SetConfigImageFormat(LiveWrapper.IAlarmSettings.ImageFormat.PNGJPEG);
                    break;

                case ImageFormat.FFF:
                    _alarmSettings.SetConfigImageFormat(LiveWrapper.IAlarmSettings.ImageFormat.FFF);
                    break;

                case ImageFormat.PNG:
                    _alarmSettings.SetConfigImageFormat(LiveWrapper.IAlarmSettings.ImageFormat.PNG);
                    break;

                default:
                    throw (new System.NotSupportedException("Unknown image format"));
            }
        }
    }
}
