/*
 * Severity levels as five shared instances, ordered by the comparison operators from DEBUG
 * (lowest) through INFO, WARN and ERROR to FATAL (highest). All checks compare references, so only
 * these five static instances are ranked; the labels are what appears in log lines.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// Represents the level values used in logging. Instances of this class will be 
    /// passed to Logger methods to determine if a message should be logged.
    /// </summary>
    public class LogLevel
    {
        public static LogLevel DEBUG = new LogLevel("#D");
        public static LogLevel INFO = new LogLevel("#I");
        public static LogLevel WARN = new LogLevel("#W");
        public static LogLevel ERROR = new LogLevel("#E");
        public static LogLevel FATAL = new LogLevel("#F");
        private String _label;

        public LogLevel(String label)
        {
            _label = label;
        }

        public string Label
        {
            get => _label;
            set => _label = value;
        }

        /// <summary>
        /// True when this level is at least as severe as the limit. Example: ERROR.IsWithin(WARN)
        /// goes to &lt;=, which returns !(WARN &gt;= ERROR) = !false = true; DEBUG.IsWithin(WARN)
        /// gives !(WARN &gt;= DEBUG) = !true = false.
        /// </summary>
        public Boolean IsWithin(LogLevel limitLevel)
        {
            return (this <= limitLevel);
        }

        /// <summary>
        /// True when highest ranks at or above lowest, e.g. ERROR &gt;= INFO is true and INFO &gt;=
        /// ERROR is false. An instance that is not one of the five statics falls through every
        /// branch and returns true.
        /// </summary>
        public static Boolean operator >=(LogLevel highest, LogLevel lowest)
        {
            if (highest == lowest)
            {
                return true;
            }
            if (highest == LogLevel.FATAL)
            {
                return true;
            }
            if (highest == LogLevel.ERROR)
            {
                if ((lowest == LogLevel.FATAL) || (lowest == LogLevel.ERROR))
                {
                    return false;
                }
            }
            if (highest == LogLevel.WARN)
            {
                if ((lowest == LogLevel.FATAL) || (lowest == LogLevel.ERROR) ||
                    (lowest == LogLevel.WARN))
                {
                    return false;
                }
            }
            if (highest == LogLevel.INFO)
            {
                if ((lowest == LogLevel.FATAL) || (lowest == LogLevel.ERROR) ||
                    (lowest == LogLevel.WARN) || (lowest == LogLevel.INFO))
                {
                    return false;
                }
            }
            if ((highest == LogLevel.DEBUG) && (lowest != LogLevel.DEBUG))
            {
                return false;
            }

            return true;
        }

        public static Boolean operator <=(LogLevel lowest, LogLevel highest)
        {
            if (lowest == highest)
            {
                return true;
            }
            // Despite the parameter names, this is true when lowest ranks at or above highest;
            // IsWithin relies on exactly this result.
            return !(highest >= lowest);
        }

        /// <summary>
        /// Gets the LogLevel object for a string.
        /// </summary>
        /// <param name="level">A string representing a log level</param>
        /// <returns>The corresponding LogLevel object</returns>
        public static LogLevel GetForString(String level)
        {
            // The match is case-sensitive: "info", an unknown name or null all fall back to DEBUG.
            switch (level)
            {
                case "DEBUG": return DEBUG;
                case "WARN": return WARN;
                case "ERROR": return ERROR;
                case "FATAL": return FATAL;
                case "INFO": return INFO;
            }

            return DEBUG;
        }
    }
}
