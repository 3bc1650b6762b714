/*
 * Most button handlers build a short byte command from a combo box or text box on this panel and
 * send it through the hosting QuaveZa form held in fm. Some send it with externalSendData or
 * MarkControl; others wrap SendData2Printer calls between StartPrinter and EndPrinter. fm is set
 * only when the control gains a parent, so the handlers rely on the control already sitting on a
 * QuaveZa form. The constructor gives every combo box a starting selection, so handlers that read
 * SelectedIndex normally see a chosen item.
 */
using System;
using System.Windows.Forms;
namespace QuaveZa
{
    public partial class Pin80UserSet : PinGlobolSet
    {
        /// <summary>
        /// The hosting form, set in Pin80UserSet_ParentChanged. Every button handler except
        /// btNVloge_Click calls through it; btNVloge_Click looks the form up itself.
        /// </summary>
        private QuaveZa fm;
        /// <summary>
        /// cb_PrintDensity starts at index 5 and every other combo box at 0. A width or height of
        /// zero or less leaves the size loaded from the designer resources.
        /// </summary>
        public Pin80UserSet(int width, int height)
        {
            InitializeComponent();
            cbEndReprint.SelectedIndex = 0;
            cb_PrintDensity.SelectedIndex = 5;
            cbMart.SelectedIndex = 0;
            cb_VoiceTest.SelectedIndex = 0;
            cb_VoiceSwitchSet.SelectedIndex = 0;
            cb_DrawerVoiceSwitchSet.SelectedIndex = 0;
            if (width > 0) this.Width = width;
            if (height > 0) this.Height = height;
        }

        private void Pin80UserSet_ParentChanged(object sender, EventArgs e)
        {
            // The handlers call through fm, so this control must sit on a QuaveZa form. If it has
            // no form yet, fm is null.
            this.fm = (QuaveZa)this.FindForm();
        }

        /// <summary>
        /// Sends one 8-byte command through externalSendData in which only the last byte varies:
        /// index 0 keeps 0x55, and any other index gives 0x33.
        /// </summary>
        private void btEndReprint_Click(object sender, EventArgs e)
        {

            this.btEndReprint.Enabled = false;
            byte[] cmd = { 0x1f, 0x1b, 0x1f, 0xf4, 0x11, 0x22, 0x33, 0x55 };
            if (this.cbEndReprint.SelectedIndex == 0)
                cmd[7] = 0x55;
            else
                cmd[7] = 0x33;

            this.fm.externalSendData(cmd);
            this.btEndReprint.Enabled = true;
        }

        /// <summary>
        /// Non-numeric text shows a message and sends nothing. Any integer TryParse accepts,
        /// including a negative one, goes to MarkControl unchanged, with 80 as the first argument.
        /// </summary>
        private void btCheckMarkGo_Click(object sender, EventArgs e)
        {
            this.btCheckMarkGo.Enabled = false;
            bool isPrintPoint = true;
            bool isForward = true;
            int len;
            // The four offset handlers differ only in the text box read and two flags. isPrintPoint
            // is true for the check-mark offsets and false for the cut-mark ones. isForward is true
            // for the Go boxes and false for the Back boxes.
            if (Int32.TryParse(this.tbCheckMarkGo.Text, out len))
                this.fm.MarkControl(80, isPrintPoint, isForward, len);
            else
                MessageBox.Show("请输入数字");
            this.btCheckMarkGo.Enabled = true;
        }

        /// <summary>
        /// Same as btCheckMarkGo_Click but with isForward false, reading tbCheckMarkBack.
        /// </summary>
        private void btCheckMarkBack_Click(object sender, EventArgs e)
        {
            this.btCheckMarkBack.Enabled = false;
            bool isPrintPoint = true;
            bool isForward = false;
            int len;
            if (Int32.TryParse(this.tbCheckMarkBack.Text, out len))
                this.fm.MarkControl(80, isPrintPoint, isForward, len);
            else
                MessageBox.Show("请输入数字");
            this.btCheckMarkBack.Enabled = true;
        }

        /// <summary>
        /// Both branches send the same 8-byte command except its last byte: index 0 sends 0x44 and
        /// any other index sends 0x66.
        /// </summary>
        private void btOpenMart_Click(object sender, EventArgs e)
        {
            this.btOpenMart.Enabled = false;

            if (this.cbMart.SelectedIndex == 0)
                this.fm.externalSendData(new byte[] { 0x1f, 0x1b, 0x1f, 0x80, 0x04, 0x05, 0x06, 0x44 });
            else
                this.fm.externalSendData(new byte[] { 0x1f, 0x1b, 0x1f, 0x80, 0x04, 0x05, 0x06, 0x66 });

            this.btOpenMart.Enabled = true;
        }

