/*
 * Static debug-trace facade: each Debug, Info, Warn, Error or Fatal call builds one line
 * (timestamp, caller type, level label, message and, in the exception overloads, the exception
 * text and its Data entries) and hands it to a single shared writer. That writer starts as a
 * ConsoleLogWriter and is replaced by a SimpleFileLogWriter when SetFileLog is called; the writer
 * then decides by level whether the line is kept. No locking guards the writer swap.
 */
using System;
using System.Text;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// Writes debug traces to a log to be used for developer debugging and logging 
    /// application behaviour. Not intended to log user errors and similar user level
    /// failures.
    /// </summary>
    public class Log
    {
        private static readonly Type THIS_CLASS = typeof(Log);
        /// <summary>
        /// Console output is the default until SetFileLog runs.
        /// </summary>
        private static ILogWriter _writer = new ConsoleLogWriter();

        public static void SetFileLog(String path, LogLevel logLevel)
        {
            // Logged before the swap, so this announcement goes to the previous writer, not to the
            // new file.
            Debug("Switching to file logging: " + path + " at Log Level " + logLevel.Label, THIS_CLASS);
            _writer = new SimpleFileLogWriter(path, logLevel);
        }

        public static String GetLogPath()
        {
            // The console writer returns an empty string. A file writer returns its cached file
            // path, which stays null until it has written a message that passed its level filter
            // or ToString has been called.
            return _writer.Path;
        }

        public static void Debug(Object message, Object caller)
        {
            LogToLevel(message, LogLevel.DEBUG, caller);
        }

        public static void Debug(Object message, Exception ex, Object caller)
        {
            LogToLevel(message, ex, LogLevel.DEBUG, caller);
        }

        public static void Info(Object message, Object caller)
        {
            LogToLevel(message, LogLevel.INFO, caller);
        }

        public static void Info(Object message, Exception ex, Object caller)
        {
            LogToLevel(message, ex, LogLevel.INFO, caller);
        }

        public static void Warn(Object message, Object caller)
        {
            LogToLevel(message, LogLevel.WARN, caller);
        }

        public static void Warn(Object message, Exception ex, Object caller)
        {
            LogToLevel(message, ex, LogLevel.WARN, caller);
        }

        public static void Error(Object message, Object caller)
        {
            LogToLevel(message, LogLevel.ERROR, caller);
        }

        public static void Error(Object message, Exception ex, Object caller)
        {
            LogToLevel(message, ex, LogLevel.ERROR, caller);
        }

        public static void Fatal(Object message, Object caller)
        {
            LogToLevel(message, LogLevel.FATAL, caller);
        }

        public static void Fatal(Object message, Exception ex, Object caller)
        {
            LogToLevel(message, ex, LogLevel.FATAL, caller);
        }

        private static void LogToLevel(Object message, LogLevel level, Object caller)
        {
            String stringToLog = ComposeMessage(message, level, caller);
            _writer.SendMessage(stringToLog, level);
        }

        /// <summary>
        /// ex must not be null: ComposeMessage calls ex.ToString() and reads ex.Data.
        /// </summary>
        private static void LogToLevel(Object message, Exception ex, LogLevel level, Object caller)
        {
            String stringToLog = ComposeMessage(message, ex, level, caller);
            _writer.SendMessage(stringToLog, level);
        }

        private static String ComposeMessage(object message, Exception ex, LogLevel level, object caller)
        {
            // Yields e.g. "<timestamp> MyApp.Foo #E Save failed:System.IO.IOException: ..." with
            // the exception text after the colon.
            string messageBlockFormat = "{0} {1} {2} {3}:{4}";
            string messageBlock = String.Format(messageBlockFormat, new object[] { GetTimeStamp(),
            GetTypeString(caller), level.Label, message, ex.ToString()});
            var stringBuilder = new StringBuilder(messageBlock);
            // Each entry of the exception's Data dictionary goes on its own line as key=value
            // under an "Extra data" heading.
            if (ex.Data.Count > 0)
            {
                stringBuilder.Append("\nExtra data");
                foreach (System.Collections.DictionaryEntry dataItem in ex.Data)
                {
                    stringBuilder.AppendFormat("\n{0}={1}", dataItem.Key, dataItem.Value);
                }
            }
            return stringBuilder.ToString();
        }

        private static String ComposeMessage(Object message, LogLevel level, Object caller)
        {
            // The char separators concatenate as text because the left operand is already a
            // string, e.g. "<timestamp> MyApp.Foo #I Started".
            return GetTimeStamp() + ' ' + GetTypeString(caller) + ' ' + level.Label + ' '
                   + message;
        }

        private static String GetTimeStamp()
        {
            // Local time in the current thread culture's default date and time format.
            return DateTime.Now.ToString();
        }

        private static String GetTypeString(Object caller)
        {
            // A null caller is shown as "??" instead of failing.
            if (caller == null)
            {
                return "??";
            }
            // Passing a Type (e.g. typeof(Log)) logs that type's full name rather than
            // "System.RuntimeType".
            if (caller is Type)
            {
                return GetTypeString((Type)caller);
            }
            return GetTypeString(caller.GetType());
        }

        private static String GetTypeString(Type type)
        {
            return type.FullName;
        }
    }
}
