using System;
using System.IO;

namespace UsefulFunction
{
    /// <summary>
    /// Byte helpers shared by the command builders and the panels.
    /// </summary>
    public class DataProcess
    {
        /// <summary>
        /// This needs a seekable stream with a known Length. The position is rewound to the start
        /// afterwards.
        /// </summary>
        public static byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0L, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// size must not exceed buf.Length.
        /// </summary>
        public static void memset(byte[] buf, byte val, int size)
        {
            for (int i = 0; i < size; i++)
            {
                buf[i] = val;
            }
        }

        /// <summary>
        /// Two hex digits make one byte, so "04B8" gives 0x04, 0xB8.
        /// </summary>
        public static byte[] HexStrToByte(string hexString)
        {
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
