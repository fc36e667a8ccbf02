namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// Camera settings interface
    /// </summary>
    /// <remarks>
    /// CameraSettings interface is a object model that groups adjustments and possibilities to control camera.
    /// </remarks>
    public interface ICameraSettings
    {
        #region Time and Date

        /// <summary>Sets time and date of the camera clock</summary>
        void SetDateAndTime(System.DateTime dateTime);

        /// <summary>Retrieves the time and date from camera</summary>
        System.DateTime GetDateAndTime();

        /// <summary>Sets SNTP server used by the camera</summary>
        void SetSntpServer(string sntpServer);

        /// <summary>Returns the SNTP server used by th camera</summary>
        string GetSntpServer();

        /// <summary>Sets the time zone </summary>
        void SetTimeZone(double timeZone);

        /// <summary>Returns the time zone </summary>
        double GetTimeZone();

        /// <summary>Return formats for time display</summary>
        string[] GetTimeFormats();

        /// <summary>Sets formats for time display</summary>
        void SetTimeFormatString(string format);

        /// <summary>Gets format string the camera is using for time display</summary>
        string GetTimeFormatString();
        #endregion

        #region Units
        /// <summary>Sets teperature unit used by camera</summary>
        /// <param name="tempUnit">Temperature unit to use for camera</param>
        void SetTempUnit(VALVOBEX.LiveNET.TemperatureUnit tempUnit);

        /// <summary>Returns tempertature unit used by camera</summary>
        VALVOBEX.LiveNET.TemperatureUnit GetTempUnit();

        /// <summary>Sets distance unit used by camera</summary>
        /// <param name="distUnit">Distance unit to use for camera</param>
        void SetDistanceUnit(VALVOBEX.LiveNET.DistUnit distUnit);

        /// <summary>Retrieves distance unit used by camera</summary>
        VALVOBEX.LiveNET.DistUnit GetDistanceUnit();

        /// <summary>Returns date formats possible for the camera</summary>
        string[] GetDateFormats();

        /// <summary>Sets date format for the camera</summary>
        /// <param name="dateFormat">date format to use for camera</param>
        void SetDateFormatString(string dateFormat);

        /// <summary>Returns the date format string for the camera</summary>
        string GetDateFormatString();
        #endregion

        #region Video and image setup
        /// <summary>Sets PAL or NTSC video output</summary>
        /// <param name="output">PAL or NTSC video output</param>
        void SetVideoOutput(VALVOBEX.LiveNET.VideoOutput output);

        /// <summary>Returns the video output used by the camera</summary>
        VALVOBEX.LiveNET.VideoOutput GetVideoOutput();

        /// <summary>Returns supported video sizes</summary>
        string [] GetVideoSizes();

        /// <summary>Sets the video size used by the camera</summary>
        /// <param name="index">Index for camera frame size which is retrived from DetectorWidth and DetectorHeight.</param>
        /// <remarks>Same video sizes as DetectorWidth and DetectorHeight but for compatibility reason a index value is used</remarks>
        void SetVideoSize(int index);

        /// <summary>Get the video size index setting used by th camera</summary>
        /// <returns>Video size index used</returns>
        int GetVideoSize();

        /// <summary>Returns the detector width</summary>
        /// <returns>Video sensor width</returns>
        int DetectorWidth();

        /// <summary>Returns the  detector height</summary>
        /// <returns>Video sensor height</returns>
        int DetectorHeight();

        /// <summary>Sets the video format used by the camera</summary>
        /// <param name="format">Video format used</param>
        void SetVideoFormat(VALVOBEX.LiveNET.VideoFormat format);

        /// <summary>Returns the video format used by the camera</summary>
        /// <returns>Video format used</returns>
        VALVOBEX.LiveNET.VideoFormat GetVideoFormat();

        /// <summary>Sets the image compression ratio used by the camera</summary>
        /// <param name="compRatio">Image compression ratio used</param>
        void SetCompQuality(VALVOBEX.LiveNET.CompRatio compRatio);

        /// <summary>Returns the image compression ratio used by the camera</summary>
        /// <returns>Image compression ratio used</returns>
        VALVOBEX.LiveNET.CompRatio GetCompQuality();

        /// <summary>Sets image file name used by the camera when storing images</summary>
        /// <param name="fileName">Image file name used</param>
        void SetImageFileName(string fileName);

        /// <summary>returns image file name used beeing used by the camera when storing images</summary>
        /// <returns>Image file name used</returns>
        string GetImageFileName();

        /// <summary>Sets the format used by the camera when storing images</summary>
        /// <param name="imageFormat">Image format used by the camera when storing images</param>
        void SetImageFormat( VALVOBEX.LiveNET.FileImageFormat imageFormat);

        /// <summary>Returns the image format used by the camera when storing images</summary>
        /// <returns>Image format used to store images</returns>
        VALVOBEX.LiveNET.FileImageFormat GetImageFormat();

        /// <summary>Sets if the camera should overlay the image when storing image</summary>
        /// <param name="enable">true for image overlay, false without overlay</param>
        void SetImageOverlay(bool enable);

        /// <summary>Returns true if the camera should overlay the image when storing image</summary>
        /// <returns> true for image overlay, false without overlay</returns>
        bool GetImageOverlay();

        /// <summary>Sets the jpeg quality setting for the camera when storing image</summary>
        /// <param name="quality">Image quality for the camera when storing images in jpeg format</param>
        void SetImageQuality(int quality);

        /// <summary>Returns the jpeg quality setting used by the camera when storing image</summary>
        /// <returns>Image quality for the camera when storing images in jpeg format</returns>
        int GetImageQuality();

        /// <summary>Enables/disables the overwrite image feature in the file dialog</summary>
        /// <param name="overwrite">Overwrite image feature</param>
        void SetImageOverwrite(bool overwrite);

        /// <summary>Returns the true if overwriting is enabled, false if not</summary>
        /// <returns>Overwrite image status</returns>
        bool GetImageOverwrite();
        #endregion

        #region Focus Motor
        /// <summary>Returns the focus speed used by the camera</summary>
        /// <returns>Speed for focus</returns>
        int GetFocusSpeed();

        /// <summary>Sets the focus speed used by the camera when internal focus button is pressed(or similar function)</summary>
        /// <param name="speed">Speed for focus on button</param>
        void SetFocusSpeed(int speed);
        #endregion

        #region Digital I/O

        /// <summary>Sets the polarity for ouput port 2</summary>
        /// <param name="polarity">Polarity for port 2</param>
        void SetPolarity(bool polarity);

        /// <summary>Returns the polarity for output port 2</summary>
        /// <returns>Polarity for port 2</returns>
        bool GetPolarity();

         /// <summary>Returns the settings for Digital input:[port1,port2,port3]</summary>
        /// <param name="port">Series[port1,port2,port3]</param>
        /// <returns>Settings for Digital input specified in port</returns>
        DiginSetting GetDigin(int port);

        /// <summary>Sets the settings for Digital input:[port1,port2,port3]</summary>
        /// <param name="port">port</param>
        /// <param name="setting">setting</param>
        void SetDigin(int port, DiginSetting setting);

        /// <summary>Set the reference temperature trigger</summary>
        void TrigSetRef();

        /// <summary>Reset the reference temperature trigger</summary>
        void TrigResetRef();
        #endregion

        #region Reference Temperature
        /// <summary>Returns the index for the Measurement Object used as reference temperature</summary>
        /// <returns>Reference object temperature index</returns>
        int GetRefTempId();

        /// <summary>Sets the index for the Measurement Object used as reference temperature</summary>
        /// <param name="id">Reference object temperature index</param>
        void SetRefTempId(int id);

        /// <summary>Returns the function type for latch and alarms in camera or device</summary>
        /// <returns>Function type for latch and alarms</returns>
        VALVOBEX.LiveNET.FuncType GetFuncType();

        /// <summary>Sets function type for latch and alarms in camera or device</summary>
        /// <param name="type">Function type for latch and alarms</param>
        void SetFuncType(VALVOBEX.LiveNET.FuncType type);

        /// <summary>Returns the result type for latch and alarms in camera or device</summary>
        /// <returns>RESULT type for latch and alarms</returns>
        VALVOBEX.LiveNET.FuncResType GetFuncResType();

        /// <summary>Sets the result type for latch and alarms in camera or device</summary>
        /// <param name="type">Result type for latch and alarms</param>
        void SetFuncResType(VALVOBEX.LiveNET.FuncResType type);

        /// <summary>Retrieves the index for the function to set on</summary>
        /// <returns>Index for latch and alarms function</returns>
        int GetFuncId();

        /// <summary>Sets the index for the function to set on</summary>
        /// <param name="id">id for latch and function</param>
        void SetFuncId(int id);

        /// <summary>Sets the factory default configuration</summary>
        void SetDefaultSarsConfig();
        #endregion

        #region SarsKit informations
        /// <summary>Returns the config kit version</summary>
        /// <returns>Retrieves the Config kit version </returns>
        string GetConfkitVersion();

         /// <summary>Returns the AppKit version</summary>
        /// <returns>AppKit version from camera</returns>
        string GetAppkitVersion();
        #endregion

        /// <summary> Retrieves image timestamp indication setting</summary>
        /// <returns>True if indication is enabled otherwise disabled</returns>
        bool GetIsoIndication();

        /// <summary>Checks if device supports ISO indication </summary>
        /// <returns>True is ISO indication is supported otherwise false</returns>
        bool SupportsIsoIndication();
    }
}
