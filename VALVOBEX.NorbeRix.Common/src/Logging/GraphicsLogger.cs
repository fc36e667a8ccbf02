using System;
using System.Drawing;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// Utility class to help debugging of GUI code
    /// </summary>
    public class GraphicsLogger
    {
        public static void LogRect(Rectangle rect, Object sender)
        {
            // Logged at Info level, tagged with the sender's type name.
            Log.Info("Rect: X:" + rect.X + " Y:" + rect.Y + " Width:" + rect.Width + " Height:" + rect.Height, sender);
        }
    }
}
