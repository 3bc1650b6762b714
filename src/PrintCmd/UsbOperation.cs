using System;
using System.IO;
using System.Runtime.InteropServices;

namespace libUsbContorl
{
    /// <summary>
    /// The USB and parallel printer ports as device nodes: a USB printer is a usblp node
    /// (/dev/usb/lp0, lp1 and so on in that order), parallel port LPTn is /dev/lp(n-1). One
    /// instance keeps one open port.
    /// </summary>
    public class UsbOperation
    {
        private const int O_WRONLY = 1;
        private const int O_NONBLOCK = 0x800;
        private const int F_SETFL = 4;
        public int USBPortCount;
        private int fd = -1;

        [DllImport("libc")]
        private static extern int open(string path, int flags);

        [DllImport("libc")]
        private static extern int fcntl(int fd, int cmd, int arg);

        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// Counts the USB printer nodes up to the first missing one.
        /// </summary>
        public void FindUSBPrinter()
        {
            int n = 0;
            while (File.Exists("/dev/usb/lp" + n))
            {
                n++;
            }
            this.USBPortCount = n;
        }

        public bool LinkUSB(int index)
        {
            return this.Link("/dev/usb/lp" + index);
        }

        public bool SendData2USB(byte[] data, int length)
        {
            return (long)write(this.fd, data, (IntPtr)length) == length;
        }

        public void CloseUSBPort()
        {
            close(this.fd);
            this.fd = -1;
        }

        /// <summary>
        /// name is LPTn as GetLptList gives it.
        /// </summary>
        public bool LinkLPT(string name)
        {
            int n;
            if (!int.TryParse(name.Replace("LPT", ""), out n))
            {
                return false;
            }
            return this.Link("/dev/lp" + (n - 1));
        }

        public bool SendData2LPT(string name, byte[] data)
        {
            return this.SendData2USB(data, data.Length);
        }

        public void CloseLptPort()
        {
            this.CloseUSBPort();
        }

        /// <summary>
        /// Opened without blocking, so a node nobody serves (a FIFO with no reader) fails at once
        /// as an absent printer would; writes then block as usual.
        /// </summary>
        private bool Link(string path)
        {
            this.fd = open(path, O_WRONLY | O_NONBLOCK);
            if (this.fd < 0)
            {
                return false;
            }
            fcntl(this.fd, F_SETFL, 0);
            return true;
        }
    }
}
