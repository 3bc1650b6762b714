// The ports as the main window joins them. USB, parallel, serial and driver need the machine
// prepared by stubs/setup --no-start (device FIFOs, LPT1 and COM1 in the registry, the serial
// line, the CUPS raw queue on port 9100).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QuaveZa.Tests
{
    /// <summary>
    /// Each test opens a fresh main window through FormHost; across these tests cbPort index 0 is
    /// the serial port, 1 parallel, 2 USB, 3 TCP/IP and 4 the driver queue.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// The bytes every reset test expects the btn_Reset button to send, compared in full and in
        /// order with what arrives.
        /// </summary>
        private static readonly byte[] Reset = { 0x1f, 0x1b, 0x1f, 9, 9, 6, 6, 0x66 };

        /// <summary>Chooses the port by its cbPort index and probes it as a click on the light does.</summary>
        private static bool Connect(FormHost host, int port)
        {
            host.Select("cbPort", port);
            // PrintPortLink runs on the UI thread and sets the private b_portstate flag, which is
            // then read back the same way.
            host.Ui(() => host.Form.PrintPortLink());
            return host.Ui(() => FormHost.Field<bool>(host.Form, "b_portstate"));
        }

        /// <summary>Sends the reset through the port chosen by index and returns what the device FIFO got.</summary>
        private static byte[] ResetThroughDevice(string node, int port)
        {
            // Held open for reading and writing, as a printer that is on: the program's open finds a reader.
            using (FileStream device = new FileStream(node, FileMode.Open, FileAccess.ReadWrite))
            using (FormHost host = new FormHost())
            {
                // StateMessage is the failure text, so a failed probe shows what the window's
                // status label said.
                Assert.True(Connect(host, port), host.StateMessage);
                host.Click("btn_Reset");
                return Read(device, Reset.Length);
            }
        }

        /// <summary>Reads from a device until count bytes have come.</summary>
        private static byte[] Read(Stream device, int count)
        {
            List<byte> got = new List<byte>();
            byte[] buf = new byte[64];
            while (got.Count < count)
            {
                Task<int> read = device.ReadAsync(buf, 0, buf.Length);
                // Each chunk gets five seconds; a silent device fails the test here instead of
                // blocking the run.
                Assert.True(read.Wait(5000));
                // Whole chunks are kept, so a chunk carrying more than count bytes yields a longer
                // array than asked for.
                got.AddRange(buf.Take(read.Result));
            }
            return got.ToArray();
        }

        [Fact]
        public void SerialPortIsListedProbedAndAnswersTheStatusQuery()
        {
            // The printer's end of the stand-in serial line; the program's end is COM1. Unbuffered:
            // a write through Mono's buffered FileStream sends back what it has read.
            using (FileStream line = new FileStream("/dev/ttyQZ1", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺58系列");
                // Index 0 picks the serial port, and COM1 has to be among the ports listed for it.
                host.Select("cbPort", 0);
                ComboBox ports = host.Find<ComboBox>("cbComList");
                Assert.Contains("COM1", host.Ui(() => ports.Items.Cast<string>().ToArray()));
                GroupBox serial = host.Find<GroupBox>("gbUartSet");
                GroupBox model = host.Find<GroupBox>("gbPrinterMod");
                CheckBox handshake = host.Find<CheckBox>("cbxHandshake");
                host.Ui(() =>
                {
                    // The checkbox's Left and Top are relative to the serial group box, so they
                    // are offset by the group's own position before the overlap with the model
                    // group is tested.
                    Rectangle box = new Rectangle(serial.Left + handshake.Left, serial.Top + handshake.Top, handshake.Width, handshake.Height);
                    Assert.False(box.IntersectsWith(model.Bounds));
                    Assert.True(host.Form.ClientRectangle.Contains(model.Bounds) && host.Form.ClientRectangle.Contains(serial.Bounds));
                });
                Assert.True(Connect(host, 0), host.StateMessage);
                host.Click("btn_Reset");
                Assert.Equal(Reset, Read(line, Reset.Length));
                host.Ui(() => host.Form.CheckState());
                // The status query goes out on the serial line as the three bytes 0x10, 4, 1.
                Assert.Equal(new byte[] { 0x10, 4, 1 }, Read(line, 3));
                line.Write(new byte[] { 0x1e }, 0, 1);
                line.Flush();
                // Mono's SerialPort never raises DataReceived (README). Once the reply is there,
                // the test raises it, as SerialPort does on Windows.
                SerialPort port = FormHost.Field<SerialPort>(host.Form, "serialPort_GP");
                // Waits up to five seconds for the reply byte to be pending on the program's open
                // port.
                Assert.True(FormHost.WaitFor(() => port.IsOpen && port.BytesToRead > 0));
                BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;
                // SerialDataReceivedEventArgs has no public constructor and OnDataReceived is not
                // public, so both are reached through reflection with the non-public instance
                // flags.
                object received = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), inside, null, new object[] { SerialData.Chars }, null);
                typeof(SerialPort).GetMethod("OnDataReceived", inside, null, new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(port, new[] { received });
                Assert.Equal("钱箱都关闭\r\n脱机状态\r\n", host.StateMessage);
            }
        }

        [Fact]
        public void ResetReachesThePrinterOverTcp()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.ConnectTcp();
                host.Click("btn_Reset");
                Assert.True(printer.Got(Reset));
                // Arabic text goes out in Windows code page 1256.
                host.Ui(() => host.Form.SendArabicToPrinter("سلام"));
                // In code page 1256 each of the four letters is one byte, giving the four bytes
                // checked here.
                Assert.True(printer.Got(0xD3, 0xE1, 0xC7, 0xE3));
            }
        }

        [Fact]
        public void JobRightAfterSwitchingFromAConnectedUsbPortToTcpConnectsTheSocket()
        {
            using (FileStream device = new FileStream("/dev/usb/lp0", FileMode.Open, FileAccess.ReadWrite))
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                Assert.True(Connect(host, 2), host.StateMessage);
                // Switches to TCP/IP without calling PrintPortLink, so the reset itself has to
                // open the socket to the listener on port 9100.
                host.Select("cbPort", 3);
                host.Click("btn_Reset");
                Assert.True(printer.Got(Reset));
            }
        }

        [Fact]
        public void ResetReachesTheUsbPrinter()
        {
            Assert.Equal(Reset, ResetThroughDevice("/dev/usb/lp0", 2));
        }

        [Fact]
        public void ResetReachesTheParallelPrinter()
        {
            Assert.Equal(Reset, ResetThroughDevice("/dev/lp0", 1));
        }

        [Fact]
        public void ResetReachesThePrinterThroughTheDriverQueue()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                Assert.True(Connect(host, 4), host.StateMessage);
                host.Click("btn_Reset");
                // Jobs through the driver queue are given 30 seconds instead of the default five.
                Assert.True(FormHost.WaitFor(() => printer.Got(Reset), 30000));
            }
        }

        [Fact]
        public void NoPrinterGivesARedLight()
        {
            using (FormHost host = new FormHost())
            {
                // No test here holds the USB node open, so the probe on index 2 is expected to
                // fail.
                Assert.False(Connect(host, 2));
            }
        }

        [Fact]
        public void StatusReplyIsDecoded()
        {
            // A second listener on port 4000 answers every chunk with 0x54, 0x40, 15; the status
            // query 0x1b 0x76 is expected there, while port 9100 serves the connection.
            using (Printer printer = new Printer())
            using (Printer status = new Printer(4000, new byte[] { 0x54, 0x40, 15 }))
            using (FormHost host = new FormHost())
            {
                host.ConnectTcp();
                host.Ui(() => host.Form.CheckState());
                Assert.True(status.Got(0x1b, 0x76));
                string decoded = "正在通过按进纸纸键走纸\r\n没有不可恢复错误发生\r\n有可自动恢复错误发生\r\n打印机缺纸\r\n";
                // The label is polled for up to five seconds, with its last text as the failure
                // message.
                Assert.True(FormHost.WaitFor(() => host.StateMessage == decoded), host.StateMessage);
            }
        }

        [Fact]
        public void AddressAndThe76SettingsSurviveARestart()
        {
            using (FormHost host = new FormHost())
            {
                host.SetText("tbIPaddresss4", "2");
                Pin76UserSet pin76 = FormHost.Field<Pin76UserSet>(host.Form, "Pin76Control");
                host.Ui(() =>
                {
                    pin76.tbBlackmark.Text = "12";
                    pin76.tbBegin.Text = "34";
                    pin76.cbPrinterMod.SelectedIndex = 1;
                    pin76.cbCutter.Checked = true;
                });
            }
            // Passing null leaves UserSetting.ini as the first window left it on closing, so the
            // values below are expected to come back from that file.
            using (FormHost host = new FormHost(null))
            {
                Pin76UserSet pin76 = FormHost.Field<Pin76UserSet>(host.Form, "Pin76Control");
                Assert.Equal("127.0.0.2", host.Form.IpAddressHost);
                Assert.Equal(new object[] { "12", "34", 1, true },
                    host.Ui(() => new object[] { pin76.tbBlackmark.Text, pin76.tbBegin.Text, pin76.cbPrinterMod.SelectedIndex, pin76.cbCutter.Checked }));
            }
        }
    }
}
