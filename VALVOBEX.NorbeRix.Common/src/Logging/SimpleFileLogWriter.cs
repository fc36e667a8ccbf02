/*
 * File log writer that appends to Logfile.txt inside a Log subdirectory of the given path. It
 * drops messages below the configured level, and the base class creates the directory and opens
 * the file on first write.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    public class SimpleFileLogWriter : BaseFileLogWriter
    {
        private String _path;
        private LogLevel _logLevel;
        private String _filename = "Logfile.txt";

        public SimpleFileLogWriter(String path, LogLevel logLevel)
        {
            _path = path;
            _logLevel = logLevel;
        }

        protected override String GetFileDirPath()
        {
            // Example: path "C:/data" gives directory "C:/data/Log", and the base class appends
            // "/Logfile.txt".
            return _path + '/' + GetLogDir();
        }

        protected override String GetFileName()
        {
            return _filename;
        }

        protected override String GetHeaderMessage()
        {
            return null;
        }

        protected override Boolean IsLogLevelActive(LogLevel level)
        {
            // Keeps a message only if it is at least as severe as the configured level, e.g. WARN
            // keeps ERROR and drops INFO.
            return level.IsWithin(_logLevel);
        }

        private String GetLogDir()
        {
            return "Log";
        }
    }
}
