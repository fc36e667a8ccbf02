// Stand-in for the camera's native SDK (SWPlatform.Live) that 007 links: its settings objects
// (camera control, camera settings, scheduling, alarm settings, overlay graphics, IP settings), as
// 007 holds them by pointer. Like the other native objects (SWPlatform.Live.cs) each is a block of
// unmanaged memory whose first field is the index of its camera in StandInCamera.All; the native
// functions of stubs/LiveWrapper.Module1.Settings.cs read that camera and keep the values in it.
namespace SWPlatform.Live
{
    public struct CameraControl { public int Camera; }
    public struct CameraSettings { public int Camera; }
    public struct AlarmSettings { public int Camera; }
    public struct OverlayGraphics { public int Camera; }

    public struct Scheduling
    {
        public int Camera;

        /// <summary>Day of the week, as the camera numbers it.</summary>
        public enum WEEK_DAY { SUNDAY, MONDAY, TUESDAY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY }
    }

    public struct IPSettings
    {
        public int Camera;

        /// <summary>Network setup of the camera, as GetNetworkMode reports it.</summary>
        public enum NETWORK_MODE : ulong { DEFAULT, DHCP, STATIC, APIPA, DISABLED }
    }
}
