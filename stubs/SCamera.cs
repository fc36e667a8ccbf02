// Stand-in for the native camera object (Native::Valvobex::SCamera) that 001's ValvobexSCamera
// wraps: its first field is the index of the stand-in camera in StandInCamera.All.
namespace Native.Valvobex
{
    public struct SCamera
    {
        public int Camera;
    }
}
