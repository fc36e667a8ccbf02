using System;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using log4net;

namespace VALVOBEX.NorbeRix.Common.Localization
{

    /// <summary>
    /// Static access to localized strings and installed languages. CreateResourceManager must run
    /// before Languages is read, since the folder scan needs the assembly; GetString before that
    /// logs an error and returns an empty string.
    /// </summary>
    public sealed class StringResourceManager
    {
        private static log4net.ILog _log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private static ResourceManager _resourceManager = null;

        private static Assembly _assembly = null;

        private static String mStringResourcePrefix = String.Empty;

        /// <summary>
        /// Stays empty until GetInstalledLanguages runs.
        /// </summary>
        private static IList<Language> _languages = new List<Language>();

        public static event LanguageEventHandler LanguageEvent;

        /// <summary>
        /// Null until SetLanguage runs; ResourceManager then falls back to the thread's current UI
        /// culture.
        /// </summary>
        private static CultureInfo cultureInfo;

        /// <summary>
        /// Built on the first failed lookup and reused as the fallback culture afterwards.
        /// </summary>
        private static CultureInfo englishCultureInfo;

        private StringResourceManager()
        {
        }

        /// <summary>
        /// Get the installed languages. Loads the list if not already loaded.
        /// </summary>
        public static IList<Language> Languages
        {
            get
            {
                // An empty list means not loaded, so when no language folders exist the folders
                // are scanned again on every read.
                if (_languages.Count == 0)
                {
                    GetInstalledLanguages();
                }
                return _languages;
            }
        }

        /// <summary>
        /// Create the string resource manager
        /// </summary>
        /// <param name="resourcePrefix">The resource string prefix. For example, if the prefix is
        /// Language.string, the file names for the string resource files are
        /// Language.string.en-US.resources for the English language file,
        /// Language.string.fr-CA.resources for the Canadian French language file, etc.</param>
        /// <param name="assembly">The assembly containing the strings</param>
        public static void CreateResourceManager(String resourcePrefix, Assembly assembly)
        {
            _assembly = assembly;

            mStringResourcePrefix = resourcePrefix;
            _resourceManager = new ResourceManager(resourcePrefix, _assembly);
            // Lookups match resource names regardless of case.
            _resourceManager.IgnoreCase = true;

            _log.Debug(_resourceManager.BaseName);
        }

        public static void SetLanguage(String cultureName)
        {
            // An unknown culture name throws here, before anything is changed.
            cultureInfo = new CultureInfo(cultureName);

            /* Don't want to use the width or height seperators from a particular culture */
            cultureInfo.DateTimeFormat = DateTimeFormatInfo.InvariantInfo;
            // Only the calling thread's UI culture changes, but GetString uses the stored culture
            // on any thread.
            Thread.CurrentThread.CurrentUICulture = cultureInfo;

            // Handlers run after the new culture is stored, so strings they load come in the new
            // language.
            if (LanguageEvent != null)
            {
                LanguageEvent(new EventArgs());
            }
        }

        public static Language GetCurrentLanguage()
        {
            Language language = null;
            // Null until SetLanguage has been called.
            if (cultureInfo != null)
            {
                language = new Language(cultureInfo.EnglishName, cultureInfo.NativeName, cultureInfo.Name);
            }

            return language;
        }

        /// <summary>
        /// Get a resource string for specified culture info
        /// </summary>
        /// <returns>The string from the resource file</returns>
        public static String GetString(String name)
        {
            String retStr = String.Empty;
            try
            {
                // A name missing from every resource set gives null, not an exception; the catch
                // runs only when the lookup itself fails, e.g. no usable resource file.
                retStr = _resourceManager.GetString(name, cultureInfo);
            }
            catch (Exception e)
            {
                _log.Error("Search string " + name + " missing in the string definition file", e);
                if (englishCultureInfo == null)
                {
                    // English with the invariant date format, matching what SetLanguage does for
                    // the chosen culture.
                    englishCultureInfo = new CultureInfo("en");
                    englishCultureInfo.DateTimeFormat = DateTimeFormatInfo.InvariantInfo;
                }
                // A failing English lookup is swallowed, leaving the empty string.
                try
                {
                    // Covers the case where CreateResourceManager was never called.
                    if (_resourceManager != null && englishCultureInfo != null)
                    {
                        retStr = _resourceManager.GetString(name, englishCultureInfo);
                    }
                }
                catch
                {
                }
            }

            // Callers always get a non-null string.
            if (retStr == null)
            {
                retStr = String.Empty;
            }

            return retStr;
        }

