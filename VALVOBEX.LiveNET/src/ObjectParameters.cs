/*
 * Exposes the camera's object parameters as get/set pairs: ambient and atmospheric temperature,
 * emissivity, estimated atmospheric transmission, external optics temperature and transmission,
 * object distance, and relative humidity. Every method first checks that the owning camera is
 * connected and throws CameraNotConnectedException if it is not. It then forwards to the native
 * parameters object without converting or validating the value. Nothing is cached, so each get
 * reads the current native value.
 */
namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// The type is public while its constructor is internal, so code outside this assembly cannot
    /// construct it directly.
    /// </summary>
    public class ObjectParameters
    {
        private readonly VALVOBEX.LiveWrapper.ObjectParameters _objectParameters;
        private readonly LiveCamera _camera;

        internal ObjectParameters(VALVOBEX.LiveWrapper.ObjectParameters objectParameters, LiveCamera camera)
        {
            _objectParameters = objectParameters;
            _camera = camera;
        }

        /// <summary>
        /// The connection check runs before the native call, so a disconnected camera always fails
        /// with CameraNotConnectedException at this level.
        /// </summary>
        public double GetAmbientTemperature()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetAmbientTemperature();
        }

        public void SetAmbientTemperature(double temperature)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetAmbientTemperature(temperature);
        }

        public double GetAtmosphericTemperature()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetAtmosphericTemperature();
        }

        public void SetAtmosphericTemperature(double temperature)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetAtmosphericTemperature(temperature);
        }

        public double GetEmissivity()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetEmissivity();
        }

        /// <summary>
        /// Emissivity is passed on without a range check here. Any double, including values outside
        /// 0 to 1, reaches the native side.
        /// </summary>
        public void SetEmissivity(double emissivity)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetEmissivity(emissivity);
        }

        /// <summary>
        /// The setter appears before the getter in this pair, but both perform the same connection
        /// check.
        /// </summary>
        public void SetEstimatedAtmosphericTransmission(double estAtmTrans)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetEstimatedAtmosphericTransmission(estAtmTrans);
        }

        public double GetEstimatedAtmosphericTransmission()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetEstimatedAtmosphericTransmission();
        }

        public double GetExternalOpticsTemperature()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetExternalOpticsTemperature();
        }

        public void SetExternalOpticsTemperature(double temperature)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetExternalOpticsTemperature(temperature);
        }

        public double GetExternalOpticsTransmission()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetExternalOpticsTransmission();
        }

        public void SetExternalOpticsTransmission(double transmission)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetExternalOpticsTransmission(transmission);
        }

        public double GetObjectDistance()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetObjectDistance();
        }

        /// <summary>
        /// The distance is forwarded as a raw double; no unit conversion is applied in this class.
        /// </summary>
        public void SetObjectDistance(double distance)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetObjectDistance(distance);
        }

        public double GetRelativeHumidity()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            return _objectParameters.GetRelativeHumidity();
        }

        /// <summary>
        /// Humidity is forwarded unscaled; this class does not convert between percent and
        /// fraction.
        /// </summary>
        public void SetRelativeHumidity(double humidity)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _objectParameters.SetRelativeHumidity(humidity);
        }
    }
}
