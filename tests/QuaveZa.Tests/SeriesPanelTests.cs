/*
 * Drives the main window to check that each top node of the printer tree places its series panel
 * and highlights the group a child node names. It also checks that the 76, 80 and receipt-label
 * panels send the expected frames to a Printer. Tests that read a file pick it through the real
 * file dialog: ChooseFile starts a background thread before the click, which waits for the dialog,
 * fills in the path and presses open on the dialog's thread. TempFile writes the bytes the dialog
 * is then pointed at. Refusal tests take the message from ExpectMessage and end with
 * printer.Silent(), so nothing may have been sent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuaveZa.Tests
{
    /// <summary>The tree, and the 76, 80 and receipt-label panels as it opens them.</summary>
    public class SeriesPanelTests
    {
        /// <summary>
        /// ASCII bytes for the text commands the label panel sends.
        /// </summary>
        private static byte[] A(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        private static byte[] Cat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        /// <summary>
        /// Answers the file dialog that the next click opens with path, as a user who types it and
        /// presses the open button.
        /// </summary>
        private static void ChooseFile(string path)
        {
            // The dialog only appears once the click runs, so this thread must already be waiting.
            // It is marked as a background thread so it cannot keep the process alive if the
            // dialog never comes.
            new Thread(() =>
            {
                Form dialog = null;
                // If WaitFor gives up, the thread returns without touching any dialog.
                if (!FormHost.WaitFor(() =>
                {
                    // Application.OpenForms can change while this thread enumerates it, which
                    // throws InvalidOperationException; the catch simply lets the next poll try
                    // again.
                    try { dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm"); }
                    catch (InvalidOperationException) { }
                    return dialog != null;
                })) return;
                // The dialog form keeps its FileDialog in the private field owner, and the name
                // box and open button are private fields of FileDialog, so all three are reached
                // by reflection with these flags.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // BeginInvoke runs the edits on the dialog's own UI thread, where its controls
                // must be changed.
                dialog.BeginInvoke(new MethodInvoker(() =>
                {
                    object fd = dialog.GetType().GetField("owner", flags).GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(fd)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(fd)).PerformClick();
                }));
            }) { IsBackground = true }.Start();
        }

        private static string TempFile(string name, byte[] data)
        {
            // All files share one qz-series folder, so a later file of the same name replaces an
            // earlier one.
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "qz-series")).FullName, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void SeriesNodesOpenTheirPanelsAndGroupNodesHighlightTheirGroups()
        {
            using (FormHost host = new FormHost())
            {
                TreeView tree = FormHost.Field<TreeView>(host.Form, "tVSelectPrinter");
                // Top nodes 0 to 3, in this order, must open these panel fields.
                string[] panels = { "Pin58Control", "Pin76Control", "Pin80Control", "Pin_R_L_Control" };
                for (int i = 0; i < panels.Length; i++)
                {
                    TreeNode series = host.Ui(() => tree.Nodes[i]);
                    host.Ui(() => tree.SelectedNode = series);
                    UserControl panel = FormHost.Field<UserControl>(host.Form, panels[i]);
                    // Selecting a series node puts its panel directly on the form at 200, 75.
                    Assert.True(host.Ui(() => panel.Parent == host.Form && panel.Location == new Point(200, 75)), panels[i]);
                    foreach (TreeNode node in host.Ui(() => series.Nodes.Cast<TreeNode>().ToList()))
                    {
                        host.Ui(() => tree.SelectedNode = node);
                        // Only the group that holds the node's text is lit, and the panel scrolls it into view.
                        Control[] lit = host.Ui(() => panel.Controls.Cast<Control>().Where(c => c.Enabled && c.ForeColor == Color.DarkRed).ToArray());
                        // A group holds the node text if its own caption or one of its child
                        // controls matches it. Top and Bottom within ClientSize show that it is in
                        // view.
                        Assert.True(lit.Length == 1 && host.Ui(() => (lit[0].Text == node.Text || lit[0].Controls.Cast<Control>().Any(c => c.Text == node.Text))
                            && lit[0].Top >= 0 && lit[0].Bottom <= panel.ClientSize.Height), node.Text);
                    }
                }
            }
        }

        [Fact]
        public void Pin76SetsItsPositionsAndPrintsItsTests()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺76系列");
                host.ConnectTcp();
                // 10 mm / 0.176 = 56.8 steps; 50 mm = 284 = 1 * 256 + 28. 0x4c sends GS T first.
                host.SetText("tbBegin", "10");
                host.Click("btBegin");
                // The byte after 0, 1 or 2 selects the position, and the step count follows with
                // its low byte first.
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 0x28, 0x46, 4, 0, 1, 0, 57, 0));
                host.SetText("tbBlackmark", "50");
                host.Click("btBlackmark");
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 0x28, 0x46, 4, 0, 2, 0, 28, 1));
                // Without the cutter the position test ends in 12, 13. With it, 0x56 0x30 takes
                // the place of 12.
                host.Click("btPositionTest");
                // 开始打印 in code page 936, the ANSI code page of Chinese Windows (the tests run in zh_CN.GBK).
                Assert.True(printer.Got(0xBF, 0xAA, 0xCA, 0xBC, 0xB4, 0xF2, 0xD3, 0xA1, 10));
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 12, 13));
                CheckBox cutter = host.Find<CheckBox>("cbCutter");
                host.Ui(() => cutter.Checked = true);
                host.Click("btPositionTest");
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 0x56, 0x30, 13));
                host.Click("btCheck76Pin");
                // The pin check sends a heading and a line feed before the pattern frame that
                // Check76Pin returns.
                Assert.True(printer.Got(0xB4, 0xF2, 0xD3, 0xA1, 0xD5, 0xEB, 0xBC, 0xEC, 0xB2, 0xE2, 0x0A, 0x1B, 0x26, 0x02, 0x21, 0x29, 0x0A));
            }
        }

        [Fact]
        public void Pin80SendsItsSettings()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺80系列");
                host.ConnectTcp();
                host.Select("cbEndReprint", 1);
                host.Click("btEndReprint");
                // End reprint index 1 gives 0x33, and the mark switch has no choice and sends
                // 0x44.
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0xf4, 0x11, 0x22, 0x33, 0x33));
                host.Click("btOpenMart");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x80, 0x04, 0x05, 0x06, 0x44));
                host.SetText("tbMartMaxLength", "100");
                host.Click("btMartMaxLength");
                // 100 mm at 0.125 mm per step is 800 = 3 * 256 + 32, sent low byte first as 0x20,
                // 0x03.
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x81, 0x04, 0x05, 0x06, 0x20, 0x03));
                host.SetText("tbMartMaxWidth", "30");
                host.Click("btMartMaxWidth");
                // 30 mm is 240 steps, sent as 240, 0.
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x82, 0x04, 0x05, 0x06, 240, 0));
                host.Click("btn_PrintDensity");
                // The untouched density sends 5.
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x41, 0x04, 0x06, 0x07, 5, 0x0A));
                host.Select("cb_VoiceTest", 15);
                host.Click("btn_VoiceTest");
                // Voice index 15 gives 0xB4. The untouched voice switch sends 0x66, and drawer
                // index 1 sends 0x88.
                Assert.True(printer.Got(0x1B, 0x40, 0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xB4));
                host.Click("btn_VoiceSwitchSet");
                Assert.True(printer.Got(0x1B, 0x40, 0x1F, 0x1B, 0x1F, 0x55, 0x08, 0x09, 0xA0, 0x66, 0x0A));
                host.Select("cb_DrawerVoiceSwitchSet", 1);
                host.Click("btn_DrawerVoiceSwitchSet");
                Assert.True(printer.Got(0x1B, 0x40, 0x1F, 0x1B, 0x1F, 0x57, 0x08, 0x09, 0xA0, 0x88, 0x0A));
            }
        }

        [Fact]
        public void Pin80SetsMarkOffsetsAndFeedsToTheNextStart()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺80系列");
                host.ConnectTcp();
                // Model 80 counts 0.125 mm steps: 10 mm = 80, 50 mm = 400 = 1 * 256 + 144.
                host.SetText("tbCheckMarkGo", "10");
                host.Click("btCheckMarkGo");
                Assert.True(printer.Got(0x1d, 0x28, 0x46, 4, 0, 1, 0, 80, 0));
                host.SetText("tbCheckMarkBack", "10");
                host.Click("btCheckMarkBack");
                // Check and cut share the step count. The sixth byte is 1 for the check mark and 2
                // for the cut mark, and the seventh is 0 for go and 1 for back.
                Assert.True(printer.Got(0x1d, 0x28, 0x46, 4, 0, 1, 1, 80, 0));
                host.SetText("tbCutMarkGo", "10");
                host.Click("btCutMarkGo");
                Assert.True(printer.Got(0x1d, 0x28, 0x46, 4, 0, 2, 0, 80, 0));
                host.SetText("tbCutMarkBack", "50");
                host.Click("btCutMarkBack");
                Assert.True(printer.Got(0x1d, 0x28, 0x46, 4, 0, 2, 1, 144, 1));
                host.Click("btPrintGoNext");
                // No text comes before these. Go-next ends in 12, 13, and its cut variant in 0x56,
                // 0x30, 13.
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 12, 13));
                host.Click("btPrintGoNextCut");
                Assert.True(printer.Got(0x1d, 0x54, 0x1d, 0x56, 0x30, 13));
            }
        }

        [Fact]
        public void Pin80RangesAndEmptyOffsetsShowTheirMessageAndSendNothing()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺80系列");
                host.ConnectTcp();
                // 501 is one above the 50 to 500 range named in the message, and 2 below is one
                // under 3.
                host.SetText("tbMartMaxLength", "501");
                Button length = host.Find<Button>("btMartMaxLength");
                Assert.Equal("黑标纸票长范围为50-500毫米", host.ExpectMessage(() => length.PerformClick()));
                host.SetText("tbMartMaxWidth", "2");
                Button width = host.Find<Button>("btMartMaxWidth");
                Assert.Equal("黑标纸票宽度范围为3-30毫米", host.ExpectMessage(() => width.PerformClick()));
                foreach (string offset in new[] { "CheckMarkGo", "CheckMarkBack", "CutMarkGo", "CutMarkBack" })
                {
                    // An empty offset box brings up the number prompt and leaves its button
                    // enabled.
                    host.SetText("tb" + offset, "");
                    Button button = host.Find<Button>("bt" + offset);
                    Assert.Equal("请输入数字", host.ExpectMessage(() => button.PerformClick()));
                    Assert.True(host.Ui(() => button.Enabled));
                }
                // Silent after all the refusals means none of them sent a byte.
                Assert.True(printer.Silent());
            }
        }

        [Fact]
        public void ReceiptLabelSendsItsSwitchFrames()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺票据标签系列");
                host.ConnectTcp();
                host.Click("btn_SelfTest");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x93, 0x10, 0x11, 0x12, 0x15, 0x16, 0x17, 0x10, 0x00));
                // Cut off, BIG5 and 115200 make DIP1 0x6E; 32 cpl with cutter/drawer make DIP2 0xAF.
                CheckBox cut = host.Find<CheckBox>("checkBox_Cut");
                RadioButton big5 = host.Find<RadioButton>("rb_BIG5");
                RadioButton baud = host.Find<RadioButton>("rb_115200bps");
                RadioButton cpl32 = host.Find<RadioButton>("rb_32cpl");
                CheckBox drawer = host.Find<CheckBox>("cb_Cutter_Drawer");
                // Set together in one Ui call, so both DIP frames are built from the same state.
                host.Ui(() => { cut.Checked = false; big5.Checked = true; baud.Checked = true; cpl32.Checked = true; drawer.Checked = true; });
                host.Click("btFunctionSet_DIP1");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0xA3, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x6E, 0x0A));
                host.Click("btFunctionSet_DIP2");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0xA4, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0xAF, 0x0A));
                // These buttons send their untouched defaults, 0x33 for the mode and 0x55 for each
                // USB switch.
                host.Click("btn_PrinterMod");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0xFC, 0x01, 0x02, 0x03, 0x33, 0x0A));
                host.Click("btn_DisplayUSBdisk");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x23, 0x55, 0x0A));
                host.Click("btn_USBChar");
                Assert.True(printer.Got(0x1F, 0x1B, 0x1F, 0x21, 0x55, 0x0A));
                // SetDoubleHeight puts 0x01 in bytes 9 and 11 of the frame, and button1 sends
                // zeros in the same places.
                host.Click("SetDoubleHeight");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0xB3, 0x02, 0x03, 0x04, 0x00, 0x01, 0x00, 0x01));
                host.Click("button1");
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0xB3, 0x02, 0x03, 0x04, 0x00, 0x00, 0x00, 0x00));
            }
        }

        [Fact]
        public void ReceiptLabelSendsItsLabelSettings()
        {
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺票据标签系列");
                host.ConnectTcp();
                host.SetText("tbSizeW", "60");
                host.SetText("tbSizeL", "40");
                host.SetText("tbGap1", "2");
                host.Select("cbSpeed", 1);
                host.SetText("tbDensity", "8");
                // The page frame joins its lines with \n, while the SET commands below end in
                // \r\n. Speed index 1 is written as 2.0, and the density text is copied as typed.
                host.Click("btPageSet");
                Assert.True(printer.Got(A("SIZE 60 mm,40 mm\nGAP 2 mm,0 mm\nSPEED 2.0\nDENSITY 8\nDIRECTION 0\nSET TEAR ON\nSET PEEL OFF\n")));
                host.Click("btSetLabelReset");
                Assert.True(printer.Got(A("SET LABEL_RESET ON\r\n")));
                // Level 3 and adjust mode 0 come from untouched defaults.
                host.Click("btSetLabelLevel");
                Assert.True(printer.Got(A("SET LABEL_LEVEL 3\r\n")));
                host.Select("cbLeftSpace", 2);
                host.Click("btSetLeftSpace");
                Assert.True(printer.Got(A("SET LEFT_SPACE 2\r\n")));
                host.Click("btSetAjustMode");
                Assert.True(printer.Got(A("SET ADJUST_MODE 0\r\n")));
                host.SetText("tbVID", "0471");
                host.SetText("tbPID", "0055");
                host.Click("btSetVIDPID");
                // Each four-digit hex value goes out as two bytes, high first: 0471 gives 0x04,
                // 0x71, and 0055 gives 0x00, 0x55.
                Assert.True(printer.Got(0x1f, 0x1b, 0x1f, 0x24, 0x04, 0x06, 0x07, 0x04, 0x71, 0x00, 0x55));
                RadioButton tsc = host.Find<RadioButton>("rbTSC");
                // With TSC chosen, the same button sends a text command with both values written
                // in 0x form.
                host.Ui(() => tsc.Checked = true);
                host.Click("btSetVIDPID");
                Assert.True(printer.Got(A("SET USB_VID_PID 0x0471 0x0055\r\n")));
            }
        }

        [Fact]
        public void ReceiptLabelDownloadsTheChosenPcxAndBmp()
        {
            // PCX: Xmax 383 gives width 47, Ymax 399 gives height 49, so the label is 49 + 3 mm.
            byte[] pcx = new byte[128];
            // Byte 0 is 10, the byte the download checks for PCX. Bytes 8 to 11 hold Xmax and Ymax
            // low byte first, 0x017F and 0x018F.
            pcx[0] = 10; pcx[8] = 0x7F; pcx[9] = 1; pcx[10] = 0x8F; pcx[11] = 1;
            // 1-bit BMP, 16 x 8: the label is 8 / 8 + 3 mm.
            byte[] bmp = new byte[94];
            // Offsets 18, 22 and 28 are the BMP header's width, height and bits-per-pixel fields;
            // the rest of the 94 bytes stays zero.
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M'; bmp[18] = 16; bmp[22] = 8; bmp[28] = 1;
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺票据标签系列");
                host.ConnectTcp();
                // ChooseFile must run before the click so its thread is already waiting when the
                // dialog opens.
                ChooseFile(TempFile("logo.pcx", pcx));
                host.Click("btDownloadPCX");
                // The download is the quoted name, the byte count and the raw file, followed by a
                // label that prints it.
                Assert.True(printer.Got(Cat(A("DOWNLOAD F,\"logo.pcx\",128,"), pcx,
                    A("SIZE 80 mm,52 mm\nGAP 0 mm\nCLS\nTEXT 50,0,\"4\",0,1,1,\"PCX IN FLASH\"\nPUTPCX 50,20,\"logo.pcx\"\nPRINT 1\nFEED 200\n"))));
                ChooseFile(TempFile("logo.bmp", bmp));
                host.Click("btDownloadBMP");
                Assert.True(printer.Got(Cat(A("DOWNLOAD F,\"logo.bmp\",94,"), bmp,
                    A("CLS\nSIZE 80 mm,4 mm\nPUTBMP 50,20,\"logo.bmp\"\nPRINT 1\nFEED 200\n"))));
            }
        }

        [Fact]
        public void ReceiptLabelChecksShowTheirMessageAndSendNothing()
        {
            // 102401 is one byte over 100 KB, which is 102400. Byte 0 is 10, so the file passes as
            // PCX and is refused for its size.
            byte[] big = new byte[102401];
            big[0] = 10;
            byte[] bigBmp = new byte[102401];
            // The same for BMP: it has BM and 1 bit per pixel, so only its size is refused.
            bigBmp[0] = (byte)'B'; bigBmp[1] = (byte)'M'; bigBmp[28] = 1;
            byte[] colour = new byte[94];
            // 24 bits per pixel fails the one-bit check.
            colour[0] = (byte)'B'; colour[1] = (byte)'M'; colour[28] = 24;
            // Each tuple holds the button, the file name, the contents and the expected message;
            // the all-zero a.pcx and a.bmp fail the format checks.
            var files = new[]
            {
                Tuple.Create("btDownloadPCX", "a.pcx", new byte[128], "所选a.pcx文件不是PCX格式"),
                Tuple.Create("btDownloadPCX", "big.pcx", big, "所选big.pcx文件大于100KB"),
                Tuple.Create("btDownloadBMP", "a.bmp", new byte[94], "a.bmp文件格式不支持"),
                Tuple.Create("btDownloadBMP", "colour.bmp", colour, "只支持1位单色位图,colour.bmp文件不支持"),
                Tuple.Create("btDownloadBMP", "big.bmp", bigBmp, "所选big.bmp文件大于100KB"),
            };
            using (Printer printer = new Printer())
            using (FormHost host = new FormHost())
            {
                host.SelectNode("泽诺票据标签系列");
                host.ConnectTcp();
                // A three-digit VID is refused with a message before anything is sent.
                host.SetText("tbVID", "047");
                host.SetText("tbPID", "0055");
                Button vidpid = host.Find<Button>("btSetVIDPID");
                Assert.Equal("invalid value", host.ExpectMessage(() => vidpid.PerformClick()));
                foreach (var f in files)
                {
                    ChooseFile(TempFile(f.Item2, f.Item3));
                    Button b = host.Find<Button>(f.Item1);
                    Assert.Equal(f.Item4, host.ExpectMessage(() => b.PerformClick()));
                }
                // Silent covers the VID refusal and all five refused files.
                Assert.True(printer.Silent());
            }
        }
    }
}
