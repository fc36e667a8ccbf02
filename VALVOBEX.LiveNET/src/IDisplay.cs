using System.Drawing;
namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// The IDisplay interface is used to control the way video is displayed
    /// on screen.
    /// </summary>
    public interface IDisplay
    {
        bool Displaying { get; }
        Bitmap Image { get; }
        /// <summary>
        /// The hwnd is a native window handle that video is rendered into; Resize and
        /// SetDisplayWindow take the same kind of handle.
        /// </summary>
        void Start(System.IntPtr hwnd);
        void Stop();
        void Resize(System.IntPtr hwnd);
        void Repaint();
        void SetDisplayWindow(System.IntPtr hwnd);
        void Grab();
        void Freeze();
        void Continue();


    }
}
