using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace VALVOBEX.NorbeRix.Common.Utils
{
    /// <summary>
    /// Holds a program to a single running copy. The first copy listens on a loopback port derived
    /// from the name; a later copy finds the port taken, and RaiseOtherProcess asks the first copy
    /// (through that port) to bring its window forward.
    /// </summary>
    public class SingleProgramInstance : IDisposable
    {
        private readonly int _port;
        private TcpListener _listener;

        public SingleProgramInstance(string name)
        {
            int hash = 17;
            foreach (char c in name)
            {
                hash = unchecked(hash * 31 + c);
            }
            _port = 49152 + (int)((uint)hash % 16384);
            try
            {
                _listener = new TcpListener(IPAddress.Loopback, _port);
                _listener.Start();
                _listener.BeginAcceptTcpClient(OnRaiseRequest, null);
            }
            catch (SocketException)
            {
                _listener = null;
            }
        }

        public bool IsSingleInstance
        {
            get { return _listener != null; }
        }

        /// <summary>
        /// Asks the copy that holds the name to show its main window.
        /// </summary>
        public void RaiseOtherProcess()
        {
            using (var client = new TcpClient())
            {
                try
                {
                    client.Connect(IPAddress.Loopback, _port);
                }
                catch (SocketException)
                {
                    // The other copy has gone meanwhile: nothing to raise.
                }
            }
        }

        private void OnRaiseRequest(IAsyncResult result)
        {
            try
            {
                // Closed at once (reset), so the port is left in no TIME_WAIT that would keep the
                // next copy of the program from listening on it.
                TcpClient request = _listener.EndAcceptTcpClient(result);
                request.LingerState = new LingerOption(true, 0);
                request.Close();
                Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                if (form != null)
                {
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        if (form.WindowState == FormWindowState.Minimized)
                        {
                            form.WindowState = FormWindowState.Normal;
                        }
                        form.Activate();
                    });
                }
                _listener.BeginAcceptTcpClient(OnRaiseRequest, null);
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException)
            {
                // The listener was stopped by Dispose.
            }
        }

        public void Dispose()
        {
            if (_listener != null)
            {
                _listener.Stop();
            }
        }
    }
}
