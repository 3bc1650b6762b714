/*
 * Builds vendor command byte arrays from the selections in this control's combo boxes and check
 * boxes and passes them to the hosting QuaveZa form, which it finds through the ParentChanged
 * handler and keeps in fm. Every array follows the same pattern: a fixed prefix, then one or more
 * bytes chosen from the current selection, often replacing a single slot or swapping in a whole
 * alternative array. Some handlers hand the bytes to fm.externalSendData in one call. The density
 * and voice handlers instead bracket their writes with fm.StartPrinter and fm.EndPrinter.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using PrintCmd;

namespace QuaveZa
{
    public partial class Pin58UserSet : PinGlobolSet
    {
        public Pin58UserSet(int width, int height)
        {
            // The selection defaults below must follow InitializeComponent, because that call
            // creates the combo boxes and fills their item lists.
            InitializeComponent();
            cb_FontPrintTEST.SelectedIndex = 4;
            cbLanguageSet.SelectedIndex = 0;
            cb_PrintDensity.SelectedIndex = 0;
            cb_VoiceTest.SelectedIndex = 0;
            cb_VoiceSwitchSet.SelectedIndex = 0;
            cb_DrawerVoiceSwitchSet.SelectedIndex = 0;
            cBoxSetBeep.SelectedIndex = 0;
            this.cBoxSetBlueSpeed.SelectedIndex = 1;
            // A width or height of zero or less keeps the size set in the designer.
            if (width > 0) this.Width = width;
            if (height > 0) this.Height = height;
        }
        QuaveZa fm;
        private void Pin58UserSet_ParentChanged(object sender, EventArgs e)
        {
            // Every handler uses fm, so this control must sit on a QuaveZa form. Another form
            // type makes the cast throw. With no form, fm is null.
            fm = (QuaveZa)this.FindForm();
        }
       
        private void btLanguageSet_Click(object sender, EventArgs e)
        {
            btLanguageSet.Enabled = false;
            byte[] byteSend = { 0x1F, 0x1B, 0x1F, 0xFE, 0x00, 0x0A };
            // Writes the selected index into the second-to-last slot; for example, index 1 yields
            // 1F 1B 1F FE 01 0A.
            byteSend[(byteSend.Length - 2)] = (byte)(this.cbLanguageSet.SelectedIndex);
            // On this series the array is replaced outright, so the slot written above is ignored:
            // index 1 ends in 0x34 and any other index ends in 0x43.
            if (ReceiptPrintCmd.PrinterMod_Series == (uint)ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58L)
            {
                byteSend = new byte[] { 0x1f, 0x1b, 0x1f, 0x94, 0x05, 0x06, 0x07, 0x08, 0x09, 0x01, 0x43 };
                if (cbLanguageSet.SelectedIndex == 1)
                    byteSend = new byte[] { 0x1f, 0x1b, 0x1f, 0x94, 0x05, 0x06, 0x07, 0x08, 0x09, 0x01, 0x34 };
            }
            fm.externalSendData(byteSend);
            btLanguageSet.Enabled = true;
        }

        private void btNVloge_Click(object sender, EventArgs e)
        {
            NVlogoSet nvlogo = new NVlogoSet();
            // Casts the form directly instead of using fm, so a NVlogoSet window can be opened
            // even if ParentChanged has not run yet.
            nvlogo.Owner = (QuaveZa)this.FindForm();
            nvlogo.Show();
        }

        private void btn_FontPrintTEST_Click(object sender, EventArgs e)
        {
            int selectedIndex = cb_FontPrintTEST.SelectedIndex;
            // Returning before the button is disabled leaves it usable when nothing is selected.
            if (selectedIndex == -1) return;
            this.btn_FontPrintTEST.Enabled = false;
            // Each index picks one LanguageTest value in list order, and the constructor
            // preselects 4, the last case; the other arguments stay the same in every case.
            switch (selectedIndex)
            {
                case 0:
                    this.fm.externalSendData(ReceiptPrintCmd.PrintPageTest(false, false,
                    ReceiptPrintCmd.LanguageTest.GB2312TEST, ReceiptPrintCmd.Printer_Series.PRINTER58,false));
                    break;
                case 1:
                    this.fm.externalSendData(ReceiptPrintCmd.PrintPageTest(false, false,
                    ReceiptPrintCmd.LanguageTest.BIG5TEST, ReceiptPrintCmd.Printer_Series.PRINTER58, false));
                    break;
                case 2:
                    this.fm.externalSendData(ReceiptPrintCmd.PrintPageTest(false, false,
                    ReceiptPrintCmd.LanguageTest.KOREANTEST, ReceiptPrintCmd.Printer_Series.PRINTER58, false));
                    break;
                case 3:
                    this.fm.externalSendData(ReceiptPrintCmd.PrintPageTest(false, false,
                    ReceiptPrintCmd.LanguageTest.JANSTEST, ReceiptPrintCmd.Printer_Series.PRINTER58, false));
                    break;
                case 4:
                    this.fm.externalSendData(ReceiptPrintCmd.PrintPageTest(false, false,
                    ReceiptPrintCmd.LanguageTest.INTERTEST, ReceiptPrintCmd.Printer_Series.PRINTER58, false));
                    break;
            }
            this.btn_FontPrintTEST.Enabled = true;
        }

        private void btn_PrintDensity_Click(object sender, EventArgs e)
        {
            if (cb_PrintDensity.SelectedIndex == -1) return;
            byte[] m_cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x41, 0x04, 0x06, 0x07, 0x55, 0x0a };

            // Unchecked, the list holds two entries: index 0 keeps the default byte 0x55 and index
            // 1 writes 0x33. Checked, the list holds the digits 0 to 9, and the index itself is
            // sent, so choosing "7" sends 0x07.
            if (!cbx_PrintDensity.Checked)
            {
                if (cb_PrintDensity.SelectedIndex == 1)
                    m_cmd[7] = 0x33;
            }
            else
            {
                m_cmd[7] = (byte)cb_PrintDensity.SelectedIndex;
            }

            fm.StartPrinter();
            fm.SendData2Printer(m_cmd);
            fm.EndPrinter();
        }

        private void cbx_PrintDensity_CheckedChanged(object sender, EventArgs e)
        {
            string[] srtPrintDensity, srtPrintBrightness;
            srtPrintDensity = new string[] { "打印浓", "打印淡" };
            srtPrintBrightness = new string[] {"0", "1", "2", "3", "4", "5", "6", "7","8","9" };
            // Swapping DataSource replaces the list that was loaded from resources, which is why
            // the click handler reads the index differently depending on the check box.
            if (cbx_PrintDensity.Checked)
                cb_PrintDensity.DataSource = srtPrintBrightness;
            else
                cb_PrintDensity.DataSource = srtPrintDensity;
        }

        private void btn_VoiceSwitchSet_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x55, 0x08, 0x09, 0xa0, 0x00, 0x0A };
            // With no selection (index -1) slot 7 stays 0x00.
            switch (cb_VoiceSwitchSet.SelectedIndex)
            {
                case 0:
                    m_Cmd[7] = 0x66;
                    break;
                case 1:
                    m_Cmd[7] = 0x88;
                    break;

            }
            this.fm.StartPrinter();
            // The two-byte sequence 1B 40 is always written before the command, inside the same
            // Start/End bracket.
            this.fm.SendData2Printer(new byte[] { 0x1B, 0x40 }); ;
            this.fm.SendData2Printer(m_Cmd);
            this.fm.EndPrinter();
        }

        private void btn_VoiceTest_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x00 };
            // Indexes 1 to 6 each set slot 7 of one eight-byte command. Index 0, and any other
            // value, sends six such commands back to back with final bytes 0x11, 0x22, 0x44, 0x88,
            // 0x99 and 0xAA, in that order.
            switch (cb_VoiceTest.SelectedIndex)
            {
                case 1:
                    m_Cmd[7] = 0x11;
                    break;
                case 2:
                    m_Cmd[7] = 0x44;
                    break;
                case 3:
                    m_Cmd[7] = 0x22;
                    break;
                case 4:
                    m_Cmd[7] = 0x88;
                    break;
                case 5:
                    m_Cmd[7] = 0x99;
                    break;
                case 6:
                    m_Cmd[7] = 0xaa;
                    break;
                case 0:
                default:
                    {
                        m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x11, 
                                               0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x22,
                                               0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x44,
                                               0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x88,
                                               0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0x99,
                                               0x1f, 0x1b, 0x1f, 0x56, 0x08, 0x09, 0xa0, 0xAA };
                    }
                    break;
            }

            this.fm.StartPrinter();
            this.fm.SendData2Printer(new byte[] { 0x1B, 0x40 }); ;
            this.fm.SendData2Printer(m_Cmd);
            this.fm.EndPrinter();

        }

        private void btn_DrawerVoiceSwitchSet_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x57, 0x08, 0x09, 0xa0, 0x00, 0x0A };
            // Uses the same 0x66/0x88 mapping as btn_VoiceSwitchSet but with 0x57 in the fourth
            // slot, and it goes through externalSendData without the 1B 40 prefix.
            switch (cb_DrawerVoiceSwitchSet.SelectedIndex)
            {
                case 0:
                    m_Cmd[7] = 0x66;
                    break;
                case 1:
                    m_Cmd[7] = 0x88;
                    break;
            }
            fm.externalSendData(m_Cmd);
        }

        private void btSetBeep_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0xa1, 0x10,0x11,0x12,0x13,0x14,0x15, 0x01};
            // Index 1 sends a final byte of 0x02; index 0 or no selection sends 0x01.
            if (cBoxSetBeep.SelectedIndex == 1)
                m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0xa1, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x02 };

            fm.externalSendData(m_Cmd);
        }

        private void btn_SingleVoiceSwitch_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x58, 0x08, 0x09, 0xa0, 0x00, 0x00};
            int value = 0;
            // Slot 7 is a bit mask: checkBox1 sets bit 0, checkBox2 bit 1, checkBox3 bit 3 and
            // checkBox4 bit 7. With all four checked, as the designer defaults them, the value is
            // 1+2+8+128 = 139 (0x8B), which is within byte range.
            if (checkBox1.Checked)
                value += (int)(Math.Pow(2, 0));
            if (checkBox2.Checked)
                value += (int)(Math.Pow(2, 1));
            if (checkBox3.Checked)
                value += (int)(Math.Pow(2, 3));
            if (checkBox4.Checked)
                value += (int)(Math.Pow(2, 7));

            m_Cmd[7] = System.Convert.ToByte(value);

            // Slot 8 is a second mask built from checkBox5 (bit 0) and checkBox6 (bit 1), so its
            // value ranges from 0 to 3.
            value = 0;
            if (checkBox5.Checked)
                value += (int)(Math.Pow(2, 0));
            if (checkBox6.Checked)
                value += (int)(Math.Pow(2, 1));
            m_Cmd[8] = System.Convert.ToByte(value);

            fm.externalSendData(m_Cmd);
        }

        private void btn_HighSpeed_Click(object sender, EventArgs e)
        {
            byte[] m_Cmd = new byte[] { 0x1f, 0x1B, 0x1f, 0xB2, 0x02, 0x03, 0x04, 0x55 };
            // Index 1, which the constructor preselects, ends the array in 0xaa; any other index
            // ends it in 0x55.
            if (cBoxSetBlueSpeed.SelectedIndex == 1)
                m_Cmd = new byte[] { 0x1f, 0x1B, 0x1f, 0xB2, 0x02, 0x03, 0x04, 0xaa };
            fm.externalSendData(m_Cmd);
        }



    }
}
