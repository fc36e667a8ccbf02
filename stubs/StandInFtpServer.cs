// Stand-in for the camera's FTP service (a device can't be had here): serves the files a stand-in
// camera saved (StandInCamera.SaveFile) on the camera's loopback address, port 21, with a passive
// mode data connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class StandInFtpServer
    {
        static readonly HashSet<string> started_ = new HashSet<string>();

        /// <summary>Starts serving the camera's files on its address, once. A port in use leaves it unserved.</summary>
        public static void Start(StandInCamera camera)
        {
            lock (started_)
            {
                if (!started_.Add(camera.Address)) return;
                var listener = new TcpListener(IPAddress.Parse(camera.Address), 21);
                try { listener.Start(); }
                catch (SocketException) { return; }
                new Thread(() => Serve(camera, listener)) { IsBackground = true, Name = "FTP " + camera.Address }.Start();
            }
        }

        static void Serve(StandInCamera camera, TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Session(camera, client)) { IsBackground = true }.Start();
            }
        }

        static void Session(StandInCamera camera, TcpClient client)
        {
            TcpListener passive = null;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    writer.WriteLine("220 " + camera.Name + " FTP ready");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int sp = line.IndexOf(' ');
                        string command = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                        string argument = sp < 0 ? "" : line.Substring(sp + 1);
                        switch (command)
                        {
                            case "USER": writer.WriteLine("331 Password required"); break;
                            // Any user name and password are accepted here; an FTP server that
                            // checks logins would answer 530 to a wrong one.
                            case "PASS": writer.WriteLine("230 Logged in"); break;
                            case "TYPE": writer.WriteLine("200 Type set to " + argument); break;
                            case "PASV":
                                if (passive != null) passive.Stop();
                                passive = new TcpListener(IPAddress.Parse(camera.Address), 0);
                                passive.Start();
                                int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                                writer.WriteLine("227 Entering Passive Mode ({0},{1},{2})", camera.Address.Replace('.', ','), port / 256, port % 256);
                                break;
                            case "RETR":
                                byte[] data = camera.Get<byte[]>("File:" + argument, null);
                                if (data == null) { writer.WriteLine("550 " + argument + ": No such file"); break; }
                                if (passive == null) { writer.WriteLine("425 Use PASV first"); break; }
                                writer.WriteLine("150 Opening BINARY mode data connection");
                                using (TcpClient dataClient = passive.AcceptTcpClient())
                                    dataClient.GetStream().Write(data, 0, data.Length);
                                passive.Stop();
                                passive = null;
                                writer.WriteLine("226 Transfer complete");
                                break;
                            case "QUIT": writer.WriteLine("221 Goodbye"); return;
                            // Every command but these six gets 502, including PORT, NOOP, MODE,
                            // STRU and STOR, which FTP counts among the least a server must
                            // implement.
                            default: writer.WriteLine("502 Command not implemented"); break;
                        }
                    }
                }
            }
            catch (IOException) { } // the client dropped the connection
            catch (SocketException) { }
            finally
            {
                if (passive != null) passive.Stop();
            }
        }
    }
}
