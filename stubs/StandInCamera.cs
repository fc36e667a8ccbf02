// Stand-in for the thermal cameras themselves (devices that can't be had here). Each camera is an
// entry of StandInCameras.xml beside this assembly, on a loopback address. It keeps every value
// written to it and returns it on read, and its scene is a plain temperature field in Kelvin
// computed from pixel position and time; frames are that field drawn through the chosen palette,
// an active isotherm colouring the pixels in its range.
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

        /// <summary>The camera at an address; null where none answers.</summary>
        public static StandInCamera Find(string address)
        {
            return All.FirstOrDefault(c => c.Address == address);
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
            return Field()(x, y);
        }

        /// <summary>The scene at this moment, as a function of pixel position.</summary>
        Func<int, int, double> Field()
        {
            double t = (DateTime.Now - DateTime.Today).TotalSeconds / 20.0;
            double cx = Width / 2 + Width / 4 * Math.Cos(t), cy = Height / 2 + Height / 4 * Math.Sin(t);
            return (x, y) =>
            {
                double d2 = ((x - cx) * (x - cx) + (y - cy) * (y - cy)) / 1600.0;
                return 290.0 + 20.0 * y / Height + 30.0 * Math.Exp(-d2);
            };
        }

        /// <summary>Minimum, maximum and average of the field over a rectangle (clipped to the image).</summary>
        public void Measure(int x, int y, int w, int h, out double min, out double max, out double average)
        {
            min = double.MaxValue; max = double.MinValue; double sum = 0; int n = 0;
            Func<int, int, double> field = Field();
            for (int j = Math.Max(0, y); j < Math.Min(Height, y + Math.Max(1, h)); j++)
                for (int i = Math.Max(0, x); i < Math.Min(Width, x + Math.Max(1, w)); i++)
                {
                    double v = field(i, j);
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
            Func<double, Color?> isotherm = IsothermColour();
            Func<int, int, double> field = Field();
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    double v = field(x, y);
                    double f = span <= 0 ? 0.5 : (v - (level - span / 2)) / span;
                    f = Math.Max(0, Math.Min(1, reversed ? 1 - f : f));
                    Color c = isotherm?.Invoke(v) ?? Colour(palette, f);
                    row[3 * x] = c.B; row[3 * x + 1] = c.G; row[3 * x + 2] = c.R;
                }
                System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>A frame drawn with the camera control's palette, level, span and reversal, as the camera shows it.</summary>
        public Bitmap LiveFrame()
        {
            return Frame(Get("CameraControl.Palette", 0), Get("CameraControl.Level", 310.0), Get("CameraControl.Span", 40.0), Get("CameraControl.PaletteReversed", false));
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

        /// <summary>Frame rates the camera offers (space separated), and how many measurement objects of each kind and alarms it has.</summary>
        public const string FrameRates = "30 15 7.5";
        public const int Slots = 5;
        /// <summary>Isotherm types (in the order of their numbers) and colours the camera offers, space separated.</summary>
        public const string IsothermTypes = "Below Above Interval";
        public const string IsothermColors = "Red Green Blue Yellow Cyan Magenta";

        /// <summary>Where a spot ("Spots") or box ("Boxes") lies: its position and size as written, or spread over the image.</summary>
        public Rectangle Area(string kind, int id)
        {
            string key = kind + "." + id + ".";
            int x = Get(key + "X", Width * id / (Slots + 1)), y = Get(key + "Y", Height / 2);
            return kind == "Spots" ? new Rectangle(x, y, 1, 1) : new Rectangle(x, y, Get(key + "Width", 40), Get(key + "Height", 40));
        }

        /// <summary>
        /// The result of a measurement function, numbered as the camera numbers them (kind: 0 spot, 1 box,
        /// 4 reference temperature, 5 diff; result: 0 value, 1 max, 2 min, 3 average, 4 standard
        /// deviation, 5 median, 6 isotherm coverage in percent). A diff is its first operand minus its second.
        /// </summary>
        public double MeasureFunction(int function, int id, int result)
        {
            if (function == 4) return Get("RefTemps." + id + ".Value", 293.15);
            if (function == 5)
            {
                string key = "Diffs." + id + ".";
                return MeasureFunction(Get(key + "FunctionType.0", 0), Get(key + "FunctionId.0", 1), Get(key + "ResultType.0", 0))
                    - MeasureFunction(Get(key + "FunctionType.1", 0), Get(key + "FunctionId.1", 2), Get(key + "ResultType.1", 0));
            }
            if (function > 1) throw new ArgumentException("The camera has no measurement function of kind " + function);
            Rectangle r = Rectangle.Intersect(Area(function == 0 ? "Spots" : "Boxes", id), new Rectangle(0, 0, Width, Height));
            double min, max, average;
            Measure(r.X, r.Y, r.Width, r.Height, out min, out max, out average);
            if (result == 1) return max;
            if (result == 2) return min;
            if (result < 4) return average;
            var t = new List<double>();
            Func<int, int, double> field = Field();
            for (int j = r.Top; j < r.Bottom; j++)
                for (int i = r.Left; i < r.Right; i++) t.Add(field(i, j));
            t.Sort();
            if (result == 4) return Math.Sqrt(t.Sum(v => (v - average) * (v - average)) / t.Count);
            if (result == 5) return t[t.Count / 2];
            string isotherm;
            Func<double, bool> inIsotherm = InIsotherm(out isotherm);
            return 100.0 * (inIsotherm == null ? 0 : t.Count(inIsotherm)) / t.Count;
        }

        /// <summary>
        /// Whether a temperature lies in the range of the first active isotherm (type 0 below, 1 above
        /// the upper limit, 2 between the limits), and that isotherm's key; null while none is active.
        /// </summary>
        Func<double, bool> InIsotherm(out string key)
        {
            for (int id = 1; id <= Slots; id++)
            {
                key = "Isotherms." + id + ".";
                if (!Get(key + "Active", false)) continue;
                int type = Get(key + "Type", 1);
                double low = Get(key + "LimitLow", 300.0), upper = Get(key + "LimitUpper", 310.0);
                return t => type == 0 ? t < upper : type == 1 ? t > upper : t >= low && t <= upper;
            }
            key = null;
            return null;
        }

        Action<string> alarmListeners_;
        System.Threading.Timer alarmTimer_;

        /// <summary>Adds (or removes) a client told of alarms; while any listens, the camera checks its alarms twice a second.</summary>
        public void Listen(Action<string> listener, bool listen)
        {
            lock (values_)
            {
                alarmListeners_ = listen ? alarmListeners_ + listener : alarmListeners_ - listener;
                if (alarmListeners_ != null && alarmTimer_ == null) alarmTimer_ = new System.Threading.Timer(o => CheckAlarms(), null, 500, 500);
                if (alarmListeners_ == null && alarmTimer_ != null) { alarmTimer_.Dispose(); alarmTimer_ = null; }
            }
        }

        /// <summary>
        /// Checks every active measurement alarm: when its value passes the threshold (above, below, or
        /// within the hysteresis for a match), and again when it clears (back past the hysteresis), the
        /// listeners get the alarm message "&lt;alarm&gt;&lt;id&gt;n&lt;/id&gt;&lt;trigged&gt;true|false&lt;/trigged&gt;&lt;/alarm&gt;".
        /// </summary>
        public void CheckAlarms()
        {
            var messages = new List<string>();
            lock (this)
            {
                for (int id = 1; id <= Slots; id++)
                {
                    string key = "Alarms." + id + ".";
                    if (!Get(key + "Active", false) || Get(key + "MonitoringType", 0) != 0) continue;
                    double value;
                    try { value = MeasureFunction(Get(key + "MeasurementFunctionType", 0), Get(key + "MeasurementFunctionId", 1), Get(key + "MeasurementResultType", 0)); }
                    catch (ArgumentException) { continue; }
                    double threshold = Get(key + "MeasurementThresholdTemperature", 0.0), hysteresis = Get(key + "Hysteresis", 0.0);
                    bool trigged = Get(key + "Trigged", false);
                    int type = Get(key + "AlarmType", 1);
                    bool now = type == 1 ? value > threshold - (trigged ? hysteresis : 0)
                        : type == 0 ? value < threshold + (trigged ? hysteresis : 0)
                        : Math.Abs(value - threshold) <= hysteresis;
                    if (now == trigged) continue;
                    Set(key + "Trigged", now);
                    messages.Add(string.Format("<alarm><id>{0}</id><trigged>{1}</trigged></alarm>", id, now ? "true" : "false"));
                }
            }
            // Told outside the lock: a listener may call back into the camera.
            Action<string> listeners = alarmListeners_;
            if (listeners != null)
                foreach (string message in messages) listeners(message);
        }

        /// <summary>The colour the frames give a temperature: the first active isotherm's where it lies in its range (as InIsotherm); null while none is active.</summary>
        Func<double, Color?> IsothermColour()
        {
            string key;
            Func<double, bool> inIsotherm = InIsotherm(out key);
            if (inIsotherm == null) return null;
            string name = IsothermColors.Split(' ').ElementAtOrDefault(Get(key + "Color", 0));
            if (name == null) return null;
            Color colour = Color.FromName(name);
            return t => inIsotherm(t) ? colour : (Color?)null;
        }
    }
}
