/*
 * Builds, on first read, one shared list pairing four MarkImage values (Off, Start, Stop, Tag)
 * with localized names, and looks an entry up by value. GetForType reads through Items, so it also
 * triggers the build. The setter only empties the cache.
 */
using System.Collections.Generic;

using static VALVOBEX.LiveNET.Alarms;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    public class GUIMarkImage
    {
        private static IList<GUIMarkImage> _items;
        private MarkImage _markImage;
        private string _friendlyName;

        public GUIMarkImage(MarkImage markImage, string friendlyName)
        {
            _markImage = markImage;
            _friendlyName = friendlyName;
        }

        public MarkImage MarkImage { get { return _markImage; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIMarkImage> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new List<GUIMarkImage>();
                    _items.Add(new GUIMarkImage(MarkImage.Off, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.MARK_IMAGE_OFF));
                    _items.Add(new GUIMarkImage(MarkImage.Start, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.MARK_IMAGE_START));
                    _items.Add(new GUIMarkImage(MarkImage.Stop, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.MARK_IMAGE_STOP));
                    _items.Add(new GUIMarkImage(MarkImage.Tag, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.MARK_IMAGE_TAG));
                }

                return _items;
            }
            // The assigned value is ignored, and any assignment just clears the cache. The next
            // read rebuilds the four default entries and picks up the resource strings as they are
            // at that time.
            set
            {
                _items = null;
            }
        }

        public static GUIMarkImage GetForType(MarkImage type)
        {
            // Returns the first entry whose value matches. Returns null if none does.
            foreach (GUIMarkImage format in GUIMarkImage.Items)
            {
                if (format.MarkImage == type)
                {
                    return format;
                }
            }

            return null;
        }
    }
}