        /// <summary>
        /// Only lengths from 50 to 500 are accepted; outside that range a message is shown and the
        /// method returns before the button is disabled. The value is multiplied by 8 and split
        /// into a low byte (cmd[7]) and a high byte (cmd[8]). For example, 100 gives 800, so the
        /// bytes are 32 and 3, while 500 gives 4000, so they are 160 and 15.
        /// </summary>
        private void btMartMaxLength_Click(object sender, EventArgs e)
        {
            int len = Int32.Parse(this.tbMartMaxLength.Text);
            if (len > 500 || len < 50)
            {
                MessageBox.Show("黑标纸票长范围为50-500毫米");
                return;
            }

            this.btMartMaxLength.Enabled = false;

            byte[] cmd = { 0x1f, 0x1b, 0x1f, 0x81, 0x04, 0x05, 0x06, 0x00, 0x00 };
            cmd[7] = (byte)((len * 8) % 256);
            cmd[8] = (byte)((len * 8) / 256);
            this.fm.externalSendData(cmd);

            this.btMartMaxLength.Enabled = true;
        }

        /// <summary>
        /// Uses the same ×8 low/high split as btMartMaxLength_Click, with a range of 3 to 30. That
        /// range gives 24 to 240, so cmd[7] carries the whole value and cmd[8] is always 0.
        /// </summary>
        private void btMartMaxWidth_Click(object sender, EventArgs e)
        {
            int len = Int32.Parse(this.tbMartMaxWidth.Text);
            if (len > 30 || len < 3)
            {
                MessageBox.Show("黑标纸票宽度范围为3-30毫米");
                return;
            }

            this.btMartMaxWidth.Enabled = false;

            byte[] cmd = { 0x1f, 0x1b, 0x1f, 0x82, 0x04, 0x05, 0x06, 0x00, 0x00 };
            cmd[7] = (byte)((len * 8) % 256);
            cmd[8] = (byte)((len * 8) / 256);
            this.fm.externalSendData(cmd);

            this.btMartMaxWidth.Enabled = true;
        }

        /// <summary>
        /// Cut-mark version of the offset handlers: isPrintPoint is false, and the Go box sends
        /// with isForward true.
        /// </summary>
        private void btCutMarkGo_Click(object sender, EventArgs e)
        {
            this.btCutMarkGo.Enabled = false;
            bool isPrintPoint = false;
            bool isForward = true;
            int len;
            if (Int32.TryParse(this.tbCutMarkGo.Text, out len))
                this.fm.MarkControl(80, isPrintPoint, isForward, len);
            else
                MessageBox.Show("请输入数字");
            this.btCutMarkGo.Enabled = true;
        }

        /// <summary>
        /// Same as btCutMarkGo_Click but with isForward false, reading tbCutMarkBack.
        /// </summary>
        private void btCutMarkBack_Click(object sender, EventArgs e)
        {
            this.btCutMarkBack.Enabled = false;
            bool isPrintPoint = false;
            bool isForward = false;
            int len;
            if (Int32.TryParse(this.tbCutMarkBack.Text, out len))
                this.fm.MarkControl(80, isPrintPoint, isForward, len);
            else
                MessageBox.Show("请输入数字");
            this.btCutMarkBack.Enabled = true;
        }

        /// <summary>
        /// Forwards straight to the form with no arguments; btPrintGoNextCut_Click below does the
        /// same with PrintGoNextCut.
        /// </summary>
        private void btPrintGoNext_Click(object sender, EventArgs e)
        {
            this.btPrintGoNext.Enabled = false;
            this.fm.PrintGoNext();
            this.btPrintGoNext.Enabled = true;
        }

        private void btPrintGoNextCut_Click(object sender, EventArgs e)
        {
            this.btPrintGoNextCut.Enabled = false;
            this.fm.PrintGoNextCut();
            this.btPrintGoNextCut.Enabled = true;
        }

        /// <summary>
        /// Each click creates and shows another non-modal NVlogoSet window owned by the hosting
        /// form. Windows opened earlier are neither reused nor closed.
        /// </summary>
        private void btNVloge_Click(object sender, EventArgs e)
        {
            Form f = new NVlogoSet();
            f.Owner = (QuaveZa)this.FindForm();
            f.Show();
        }