        /// <summary>
        /// Loads the languages whose resource dll is installed beside the assembly.
        /// </summary>
        public static void GetInstalledLanguages()
        {
            String codeBase = _assembly.GetName().CodeBase;

            /* Get the binary path, e.g. file:\H:\releases\PCTool\bin */
            String filePath = Path.GetDirectoryName(codeBase);

            /* Remove the "file:\" prefix, so we end up with H:\releases\PCTool\bin */
            filePath = filePath.Substring(6);

            // A subfolder counts as an installed language when it holds the resource dll and its
            // name is a culture, e.g. fr-FR.
            String[] directories = Directory.GetDirectories(filePath);

            // Cleared only after the folder listing succeeds, so a failing listing leaves the
            // previous list.
            _languages.Clear();

            String resourceDllName = GetResourceDllName();

            foreach (String directory in directories)
            {
                String pathToResourceDll = Path.Combine(directory, resourceDllName);

                if (File.Exists(pathToResourceDll))
                {
                    /* Get the language code from the path */
                    int backslash = directory.LastIndexOf(Path.DirectorySeparatorChar);
                    // Folder name after the last separator, e.g. a folder ending in \fr-FR gives
                    // fr-FR.
                    String language = directory.Substring(backslash + 1, directory.Length - backslash - 1);
                    try
                    {
                        CultureInfo cInfo = new CultureInfo(language);
                        _languages.Add(new Language(cInfo.EnglishName, cInfo.NativeName, language));
                        _log.Debug("Added language: " + language);
                    }
                    catch (Exception)
                    {
                        // Folders holding the dll but not named after a culture are skipped.
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Get the resource dll name based on the assembly's module name.
        /// </summary>
        /// <returns>file name, e.g. ImagerHost.MCL.resources.dll</returns>
        private static String GetResourceDllName()
        {
            String retVal = null;

            String moduleName = _assembly.ManifestModule.ScopeName;
            // Drops a four-character extension such as ".dll" or ".exe"; a module name shorter
            // than four characters throws.
            String moduleNameShort = moduleName.Substring(0, moduleName.Length - 4);

            retVal = moduleNameShort;
            retVal += ".resources.dll";

            return retVal;
        }

        public static Assembly GetAssembly()
        {
            // Returns the assembly holding this class, not the one passed to
            // CreateResourceManager.
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// String.Format throws FormatException when the resource string has more placeholders than
        /// arguments; a missing string formats to an empty result.
        /// </summary>
        public static String GetFormatString(String stringIdentifier, Object arg0)
        {
            String format = StringResourceManager.GetString(stringIdentifier);
            return String.Format(format, arg0);
        }

        public static String GetFormatString(String stringIdentifier, Object arg0, Object arg1)
        {
            String format = StringResourceManager.GetString(stringIdentifier);
            return String.Format(format, arg0, arg1);
        }

        public static String GetFormatString(String stringIdentifier, Object arg0, Object arg1, Object arg2)
        {
            String format = StringResourceManager.GetString(stringIdentifier);
            return String.Format(format, arg0, arg1, arg2);
        }

        public static String GetFormatString(String stringIdentifier, Object arg0, Object arg1, Object arg2, Object arg3)
        {
            String format = StringResourceManager.GetString(stringIdentifier);
            return String.Format(format, arg0, arg1, arg2, arg3);
        }
    }
}
