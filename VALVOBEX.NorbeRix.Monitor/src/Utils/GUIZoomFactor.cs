using System.Collections.Generic;

using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Pairs a digital zoom factor with a display name. These names are fixed text, not taken from
    /// the localized resources.
    /// </summary>
    public class GUIZoomFactor
    {
        private static IList<GUIZoomFactor> _items;
        private ZoomFactor _zoomFactor;
        private string _friendlyName;

        public GUIZoomFactor(ZoomFactor zoomFactor, string friendlyName)
        {
            _zoomFactor = zoomFactor;
            _friendlyName = friendlyName;
        }

        public ZoomFactor ZoomFactor { get { return _zoomFactor; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIZoomFactor> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new List<GUIZoomFactor>();
                    _items.Add(new GUIZoomFactor(ZoomFactor.Zoom_1X, "1X"));
                    _items.Add(new GUIZoomFactor(ZoomFactor.Zoom_2X, "2X"));
                    _items.Add(new GUIZoomFactor(ZoomFactor.Zoom_4X, "4X"));
                    _items.Add(new GUIZoomFactor(ZoomFactor.Zoom_8X, "8X"));
                }

                return _items;
            }
        }

        /// <summary>
        /// Returns the first entry with a matching factor, or null if Items lists none.
        /// </summary>
        public static GUIZoomFactor GetForFactor(ZoomFactor factor)
        {
            foreach (GUIZoomFactor zoomFactor in GUIZoomFactor.Items)
            {
                if (zoomFactor.ZoomFactor == factor)
                {
                    return zoomFactor;
                }
            }

            return null;
        }
    }
}
