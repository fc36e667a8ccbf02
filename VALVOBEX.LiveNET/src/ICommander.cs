namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// ICommander interface represents the object tree of the underlaying camera object model.
    /// </summary>
    internal interface ICommander
    {
        /// <summary>
        /// Entry points into the camera object model; the settings-like trees are exposed as
        /// interfaces, while Alarms and the rest are concrete types.
        /// </summary>
        IIPSettings IpSettings { get; }
        ICameraControl CameraControl { get; }
        IMeasurementObjects MeasurementObjects { get; }
        Alarms Alarms { get; }
        ObjectParameters ObjectParameters { get; }
        ICameraSettings CameraSettings { get; }
        IScheduling Scheduling { get; }
        AlarmSettings AlarmSettings { get; }
        OverlayGraphics OverlayGraphics { get; }
    }
}
