using System;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// Writes every message regardless of level, to trace listeners and to standard output, with a
    /// different tag on each copy.
    /// </summary>
    public class ConsoleLogWriter : ILogWriter
    {
        /// <summary>
        /// Write message to log.
        /// </summary>
        /// <param name="level">The log level for this message.</param>
        /// <param name="message">The message to write to log.</param>
        public virtual void SendMessage(String message, LogLevel level)
        {
            System.Diagnostics.Trace.WriteLine("[TR]" + message);
            System.Console.WriteLine("[CON]" + message);
        }

        public String Path
        {
            // Empty, as there is no log file.
            get { return String.Empty; }
        }
    }
}
