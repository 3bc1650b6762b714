/*
 * Holds one TCP connection to a printer at a fixed address and port. Connect drops any earlier
 * connection, waits up to three seconds for the new one, then starts a background thread that
 * reads into a 1024-byte buffer and hands each chunk, as a fresh array, to recInfo. Send and
 * SendOnly write through whichever socket is current. Disconnect clears that socket and closes it,
 * which ends the receive loop.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace SocketLib
{
    /// <summary>
    /// A TCP connection to the printer. Connect starts a background loop that raises recInfo with
    /// each chunk the printer sends back.
    /// </summary>
    public class SocketClient : IDisposable
    {
        public delegate void GetReceive(byte[] info);
        public event GetReceive recInfo;

        private const int ConnectTimeout = 3000;
        private readonly string ip;
        private readonly int port;
        private Socket socket;

        public SocketClient(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        /// <summary>
        /// Returns whether the connection was made within the timeout.
        /// </summary>
        public bool Connect()
        {
            this.Disconnect();
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult ar = s.BeginConnect(this.ip, this.port, null, null);
                // Connected is checked as well, because the wait handle is also signalled when the
                // connection is refused.
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout) || !s.Connected)
                {
                    s.Close();
                    return false;
                }
                s.EndConnect(ar);
            }
            catch (SocketException)
            {
                s.Close();
                return false;
            }
            this.socket = s;
            // The thread is given the local socket rather than the field, so a later Connect that
            // replaces the field leaves an old loop reading only its own socket.
            new Thread(() => this.ReceiveLoop(s)) { IsBackground = true }.Start();
            return true;
        }

        private void ReceiveLoop(Socket s)
        {
            byte[] buf = new byte[1024];
            try
            {
                int n;
                // Receive returns 0 once the printer closes the connection. A 2000-byte reply may
                // arrive as chunks of 1024 and 976.
                while ((n = s.Receive(buf)) > 0)
                {
                    // Copied because buf is overwritten by the next Receive.
                    byte[] info = new byte[n];
                    Array.Copy(buf, info, n);
                    GetReceive handler = this.recInfo;
                    if (handler != null)
                    {
                        handler(info);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Closes the connection; a recInfo handler may call this.
        /// </summary>
        public void Disconnect()
        {
            Socket s = this.socket;
            // Cleared before closing, so a SendOnly that starts after this returns false.
            this.socket = null;
            if (s != null)
            {
                try
                {
                    // Shutdown throws on a socket that is not connected; Close must still run.
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException) { }
                s.Close();
            }
        }

        public void Dispose()
        {
            this.Disconnect();
        }

        /// <summary>
        /// Returns 1 when all bytes went out, else 0.
        /// </summary>
        public int Send(byte[] data)
        {
            return this.SendOnly(data) ? 1 : 0;
        }

        public bool SendOnly(byte[] data)
        {
            Socket s = this.socket;
            if (s == null)
            {
                return false;
            }
            try
            {
                // A partial send counts as failure.
                return s.Send(data) == data.Length;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }
    }
}
