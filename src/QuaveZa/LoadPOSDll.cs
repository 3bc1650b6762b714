// PLACEHOLDER: replaced by the connections work.
using System;
namespace QuaveZa
{
    public class LoadPOSDll
    {
        public IntPtr POS_IntPtr;
        public bool OpenPrinter(string name) { return false; }
        public bool ClosePrinterPort() { return true; }
        public static bool POS_StartDoc() { return false; }
        public static bool POS_EndDoc() { return false; }
        public static int POS_WriteFile(IntPtr handle, byte[] data, uint length) { return 0; }
    }
}
