/*
 * Reads integer settings from the application configuration once, at type initialisation.
 */
using System;
using System.Configuration;
using log4net;
using log4net.Appender;
using System.Reflection;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	/// <summary>
	/// Summary description for AppSettings.
	/// </summary>
	public class AppSettings
	{
		private static ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		public static int MAX_CAMERA_COUNT = GetIntSetting("MAX_CAMERA_COUNT");

		private static int GetIntSetting(string s)
		{
			try
			{
				// A missing key gives null, which Convert.ToInt32 turns into 0; a non-numeric
				// value is logged and rethrown, surfacing as a TypeInitializationException from
				// MAX_CAMERA_COUNT.
				return Convert.ToInt32(ConfigurationManager.AppSettings[s]);
			}
			catch (Exception ex)
			{
				string msg = String.Format("Cannot get int setting {0}", s);
				_log.Fatal(msg, ex);
				throw new Exception(msg, ex);
			}
		}
	}
}