        /// <summary>
        /// With no selection (-1), nothing is sent.
        /// </summary>
        private void btn_PrintDensity_Click(object sender, EventArgs e)
        {
            if (-1 == this.cb_PrintDensity.SelectedIndex)
            {
                return;
            }

            byte[] cmd = { 0x1F, 0x1B, 0x1F, 0x41, 0x04, 0x06, 0x07, 0x55, 0x0A };
            // The selected index itself becomes the byte, so the ten items send 0 to 9; the
            // constructor's default of 5 sends 5.
            cmd[7] = (byte)this.cb_PrintDensity.SelectedIndex;

            // Unlike the handlers above, this goes through StartPrinter, SendData2Printer and
            // EndPrinter rather than externalSendData.
            this.fm.StartPrinter();
            this.fm.SendData2Printer(cmd);
            this.fm.EndPrinter();
        }

        /// <summary>
        /// Index 0 sets cmd[7] to 0x66 and index 1 sets it to 0x88. Any other index leaves it at
        /// 0x00.
        /// </summary>
        private void btn_VoiceSwitchSet_Click(object sender, EventArgs e)
        {
            byte[] cmd = { 0x1F, 0x1B, 0x1F, 0x55, 0x08, 0x09, 0xA0, 0x00, 0x0A };
            switch (this.cb_VoiceSwitchSet.SelectedIndex)
            {
                case 0:
                    {
                        cmd[7] = 0x66;
                    } break;
                case 1:
                    { 
                        cmd[7] = 0x88;
                    } break;
            }


            // The fixed two-byte sequence goes first, then the command, both inside one
            // StartPrinter and EndPrinter pair.
            this.fm.StartPrinter();
            this.fm.SendData2Printer(new byte[] { 0x1B, 0x40 });
            this.fm.SendData2Printer(cmd);
            this.fm.EndPrinter();
        }

        /// <summary>
        /// Same as btn_VoiceSwitchSet_Click except that the fourth byte is 0x57 and the selection
        /// comes from cb_DrawerVoiceSwitchSet.
        /// </summary>
        private void btn_DrawerVoiceSwitchSet_Click(object sender, EventArgs e)
        {
            byte[] cmd = { 0x1F, 0x1B, 0x1F, 0x57, 0x08, 0x09, 0xA0, 0x00, 0x0A };
            switch (this.cb_DrawerVoiceSwitchSet.SelectedIndex)
            {
                case 0:
                    {
                        cmd[7] = 0x66;
                    } break;
                case 1:
                    {
                        cmd[7] = 0x88;
                    } break;
            }

            this.fm.StartPrinter();
            this.fm.SendData2Printer(new byte[] { 0x1B, 0x40 });
            this.fm.SendData2Printer(cmd);
            this.fm.EndPrinter();
        }

        /// <summary>
        /// Indexes 1 to 15 each send one 8-byte command whose only varying part is its last byte,
        /// set in the cases below.
        /// </summary>
        private void btn_VoiceTest_Click(object sender, EventArgs e)
        {
            byte[] cmd = { 0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x00 };
            switch (this.cb_VoiceTest.SelectedIndex)
            {
                case 1: cmd[7] = 0x11; break;
                case 2: cmd[7] = 0x22; break;
                case 3: cmd[7] = 0x33; break;
                case 4: cmd[7] = 0x44; break;
                case 5: cmd[7] = 0x55; break;
                case 6: cmd[7] = 0x66; break;
                case 7: cmd[7] = 0x77; break;
                case 8: cmd[7] = 0x88; break;
                case 9: cmd[7] = 0x99; break;
                case 10: cmd[7] = 0xAA; break;
                case 11: cmd[7] = 0xE1; break;
                case 12: cmd[7] = 0xB1; break;
                case 13: cmd[7] = 0xB2; break;
                case 14: cmd[7] = 0xB3; break;
                case 15: cmd[7] = 0xB4; break;
                // Index 0, the constructor's default, lands here, and so does -1. It sends all
                // fifteen single commands back to back, in the same order as cases 1 to 15: 15 × 8
                // = 120 bytes in one SendData2Printer call.
                default:
                    cmd = new byte[]{0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x11,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x22,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x33,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x44,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x55,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x66,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x77,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x88,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0x99,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xAA,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xE1,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xB1,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xB2,0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xB3,
                        0x1F, 0x1B, 0x1F, 0x56, 0x08, 0x09, 0xA0, 0xB4
                    };
                    break;
            }


            // Uses the same framing as the switch handlers: the fixed two-byte sequence, then cmd,
            // inside one StartPrinter and EndPrinter pair.
            this.fm.StartPrinter();
            this.fm.SendData2Printer(new byte[] { 0x1B, 0x40 });
            this.fm.SendData2Printer(cmd);
            this.fm.EndPrinter();
        }

    }
}
