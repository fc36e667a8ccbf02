using System.Collections.Generic;

using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Pairs a colour distribution mode with its localized display name.
    /// </summary>
    public class GUIColorDistrMode
    {
        private static IList<GUIColorDistrMode> _items;
        private ColorDistrMode _colorDistrMode;
        private string _friendlyName;

        public GUIColorDistrMode(ColorDistrMode colorDistrMode, string friendlyName)
        {
            _colorDistrMode = colorDistrMode;
            _friendlyName = friendlyName;
        }

        public ColorDistrMode ColorDistrMode { get { return _colorDistrMode; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIColorDistrMode> Items
        {
            get
            {
                // Built on first read, with the display names the resources give at that moment.
                if (_items == null)
                {
                    _items = new List<GUIColorDistrMode>();
                    _items.Add(new GUIColorDistrMode(ColorDistrMode.Linear, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.COLOR_DIST_MODE_LINEAR));
                    _items.Add(new GUIColorDistrMode(ColorDistrMode.Histogram, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.COLOR_DIST_MODE_HISTOGRAM));
                }

                return _items;
            }
        }

        /// <summary>
        /// Returns the first entry with a matching mode, or null if Items lists none.
        /// </summary>
        public static GUIColorDistrMode GetForType(ColorDistrMode type)
        {
            foreach (GUIColorDistrMode mode in GUIColorDistrMode.Items)
            {
                if (mode.ColorDistrMode == type)
                {
                    return mode;
                }
            }

            return null;
        }
    }
}
