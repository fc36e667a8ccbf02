using System;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    /// <summary>
    /// Delegate designed for the Selection change event for the master radio-button
    /// </summary>
    /// <param name="e">The event sent</param>
    /// <param name="camera">The camera selected</param>
    public delegate void PrimaryChangeEvent(EventArgs e, ICamera camera, bool primarySelected);
}
