using Xunit;

namespace QuaveZa.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ResetReachesThePrinterOverTcp()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.ConnectTcp();
                host.Click("btn_Reset");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 9, 9, 6, 6, 0x66));
            }
        }
    }
}
