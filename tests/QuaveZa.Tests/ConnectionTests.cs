// The ports as the main window joins them. USB, parallel and driver need the machine prepared by
// stubs/setup --no-start (device FIFOs, LPT1 in the registry, the CUPS raw queue on port 9100).
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace QuaveZa.Tests
{
    public class ConnectionTests
    {
        private static readonly byte[] Reset = { 0x1f, 0x1b, 0x1f, 9, 9, 6, 6, 0x66 };

        /// <summary>Chooses the port by its cbPort index and probes it as a click on the light does.</summary>
        private static bool Connect(FormHost host, int port)
        {
            host.Select("cbPort", port);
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
                Assert.True(Connect(host, port), host.StateMessage);
                host.Click("btn_Reset");
                byte[] buf = new byte[64];
                Task<int> read = device.ReadAsync(buf, 0, buf.Length);
                Assert.True(read.Wait(5000));
                return buf.Take(read.Result).ToArray();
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
                Assert.True(FormHost.WaitFor(() => printer.Got(Reset), 30000));
            }
        }

        [Fact]
        public void NoPrinterGivesARedLight()
        {
            using (FormHost host = new FormHost())
            {
                Assert.False(Connect(host, 2));
            }
        }

        [Fact]
        public void StatusReplyIsDecoded()
        {
            using (Printer printer = new Printer())
            using (Printer status = new Printer(4000, new byte[] { 0x54, 0x40, 15 }))
            using (FormHost host = new FormHost())
            {
                host.ConnectTcp();
                host.Ui(() => host.Form.CheckState());
                Assert.True(status.Got(0x1b, 0x76));
                string decoded = "正在通过按进纸纸键走纸\r\n没有不可恢复错误发生\r\n有可自动恢复错误发生\r\n打印机缺纸\r\n";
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
