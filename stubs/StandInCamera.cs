// Stand-in for the thermal cameras themselves (devices that can't be had here). Each camera is an
// entry of StandInCameras.xml beside this assembly, on a loopback address. It keeps every value
// written to it and returns it on read, and its scene is a plain temperature field in Kelvin
// computed from pixel position and time; frames are that field drawn through the chosen palette.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    public class StandInCamera
    {
        public const int Width = 320, Height = 240;
        /// <summary>Palette names, as the camera lists them (space separated).</summary>
        public const string Palettes = "iron rainbow grey";

        static List<StandInCamera> all_;
        readonly Dictionary<string, object> values_ = new Dictionary<string, object>();

        public string Name { get; private set; }
        public string ModelId { get; private set; }
        public string FamilyId { get; private set; }
        public string Model { get; private set; }
        public string Family { get; private set; }
        public string Mac { get; private set; }
        public string Serial { get; private set; }
        public string ConfKit { get; private set; }
        public string Service { get; private set; }
        public string Address { get; private set; }

        /// <summary>Every camera listed in the settings file, read once.</summary>
        public static List<StandInCamera> All
        {
            get
            {
                lock (typeof(StandInCamera))
                {
                    if (all_ == null)
                    {
                        string file = Path.Combine(Path.GetDirectoryName(typeof(StandInCamera).Assembly.Location), "StandInCameras.xml");
                        all_ = XDocument.Load(file).Root.Elements("camera").Select(e => new StandInCamera
                        {
                            Name = (string)e.Attribute("name"), ModelId = (string)e.Attribute("model"),
                            FamilyId = (string)e.Attribute("family"), Model = (string)e.Attribute("modelName"),
                            Family = (string)e.Attribute("familyName"), Mac = (string)e.Attribute("mac"),
                            Serial = (string)e.Attribute("serial"), ConfKit = (string)e.Attribute("confkit"),
                            Service = (string)e.Attribute("service"), Address = (string)e.Attribute("address")
                        }).ToList();
                    }
                    return all_;
                }
            }
        }

        /// <summary>The camera at an address (or of that name); null where none answers.</summary>
        public static StandInCamera Find(string addressOrName)
        {
            return All.FirstOrDefault(c => c.Address == addressOrName || c.Name == addressOrName);
        }

        /// <summary>A value written before, or the given default.</summary>
        public T Get<T>(string key, T defaultValue)
        {
            lock (values_)
            {
                object value;
                return values_.TryGetValue(key, out value) ? (T)value : defaultValue;
            }
        }

        public void Set(string key, object value)
        {
            lock (values_) { values_[key] = value; }
        }

        /// <summary>The scene: a warm spot drifting slowly over a gradient, 290 K to about 340 K.</summary>
        public double Temperature(int x, int y)
        {
            double t = (DateTime.Now - DateTime.Today).TotalSeconds / 20.0;
            double cx = Width / 2 + Width / 4 * Math.Cos(t), cy = Height / 2 + Height / 4 * Math.Sin(t);
            double d2 = ((x - cx) * (x - cx) + (y - cy) * (y - cy)) / 1600.0;
            return 290.0 + 20.0 * y / Height + 30.0 * Math.Exp(-d2);
        }

        /// <summary>Minimum, maximum and average of the field over a rectangle (clipped to the image).</summary>
        public void Measure(int x, int y, int w, int h, out double min, out double max, out double average)
        {
            min = double.MaxValue; max = double.MinValue; double sum = 0; int n = 0;
            for (int j = Math.Max(0, y); j < Math.Min(Height, y + Math.Max(1, h)); j++)
                for (int i = Math.Max(0, x); i < Math.Min(Width, x + Math.Max(1, w)); i++)
                {
                    double v = Temperature(i, j);
                    min = Math.Min(min, v); max = Math.Max(max, v); sum += v; n++;
                }
            average = n > 0 ? sum / n : 0;
            if (n == 0) min = max = 0;
        }

        /// <summary>
        /// One frame: the field drawn through the palette (index), between level - span/2 and
        /// level + span/2 (Kelvin), reversed where asked.
        /// </summary>
        public Bitmap Frame(int palette, double level, double span, bool reversed)
        {
            var bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            var data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            var row = new byte[data.Stride];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    double f = span <= 0 ? 0.5 : (Temperature(x, y) - (level - span / 2)) / span;
                    f = Math.Max(0, Math.Min(1, reversed ? 1 - f : f));
                    Color c = Colour(palette, f);
                    row[3 * x] = c.B; row[3 * x + 1] = c.G; row[3 * x + 2] = c.R;
                }
                System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>Stores a file in the camera (as its image save does); the camera then serves it over FTP.</summary>
        public void SaveFile(string name, byte[] data)
        {
            Set("File:" + name, data);
            StandInFtpServer.Start(this);
        }

        static Color Colour(int palette, double f)
        {
            int v = (int)(255 * f);
            switch (palette)
            {
                case 0: return Color.FromArgb(Math.Min(255, 2 * v), Math.Max(0, 2 * v - 255), v < 128 ? 2 * v : 255 - v); // iron
                case 1: return Color.FromArgb(v, 255 - Math.Abs(2 * v - 255), 255 - v); // rainbow
                default: return Color.FromArgb(v, v, v); // grey
            }
        }
    }
}
