/*
 * Drives the main window on the 58 series panel and checks the exact bytes a Printer object
 * reports having got after each button. Each test opens its own Printer, then connects through
 * Open, sets controls through FormHost and asserts on printer.Got. Bmp writes real BMP files,
 * either fully dark on the left or dark in a single row, or two grey levels. The NV and watermark
 * tests feed these files to the code, and PrintCmdTests reuses Bmp. Bytes and Repeat build the
 * expected frames, including the zero padding that images are rounded up to.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrintCmd;
using Xunit;

namespace QuaveZa.Tests
{
    /// <summary>The 58 panel, the shared groups as they sit on it, the NV window and the watermark.</summary>
    public class Pin58Tests
    {
        /// <summary>
        /// Every test here creates its Printer before calling this, so the TCP connection is made
        /// with that Printer already in place.
        /// </summary>
        private static FormHost Open()
        {
            FormHost host = new FormHost();
            host.SelectNode("泽诺58系列");
            host.ConnectTcp();
            return host;
        }

        /// <summary>
        /// A BMP of w x h dots in a new temp folder, its left half black (only in row onlyRow when
        /// given) and the rest white, or the grey levels dark and light.
        /// </summary>
        internal static string Bmp(string name, int w, int h, int onlyRow = -1, int dark = 0, int light = 255)
        {
            // A fresh GUID folder per call means two images of the same name, such as the g.bmp
            // made here and in PrintCmdTests, never overwrite each other.
            string dir = Path.Combine(Path.GetTempPath(), "Pin58Tests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    // The whole image starts at the light level, which is white with the defaults.
                    g.Clear(Color.FromArgb(light, light, light));
                    // The rectangle spans x from 0 to w / 2 and either every row (onlyRow below 0
                    // gives top 0 and height h) or only row onlyRow. For Bmp("a.bmp", 16, 8, 2)
                    // that is dots 0 to 7 of row 2. With an odd w, the integer division leaves the
                    // middle column light.
                    using (Brush brush = new SolidBrush(Color.FromArgb(dark, dark, dark)))
                        g.FillRectangle(brush, 0, Math.Max(onlyRow, 0), w / 2, onlyRow < 0 ? h : 1);
                }
                b.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// Flattens byte arrays and single numbers into one expected sequence in order. Each number
        /// goes through Convert.ToByte, so a value outside 0 to 255 throws OverflowException rather
        /// than wrapping.
        /// </summary>
        private static byte[] Bytes(params object[] parts)
        {
            return parts.SelectMany(p => p is byte[] ? (byte[])p : new[] { Convert.ToByte(p) }).ToArray();
        }

        private static byte[] Repeat(byte b, int n)
        {
            return Enumerable.Repeat(b, n).ToArray();
        }

        /// <summary>
        /// Index 1 in language mode yields one fixed frame. After the model box is switched to
        /// GP-58L, the same button builds a different, longer frame, so the model choice decides
        /// which command is sent.
        /// </summary>
        [Fact]
        public void LanguageModeSendsTheIndexOrTheGp58LCommand()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                host.Select("cbLanguageSet", 1);
                host.Click("btLanguageSet");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0xFE, 0x01, 0x0A));
                // Array.IndexOf locates the model by name in Str58Mods, so the test follows the
                // list order rather than a fixed index; a name not in the list would give -1.
                host.Select("cbPrinterMod", Array.IndexOf(ReceiptPrintCmd.Str58Mods, "GP-58L"));
                host.Click("btLanguageSet");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x94, 0x05, 0x06, 0x07, 0x08, 0x09, 0x01, 0x34));
            }
        }

        /// <summary>
        /// Each download clears or refills the list first, so the count byte in the frame equals
        /// the number of files listed.
        /// </summary>
        [Fact]
        public void NvWindowDownloadsTheChosenBmpFilesAndPrintsAStoredImage()
        {
            string first = Bmp("a.bmp", 16, 8, 2);
            string second = Bmp("b.bmp", 8, 16);
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                host.Click("btNVloge");
                // The NV button opens an owned window; Single fails if there is none or more than
                // one NVlogoSet.
                NVlogoSet nv = host.Ui(() => host.Form.OwnedForms.OfType<NVlogoSet>().Single());
                // Files are added to the list directly, with no dialog, and their order in the
                // list is their order in the frame.
                host.Ui(() => FormHost.Field<ListBox>(nv, "lbFiles").Items.AddRange(new object[] { first, second }));
                // The match ends at the second image's header, 1, 0, 2, 0 for the 8 x 16 file, so
                // its dot data is not checked.
                host.Ui(() => FormHost.Field<Button>(nv, "btDownloadNV").PerformClick());
                // Two images; the first is 2 x 1 units of 8 dots, stored column by column, its
                // black dot 2 of each left column in bit 0x20.
                Assert.True(printer.Got(Bytes(0x1b, 0x40, 0x1c, 0x71, 2, 2, 0, 1, 0, Repeat(0x20, 8), Repeat(0, 8), 1, 0, 2, 0)));

                // Grey 100 left of grey 140, 4 x 4 dots: the threshold is the mean colour of the
                // real dots, 120, so the two left columns get their four dots.
                host.Ui(() => FormHost.Field<ListBox>(nv, "lbFiles").Items.Clear());
                // The 4 x 4 file is padded to one unit of 8 x 8 dots: eight column bytes, the
                // first two 0xF0 for the four dark rows of columns 0 and 1, and six zero bytes.
                host.Ui(() => FormHost.Field<ListBox>(nv, "lbFiles").Items.Add(Bmp("g.bmp", 4, 4, -1, 100, 140)));
                host.Ui(() => FormHost.Field<Button>(nv, "btDownloadNV").PerformClick());
                Assert.True(printer.Got(Bytes(0x1b, 0x40, 0x1c, 0x71, 1, 1, 0, 1, 0, 0xF0, 0xF0, Repeat(0, 6))));

                // Index 2 and mode 3 show up as 2, 3 after 0x1c 0x70. The 1 after 0x1b 0x61 and
                // the closing 10 are not set by these controls.
                host.Ui(() => FormHost.Field<NumericUpDown>(nv, "nudNVIndex").Value = 2);
                host.Ui(() => FormHost.Field<ComboBox>(nv, "cbNVMode").SelectedIndex = 3);
                host.Ui(() => FormHost.Field<Button>(nv, "btPrintNV").PerformClick());
                Assert.True(printer.Got(0x1b, 0x40, 0x1b, 0x61, 1, 0x1c, 0x70, 2, 3, 10));
            }
        }

        [Fact]
        public void FontTestPrintsTheChosenLanguage()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // Index 1 (BIG5) needs StrConv, which Mono lacks.
                byte[][] expected =
                {
                    new byte[] { 0x1C, 0x26, 0xA1, 0xA1, 0xA1, 0xA2 },
                    null,
                    new byte[] { 0x1C, 0x26, 0x1C, 0x43, 0x30 },
                    new byte[] { 0x1C, 0x26, 0x24, 0x21, 0x24, 0x22 },
                    new byte[] { 0xFE, 0xFF, 0x1C, 0x26, 0x0A },
                };
                // Index 1 is left out, so its null entry is never passed to Got; expected is
                // indexed by combo position, which is why the gap stays.
                foreach (int i in new[] { 0, 2, 3, 4 })
                {
                    host.Select("cb_FontPrintTEST", i);
                    host.Click("btn_FontPrintTEST");
                    Assert.True(printer.Got(expected[i]), "index " + i);
                }
            }
        }

        [Fact]
        public void DensityHasTwoChoicesOrTenLevels()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // In two-choice mode, index 1 sends 0x33 as the level byte.
                host.Select("cb_PrintDensity", 1);
                host.Click("btn_PrintDensity");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x41, 0x04, 0x06, 0x07, 0x33, 0x0a));

                CheckBox levels = host.Find<CheckBox>("cbx_PrintDensity");
                // Checking the box refills the combo with ten entries, and in that mode the chosen
                // index, 7, is itself the level byte.
                host.Ui(() => levels.Checked = true);
                Assert.Equal(10, host.Ui(() => host.Find<ComboBox>("cb_PrintDensity").Items.Count));
                host.Select("cb_PrintDensity", 7);
                host.Click("btn_PrintDensity");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x41, 0x04, 0x06, 0x07, 0x07, 0x0a));
            }
        }

        [Fact]
        public void VoiceSwitchTestDrawerAndSinglePrompts()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // Index 1 of the voice switch sends 0x88 as its value byte.
                host.Select("cb_VoiceSwitchSet", 1);
                host.Click("btn_VoiceSwitchSet");
                Assert.True(printer.Got(0x1b, 0x40, 0x1f, 0x1b, 0x1f, 0x55, 0x08, 0x09, 0xa0, 0x88, 0x0a));

                // Index 0 plays all six prompts.
                host.Click("btn_VoiceTest");
                Assert.True(printer.Got(0x1b, 0x40, 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x11, 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x22));
                // The check starts mid-frame at 0xa0 0x99, the end of the fifth prompt, and runs
                // through the whole sixth frame for 0xaa.
                Assert.True(printer.Got(0xa0, 0x99, 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0xaa));
                // A single prompt at index 2 sends one frame whose value is 0x44.
                host.Select("cb_VoiceTest", 2);
                host.Click("btn_VoiceTest");
                Assert.True(printer.Got(0x1b, 0x40, 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x44));

                // With no selection made, the drawer switch sends its default value, 0x66.
                host.Click("btn_DrawerVoiceSwitchSet");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x57, 0x08, 0x09, 0xa0, 0x66, 0x0a));

                CheckBox second = host.Find<CheckBox>("checkBox2");
                CheckBox sixth = host.Find<CheckBox>("checkBox6");
                // Clearing boxes 2 and 6, with the rest as they were, makes the single-prompt
                // frame end in 0x89, 0x01.
                host.Ui(() => { second.Checked = false; sixth.Checked = false; });
                host.Click("btn_SingleVoiceSwitch");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x58, 0x08, 0x09, 0xa0, 0x89, 0x01));
            }
        }

        [Fact]
        public void BeeperAndBluetoothHighSpeed()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // Beep index 1 becomes the closing 0x02. High speed takes no choice and always
                // ends in 0xaa.
                host.Select("cBoxSetBeep", 1);
                host.Click("btSetBeep");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0xa1, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x02));
                host.Click("btn_HighSpeed");
                Assert.True(printer.Got(0x1f, 0x1B, 0x1f, 0xB2, 0x02, 0x03, 0x04, 0xaa));
            }
        }

        [Fact]
        public void WatermarkDownloadChecksTheLineAndSetsTheDensity()
        {
            string bmp = Bmp("w.bmp", 16, 8);
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // The path goes straight into the text box, so no file dialog is involved.
                host.SetText("tbx_WaterMarkFileName", bmp);
                host.Select("cbx_DownloadWaterMark", 2);
                host.Click("btn_DownloadWaterMark");
                // Size 16 + 7, spacing 300, right aligned at 48 - 2, 2 bytes x 8 dots, rows of FF 00.
                Assert.True(printer.Got(Bytes(0x1B, 0x40, 0x1F, 0x1B, 0x1F, 0x20, 0x10, 0x01, 0x20, 0x02,
                    23, 0, 0, 0, 0x2C, 0x01, 46, 2, 0, 8, 0, 0xFF, 0, 0xFF, 0)));

                // Start 47 plus the 2-byte width of w.bmp runs past the 48-byte line implied by
                // the first frame, so the download is refused with a message. The later 4-dot
                // image is 1 byte wide and fits, since 47 + 1 = 48.
                host.Select("cbx_DownloadWaterMark", 3);
                NumericUpDown start = host.Find<NumericUpDown>("nud_WaterMarkStartPoint");
                host.Ui(() => start.Value = 47);
                Button download = host.Find<Button>("btn_DownloadWaterMark");
                Assert.Equal("水印超出打印范围", host.ExpectMessage(() => download.PerformClick()));

                // Grey 100 left of grey 140, 4 x 2 dots, at 47: the two left dots of each real row
                // are below their mean colour, 120.
                host.SetText("tbx_WaterMarkFileName", Bmp("g.bmp", 4, 2, -1, 100, 140));
                host.Click("btn_DownloadWaterMark");
                // The match begins at the start byte 47. Then come 1, 0 for one byte wide and 8, 0
                // for eight rows after padding the 2 real rows. The real rows are 0xC0 each and
                // the six padded rows are zero.
                Assert.True(printer.Got(Bytes(47, 1, 0, 8, 0, 0xC0, 0xC0, Repeat(0, 6))));

                // Density index 5 goes out unchanged as the level byte.
                host.Select("cb_WatermarkDensity", 5);
                host.Click("btn_WatermarkDensity");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x44, 0x04, 0x06, 0x07, 0x05, 0x0A));
            }
        }

        [Fact]
        public void StatusGroupQueriesPort4000AndShowsTheDecodedState()
        {
            // This second Printer, on port 4000, answers the query with the three given bytes, and
            // the query is expected there rather than on the main Printer.
            using (Printer printer = new Printer())
            using (Printer status = new Printer(4000, new byte[] { 0x54, 0x00, 0x0F }))
            using (FormHost host = Open())
            {
                host.Click("btCheckState");
                Assert.True(status.Got(0x1b, 0x76));
                Label state = host.Find<Label>("lbCheckState");
                // The label is filled only after the reply arrives, so WaitFor polls it instead of
                // reading once. On failure the assert shows the last text seen.
                Assert.True(FormHost.WaitFor(() => host.Ui(() => state.Text).Contains("打印机缺纸")), host.Ui(() => state.Text));
            }
        }

        [Fact]
        public void DefaultCodePageIsSetAndPrinted()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // Index 11 of the page box sends 0x10.
                host.Select("cbDefaultPage", 11);
                host.Click("btSetDefaultPage");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0xff, 0x10, 0x0a));
                // After its prefix, the printed page counts up from 0x00, 0x01, 0x02.
                host.Click("btPrintDefaultPage");
                Assert.True(printer.Got(0x1c, 0x2e, 0x1b, 0x4d, 0x00, 0x00, 0x01, 0x02));
            }
        }

        [Fact]
        public void TestGroupPrintsTheWidthCutsAndOpensTheDrawer()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // A width of 10 gives a run of ten 0x48 between line feeds, and the trailing 0x0A,
                // 0x48 shows a further row follows.
                host.SetText("tbPrintWidth", "10");
                host.Click("btPrintTest");
                Assert.True(printer.Got(Bytes(0x0A, Repeat(0x48, 10), 0x0A, 0x48)));
                host.Select("cbCutMode", 1);
                host.Click("btCutPaper");
                // Cut index 1 ends in 0x31. Cash box index 1 also gives 0x31, then 25, 250 and
                // 0x0d.
                Assert.True(printer.Got(0x1d, 0x56, 0x31));
                host.Select("cbCashBox", 1);
                host.Click("btOpenCash");
                Assert.True(printer.Got(0x1b, 0x70, 0x31, 25, 250, 0x0d));
            }
        }

        [Fact]
        public void UsbStringGroupSendsTheBinarySwitch()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                CheckBox any = host.Find<CheckBox>("cbxUSBSerial");
                // Checked sends 0x55, the same frame that LabelPrintCmd.SetUSBfuntion(1, true)
                // returns in PrintCmdTests.
                host.Ui(() => any.Checked = true);
                host.Click("btUSBSerial");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x21, 0x55));
            }
        }

        [Fact]
        public void EthernetSetsARandomMacAndTheAddresses()
        {
            using (Printer printer = new Printer())
            using (FormHost host = Open())
            {
                // The button fills the box with a MAC whose first three parts are fixed and whose
                // last three are random.
                host.Click("btAutoSetID");
                string mac = host.Ui(() => host.Find<TextBox>("tbAutoSetID").Text);
                Assert.Matches("^0-47-50(-[0-9A-F]{2}){3}$", mac);
                // The random parts are parsed back from the box as hex and must end the frame, so
                // the check holds whatever values were drawn.
                byte[] random = mac.Split('-').Skip(3).Select(x => Convert.ToByte(x, 16)).ToArray();
                Assert.True(printer.Got(Bytes(0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x44, 0x00, 0x47, 0x50, random)));

                // The first part is capped at 233 and a last part of 0 becomes 1. The main window has
                // boxes of the same names, so these are taken from the panel.
                Pin58UserSet panel = FormHost.Field<Pin58UserSet>(host.Form, "Pin58Control");
                TextBox first = host.Ui(() => (TextBox)panel.Controls.Find("tbIPaddresss1", true)[0]);
                TextBox last = host.Ui(() => (TextBox)panel.Controls.Find("tbIPaddresss4", true)[0]);
                // The two middle boxes are not touched and still send 168 and 1.
                host.Ui(() => { first.Text = "250"; last.Text = "0"; });
                host.Click("btSetIP");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x50, 233, 168, 1, 1));
                // Mask and route are sent from their untouched boxes as they stand.
                host.Click("btSetMask");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x45, 255, 255, 255, 0));
                host.Click("btSetRoute");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x46, 192, 168, 1, 1));

                // An empty box sends nothing and leaves its button usable.
                foreach (string[] pair in new[] { new[] { "tbIPaddresss1", "btSetIP" }, new[] { "tbRoute1", "btSetRoute" }, new[] { "Mask1", "btSetMask" } })
                {
                    // Controls.Find with true searches the panel's nested groups, and [0] takes
                    // the first match.
                    Control box = host.Ui(() => panel.Controls.Find(pair[0], true)[0]);
                    Button button = host.Ui(() => (Button)panel.Controls.Find(pair[1], true)[0]);
                    host.Ui(() => box.Text = "");
                    // The received length is taken before the click; an equal length afterwards
                    // means the empty box sent nothing.
                    int before = printer.Received.Length;
                    Assert.Equal("请输入0-255的数字", host.ExpectMessage(() => button.PerformClick()));
                    Assert.Equal(before, printer.Received.Length);
                    // The button must still be enabled after the message, so a refused click does
                    // not leave it disabled.
                    Assert.True(host.Ui(() => button.Enabled));
                }
            }
        }
    }
}
