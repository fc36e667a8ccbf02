using System;
using System.Globalization;

namespace VALVOBEX.NorbeRix.Common.Localization
{
    /// <summary>
    /// Represent a language, e.g. English
    /// </summary>
    public class Language
    {
        private String englishName;
        private String nativeName;
        private String name;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="englishName">The English name of the language culture, e.g. English, French</param>
        /// <param name="nativeName">The native name of the language culture, e.g. English, français</param>
        /// <param name="name">The name is the IETF language code, e.g. fr-FR</param>
        public Language(String englishName, String nativeName, String name)
        {
            this.englishName = englishName;

            // Title-cases the native name with the casing rules of the culture in name, e.g.
            // "français" becomes "Français". Names of zero or one character are kept as they are,
            // and a null one throws.
            if (nativeName.Length > 1)
            {
                // Throws when name is not a culture name known to the system.
                CultureInfo cInfo = new CultureInfo(name);
                this.nativeName = nativeName.Substring(0, 1).ToUpper(cInfo) +
                    nativeName.Substring(1, nativeName.Length - 1).ToLower(cInfo);
            }
            else
            {
                this.nativeName = nativeName;
            }

            this.name = name;
        }

        public String EnglishName
        {
            get
            {
                return englishName;
            }
        }

        public String NativeName
        {
            get
            {
                return nativeName;
            }
        }

        public String Name
        {
            get
            {
                return name;
            }
        }
    }
}
