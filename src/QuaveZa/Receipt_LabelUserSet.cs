/*
 * Builds printer setup commands from this control's check boxes, radio buttons, combo boxes and
 * text boxes, and sends them to the printer through the QuaveZa form that hosts it. Each button's
 * Click handler reads the controls and builds either a raw byte packet (a fixed byte prefix plus
 * setting bytes) or lines of text commands. It hands them to small wrappers that forward to the
 * host form, always between a StartPrinter call and an EndPrinter call. The two image handlers
 * read a file the user picks and check its header. They send a DOWNLOAD line followed by the
 * file's raw bytes, then print commands that refer to the stored file by name.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace QuaveZa
{
    public class Receipt_LabelUserSet : UserControl
    {
        /// <summary>
        /// Host form that every send is forwarded to; it is set only by the ParentChanged handler
        /// and is not checked for null before use.
        /// </summary>
        private QuaveZa fm;

        /// <summary>
        /// Width and height replace the size taken from the resources only when they are positive,
        /// so passing 0 keeps that size.
        /// </summary>
        public Receipt_LabelUserSet(int width, int height)
        {
            InitializeComponent();
            // These indexes must be set after InitializeComponent, because the Items lists are
            // filled there and an index set earlier would be out of range. Index 3 is valid for
            // cbLabelLevel's five items, and index 0 is valid for cbLeftSpace's ten.
            cbLabelLevel.SelectedIndex = 3;
            cbLeftSpace.SelectedIndex = 0;
            if (width > 0) this.Width = width;
            if (height > 0) this.Height = height;
        }

        private void Receipt_LabelUserSet_ParentChanged(object sender, EventArgs e)
        {
            // All sends go through fm, so the control must sit on a QuaveZa form before any
            // button is used. The cast throws if the host form is another type, and fm is null
            // while there is no parent.
            fm = (QuaveZa)FindForm();
        }

        #region
        /// <summary>
        /// These four wrappers are the control's only route to the printer. The string and byte[]
        /// overloads are picked by the argument type at each call. Every handler below calls
        /// StartPrinter before its first send and EndPrinter after its last.
        /// </summary>
        private void SendData2Printer(byte[] str)
        {
            fm.SendData2Printer(str);
        }
        private void SendData2Printer(string str)
        {
            fm.SendData2Printer(str);
        }

        private void StartPrinter()
        {
            fm.StartPrinter();
        }
        private void EndPrinter()
        {
            fm.EndPrinter();
        }
        #endregion

        #region
        private void btn_SelfTest_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // The two radio buttons share gb_Selftest, so at most one is checked. If neither is
            // checked, only StartPrinter and EndPrinter run.
            if (rb_Selftest_ESC.Checked)
            {
                // A fixed packet sent in one write; no control value goes into it.
                byte[] selfTestCmd = new byte[12] { 0x1F, 0x1B, 0x1F, 0x93, 0x10, 0x11, 0x12, 0x15, 0x16, 0x17, 0x10, 0x00 };

                SendData2Printer(selfTestCmd);
            }
            else if (rb_Selftest_TSC.Checked)
            {
                SendData2Printer("SELFTEST\r\n");
            }
            EndPrinter();
        }
        #endregion

        #region
        private void btFunctionSet_DIP1_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // Each section below only clears or sets its own bits, so any bit that no control
            // touches keeps the 1 from this start value. With the default control states (cut and
            // beep checked, density and black mark unchecked, GB18030, 9600), every step leaves
            // the byte at 0xff. Unchecking cut, checking density, and picking BIG5 and 115200
            // gives 0xfe, then 0xfa, then 0xca|0x20 = 0xea, then 0x2a|0x40 = 0x6a.
            byte dipByte = 0xff;

            //依截刀模式設置DIPSW
            #region DIP1-1 截刀模式
            if (checkBox_Cut.Checked) dipByte |= 0x01;
            else dipByte &= 0xfe;
            #endregion

            //依蜂鳴器設置DIPSW
            #region DIP1-2 蜂鳴器
            if (checkBox_Beep.Checked) dipByte |= 0x02;
            else dipByte &= 0xfd;
            #endregion

            //依列印濃度設置DIPSW
            #region DIP1-3 列印濃度
            if (checkBox_Density.Checked) dipByte &= 0xfb;
            else dipByte |= 0x04;
            #endregion

            //以Blackmark設置DIPSW
            #region DIP1-4 黑標模式
            if (checkBox_BlackMark.Checked) dipByte &= 0xf7;
            else dipByte |= 0x08;
            #endregion

            //依語系設置DIPSW
            #region DIP1-5/1-6語系選擇
            if (rb_GB18030.Checked)
            {
                // Bits 4–5 must be cleared before the OR. Because dipByte starts at 0xff, an OR alone
                // could never produce 0x10, 0x20 or 0x00.
                dipByte &= 0xcf;
                dipByte |= 0x30;
            }
            else if (rb_KOREAN.Checked)
            {
                dipByte &= 0xcf;
                dipByte |= 0x10;
            }
            else if (rb_BIG5.Checked)
            {
                dipByte &= 0xcf;
                dipByte |= 0x20;
            }
            else if (rb_ALPAHNUM.Checked)
            {
                dipByte &= 0xcf;
            }
            #endregion

            //依UART介面速度設置DIPSW
            #region DIP1-7/1-8
            if (rb_9600bps.Checked)
            {
                // Same clear-then-OR pattern for bits 6–7: 0x3f clears them and the OR writes the
                // pattern, so 38400 leaves both bits at 0.
                dipByte &= 0x3f;
                dipByte |= 0xc0;
            }
            else if (rb_115200bps.Checked)
            {
                dipByte &= 0x3f;
                dipByte |= 0x40;
            }
            else if (rb_19200bps.Checked)
            {
                dipByte &= 0x3f;
                dipByte |= 0x80;
            }
            else if (rb_38400bps.Checked)
            {
                dipByte &= 0x3f;
                dipByte |= 0x00;
            }
            #endregion

            // Ten fixed bytes, then a placeholder at index 10 that receives the computed byte. The
            // array must stay 11 long, or the assignment below throws.
            byte[] mFunctionSet = new byte[11] { 0x1F, 0x1B, 0x1F, 0xA3, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x00 };
            mFunctionSet[10] = dipByte;
            SendData2Printer(mFunctionSet);

            mFunctionSet = new byte[1] { 0x0A };        //換行
            SendData2Printer(mFunctionSet);
            EndPrinter();
        }
        #endregion

        #region
        private void btFunctionSet_DIP2_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // Bits 0–2 are never touched here, so they always go out as 1. The default states
            // (perforated unchecked, 48 cpl, cutter/drawer and paper-end unchecked) yield 0xff.
            // Checking perforated and cutter/drawer with 32 cpl gives 0xf7, then 0xc7|0x20 = 0xe7,
            // then 0xa7.
            byte dipByte = 0xff;

            //依孔洞紙設置DIPSW
            if (cb_PerforatedPaper.Checked) dipByte &= 0xf7;
            else dipByte |= 0x08;

            //依紙張寬度設置DIPSW
            if (rb_48cpl.Checked)
            {
                // Clears bits 4–5 before the OR, so 42 cpl yields 01 and 32 cpl yields 10 in those
                // bits instead of staying 11.
                dipByte &= 0xcf;
                dipByte |= 0x30;
            }
            else if (rb_42cpl.Checked)
            {
                dipByte &= 0xcf;
                dipByte |= 0x10;
            }
            else if (rb_32cpl.Checked)
            {
                dipByte &= 0xcf;
                dipByte |= 0x20;
            }


            //依截刀/錢櫃設置DIPSW
            if (cb_Cutter_Drawer.Checked) dipByte &= 0xbf;
            else dipByte |= 0x40;


            //依紙盡/複印模式設置DIPSW
            if (cb_PaperEnd_CopyMod.Checked) dipByte &= 0x7f;
            else dipByte |= 0x80;


            // Same layout as the first DIP packet, with the fourth byte differing and the computed
            // byte placed at index 10.
            byte[] mFunctionSet = new byte[11] { 0x1F, 0x1B, 0x1F, 0xA4, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x00 };
            mFunctionSet[10] = dipByte;
            SendData2Printer(mFunctionSet);

            mFunctionSet = new byte[1] { 0x0A };        //換行
            SendData2Printer(mFunctionSet);
            EndPrinter();
        }
        #endregion

        #region
        private void btn_PrinterMod_Click(object sender, EventArgs e)
        {
            StartPrinter();
            //依印表機模式設置DIPSW
            if (rb_ESC.Checked)
            {
                SendData2Printer("SET PRINTER_MODE ESC\r\n");
            }
            else if (rb_TSC.Checked)
            {
                byte[] mySet = new byte[8] { 0x1F, 0x1B, 0x1F, 0xFC, 0x01, 0x02, 0x03, 0x33 };
                SendData2Printer(mySet);
            }

            else if (rb_READ_FROM_DIP.Checked)
            {
                byte[] mySet = new byte[8] { 0x1F, 0x1B, 0x1F, 0xFC ,0x01 ,0x02 ,0x03, 0x11 };
                SendData2Printer(mySet);
            }
            byte[] lineFeed = new byte[1] { 0x0A };        //換行
            SendData2Printer(lineFeed);
            EndPrinter();
        }
        #endregion

        #region
        private void btn_DisplayUSBdisk_Click(object sender, EventArgs e)
        {
            StartPrinter();

            // The two packets differ only in the last byte: 0x55 when the box is checked and 0x33
            // when it is not.
            if (checkBox_DisplayUSBdisk.Checked)
            {
                byte[] showUsbDiskCmd = new byte[5] { 0x1F, 0x1B, 0x1F, 0x23, 0x55 };
                SendData2Printer(showUsbDiskCmd);
            }
            else
            {
                byte[] hideUsbDiskCmd = new byte[5] { 0x1F, 0x1B, 0x1F, 0x23, 0x33 };
                SendData2Printer(hideUsbDiskCmd);
            }

            byte[] lineFeed = new byte[1] { 0x0A };        //換行
            SendData2Printer(lineFeed);
            EndPrinter();
        }
        #endregion

        #region
        private void btn_USBChar_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // Same pattern as the USB disk setting, with a different fourth byte: 0x55 when
            // checked and 0x33 when not.
            if (checkBox_USBChar.Checked)
            {
                byte[] usbModeCmd = new byte[5] { 0x1F, 0x1B, 0x1F, 0x21, 0x55 }; //以USB方式傳輸
                SendData2Printer(usbModeCmd);
            }
            else
            {
                byte[] cdcModeCmd = new byte[5] { 0x1F, 0x1B, 0x1F, 0x21, 0x33 }; //以CDC(COM)方式傳輸
                SendData2Printer(cdcModeCmd);
            }
            byte[] lineFeed = new byte[1] { 0x0A };        //換行
            SendData2Printer(lineFeed);
            EndPrinter();
        }
        #endregion

        #region 紀錄頁
        //紀錄頁設定一些參數如下範例。
        //SIZE ##.# mm,##.# mm
        //REFERENCE 0,0
        //DENSITY 7
        //GAP 0 mm
        //TEAR ON
        private void btPageSet_Click(object sender, EventArgs e)
        {
            StartPrinter();
            SendData2Printer(GP2120_Page_Set());
            EndPrinter();
        }

        /// <summary>
        /// Only builds the text and sends nothing, so the host can call it too. Each line is
        /// optional, text box contents go out verbatim without validation, and every line ends in
        /// "\n" alone, unlike the "\r\n" used by the other text commands.
        /// </summary>
        public string GP2120_Page_Set()
        {
            string sizeCmd = "";
            string sizeCmdTail = "";
            string GaptCmd = "";
            string speedCmd = "";
            string densCmd = "";
            string refCmd = "";
            string direCmd = "";
            string senloCmd = "";
            string backCmd = "";
            string peelCmd = "";
            string tearCmd = "";

            string siW, siL, gap1, gap2;

            // One filled box is enough to emit SIZE, and the empty one becomes "0". For example,
            // width "60" with length empty gives "SIZE 60 mm,0 mm\n" in mm mode and "SIZE 60,0\n"
            // in inch mode. The numbers are never converted between units.
            if ((tbSizeW.Text != "")||(tbSizeL.Text != ""))
            {
                siW = tbSizeW.Text;
                siL = tbSizeL.Text;
                if (tbSizeW.Text == "")
                    siW = "0";
                if (tbSizeL.Text == "")
                    siL = "0";

                if (rb_mm.Checked)
                {
                    sizeCmd = "SIZE " + siW + " mm," + siL + " mm" + "\n"; 
                }
                else
                {
                    sizeCmd = "SIZE " + siW + "," + siL + "\n"; 
                }
            }

            // Follows the same rule as SIZE: with gap1 "2" and gap2 empty in mm mode, the line is
            // "GAP 2 mm,0 mm\n".
            if ((tbGap1.Text != "" ) || (tbGap2.Text != ""))
            {
                gap1 = tbGap1.Text;
                gap2 = tbGap2.Text;
                if (tbGap1.Text == "")
                    gap1 = "0";
                if (tbGap2.Text == "")
                    gap2 = "0";

                if (rb_mm.Checked)
                {
                    GaptCmd = "GAP " + gap1 + " mm," + gap2 + " mm" + "\n";
                }
                else
                {
                    GaptCmd = "GAP " + gap1 + "," + gap2 + "\n";
                }
            }

            #region 速度值(COMBOX)

            // cbSpeed gets no starting selection, so its SelectedIndex is -1 until the user picks
            // an item, and the default case then leaves out the SPEED line.
            switch (cbSpeed.SelectedIndex)
            {
                case 0:
                    speedCmd = "SPEED 1.5" + "\n";
                    break;
                case 1:
                    speedCmd = "SPEED 2.0" + "\n";
                    break;
                case 2:
                    speedCmd = "SPEED 3.0" + "\n";
                    break;
                case 3:
                    speedCmd = "SPEED 4.0" + "\n";
                    break;
                default:
                    speedCmd = "";
                    break;
            }

            #endregion

            // An empty box leaves out DENSITY; any other text is appended as typed.
            if (tbDensity.Text != "")
                densCmd = "DENSITY " + tbDensity.Text + "\n";

            // REFERENCE takes no unit suffix in either mode; one filled box is enough, and the
            // other becomes "0".
            if ((tbReference1.Text != "") || (tbReference2.Text != ""))
            {
                string re1, re2;
                re1 = tbReference1.Text;
                re2 = tbReference2.Text;
                if (tbReference1.Text == "")
                    re1 = "0";
                if (tbReference2.Text == "")
                    re2 = "0";
                refCmd = "REFERENCE " + re1 + "," + re2 + "\n";
            }

            // Exactly one of the two radio buttons in groupBox7 is checked, so a DIRECTION line is
            // always emitted: 0 for tbdirection1 and 1 otherwise.
            if (tbdirection1.Checked)
                direCmd = "DIRECTION 0" + "\n";
            else
                direCmd = "DIRECTION 1" + "\n";

            // tearCmd carries the TEAR line and peelCmd carries the PEEL line. Both are always
            // sent, ON or OFF.
            if (cbTear.Checked)
                tearCmd = "SET TEAR ON" + "\n";
            else
                tearCmd = "SET TEAR OFF" + "\n";

            if (cbPeel.Checked)
                peelCmd = "SET PEEL ON" + "\n";
            else
                peelCmd = "SET PEEL OFF" + "\n";

            // The output order is SIZE, GAP, SPEED, DENSITY, DIRECTION, REFERENCE, TEAR, PEEL.
            // Parts left empty add nothing, so with every box empty and no speed chosen, the
            // result is only the DIRECTION, TEAR and PEEL lines.
            return (sizeCmd + sizeCmdTail + GaptCmd + speedCmd + densCmd + direCmd + refCmd + senloCmd + backCmd + tearCmd + peelCmd);
        }
        #endregion

        /// <summary>
        /// Runs when rb_mm is checked and again when it is unchecked by picking rbInch, because
        /// both share groupBox4. Only the unit labels change; the typed numbers stay as they are.
        /// </summary>
        private void rb_mm_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_mm.Checked)
            {
                lb_unit.Text = "mm";
                lb_unit1.Text = "mm";
                lb_unit2.Text = "mm";
            }
            else
            {
                lb_unit.Text = "inch";
                lb_unit1.Text = "inch";
                lb_unit2.Text = "inch";
            }
        }

        private void btSetLabelReset_Click(object sender, EventArgs e)
        {
            StartPrinter();
            if (checkBoxLabelReset.Checked)
            {
                SendData2Printer("SET LABEL_RESET ON\r\n");
            }
            else
            {
                SendData2Printer("SET LABEL_RESET OFF\r\n");
            }
            EndPrinter();
        }


        private void btSetLabelLevel_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // With a DropDownList, Text is the selected item's text from the resources, sent
            // as-is; the constructor preselects index 3, so the value is not empty.
            string cmd = "SET LABEL_LEVEL " + cbLabelLevel.Text + "\r\n";
            SendData2Printer(cmd);
            EndPrinter();
        }

        private void btSetLeftSpace_Click(object sender, EventArgs e)
        {
            StartPrinter();
            string cmd = "SET LEFT_SPACE " + cbLeftSpace.Text + "\r\n";
            SendData2Printer(cmd);
            EndPrinter();
        }
        private void btSetAjustMode_Click(object sender, EventArgs e)
        {
            StartPrinter();
            int mode;
            // radioButton1 and radioButton3 share gbx_PageSet, so a mode of 1 means radioButton3
            // is the one checked.
            if (radioButton1.Checked)
                mode = 0;
            else
                mode = 1;
            SendData2Printer("SET ADJUST_MODE " + mode.ToString() + "\r\n");
            EndPrinter();
        }

        private void btSetVIDPID_Click(object sender, EventArgs e)
        {
            StartPrinter();
            // The only check is that both boxes hold exactly four characters. Otherwise a message
            // is shown and nothing is sent, though StartPrinter and EndPrinter still run.
            if ((tbVID.Text.Length == 4) && (tbPID.Text.Length == 4))
            {
                if (rbESC.Checked)
                {
                    byte[] mySet1 = new byte[7] { 0x1f, 0x1b, 0x1f, 0x24, 0x04, 0x06, 0x07 };
                    // The hex text is converted by a helper; the prefix goes first, then VID, then
                    // PID, as three separate writes.
                    byte[] VID = UsefulFunction.DataProcess.HexStrToByte(tbVID.Text);
                    byte[] PID = UsefulFunction.DataProcess.HexStrToByte(tbPID.Text);

                    SendData2Printer(mySet1);
                    SendData2Printer(VID);
                    SendData2Printer(PID);
                }
                else if (rbTSC.Checked)
                {
                    // The text variant sends the typed digits with a "0x" prefix, for example "SET
                    // USB_VID_PID 0x1234 0x5678\r\n".
                    SendData2Printer("SET USB_VID_PID 0x" + tbVID.Text + " 0x" + tbPID.Text + "\r\n");
                }
            }
            else
            {
                MessageBox.Show("invalid value");
            }
            EndPrinter();
        }
        #region Download PCX
        private void btDownloadPCX_Click(object sender, EventArgs e)
        {
            // Multiselect keeps its default (off), so on OK, FileNames holds the single chosen
            // file; the loop still handles several.
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "PCX文件(*.pcx)|*.pcx|BMP文件(*.bmp)|*.bmp|ALL files(*.*)|*.*";
            fd.ShowReadOnly = true;
            DialogResult dr = fd.ShowDialog();
            fd.Dispose();

            // Runs even when the dialog is cancelled, in which case EndPrinter follows with
            // nothing sent in between.
            StartPrinter();
            
            if (dr == DialogResult.OK) 
            {
                string[] fNames = fd.FileNames;
                List<string[]> fs = new List<string[]>();

                foreach (string file in fNames) 
                {
                    string fname = Path.GetFileName(file);
                    StreamReader sr = new StreamReader(file);
                    // The whole file is read into memory before any checks. An empty file is not
                    // PCX.
                    byte[] bs = UsefulFunction.DataProcess.StreamToBytes(sr.BaseStream);
                    sr.Close();
                    uint length = (uint)bs.Length;
                    // Byte 0 of a PCX header is 10. The format test comes before the size test, so
                    // a large non-PCX file reports the format message.
                    if (length == 0 || bs[0] != 10)
                    {
                        MessageBox.Show("所选" + fname + "文件不是PCX格式");
                    }
                    else if(length > 102400)
                    {
                        MessageBox.Show("所选" + fname + "文件大于100KB");
                    }
                    else if (bs[0] == 10)
                    {
                        // Reads the PCX header's little-endian Xmin/Ymin (bytes 4–7) and Xmax/Ymax
                        // (bytes 8–11) words and divides each span by 8 with integer division. For
                        // example, Xmin 0 and Xmax 383 give 383/8 = 47, and Ymax 239 gives 29.
                        int width = (bs[8] + bs[9] * 0x100 - (bs[4] + bs[5] * 0x100)) / 8;
                        int heigh = (bs[10] + bs[11] * 0x100 - (bs[6] + bs[7] * 0x100)) / 8;

                        // The length in this line equals the number of raw bytes sent by the next
                        // call, and those bytes follow the trailing comma directly.
                        string cmd = "DOWNLOAD F,\"" + fname + "\"," + length + ",";
                        SendData2Printer(cmd);
                        SendData2Printer(bs);
                        
                        // The print loop reads only pic[0] for the stored name and pic[2] for the
                        // label height, so heigh 29 makes the height "32" and the line "SIZE 80
                        // mm,32 mm".
                        string[] picInfo = new string[] { fname, (width + 8).ToString(), (heigh + 3).ToString(), ((width + 4) * 8).ToString(), ((heigh + 3) * 8).ToString() };
                        fs.Add(picInfo);

                        //打印下载到FLASH的PCX和BMP图像
                        foreach (string[] pic in fs)
                        {
                            //設置物料寬度及每張Label的高度
                            SendData2Printer("SIZE 80 mm," + pic[2] + " mm\n");
                            //設置Label間隙距
                            SendData2Printer("GAP 0 mm\n");
                            //清除影像
                            SendData2Printer("CLS\n");
                            //打印Flash PCX影像文字
                            SendData2Printer("TEXT 50,0,\"4\",0,1,1,\"PCX IN FLASH\"\n");
                            //打印FALSH PCX影像
                            SendData2Printer("PUTPCX 50,20,\"" + pic[0] + "\"\n");
                            //進行列印
                            SendData2Printer("PRINT 1\n");
                            //最後出紙
                            SendData2Printer("FEED 200\n");
                        }
                    }
                }
            }
            EndPrinter();
        }
        #endregion
        #region Download BMP
        private void btDownloadBMP_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "位图文件(*.bmp)|*.bmp|ALL files(*.*)|*.*";
            fd.ShowReadOnly = true;
            DialogResult dr = fd.ShowDialog();
            fd.Dispose();

            StartPrinter();

            if (dr == DialogResult.OK)
            {
                string[] fNames = fd.FileNames;
                List<string[]> fs = new List<string[]>();

                foreach (string file in fNames)
                {
                    string fname = Path.GetFileName(file);
                    StreamReader sr = new StreamReader(file);
                    byte[] bs = UsefulFunction.DataProcess.StreamToBytes(sr.BaseStream);
                    sr.Close();
                    // Offset 28 is the low byte of the bits-per-pixel field in the BMP info
                    // header. A file shorter than 29 bytes has none and is not a BMP.
                    byte bColor = bs.Length > 28 ? bs[28] : (byte)0;

                    // Checks run in this order: length and the "BM" signature, then 1 bit per
                    // pixel, then the 100 KB limit, where continue skips the file without
                    // downloading it.
                    if (bs.Length < 29 || bs[0] != 'B' || bs[1] != 'M')
                    {
                        MessageBox.Show(fname + "文件格式不支持");
                    }
                    else if (bColor != 1)
                    {
                        MessageBox.Show("只支持1位单色位图," + fname + "文件不支持");
                    }
                    else
                    {
                        uint length = (uint)bs.Length;
                        if (length > 102400)
                        {
                            MessageBox.Show("所选" + fname + "文件大于100KB");
                            continue;
                        }

                        // Little-endian 32-bit width and height from the BMP info header at
                        // offsets 18–21 and 22–25. For example, 400 × 240 gives width/8 = 50 →
                        // "54" and height/8 = 30 → "33".
                        uint width = ((uint)bs[21] * 256 * 256 * 256) + ((uint)bs[20] * 256 * 256) + ((uint)bs[19] * 256) + ((uint)bs[18]);
                        uint height = ((uint)bs[25] * 256 * 256 * 256) + ((uint)bs[24] * 256 * 256) + ((uint)bs[23] * 256) + ((uint)bs[22]);
                        string wsW = (width / 8 + 4).ToString();
                        string wsH = (height / 8 + 3).ToString();
                        // Caps apply to the eighth of each value: a height of 800 gives 100, which
                        // is above 80, so the height becomes "80". Any height field read as a
                        // large unsigned number also ends up at the cap.
                        if (width / 8 > 58)
                            wsW = "58";
                        if (height / 8 > 80)
                            wsH = "80";
                        string cmd = "DOWNLOAD F,\"" + fname + "\"," + bs.Length + ",";
                        SendData2Printer(cmd);
                        SendData2Printer(bs);
                        // The print loop reads pic[0] for the stored name and pic[4], the capped
                        // height, for the label SIZE.
                        string[] picInfo = new string[] { fname, (width + 4).ToString(), (height + 3).ToString(), wsW, wsH };
                        fs.Add(picInfo);
                    }
                }
                //打印下载到FLASH的PCX和BMP图像
                foreach (string[] pic in fs)
                {
                    //清除影像
                    SendData2Printer("CLS\n");
                    //设置纸张大小
                    SendData2Printer("SIZE 80 mm," + pic[4] + " mm\n");
                    // The name must match the one used in the DOWNLOAD line. Unlike the PCX
                    // handler, printing starts only after every chosen file has been downloaded,
                    // with one label per accepted file.
                    SendData2Printer("PUTBMP 50,20,\"" + pic[0] + "\"\n");
                    //打印
                    SendData2Printer("PRINT 1\n");
                    //打印完成后出纸一点
                    SendData2Printer("FEED 200\n");
                }
            }
            EndPrinter();
        }
        #endregion

        #region 放大字體
        private void SetDoubleHeight_Click(object sender, EventArgs e)
        {
            byte Font = 0x00;
            byte Font1 = 0x01;
            byte Font2 = 0x00;
            byte Font3 = 0x01;

            StartPrinter();
            // The four locals overwrite bytes 7–10. Here bytes 8 and 10 become 0x01, so this
            // packet differs from the one sent by button1_Click only in those two bytes.
            byte[] mySet1 = new byte[11] { 0x1f, 0x1b, 0x1f, 0xB3, 0x02, 0x03, 0x04, 0x00, 0x00, 0x00, 0x00 };
            mySet1[7] = Font;
            mySet1[8] = Font1;
            mySet1[9] = Font2;
            mySet1[10] = Font3;
            SendData2Printer(mySet1);
            EndPrinter();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte Font = 0x00;
            byte Font1 = 0x00;
            byte Font2 = 0x00;
            byte Font3 = 0x00;

            StartPrinter();
            // Same 11-byte packet as SetDoubleHeight_Click, with all four trailing bytes left at
            // 0x00.
            byte[] mySet1 = new byte[11] { 0x1f, 0x1b, 0x1f, 0xB3, 0x02, 0x03, 0x04, 0x00, 0x00, 0x00, 0x00 };
            mySet1[7] = Font;
            mySet1[8] = Font1;
            mySet1[9] = Font2;
            mySet1[10] = Font3;
            SendData2Printer(mySet1);
            EndPrinter();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only when disposing is true; the base call then disposes the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created, filled with resource text, positions
        /// and sizes, nested in their group boxes and wired to their handlers. It is resumed at the
        /// end, so there is only one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Receipt_LabelUserSet));
            this.gb_Receipt_Set = new System.Windows.Forms.GroupBox();
            this.gbx_FunctionSet_DIP1 = new System.Windows.Forms.GroupBox();
            this.checkBox_BlackMark = new System.Windows.Forms.CheckBox();
            this.checkBox_Density = new System.Windows.Forms.CheckBox();
            this.checkBox_Beep = new System.Windows.Forms.CheckBox();
            this.checkBox_Cut = new System.Windows.Forms.CheckBox();
            this.btFunctionSet_DIP1 = new System.Windows.Forms.Button();
            this.gb_Language = new System.Windows.Forms.GroupBox();
            this.rb_ALPAHNUM = new System.Windows.Forms.RadioButton();
            this.rb_BIG5 = new System.Windows.Forms.RadioButton();
            this.rb_KOREAN = new System.Windows.Forms.RadioButton();
            this.rb_GB18030 = new System.Windows.Forms.RadioButton();
            this.gb_Baudrate = new System.Windows.Forms.GroupBox();
            this.rb_115200bps = new System.Windows.Forms.RadioButton();
            this.rb_38400bps = new System.Windows.Forms.RadioButton();
            this.rb_19200bps = new System.Windows.Forms.RadioButton();
            this.rb_9600bps = new System.Windows.Forms.RadioButton();
            this.btn_USBChar = new System.Windows.Forms.Button();
            this.checkBox_DisplayUSBdisk = new System.Windows.Forms.CheckBox();
            this.btn_DisplayUSBdisk = new System.Windows.Forms.Button();
            this.gbx_FunctionSet_DIP2 = new System.Windows.Forms.GroupBox();
            this.cb_PerforatedPaper = new System.Windows.Forms.CheckBox();
            this.rb_32cpl = new System.Windows.Forms.RadioButton();
            this.btFunctionSet_DIP2 = new System.Windows.Forms.Button();
            this.rb_42cpl = new System.Windows.Forms.RadioButton();
            this.cb_PaperEnd_CopyMod = new System.Windows.Forms.CheckBox();
            this.rb_48cpl = new System.Windows.Forms.RadioButton();
            this.cb_Cutter_Drawer = new System.Windows.Forms.CheckBox();
            this.checkBox_USBChar = new System.Windows.Forms.CheckBox();
            this.gb_PrinterMod = new System.Windows.Forms.GroupBox();
            this.btn_PrinterMod = new System.Windows.Forms.Button();
            this.rb_READ_FROM_DIP = new System.Windows.Forms.RadioButton();
            this.rb_ESC = new System.Windows.Forms.RadioButton();
            this.rb_TSC = new System.Windows.Forms.RadioButton();
            this.btn_SelfTest = new System.Windows.Forms.Button();
            this.rb_Selftest_ESC = new System.Windows.Forms.RadioButton();
            this.rb_Selftest_TSC = new System.Windows.Forms.RadioButton();
            this.gb_Selftest = new System.Windows.Forms.GroupBox();
            this.gbx_PageSet = new System.Windows.Forms.GroupBox();
            this.btDownloadBMP = new System.Windows.Forms.Button();
            this.btDownloadPCX = new System.Windows.Forms.Button();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBoxLabelReset = new System.Windows.Forms.CheckBox();
            this.cbLeftSpace = new System.Windows.Forms.ComboBox();
            this.cbLabelLevel = new System.Windows.Forms.ComboBox();
            this.btSetAjustMode = new System.Windows.Forms.Button();
            this.btSetLeftSpace = new System.Windows.Forms.Button();
            this.btSetLabelLevel = new System.Windows.Forms.Button();
            this.btSetLabelReset = new System.Windows.Forms.Button();
            this.cbPeel = new System.Windows.Forms.CheckBox();
            this.cbTear = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tbDensity = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lb_unit2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbGap2 = new System.Windows.Forms.TextBox();
            this.lb_unit1 = new System.Windows.Forms.Label();
            this.tbGap1 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tbdirection1 = new System.Windows.Forms.RadioButton();
            this.tbdirection2 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbReference2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbReference1 = new System.Windows.Forms.TextBox();
            this.btPageSet = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rb_mm = new System.Windows.Forms.RadioButton();
            this.rbInch = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbSizeL = new System.Windows.Forms.TextBox();
            this.lb_unit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbSizeW = new System.Windows.Forms.TextBox();
            this.SetVIDPID = new System.Windows.Forms.GroupBox();
            this.btSetVIDPID = new System.Windows.Forms.Button();
            this.rbTSC = new System.Windows.Forms.RadioButton();
            this.rbESC = new System.Windows.Forms.RadioButton();
            this.tbPID = new System.Windows.Forms.TextBox();
            this.tbVID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SetDoubleHeight = new System.Windows.Forms.Button();
            this.SetDefaultFont = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gb_Receipt_Set.SuspendLayout();
            this.gbx_FunctionSet_DIP1.SuspendLayout();
            this.gb_Language.SuspendLayout();
            this.gb_Baudrate.SuspendLayout();
            this.gbx_FunctionSet_DIP2.SuspendLayout();
            this.gb_PrinterMod.SuspendLayout();
            this.gb_Selftest.SuspendLayout();
            this.gbx_PageSet.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SetVIDPID.SuspendLayout();
            this.SetDefaultFont.SuspendLayout();
            this.SuspendLayout();
            //
            // gb_Receipt_Set
            //
            this.gb_Receipt_Set.Controls.Add(this.gbx_FunctionSet_DIP1);
            this.gb_Receipt_Set.Controls.Add(this.btn_USBChar);
            this.gb_Receipt_Set.Controls.Add(this.checkBox_DisplayUSBdisk);
            this.gb_Receipt_Set.Controls.Add(this.btn_DisplayUSBdisk);
            this.gb_Receipt_Set.Controls.Add(this.gbx_FunctionSet_DIP2);
            this.gb_Receipt_Set.Controls.Add(this.checkBox_USBChar);
            this.gb_Receipt_Set.Controls.Add(this.gb_PrinterMod);
            resources.ApplyResources(this.gb_Receipt_Set, "gb_Receipt_Set");
            this.gb_Receipt_Set.Name = "gb_Receipt_Set";
            this.gb_Receipt_Set.TabStop = false;
            //
            // gbx_FunctionSet_DIP1
            //
            this.gbx_FunctionSet_DIP1.Controls.Add(this.checkBox_BlackMark);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.checkBox_Density);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.checkBox_Beep);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.checkBox_Cut);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.btFunctionSet_DIP1);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.gb_Language);
            this.gbx_FunctionSet_DIP1.Controls.Add(this.gb_Baudrate);
            resources.ApplyResources(this.gbx_FunctionSet_DIP1, "gbx_FunctionSet_DIP1");
            this.gbx_FunctionSet_DIP1.Name = "gbx_FunctionSet_DIP1";
            this.gbx_FunctionSet_DIP1.TabStop = false;
            //
            // checkBox_BlackMark
            //
            resources.ApplyResources(this.checkBox_BlackMark, "checkBox_BlackMark");
            this.checkBox_BlackMark.Name = "checkBox_BlackMark";
            this.checkBox_BlackMark.UseVisualStyleBackColor = true;
            //
            // checkBox_Density
            //
            resources.ApplyResources(this.checkBox_Density, "checkBox_Density");
            this.checkBox_Density.Name = "checkBox_Density";
            this.checkBox_Density.UseVisualStyleBackColor = true;
            //
            // checkBox_Beep
            //
            resources.ApplyResources(this.checkBox_Beep, "checkBox_Beep");
            this.checkBox_Beep.Checked = true;
            this.checkBox_Beep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Beep.Name = "checkBox_Beep";
            this.checkBox_Beep.UseVisualStyleBackColor = true;
            //
            // checkBox_Cut
            //
            resources.ApplyResources(this.checkBox_Cut, "checkBox_Cut");
            this.checkBox_Cut.Checked = true;
            this.checkBox_Cut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Cut.Name = "checkBox_Cut";
            this.checkBox_Cut.UseVisualStyleBackColor = true;
            //
            // btFunctionSet_DIP1
            //
            resources.ApplyResources(this.btFunctionSet_DIP1, "btFunctionSet_DIP1");
            this.btFunctionSet_DIP1.ForeColor = System.Drawing.Color.Blue;
            this.btFunctionSet_DIP1.Name = "btFunctionSet_DIP1";
            this.btFunctionSet_DIP1.UseVisualStyleBackColor = true;
            this.btFunctionSet_DIP1.Click += new System.EventHandler(this.btFunctionSet_DIP1_Click);
            //
            // gb_Language
            //
            this.gb_Language.Controls.Add(this.rb_ALPAHNUM);
            this.gb_Language.Controls.Add(this.rb_BIG5);
            this.gb_Language.Controls.Add(this.rb_KOREAN);
            this.gb_Language.Controls.Add(this.rb_GB18030);
            resources.ApplyResources(this.gb_Language, "gb_Language");
            this.gb_Language.Name = "gb_Language";
            this.gb_Language.TabStop = false;
            //
            // rb_ALPAHNUM
            //
            resources.ApplyResources(this.rb_ALPAHNUM, "rb_ALPAHNUM");
            this.rb_ALPAHNUM.Name = "rb_ALPAHNUM";
            this.rb_ALPAHNUM.UseVisualStyleBackColor = true;
            //
            // rb_BIG5
            //
            resources.ApplyResources(this.rb_BIG5, "rb_BIG5");
            this.rb_BIG5.Name = "rb_BIG5";
            this.rb_BIG5.UseVisualStyleBackColor = true;
            //
            // rb_KOREAN
            //
            resources.ApplyResources(this.rb_KOREAN, "rb_KOREAN");
            this.rb_KOREAN.Name = "rb_KOREAN";
            this.rb_KOREAN.UseVisualStyleBackColor = true;
            //
            // rb_GB18030
            //
            resources.ApplyResources(this.rb_GB18030, "rb_GB18030");
            this.rb_GB18030.Checked = true;
            this.rb_GB18030.Name = "rb_GB18030";
            this.rb_GB18030.TabStop = true;
            this.rb_GB18030.UseVisualStyleBackColor = true;
            //
            // gb_Baudrate
            //
            this.gb_Baudrate.Controls.Add(this.rb_115200bps);
            this.gb_Baudrate.Controls.Add(this.rb_38400bps);
            this.gb_Baudrate.Controls.Add(this.rb_19200bps);
            this.gb_Baudrate.Controls.Add(this.rb_9600bps);
            resources.ApplyResources(this.gb_Baudrate, "gb_Baudrate");
            this.gb_Baudrate.Name = "gb_Baudrate";
            this.gb_Baudrate.TabStop = false;
            //
            // rb_115200bps
            //
            resources.ApplyResources(this.rb_115200bps, "rb_115200bps");
            this.rb_115200bps.Name = "rb_115200bps";
            this.rb_115200bps.UseVisualStyleBackColor = true;
            //
            // rb_38400bps
            //
            resources.ApplyResources(this.rb_38400bps, "rb_38400bps");
            this.rb_38400bps.Name = "rb_38400bps";
            this.rb_38400bps.UseVisualStyleBackColor = true;
            //
            // rb_19200bps
            //
            resources.ApplyResources(this.rb_19200bps, "rb_19200bps");
            this.rb_19200bps.Name = "rb_19200bps";
            this.rb_19200bps.UseVisualStyleBackColor = true;
            //
            // rb_9600bps
            //
            resources.ApplyResources(this.rb_9600bps, "rb_9600bps");
            this.rb_9600bps.Checked = true;
            this.rb_9600bps.Name = "rb_9600bps";
            this.rb_9600bps.TabStop = true;
            this.rb_9600bps.UseVisualStyleBackColor = true;
            //
            // btn_USBChar
            //
            this.btn_USBChar.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.btn_USBChar, "btn_USBChar");
            this.btn_USBChar.Name = "btn_USBChar";
            this.btn_USBChar.UseVisualStyleBackColor = true;
            this.btn_USBChar.Click += new System.EventHandler(this.btn_USBChar_Click);
            //
            // checkBox_DisplayUSBdisk
            //
            resources.ApplyResources(this.checkBox_DisplayUSBdisk, "checkBox_DisplayUSBdisk");
            this.checkBox_DisplayUSBdisk.Checked = true;
            this.checkBox_DisplayUSBdisk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DisplayUSBdisk.Name = "checkBox_DisplayUSBdisk";
            this.checkBox_DisplayUSBdisk.UseVisualStyleBackColor = true;
            //
            // btn_DisplayUSBdisk
            //
            this.btn_DisplayUSBdisk.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.btn_DisplayUSBdisk, "btn_DisplayUSBdisk");
            this.btn_DisplayUSBdisk.Name = "btn_DisplayUSBdisk";
            this.btn_DisplayUSBdisk.UseVisualStyleBackColor = true;
            this.btn_DisplayUSBdisk.Click += new System.EventHandler(this.btn_DisplayUSBdisk_Click);
            //
            // gbx_FunctionSet_DIP2
            //
            this.gbx_FunctionSet_DIP2.Controls.Add(this.cb_PerforatedPaper);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.rb_32cpl);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.btFunctionSet_DIP2);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.rb_42cpl);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.cb_PaperEnd_CopyMod);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.rb_48cpl);
            this.gbx_FunctionSet_DIP2.Controls.Add(this.cb_Cutter_Drawer);
            resources.ApplyResources(this.gbx_FunctionSet_DIP2, "gbx_FunctionSet_DIP2");
            this.gbx_FunctionSet_DIP2.Name = "gbx_FunctionSet_DIP2";
            this.gbx_FunctionSet_DIP2.TabStop = false;
            //
            // cb_PerforatedPaper
            //
            resources.ApplyResources(this.cb_PerforatedPaper, "cb_PerforatedPaper");
            this.cb_PerforatedPaper.Name = "cb_PerforatedPaper";
            this.cb_PerforatedPaper.UseVisualStyleBackColor = true;
            //
            // rb_32cpl
            //
            resources.ApplyResources(this.rb_32cpl, "rb_32cpl");
            this.rb_32cpl.Name = "rb_32cpl";
            this.rb_32cpl.UseVisualStyleBackColor = true;
            //
            // btFunctionSet_DIP2
            //
            resources.ApplyResources(this.btFunctionSet_DIP2, "btFunctionSet_DIP2");
            this.btFunctionSet_DIP2.ForeColor = System.Drawing.Color.Blue;
            this.btFunctionSet_DIP2.Name = "btFunctionSet_DIP2";
            this.btFunctionSet_DIP2.UseVisualStyleBackColor = true;
            this.btFunctionSet_DIP2.Click += new System.EventHandler(this.btFunctionSet_DIP2_Click);
            //
            // rb_42cpl
            //
            resources.ApplyResources(this.rb_42cpl, "rb_42cpl");
            this.rb_42cpl.Name = "rb_42cpl";
            this.rb_42cpl.UseVisualStyleBackColor = true;
            //
            // cb_PaperEnd_CopyMod
            //
            resources.ApplyResources(this.cb_PaperEnd_CopyMod, "cb_PaperEnd_CopyMod");
            this.cb_PaperEnd_CopyMod.Name = "cb_PaperEnd_CopyMod";
            this.cb_PaperEnd_CopyMod.UseVisualStyleBackColor = true;
            //
            // rb_48cpl
            //
            resources.ApplyResources(this.rb_48cpl, "rb_48cpl");
            this.rb_48cpl.Checked = true;
            this.rb_48cpl.Name = "rb_48cpl";
            this.rb_48cpl.TabStop = true;
            this.rb_48cpl.UseVisualStyleBackColor = true;
            //
            // cb_Cutter_Drawer
            //
            resources.ApplyResources(this.cb_Cutter_Drawer, "cb_Cutter_Drawer");
            this.cb_Cutter_Drawer.Name = "cb_Cutter_Drawer";
            this.cb_Cutter_Drawer.UseVisualStyleBackColor = true;
            //
            // checkBox_USBChar
            //
            resources.ApplyResources(this.checkBox_USBChar, "checkBox_USBChar");
            this.checkBox_USBChar.Checked = true;
            this.checkBox_USBChar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_USBChar.Name = "checkBox_USBChar";
            this.checkBox_USBChar.UseVisualStyleBackColor = true;
            //
            // gb_PrinterMod
            //
            this.gb_PrinterMod.Controls.Add(this.btn_PrinterMod);
            this.gb_PrinterMod.Controls.Add(this.rb_READ_FROM_DIP);
            this.gb_PrinterMod.Controls.Add(this.rb_ESC);
            this.gb_PrinterMod.Controls.Add(this.rb_TSC);
            resources.ApplyResources(this.gb_PrinterMod, "gb_PrinterMod");
            this.gb_PrinterMod.Name = "gb_PrinterMod";
            this.gb_PrinterMod.TabStop = false;
            //
            // btn_PrinterMod
            //
            this.btn_PrinterMod.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.btn_PrinterMod, "btn_PrinterMod");
            this.btn_PrinterMod.Name = "btn_PrinterMod";
            this.btn_PrinterMod.UseVisualStyleBackColor = true;
            this.btn_PrinterMod.Click += new System.EventHandler(this.btn_PrinterMod_Click);
            //
            // rb_READ_FROM_DIP
            //
            resources.ApplyResources(this.rb_READ_FROM_DIP, "rb_READ_FROM_DIP");
            this.rb_READ_FROM_DIP.Name = "rb_READ_FROM_DIP";
            this.rb_READ_FROM_DIP.UseVisualStyleBackColor = true;
            //
            // rb_ESC
            //
            resources.ApplyResources(this.rb_ESC, "rb_ESC");
            this.rb_ESC.Name = "rb_ESC";
            this.rb_ESC.UseVisualStyleBackColor = true;
            //
            // rb_TSC
            //
            resources.ApplyResources(this.rb_TSC, "rb_TSC");
            this.rb_TSC.Checked = true;
            this.rb_TSC.Name = "rb_TSC";
            this.rb_TSC.TabStop = true;
            this.rb_TSC.UseVisualStyleBackColor = true;
            //
            // btn_SelfTest
            //
            resources.ApplyResources(this.btn_SelfTest, "btn_SelfTest");
            this.btn_SelfTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_SelfTest.Name = "btn_SelfTest";
            this.btn_SelfTest.UseVisualStyleBackColor = true;
            this.btn_SelfTest.Click += new System.EventHandler(this.btn_SelfTest_Click);
            //
            // rb_Selftest_ESC
            //
            resources.ApplyResources(this.rb_Selftest_ESC, "rb_Selftest_ESC");
            this.rb_Selftest_ESC.Checked = true;
            this.rb_Selftest_ESC.Name = "rb_Selftest_ESC";
            this.rb_Selftest_ESC.TabStop = true;
            this.rb_Selftest_ESC.UseVisualStyleBackColor = true;
            //
            // rb_Selftest_TSC
            //
            resources.ApplyResources(this.rb_Selftest_TSC, "rb_Selftest_TSC");
            this.rb_Selftest_TSC.Name = "rb_Selftest_TSC";
            this.rb_Selftest_TSC.TabStop = true;
            this.rb_Selftest_TSC.UseVisualStyleBackColor = true;
            //
            // gb_Selftest
            //
            this.gb_Selftest.Controls.Add(this.btn_SelfTest);
            this.gb_Selftest.Controls.Add(this.rb_Selftest_TSC);
            this.gb_Selftest.Controls.Add(this.rb_Selftest_ESC);
            resources.ApplyResources(this.gb_Selftest, "gb_Selftest");
            this.gb_Selftest.Name = "gb_Selftest";
            this.gb_Selftest.TabStop = false;
            //
            // gbx_PageSet
            //
            this.gbx_PageSet.Controls.Add(this.btDownloadBMP);
            this.gbx_PageSet.Controls.Add(this.btDownloadPCX);
            this.gbx_PageSet.Controls.Add(this.radioButton3);
            this.gbx_PageSet.Controls.Add(this.radioButton1);
            this.gbx_PageSet.Controls.Add(this.checkBoxLabelReset);
            this.gbx_PageSet.Controls.Add(this.cbLeftSpace);
            this.gbx_PageSet.Controls.Add(this.cbLabelLevel);
            this.gbx_PageSet.Controls.Add(this.btSetAjustMode);
            this.gbx_PageSet.Controls.Add(this.btSetLeftSpace);
            this.gbx_PageSet.Controls.Add(this.btSetLabelLevel);
            this.gbx_PageSet.Controls.Add(this.btSetLabelReset);
            this.gbx_PageSet.Controls.Add(this.cbPeel);
            this.gbx_PageSet.Controls.Add(this.cbTear);
            this.gbx_PageSet.Controls.Add(this.groupBox9);
            this.gbx_PageSet.Controls.Add(this.groupBox2);
            this.gbx_PageSet.Controls.Add(this.groupBox8);
            this.gbx_PageSet.Controls.Add(this.groupBox7);
            this.gbx_PageSet.Controls.Add(this.groupBox6);
            this.gbx_PageSet.Controls.Add(this.btPageSet);
            this.gbx_PageSet.Controls.Add(this.groupBox4);
            this.gbx_PageSet.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.gbx_PageSet, "gbx_PageSet");
            this.gbx_PageSet.Name = "gbx_PageSet";
            this.gbx_PageSet.TabStop = false;
            //
            // btDownloadBMP
            //
            resources.ApplyResources(this.btDownloadBMP, "btDownloadBMP");
            this.btDownloadBMP.Name = "btDownloadBMP";
            this.btDownloadBMP.UseVisualStyleBackColor = true;
            this.btDownloadBMP.Click += new System.EventHandler(this.btDownloadBMP_Click);
            //
            // btDownloadPCX
            //
            resources.ApplyResources(this.btDownloadPCX, "btDownloadPCX");
            this.btDownloadPCX.Name = "btDownloadPCX";
            this.btDownloadPCX.UseVisualStyleBackColor = true;
            this.btDownloadPCX.Click += new System.EventHandler(this.btDownloadPCX_Click);
            //
            // radioButton3
            //
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            //
            // radioButton1
            //
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            //
            // checkBoxLabelReset
            //
            resources.ApplyResources(this.checkBoxLabelReset, "checkBoxLabelReset");
            this.checkBoxLabelReset.Checked = true;
            this.checkBoxLabelReset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLabelReset.Name = "checkBoxLabelReset";
            this.checkBoxLabelReset.UseVisualStyleBackColor = true;
            //
            // cbLeftSpace
            //
            this.cbLeftSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLeftSpace, "cbLeftSpace");
            this.cbLeftSpace.FormattingEnabled = true;
            this.cbLeftSpace.Items.AddRange(new object[] {
            resources.GetString("cbLeftSpace.Items"),
            resources.GetString("cbLeftSpace.Items1"),
            resources.GetString("cbLeftSpace.Items2"),
            resources.GetString("cbLeftSpace.Items3"),
            resources.GetString("cbLeftSpace.Items4"),
            resources.GetString("cbLeftSpace.Items5"),
            resources.GetString("cbLeftSpace.Items6"),
            resources.GetString("cbLeftSpace.Items7"),
            resources.GetString("cbLeftSpace.Items8"),
            resources.GetString("cbLeftSpace.Items9")});
            this.cbLeftSpace.Name = "cbLeftSpace";
            //
            // cbLabelLevel
            //
            this.cbLabelLevel.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cbLabelLevel.AutoCompleteCustomSource"),
            resources.GetString("cbLabelLevel.AutoCompleteCustomSource1"),
            resources.GetString("cbLabelLevel.AutoCompleteCustomSource2"),
            resources.GetString("cbLabelLevel.AutoCompleteCustomSource3"),
            resources.GetString("cbLabelLevel.AutoCompleteCustomSource4")});
            this.cbLabelLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLabelLevel, "cbLabelLevel");
            this.cbLabelLevel.FormattingEnabled = true;
            this.cbLabelLevel.Items.AddRange(new object[] {
            resources.GetString("cbLabelLevel.Items"),
            resources.GetString("cbLabelLevel.Items1"),
            resources.GetString("cbLabelLevel.Items2"),
            resources.GetString("cbLabelLevel.Items3"),
            resources.GetString("cbLabelLevel.Items4")});
            this.cbLabelLevel.Name = "cbLabelLevel";
            //
            // btSetAjustMode
            //
            resources.ApplyResources(this.btSetAjustMode, "btSetAjustMode");
            this.btSetAjustMode.Name = "btSetAjustMode";
            this.btSetAjustMode.UseVisualStyleBackColor = true;
            this.btSetAjustMode.Click += new System.EventHandler(this.btSetAjustMode_Click);
            //
            // btSetLeftSpace
            //
            resources.ApplyResources(this.btSetLeftSpace, "btSetLeftSpace");
            this.btSetLeftSpace.Name = "btSetLeftSpace";
            this.btSetLeftSpace.UseVisualStyleBackColor = true;
            this.btSetLeftSpace.Click += new System.EventHandler(this.btSetLeftSpace_Click);
            //
            // btSetLabelLevel
            //
            resources.ApplyResources(this.btSetLabelLevel, "btSetLabelLevel");
            this.btSetLabelLevel.Name = "btSetLabelLevel";
            this.btSetLabelLevel.UseVisualStyleBackColor = true;
            this.btSetLabelLevel.Click += new System.EventHandler(this.btSetLabelLevel_Click);
            //
            // btSetLabelReset
            //
            resources.ApplyResources(this.btSetLabelReset, "btSetLabelReset");
            this.btSetLabelReset.Name = "btSetLabelReset";
            this.btSetLabelReset.UseVisualStyleBackColor = true;
            this.btSetLabelReset.Click += new System.EventHandler(this.btSetLabelReset_Click);
            //
            // cbPeel
            //
            resources.ApplyResources(this.cbPeel, "cbPeel");
            this.cbPeel.Name = "cbPeel";
            this.cbPeel.UseVisualStyleBackColor = true;
            //
            // cbTear
            //
            resources.ApplyResources(this.cbTear, "cbTear");
            this.cbTear.Checked = true;
            this.cbTear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTear.Name = "cbTear";
            this.cbTear.UseVisualStyleBackColor = true;
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.tbDensity);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            //
            // tbDensity
            //
            resources.ApplyResources(this.tbDensity, "tbDensity");
            this.tbDensity.Name = "tbDensity";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.lb_unit2);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.tbGap2);
            this.groupBox2.Controls.Add(this.lb_unit1);
            this.groupBox2.Controls.Add(this.tbGap1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            //
            // lb_unit2
            //
            resources.ApplyResources(this.lb_unit2, "lb_unit2");
            this.lb_unit2.Name = "lb_unit2";
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            //
            // tbGap2
            //
            resources.ApplyResources(this.tbGap2, "tbGap2");
            this.tbGap2.Name = "tbGap2";
            //
            // lb_unit1
            //
            resources.ApplyResources(this.lb_unit1, "lb_unit1");
            this.lb_unit1.Name = "lb_unit1";
            //
            // tbGap1
            //
            resources.ApplyResources(this.tbGap1, "tbGap1");
            this.tbGap1.Name = "tbGap1";
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.cbSpeed);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            //
            // cbSpeed
            //
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Items.AddRange(new object[] {
            resources.GetString("cbSpeed.Items"),
            resources.GetString("cbSpeed.Items1"),
            resources.GetString("cbSpeed.Items2"),
            resources.GetString("cbSpeed.Items3")});
            resources.ApplyResources(this.cbSpeed, "cbSpeed");
            this.cbSpeed.Name = "cbSpeed";
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.tbdirection1);
            this.groupBox7.Controls.Add(this.tbdirection2);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            //
            // tbdirection1
            //
            resources.ApplyResources(this.tbdirection1, "tbdirection1");
            this.tbdirection1.Checked = true;
            this.tbdirection1.Name = "tbdirection1";
            this.tbdirection1.TabStop = true;
            this.tbdirection1.UseVisualStyleBackColor = true;
            //
            // tbdirection2
            //
            resources.ApplyResources(this.tbdirection2, "tbdirection2");
            this.tbdirection2.Name = "tbdirection2";
            this.tbdirection2.UseVisualStyleBackColor = true;
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.tbReference2);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.tbReference1);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            //
            // tbReference2
            //
            resources.ApplyResources(this.tbReference2, "tbReference2");
            this.tbReference2.Name = "tbReference2";
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            //
            // tbReference1
            //
            resources.ApplyResources(this.tbReference1, "tbReference1");
            this.tbReference1.Name = "tbReference1";
            //
            // btPageSet
            //
            resources.ApplyResources(this.btPageSet, "btPageSet");
            this.btPageSet.ForeColor = System.Drawing.Color.Blue;
            this.btPageSet.Name = "btPageSet";
            this.btPageSet.UseVisualStyleBackColor = true;
            this.btPageSet.Click += new System.EventHandler(this.btPageSet_Click);
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.rb_mm);
            this.groupBox4.Controls.Add(this.rbInch);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            //
            // rb_mm
            //
            resources.ApplyResources(this.rb_mm, "rb_mm");
            this.rb_mm.Checked = true;
            this.rb_mm.Name = "rb_mm";
            this.rb_mm.TabStop = true;
            this.rb_mm.UseVisualStyleBackColor = true;
            this.rb_mm.CheckedChanged += new System.EventHandler(this.rb_mm_CheckedChanged);
            //
            // rbInch
            //
            resources.ApplyResources(this.rbInch, "rbInch");
            this.rbInch.Name = "rbInch";
            this.rbInch.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.tbSizeL);
            this.groupBox3.Controls.Add(this.lb_unit);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.tbSizeW);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            //
            // tbSizeL
            //
            resources.ApplyResources(this.tbSizeL, "tbSizeL");
            this.tbSizeL.Name = "tbSizeL";
            //
            // lb_unit
            //
            resources.ApplyResources(this.lb_unit, "lb_unit");
            this.lb_unit.Name = "lb_unit";
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            // tbSizeW
            //
            resources.ApplyResources(this.tbSizeW, "tbSizeW");
            this.tbSizeW.Name = "tbSizeW";
            //
            // SetVIDPID
            //
            this.SetVIDPID.Controls.Add(this.btSetVIDPID);
            this.SetVIDPID.Controls.Add(this.rbTSC);
            this.SetVIDPID.Controls.Add(this.rbESC);
            this.SetVIDPID.Controls.Add(this.tbPID);
            this.SetVIDPID.Controls.Add(this.tbVID);
            this.SetVIDPID.Controls.Add(this.label2);
            this.SetVIDPID.Controls.Add(this.label1);
            resources.ApplyResources(this.SetVIDPID, "SetVIDPID");
            this.SetVIDPID.Name = "SetVIDPID";
            this.SetVIDPID.TabStop = false;
            //
            // btSetVIDPID
            //
            resources.ApplyResources(this.btSetVIDPID, "btSetVIDPID");
            this.btSetVIDPID.ForeColor = System.Drawing.Color.Blue;
            this.btSetVIDPID.Name = "btSetVIDPID";
            this.btSetVIDPID.UseVisualStyleBackColor = true;
            this.btSetVIDPID.Click += new System.EventHandler(this.btSetVIDPID_Click);
            //
            // rbTSC
            //
            resources.ApplyResources(this.rbTSC, "rbTSC");
            this.rbTSC.Name = "rbTSC";
            this.rbTSC.TabStop = true;
            this.rbTSC.UseVisualStyleBackColor = true;
            //
            // rbESC
            //
            resources.ApplyResources(this.rbESC, "rbESC");
            this.rbESC.Checked = true;
            this.rbESC.Name = "rbESC";
            this.rbESC.TabStop = true;
            this.rbESC.UseVisualStyleBackColor = true;
            //
            // tbPID
            //
            resources.ApplyResources(this.tbPID, "tbPID");
            this.tbPID.Name = "tbPID";
            //
            // tbVID
            //
            resources.ApplyResources(this.tbVID, "tbVID");
            this.tbVID.Name = "tbVID";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // SetDoubleHeight
            //
            resources.ApplyResources(this.SetDoubleHeight, "SetDoubleHeight");
            this.SetDoubleHeight.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.SetDoubleHeight.Name = "SetDoubleHeight";
            this.SetDoubleHeight.UseVisualStyleBackColor = true;
            this.SetDoubleHeight.Click += new System.EventHandler(this.SetDoubleHeight_Click);
            //
            // SetDefaultFont
            //
            this.SetDefaultFont.Controls.Add(this.button1);
            this.SetDefaultFont.Controls.Add(this.SetDoubleHeight);
            resources.ApplyResources(this.SetDefaultFont, "SetDefaultFont");
            this.SetDefaultFont.Name = "SetDefaultFont";
            this.SetDefaultFont.TabStop = false;
            //
            // button1
            //
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SetDefaultFont);
            this.Controls.Add(this.SetVIDPID);
            this.Controls.Add(this.gbx_PageSet);
            this.Controls.Add(this.gb_Selftest);
            this.Controls.Add(this.gb_Receipt_Set);
            this.Name = "Receipt_LabelUserSet";
            this.ParentChanged += new System.EventHandler(this.Receipt_LabelUserSet_ParentChanged);
            this.gb_Receipt_Set.ResumeLayout(false);
            this.gb_Receipt_Set.PerformLayout();
            this.gbx_FunctionSet_DIP1.ResumeLayout(false);
            this.gbx_FunctionSet_DIP1.PerformLayout();
            this.gb_Language.ResumeLayout(false);
            this.gb_Language.PerformLayout();
            this.gb_Baudrate.ResumeLayout(false);
            this.gb_Baudrate.PerformLayout();
            this.gbx_FunctionSet_DIP2.ResumeLayout(false);
            this.gbx_FunctionSet_DIP2.PerformLayout();
            this.gb_PrinterMod.ResumeLayout(false);
            this.gb_PrinterMod.PerformLayout();
            this.gb_Selftest.ResumeLayout(false);
            this.gb_Selftest.PerformLayout();
            this.gbx_PageSet.ResumeLayout(false);
            this.gbx_PageSet.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.SetVIDPID.ResumeLayout(false);
            this.SetVIDPID.PerformLayout();
            this.SetDefaultFont.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These three group boxes are public, so code outside this class can reach them; the other
        /// controls are private.
        /// </summary>
        public GroupBox gb_Receipt_Set;
        private Button btn_USBChar;
        private CheckBox checkBox_DisplayUSBdisk;
        private Button btn_DisplayUSBdisk;
        public GroupBox gbx_FunctionSet_DIP2;
        private CheckBox cb_PerforatedPaper;
        private RadioButton rb_32cpl;
        private Button btFunctionSet_DIP2;
        private RadioButton rb_42cpl;
        private CheckBox cb_PaperEnd_CopyMod;
        private RadioButton rb_48cpl;
        private CheckBox cb_Cutter_Drawer;
        private CheckBox checkBox_USBChar;
        private GroupBox gb_PrinterMod;
        private Button btn_PrinterMod;
        private RadioButton rb_READ_FROM_DIP;
        private RadioButton rb_ESC;
        private RadioButton rb_TSC;
        private Button btn_SelfTest;
        private RadioButton rb_Selftest_ESC;
        private RadioButton rb_Selftest_TSC;
        private GroupBox gb_Selftest;
        public GroupBox gbx_PageSet;
        private CheckBox cbPeel;
        private CheckBox cbTear;
        private GroupBox groupBox9;
        private TextBox tbDensity;
        private GroupBox groupBox2;
        private Label lb_unit2;
        private Label label12;
        private Label label10;
        private TextBox tbGap2;
        private Label lb_unit1;
        private TextBox tbGap1;
        private GroupBox groupBox8;
        /// <summary>
        /// No SelectedIndex is set anywhere, which is why the page command leaves out SPEED until
        /// the user picks an item.
        /// </summary>
        private ComboBox cbSpeed;
        private GroupBox groupBox7;
        /// <summary>
        /// A radio button despite its prefix: checked gives DIRECTION 0, and its partner
        /// tbdirection2 gives DIRECTION 1.
        /// </summary>
        private RadioButton tbdirection1;
        private RadioButton tbdirection2;
        private GroupBox groupBox6;
        private TextBox tbReference2;
        private Label label13;
        private TextBox tbReference1;
        private Button btPageSet;
        private GroupBox groupBox4;
        private RadioButton rb_mm;
        private RadioButton rbInch;
        private GroupBox groupBox3;
        private TextBox tbSizeL;
        private Label lb_unit;
        private Label label11;
        private TextBox tbSizeW;
        private GroupBox gbx_FunctionSet_DIP1;
        private CheckBox checkBox_BlackMark;
        private CheckBox checkBox_Density;
        private CheckBox checkBox_Beep;
        private CheckBox checkBox_Cut;
        private Button btFunctionSet_DIP1;
        private GroupBox gb_Language;
        private RadioButton rb_ALPAHNUM;
        private RadioButton rb_BIG5;
        private RadioButton rb_KOREAN;
        private RadioButton rb_GB18030;
        private GroupBox gb_Baudrate;
        private RadioButton rb_115200bps;
        private RadioButton rb_38400bps;
        private RadioButton rb_19200bps;
        private RadioButton rb_9600bps;
        private Button btSetAjustMode;
        private Button btSetLeftSpace;
        private Button btSetLabelLevel;
        private Button btSetLabelReset;
        private ComboBox cbLeftSpace;
        private ComboBox cbLabelLevel;
        private CheckBox checkBoxLabelReset;
        private RadioButton radioButton3;
        /// <summary>
        /// Checked by default, so ADJUST_MODE is 0 unless radioButton3 is picked.
        /// </summary>
        private RadioButton radioButton1;
        private GroupBox SetVIDPID;
        private Button btSetVIDPID;
        private RadioButton rbTSC;
        private RadioButton rbESC;
        private TextBox tbPID;
        private TextBox tbVID;
        private Label label2;
        private Label label1;
        private Button btDownloadPCX;
        private Button btDownloadBMP;
        private Button SetDoubleHeight;
        private GroupBox SetDefaultFont;
        /// <summary>
        /// Sends the all-zero variant of the packet that SetDoubleHeight sends.
        /// </summary>
        private Button button1;
    }
}
