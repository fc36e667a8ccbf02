/*
 * Downloads files from an FTP server over one control connection, opening a new passive data
 * connection for each file. Login opens the control socket and the reader and writer that Send and
 * ReadReply share, so it must run before Download; until then Send throws "Not logged in". Each
 * command goes out as one CRLF line, its three-digit reply code is read back, and Expect turns any
 * code not listed into an FtpException that carries the server's text. Download sets binary type,
 * parses the PASV reply, connects, sends RETR, copies the data into the local file and then reads
 * the completion reply.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Fetches files from a camera over FTP (passive mode, binary). Every failure is reported as an
    /// FtpException.
    /// </summary>
    public class FtpClient : IDisposable
    {
        /// <summary>
        /// Control port only; the data port comes from each PASV reply.
        /// </summary>
        private const int FtpPort = 21;

        private readonly string _host;
        private readonly string _user;
        private readonly string _password;
        /// <summary>
        /// Null before Login and after Dispose; Send treats null as not logged in.
        /// </summary>
        private TcpClient _control;
        private StreamReader _reader;
        private StreamWriter _writer;

        public FtpClient(string host, string user, string password)
        {
            _host = host;
            _user = user;
            _password = password;
        }

        /// <summary>
        /// Connects to the server and logs in with the user and password given at construction.
        /// </summary>
        public void Login()
        {
            try
            {
                _control = new TcpClient(_host, FtpPort);
                NetworkStream stream = _control.GetStream();
                _reader = new StreamReader(stream, Encoding.ASCII);
                // AutoFlush sends each command at once, and CRLF is the line ending FTP commands
                // need.
                _writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            }
            catch (SocketException ex)
            {
                throw new FtpException("Cannot connect to " + _host, ex);
            }

            string reply;
            // The server greets with 220 before it accepts any command.
            Expect(ReadReply(out reply), reply, 220);
            int code = Send("USER " + _user, out reply);
            // 331 asks for a password; a server that answers USER with 230 skips PASS.
            if (code == 331)
            {
                code = Send("PASS " + _password, out reply);
            }
            Expect(code, reply, 230);
        }

        /// <summary>
        /// Copies the remote file into localFile. The local file is created only when the server
        /// has agreed to send the remote one.
        /// </summary>
        public void Download(string remotePath, string localFile)
        {
            string reply;
            Expect(Send("TYPE I", out reply), reply, 200);
            Expect(Send("PASV", out reply), reply, 227);

            // 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2)
            int open = reply.IndexOf('('), close = reply.IndexOf(')', open + 1);
            if (open < 0 || close < 0)
            {
                throw new FtpException("Malformed passive reply: " + reply);
            }
            string[] parts = reply.Substring(open + 1, close - open - 1).Split(',');
            string dataHost = string.Join(".", parts, 0, 4);
            int dataPort = int.Parse(parts[4]) * 256 + int.Parse(parts[5]);

            try
            {
                // The data socket is connected before RETR, as passive mode has the client open
                // it.
                using (var data = new TcpClient(dataHost, dataPort))
                {
                    int code = Send("RETR " + remotePath, out reply);
                    // 125 means the data connection is already open and 150 means it is about to
                    // open; any other code throws before the local file exists.
                    if (code != 125 && code != 150)
                    {
                        throw new FtpException(reply);
                    }
                    using (FileStream file = File.Create(localFile))
                    {
                        // Copies until the server closes the data connection, which marks the end
                        // of the file.
                        data.GetStream().CopyTo(file);
                    }
                }
            }
            catch (IOException ex)
            {
                throw new FtpException("Transfer of " + remotePath + " failed", ex);
            }
            catch (SocketException ex)
            {
                throw new FtpException("Transfer of " + remotePath + " failed", ex);
            }
            // Read only after the data socket is disposed; 226 or 250 confirms the transfer
            // finished.
            Expect(ReadReply(out reply), reply, 226, 250);
        }

        /// <summary>
        /// Logs out and closes the connection.
        /// </summary>
        public void Close()
        {
            if (_control != null)
            {
                string reply;
                // The reply code to QUIT is not checked.
                Send("QUIT", out reply);
                Dispose();
            }
        }

        public void Dispose()
        {
            if (_control != null)
            {
                _control.Close();
                _control = null;
            }
        }

        private int Send(string command, out string reply)
        {
            if (_control == null)
            {
                throw new FtpException("Not logged in");
            }
            try
            {
                _writer.WriteLine(command);
            }
            catch (IOException ex)
            {
                throw new FtpException("Connection to " + _host + " lost", ex);
            }
            return ReadReply(out reply);
        }

        /// <summary>
        /// Reads one reply, skipping the continuation lines of a multi-line reply ("123-...").
        /// </summary>
        private int ReadReply(out string reply)
        {
            try
            {
                reply = _reader.ReadLine();
                // For "220-Hello" then "220 Ready", the inner loop reads up to the line that has
                // the same code followed by a space, or the bare code. The outer loop runs again
                // if that line itself begins a new multi-line block.
                while (reply != null && reply.Length > 3 && reply[3] == '-')
                {
                    string code = reply.Substring(0, 3);
                    do
                    {
                        reply = _reader.ReadLine();
                    }
                    while (reply != null && !(reply.StartsWith(code) && (reply.Length == 3 || reply[3] == ' ')));
                }
            }
            catch (IOException ex)
            {
                throw new FtpException("Connection to " + _host + " lost", ex);
            }

            int value;
            // A null line means the server closed the connection.
            if (reply == null || reply.Length < 3 || !int.TryParse(reply.Substring(0, 3), out value))
            {
                throw new FtpException("No valid reply from " + _host);
            }
            return value;
        }

        private static void Expect(int code, string reply, params int[] expected)
        {
            if (Array.IndexOf(expected, code) < 0)
            {
                throw new FtpException(reply);
            }
        }
    }
}
