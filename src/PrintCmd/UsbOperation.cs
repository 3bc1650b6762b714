// PLACEHOLDER: replaced by the connections work.
namespace libUsbContorl
{
    public class UsbOperation
    {
        public int USBPortCount;
        public void FindUSBPrinter() { }
        public bool LinkUSB(int index) { return false; }
        public bool SendData2USB(byte[] data, int length) { return false; }
        public void CloseUSBPort() { }
        public bool LinkLPT(string name) { return false; }
        public bool SendData2LPT(string name, byte[] data) { return false; }
        public void CloseLptPort() { }
    }
}
