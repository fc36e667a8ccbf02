using System;
using System.Drawing;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    /// <summary>
    /// Contract for one camera in the multi-view window; it is IDisposable, so whoever creates a
    /// camera disposes it.
    /// </summary>
    public interface ICamera : IDisposable
    {
        DateTime TimeStamp { get; set; }

        Boolean Selected { get; set; }

        /// <summary>
        /// Row and Column place the camera in the multi-view grid, as RememberedCamera stores them.
        /// </summary>
        int Row { get; set; }

        int Column { get; set; }

        /// <summary>
        /// Friendly name of the Camera, e.g. HEimager
        /// </summary>
        String Name { get; }

        String Model { get; }

        String Description { get; set; }

        String IPAddress { get; }

        String MacAddress { get; }

        Boolean SupportsUserWeb { get; }

        String ValueMember { get; }

        String DisplayMember { get; }

        String LongName { get; }

        #region display methods

        /// <summary>
        /// Sets the display windows
        /// </summary>
        /// <param name="hWnd">Window handle (C# control.Handle)</param>
        void SetDisplayWindow(IntPtr hWnd);

        /// <summary>
        /// Returns true if streaming is activated.
        /// </summary>
        Boolean Displaying { get; }

        /// <summary>
        /// must be called in order to repaint image on window resize
        /// </summary>
        /// <param name="hwnd">the same hwnd that was used before</param>
        void ResizeDisplay(IntPtr hwnd);

        void RepaintDisplay();

        #endregion

        int GetVideoSize();

        Size DetectorSize { get; }

        String[] GetVideoSizes();

        void SetVideoSize(int size, IntPtr hWnd);

        Identity Identity { get; }

        void StartDisplaying(IntPtr hwnd);

        void StopDisplaying();

        void Freeze();

        void Continue();

        void Grab();

        Boolean Frozen { get; set; }

        void FocusNear();

        void FocusFar();

        void FocusStop();

        void AutoFocus();

        void Nuc();

        void Connect();

        void Disconnect();

        System.Drawing.Bitmap Image { get; }

        ZoomFactor ZoomFactor { get; set; }

        bool SupportsSetup { get; }

        bool SupportsOnlyImage { get; }

        /// <summary>
        /// Raised with the camera and whether it became the primary one.
        /// </summary>
        event PrimaryChangeEvent PrimarySelectChange;

        void ApplyGrid(int width, int height, byte[] bytes);

        #region setup dialog

        void Init();

        String[] DateFormats { get; }

        String[] TimeFormats { get; }

        /// <summary>
        /// Units use the LiveNET types; Conversion and TempUnit turn them into display text.
        /// </summary>
        TemperatureUnit TempUnit { get; set; }

        DistUnit DistanceUnit { get; set; }

        String DateFormat { get; set; }

        String TimeFormat { get; set; }

        VideoOutput VideoOutput { get; set; }

        bool EnableStreaming { get; set; }

        #endregion
    }
}
