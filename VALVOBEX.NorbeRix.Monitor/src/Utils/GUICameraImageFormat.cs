/*
 * Builds, on first read, one shared list of five camera image formats with fixed labels, and finds
 * the entry for a format by scanning it. There is no setter, so once built the list stays for the
 * life of the process.
 */
using System.Collections.Generic;

using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    public class GUICameraImageFormat
    {
        private static IList<GUICameraImageFormat> _items;
        private ImageFormat _imageFormat;
        private string _friendlyName;

        public GUICameraImageFormat(ImageFormat ImageFormat, string friendlyName)
        {
            _imageFormat = ImageFormat;
            _friendlyName = friendlyName;
        }

        public ImageFormat ImageFormat { get { return _imageFormat; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUICameraImageFormat> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new List<GUICameraImageFormat>();
                    // These labels are literal text rather than MonitorResources strings, so they
                    // are the same whatever resources are loaded.
                    _items.Add(new GUICameraImageFormat(ImageFormat.FFF, "FFF"));
                    _items.Add(new GUICameraImageFormat(ImageFormat.FFFJpeg, "FFF JPEG"));
                    _items.Add(new GUICameraImageFormat(ImageFormat.PngImage, "PNG"));
                    _items.Add(new GUICameraImageFormat(ImageFormat.PngJpeg, "PNG JPEG"));
                    _items.Add(new GUICameraImageFormat(ImageFormat.JpegImage, "JPEG"));
                }

                return _items;
            }
        }

        public static GUICameraImageFormat GetForType(ImageFormat type)
        {
            // Returns the first entry whose format equals type. Any format outside these five
            // yields null, so callers must handle that case.
            foreach (GUICameraImageFormat format in GUICameraImageFormat.Items)
            {
                if (format.ImageFormat == type)
                {
                    return format;
                }
            }

            return null;
        }
    }
}
