using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Properties;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// The program's front to its user settings (Properties.Settings): read and written here, saved
    /// for the user on exit, and saved to or loaded from a file of the user's choice.
    /// </summary>
    public static class UserSettings
    {
        /// <summary>
        /// With reload, the stored settings are read again, dropping values not yet saved.
        /// </summary>
        public static void GetSettings(bool reload)
        {
            if (reload)
            {
                Settings.Default.Reload();
            }
        }

        /// <summary>
        /// Stores the cameras to remember with all other settings for the user.
        /// </summary>
        public static void SaveSettings(RememberedCameras rememberedCameras)
        {
            Settings.Default.selectedCameras = rememberedCameras;
            Settings.Default.Save();
        }

        /// <summary>
        /// Writes every setting, with the cameras to remember, to the file in the form of the
        /// user's own config file.
        /// </summary>
        public static void SaveSettingsAs(string fileName, RememberedCameras rememberedCameras)
        {
            Settings.Default.selectedCameras = rememberedCameras;
            var settings = new XElement(typeof(Settings).FullName);
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                object value = Settings.Default[property.Name];
                bool asString = IsString(property);
                var element = new XElement("value");
                if (asString)
                {
                    element.Value = TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value) ?? "";
                }
                else if (value != null)
                {
                    var xml = new StringWriter();
                    new XmlSerializer(property.PropertyType).Serialize(xml, value);
                    element.Add(XElement.Parse(xml.ToString()));
                }
                settings.Add(new XElement("setting", new XAttribute("name", property.Name),
                    new XAttribute("serializeAs", asString ? "String" : "Xml"), element));
            }
            new XDocument(new XElement("configuration", new XElement("userSettings", settings))).Save(fileName);
        }

        /// <summary>
        /// Reads the settings of a file written by SaveSettingsAs. The given cameras are kept when
        /// the file names none; nothing is saved until SaveSettings.
        /// </summary>
        public static void LoadSettings(string fileName, RememberedCameras rememberedCameras)
        {
            Settings.Default.selectedCameras = rememberedCameras;
            foreach (XElement setting in XDocument.Load(fileName).Descendants("setting"))
            {
                SettingsProperty property = Settings.Default.Properties[(string)setting.Attribute("name")];
                XElement element = setting.Element("value");
                if (property == null || element == null)
                {
                    continue;
                }
                if (IsString(property))
                {
                    Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(element.Value);
                }
                else if (element.Elements().Any())
                {
                    Settings.Default[property.Name] = new XmlSerializer(property.PropertyType).Deserialize(element.Elements().First().CreateReader());
                }
            }
        }

        private static bool IsString(SettingsProperty property)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
            return converter.CanConvertFrom(typeof(string)) && converter.CanConvertTo(typeof(string));
        }

        public static RememberedCameras RememberedCameras
        {
            get { return Settings.Default.selectedCameras; }
        }

        public static bool AutoConnect
        {
            get { return Settings.Default.autoConnect; }
            set { Settings.Default.autoConnect = value; }
        }

        public static bool AutoReconnect
        {
            get { return Settings.Default.autoReconnect; }
            set { Settings.Default.autoReconnect = value; }
        }

        public static int Rows
        {
            get { return Settings.Default.rows; }
            set { Settings.Default.rows = value; }
        }

        public static int Columns
        {
            get { return Settings.Default.columns; }
            set { Settings.Default.columns = value; }
        }

        /// <summary>
        /// Stored as "High", "Normal" or "Low"; anything else reads as normal compression.
        /// </summary>
        public static CompRatio CompRatio
        {
            get
            {
                switch (Settings.Default.CompRatio)
                {
                    case "High":
                        return CompRatio.HighComp;
                    case "Low":
                        return CompRatio.LowComp;
                    default:
                        return CompRatio.NormalComp;
                }
            }
            set
            {
                Settings.Default.CompRatio = value == CompRatio.HighComp ? "High" : value == CompRatio.LowComp ? "Low" : "Normal";
            }
        }

        public static bool MoveAnalysisWhenClicking
        {
            get { return Settings.Default.moveAmalysisWhenClicking; }
            set { Settings.Default.moveAmalysisWhenClicking = value; }
        }

        public static int PingTimeout
        {
            get { return Settings.Default.pingTimeout; }
            set { Settings.Default.pingTimeout = value; }
        }

        public static string SoundFile
        {
            get { return Settings.Default.soundFile; }
            set { Settings.Default.soundFile = value; }
        }
    }
}
