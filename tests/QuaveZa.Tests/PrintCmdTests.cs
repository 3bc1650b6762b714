/*
 * Calls the ReceiptPrintCmd and LabelPrintCmd builders directly, with no window, and inspects the
 * lists of byte frames they return. The receipt builders read the model from the static
 * ReceiptPrintCmd.PrinterMod_Series, so each model-dependent test sets it first, and the output
 * follows the last value set. Frames are checked either by position in the list or, after All
 * joins them, by searching for a run with Has. Text runs are encoded with Encoding.Default, so the
 * bytes searched for Chinese strings depend on the system code page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using PrintCmd;
using Xunit;
using Series = PrintCmd.ReceiptPrintCmd.Printer_Series;
using Language = PrintCmd.ReceiptPrintCmd.LanguageTest;

namespace QuaveZa.Tests
{
    public class PrintCmdTests
    {
        /// <summary>
        /// Joins frames in list order, so a search can match a run that crosses frame boundaries.
        /// </summary>
        private static byte[] All(List<byte[]> cmds)
        {
            return cmds.SelectMany(b => b).ToArray();
        }

        private static bool Has(byte[] data, params byte[] part)
        {
            // Has is true when Printer.IndexOf finds part in data; any result from 0 up counts as
            // found.
            return Printer.IndexOf(data, part) >= 0;
        }

        private static bool Has(byte[] data, string text)
        {
            return Has(data, Encoding.Default.GetBytes(text));
        }

        [Fact]
        public void SelfTestPageCarriesTheModelSpecAndThePatternsAndEndsWithCutAndDrawers()
        {
            // Set before building, because PrintPageTest takes the model for the spec lines from
            // this static field.
            ReceiptPrintCmd.PrinterMod_Series = (uint)ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5830;
            List<byte[]> page = ReceiptPrintCmd.PrintPageTest(true, true, Language.GB2312TEST, Series.PRINTER58, false);
            byte[] all = All(page);

            // The first two frames and the last three are fixed in place, and everything between
            // them is searched by content.
            Assert.Equal(new byte[] { 0x1B, 0x40 }, page[0]);
            Assert.Equal(new byte[] { 0x1C, 0x26 }, page[1]);
            Assert.True(Has(all, "48毫米/行"));
            Assert.True(Has(all, "30毫米/秒"));
            Assert.True(Has(all, "DC 5V/3A"));
            Assert.True(Has(all, "Power Test"));
            // The power pattern on 58: 48 bytes wide, 10 rows.
            Assert.True(Has(all, 0x1D, 0x76, 0x30, 0x00, 48, 0x00, 0x0A, 0x00));
            Assert.Equal(new byte[] { 0x1D, 0x56, 0x30 }, page[page.Count - 3]);
            Assert.Equal(new byte[] { 0x1B, 0x70, 0x30, 0xFF, 0xFF }, page[page.Count - 2]);
            Assert.Equal(new byte[] { 0x1B, 0x70, 0x31, 0xFF, 0xFF }, page[page.Count - 1]);

            // The same builder for an 80 model with both flags false carries no power pattern.
            ReceiptPrintCmd.PrinterMod_Series = (uint)ReceiptPrintCmd.Printer_Mod.PRINT80.GP_A83I;
            byte[] page80 = All(ReceiptPrintCmd.PrintPageTest(false, false, Language.KOREANTEST, Series.PRINTER80, false));
            Assert.False(Has(page80, "Power Test"));

            // The English page knows the PRO5 as the Chinese one does.
            ReceiptPrintCmd.PrinterMod_Series = (uint)ReceiptPrintCmd.Printer_Mod.PRINT76.GP_PRO5;
            byte[] pro5 = All(ReceiptPrintCmd.PrintPageTest(false, false, Language.INTERTEST, Series.PRINTER76, false));
            Assert.True(Has(pro5, "4.5 lines/sec"));
        }

        [Fact]
        public void FontTestRowsFollowTheLanguageAndTheSeriesWidth()
        {
            ReceiptPrintCmd.PrinterMod_Series = (uint)ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7645;
            // The opening frames are fixed, followed by rows of 42 bytes, that is 21 two-byte
            // characters on the 76 series.
            List<byte[]> korean = ReceiptPrintCmd.FontTest(Language.KOREANTEST, Series.PRINTER76);
            Assert.Equal(new byte[] { 0x1C, 0x26 }, korean[0]);
            Assert.Equal(new byte[] { 0x1C, 0x43, 0x30 }, korean[1]);
            // 76 holds 42 half-width cells; Korean prints one row after the first.
            Assert.Equal(42, korean[2].Length);
            Assert.Equal(new byte[] { 0xB0, 0xA1, 0xB0, 0xA2 }, korean[4].Take(4).ToArray());
            Assert.Equal(6, korean.Count);

            // On 58 the GB characters start at frame 1, with no extra frame before them as Korean
            // has.
            List<byte[]> gb = ReceiptPrintCmd.FontTest(Language.GB2312TEST, Series.PRINTER58);
            Assert.Equal(new byte[] { 0xA1, 0xA1, 0xA1, 0xA2 }, gb[1].Take(4).ToArray());
            // Three rows: the first byte keeps rising across rows, the second once per row.
            Assert.Equal(new byte[] { 0xB0, 0xA1 }, gb[3].Take(2).ToArray());
            Assert.Equal(new byte[] { 0xC0, 0xA2 }, gb[5].Take(2).ToArray());

            // Rows on 80 are 48 bytes, 24 two-byte characters, starting at 0x24 0x21.
            List<byte[]> japanese = ReceiptPrintCmd.FontTest(Language.JANSTEST, Series.PRINTER80);
            Assert.Equal(48, japanese[1].Length);
            Assert.Equal(new byte[] { 0x24, 0x21, 0x24, 0x22 }, japanese[1].Take(4).ToArray());
        }

        [Fact]
        public void CodePageTablesSelectEachPageOfTheSeries()
        {
            ReceiptPrintCmd.PrinterMod_Series = (uint)ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7645;
            // The final true asks for the code page tables. Each listed page must both be selected
            // with 0x1B 0x74 and have its own heading.
            byte[] all76 = All(ReceiptPrintCmd.PrintPageTest(false, false, Language.INTERTEST, Series.PRINTER76, true));
            byte[] upper = Enumerable.Range(0x80, 64).Select(i => (byte)i).ToArray();
            foreach (byte page in new byte[] { 0, 5, 16, 22, 0xFF })
            {
                Assert.True(Has(all76, 0x1B, 0x74, page));
                Assert.True(Has(all76, "code page " + page + "\n"));
            }
            // Page 20 is not in the 76 list, so its heading must not appear.
            Assert.False(Has(all76, "code page 20\n"));
            // upper is 0x80 to 0xBF, 64 bytes, which must be found as one unbroken run.
            Assert.True(Has(all76, upper));

            List<byte[]> table80 = ReceiptPrintCmd.PrintDefaultPage(Series.PRINTER80, true);
            Assert.Equal(new byte[] { 0x1B, 0x40, 0x1C, 0x2E, 0x1B, 0x21, 0x00 }, table80[0]);
            // The second frame holds every upper byte, 0x80 to 0xFF in order, 128 bytes.
            Assert.Equal(Enumerable.Range(0x80, 0x80).Select(i => (byte)i).ToArray(), table80[1]);
            Assert.True(Has(All(table80), 0x1B, 0x21, 0x30));
        }

        [Fact]
        public void NvUploadSendsCountSizeInBytesOfEightDotsAndColumnMajorDots()
        {
            // The name is fixed, so each run overwrites the same temp file.
            string file = Path.Combine(Path.GetTempPath(), "nv_upload_test.bmp");
            using (Bitmap bmp = new Bitmap(10, 9))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                // The two dots, at (0,0) and (1,8), fall in different columns and in different
                // bytes of their columns.
                bmp.SetPixel(0, 0, Color.Black);
                bmp.SetPixel(1, 8, Color.Black);
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            List<byte[]> nv = ReceiptPrintCmd.sendNVStream(new[] { file });

            Assert.Equal(new byte[] { 0x1B, 0x40, 0x1C, 0x71, 1 }, nv[0]);
            // 10 x 9 is padded to 16 x 16: two bytes of eight dots each way.
            Assert.Equal(new byte[] { 2, 0, 2, 0 }, nv[1]);
            Assert.Equal(32, nv[2].Length);
            Assert.Equal(0x80, nv[2][0]);
            // Column 1 starts at byte 2; its dot 8 is the top bit of the next byte.
            Assert.Equal(0x80, nv[2][3]);
            // Only those two dots are set; every other of the 32 bytes is zero.
            Assert.Equal(2, nv[2].Count(b => b != 0));

            // Grey 100 on the left, 140 on the right, 8 x 4 dots: the threshold is the mean colour
            // of the real dots, 120, so only the left columns get their four dots.
            nv = ReceiptPrintCmd.sendNVStream(new[] { Pin58Tests.Bmp("g.bmp", 8, 4, -1, 100, 140) });
            // 8 x 4 pads to one unit, giving eight column bytes: columns 0 to 3 are 0xF0 for their
            // top four dots, and columns 4 to 7 are zero.
            Assert.Equal(new byte[] { 0xF0, 0xF0, 0xF0, 0xF0, 0, 0, 0, 0 }, nv[2]);

            // In the second frame of PrintNV(0x30, 3), the 3 comes before the 0x30, so the
            // arguments appear in reverse order.
            Assert.Equal(new byte[] { 0x1B, 0x61, 0x01, 0x1C, 0x70, 3, 0x30 }, ReceiptPrintCmd.PrintNV(0x30, 3)[1]);
        }

        [Fact]
        public void PinCheckWalksOneDotDownEachLine()
        {
            List<byte[]> pin = ReceiptPrintCmd.Check76Pin();
            Assert.Equal(new byte[] { 0x1B, 0x26, 0x02, 0x21, 0x29, 0x0A }, pin[1]);
            List<byte> lineStarts = new List<byte>();
            // The loop stops one short of the end so pin[i + 1] always exists. Each FF 80 frame
            // marks a line start, and the next frame's first byte is collected.
            for (int i = 2; i < pin.Count - 1; i++)
            {
                if (pin[i].SequenceEqual(new byte[] { 0xFF, 0x80 })) lineStarts.Add(pin[i + 1][0]);
            }
            // Eight lines, with the single set bit moving from 0x80 down to 0x01.
            Assert.Equal(new byte[] { 0x80, 0x40, 0x20, 0x10, 8, 4, 2, 1 }, lineStarts);
            byte[] all = All(pin);
            Assert.True(Has(all, 0x1B, 0x25, 0x00, 0x31, 0x1B, 0x25, 0x01, 0x20, 0x21, 0x20));
            Assert.True(Has(all, 0x1B, 0x25, 0x00, 0x39, 0x1B, 0x25, 0x01, 0x20, 0x29, 0x20));
        }

        [Fact]
        public void ConnectionTestLabelsDownloadTheEmbeddedLogoBeforeDrawingIt()
        {
            List<byte[]> label58 = LabelPrintCmd.ConnectTest(true);
            int logo = label58.FindIndex(b => Encoding.Default.GetString(b).StartsWith("DOWNLOAD \"Galrobex58.bmp\","));
            // The frame after the DOWNLOAD header is the raw image. The header's length field must
            // equal its size, and its first two bytes are BM.
            byte[] image = label58[logo + 1];
            Assert.Equal("DOWNLOAD \"Galrobex58.bmp\"," + image.Length + ",", Encoding.Default.GetString(label58[logo]));
            Assert.Equal((byte)'B', image[0]);
            Assert.Equal((byte)'M', image[1]);
            string rest = Encoding.Default.GetString(label58[logo + 2]);
            // The frame after the image draws it and also holds the QR code.
            Assert.StartsWith("PUTBMP 40,325,\"Galrobex58.bmp\"", rest);
            Assert.Contains("QRCODE", rest);
            // Frame 1 is encoded with big5, not Encoding.Default, so its bytes are compared
            // exactly.
            Assert.Equal(Encoding.GetEncoding("big5").GetBytes("TEXT 40,275,\"TST24.BF2\",0,1,1,\"big5繁體字測試123abc!@#\"\r\n"), label58[1]);
            // With false, no frame of the page contains a QR code.
            Assert.DoesNotContain("QRCODE", Encoding.Default.GetString(All(LabelPrintCmd.ConnectTest(false))));

            List<byte[]> label80 = LabelPrintCmd.Connect80Test(false, ReceiptPrintCmd.Capacity_A83I.NORMAL);
            Assert.Contains(label80, b => Encoding.Default.GetString(b).StartsWith("DOWNLOAD \"GALROBEX.BMP\","));
            string text80 = Encoding.Default.GetString(All(label80));
            // NORMAL gives an 88 mm label and MAX a 175 mm one.
            Assert.Contains("SIZE 80 mm,88 mm", text80);
            Assert.Contains("<BOX>", text80);
            Assert.Contains("SIZE 80 mm,175 mm", Encoding.Default.GetString(All(LabelPrintCmd.Connect80Test(true, ReceiptPrintCmd.Capacity_A83I.MAX))));
            // NULL yields exactly one frame, and it is empty.
            List<byte[]> none = LabelPrintCmd.Connect80Test(true, ReceiptPrintCmd.Capacity_A83I.NULL);
            Assert.Single(none);
            Assert.Empty(none[0]);
        }

        [Fact]
        public void LabelSetupCommands()
        {
            // SetSize and SetGap each wrap their line between CLS and SOUND 1,200, every line
            // ending in \r\n.
            Assert.Equal("CLS\r\nSIZE 60 mm,40 mm\r\nSOUND 1,200\r\n", Encoding.Default.GetString(LabelPrintCmd.SetSize(60, 40)[0]));
            Assert.Equal("CLS\r\nGAP 2 mm,1 mm\r\nSOUND 1,200\r\n", Encoding.Default.GetString(new LabelPrintCmd().SetGap(2, 1)[0]));
            string feed = Encoding.Default.GetString(LabelPrintCmd.GanMo()[0]);
            Assert.Contains("SIZE 58 mm,80 mm\r\nGAP 0 mm,0\r\n", feed);
            Assert.Contains("PRINT 4\r\n", feed);

            // RecoverySet returns the settings frame first and the USB switch as a separate second
            // frame.
            List<byte[]> factory = LabelPrintCmd.RecoverySet("58", "40", "2");
            string settings = Encoding.Default.GetString(factory[0]);
            Assert.StartsWith("CLS\r\nSIZE 58 mm,40 mm\r\nGAP 2 mm,0 mm\r\nSPEED 4\r\n", settings);
            Assert.EndsWith("SET KEY2 ON\r\n", settings);
            Assert.Equal("SET USB ON\r\n", Encoding.Default.GetString(factory[1]));

            // Mode 1 gives a binary frame with 0x55 for on and 0x33 for off, mode 2 gives a text
            // line, and mode 3 gives no bytes.
            Assert.Equal(new byte[] { 0x1F, 0x1B, 0x1F, 0x21, 0x55 }, LabelPrintCmd.SetUSBfuntion(1, true));
            Assert.Equal(new byte[] { 0x1F, 0x1B, 0x1F, 0x21, 0x33 }, LabelPrintCmd.SetUSBfuntion(1, false));
            Assert.Equal("SET USB OFF\r\n", Encoding.Default.GetString(LabelPrintCmd.SetUSBfuntion(2, false)));
            Assert.Empty(LabelPrintCmd.SetUSBfuntion(3, true));
        }
    }
}
