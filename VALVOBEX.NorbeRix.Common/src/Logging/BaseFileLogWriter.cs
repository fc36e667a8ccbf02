using System;
using System.IO;

using VALVOBEX.NorbeRix.Common.IO;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// Base class for writing to log file on disk(base class).
    /// </summary>
    public abstract class BaseFileLogWriter : ILogWriter, IDisposable
    {
        /// <summary>
        /// Computed on first use and cached; Path returns this field, so it is null until then.
        /// </summary>
        private string filePath;
        private bool disposed = false;

        /// <summary>
        /// Opened lazily on the first logged message and closed by Dispose; a message after Dispose
        /// throws instead of reopening.
        /// </summary>
        private TextWriter writer = null;
        private TextWriter streamWriter = null;

        /// <summary>
        /// Writes a header to the log file.
        /// </summary>
        /// <returns>Header string.</returns>
        protected abstract string GetHeaderMessage();

        /// <summary>
        /// Gets the name of the log.
        /// </summary>
        /// <returns>Log file name.</returns>
        protected abstract string GetFileName();

        /// <summary>
        /// Gets the specified file path.
        /// </summary>
        /// <returns>The log directory.</returns>
        protected abstract string GetFileDirPath();

        /// <summary>
        /// Creates a <see cref="T:Disposer"/>
        /// instance to be used for disposing this instance.
        /// </summary>
        /// <returns>A Disposer instance.</returns>
        public IDisposable GetDisposer()
        {
            // The returned object calls Dispose on this writer, so it can end a using block.
            return new Disposer(new Disposer.DisposeMethod(Dispose));
        }

        private String FilePath
        {
            get
            {
                if (filePath == null)
                {
                    filePath = GetFilePath();
                }
                return this.filePath;
            }
        }

        public void SendMessage(String msg, LogLevel level)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetHashCode().ToString(), GetType().FullName + " is  disposed!");
            }

            // Filtered messages return before the file is opened, so a writer that never logs
            // never creates the file.
            if (IsLogLevelActive(level))
            {
                string message = msg;

                Writer.WriteLine(message);
                // Flushes after every line so the file holds each message even if the process ends
                // without Dispose.
                Writer.Flush();
            }
        }

        /// <summary>
        /// Reads the field, not FilePath, so it stays null until a message has been written or
        /// ToString has run.
        /// </summary>
        public String Path
        {
            get
            {
                return filePath;
            }
        }

        /// <summary>
        /// Determine if message should be logged
        /// </summary>
        /// <param name="level">The log level of the specified logging message.</param>
        /// <returns>True when the message should be logged.</returns>
        protected virtual bool IsLogLevelActive(LogLevel level)
        {
            // Base behaviour logs every level.
            return true;  // Derived class may override
        }

        private TextWriter StreamWriter
        {
            get
            {
                if (streamWriter == null)
                {
                    streamWriter = OpenStreamWriter();
                }
                return streamWriter;
            }
        }

        private TextWriter Writer
        {
            get
            {
                if (writer == null)
                {
                    writer = OpenWriter();
                }
                return writer;
            }
        }

        /// <summary>
        /// Opens the writer.
        /// </summary>
        /// <returns>A <code>TextWriter</code>.</returns>
        private StreamWriter OpenStreamWriter()
        {
            FileHelper.EnsureDir(GetFileDirPath());
            System.IO.FileStream fs = System.IO.File.Open(FilePath, System.IO.FileMode.Append);
            System.IO.BufferedStream bs = new System.IO.BufferedStream(fs);
            return new StreamWriter(bs);
        }

        /// <summary>
        /// Opens the writer.
        /// </summary>
        /// <returns>A <code>TextWriter</code>.</returns>
        private TextWriter OpenWriter()
        {
            // Creates the log directory first, since File.AppendText does not create missing
            // folders.
            FileHelper.EnsureDir(GetFileDirPath());
            // Appends to an existing file or creates it; the file stays open until Dispose.
            TextWriter writer = File.AppendText(FilePath);
            return writer;
        }

        /// <summary>
        /// Closes the writer.
        /// </summary>
        private void CloseWriter()
        {
            if (writer != null)
            {
                writer.Close();
                // Cleared so a second Dispose finds nothing to close.
                writer = null;
            }
        }

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <returns>The file path for the <code>StreamWriter</code>.</returns>
        private string GetFilePath()
        {
            String filePath;
            // The forward slash joins the parts; Windows file APIs accept it as a separator.
            String dirFileNMame = GetFileDirPath() + "/" + GetFileName();

            System.Threading.Monitor.Enter(dirFileNMame);
            try
            {
                filePath =
                    FileHelper.GetAvailableFilePath(dirFileNMame);
            }
            finally
            {
                System.Threading.Monitor.Exit(dirFileNMame);
            }

            return filePath;
        }

        private static string GetTypeName(object o)
        {
            if (o == null)
            {
                return null;
            }
            Type type;
            if (o is Type)
            {
                type = (Type)o;
            }
            else
            {
                type = o.GetType();
            }
            return type.Namespace + "." + type.Name;
        }


        /// <summary>
        /// Dispose instance and throw exception if called again. 
        /// </summary>
        public void Dispose()
        {
            // Set before closing, so SendMessage rejects messages from here on even if Close
            // throws.
            disposed = true;
            CloseWriter();
        }

        /// <summary>
        /// Returns the string representing this instance.
        /// </summary>
        /// <returns>File logging with log file path</returns>
        public override string ToString()
        {
            // Reading FilePath here fixes the path even when nothing has been logged yet.
            return GetType().FullName + ":[" + FilePath + "]";
        }
    }
}
