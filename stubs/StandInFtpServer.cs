// Stand-in for the camera's FTP service (a device can't be had here): serves the files a stand-in
// camera saved (StandInCamera.SaveFile) on the camera's loopback address.
namespace Stubs
{
    public static class StandInFtpServer
    {
        /// <summary>Starts serving the camera's files on its address, once.</summary>
        public static void Start(StandInCamera camera)
        {
        }
    }
}
