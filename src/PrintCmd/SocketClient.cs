// PLACEHOLDER: replaced by the connections work.
using System;
namespace SocketLib
{
    public class SocketClient : IDisposable
    {
        public delegate void GetReceive(byte[] info);
        public event GetReceive recInfo;
        public SocketClient(string ip, int port) { }
        public bool Connect() { return false; }
        public void Disconnect() { }
        public void Dispose() { }
        public int Send(byte[] data) { return 0; }
        public bool SendOnly(byte[] data) { return false; }
    }
}
