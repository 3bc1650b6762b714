/*
 * A panel of printer commands that turns each button click into one call on the QuaveZa main
 * window hosting it, with arguments read from the panel's combo boxes, check boxes and text boxes.
 * The window is looked up when the panel's parent changes and kept in fm, so every handler needs
 * the panel to be placed on a QuaveZa form first.
 */
using System;
using System.Windows.Forms;
using PrintCmd;

namespace QuaveZa
{
    /// <summary>
    /// The groups that the 58, 76 and 80 panels share. Each derived designer places them through
    /// its own resources.
    /// </summary>
    public partial class PinGlobolSet : UserControl
    {
        private QuaveZa fm;

        public PinGlobolSet()
        {
            InitializeComponent();
            // Items follow the order of CodePageNum, so the selected index maps straight back to
            // the code page byte when the default page is set.
            foreach (byte page in QuaveZa.CodePageNum)
            {
                this.cbDefaultPage.Items.Add(page.ToString());
            }
            this.cbDefaultPage.SelectedIndex = 0;
            this.cbCutMode.SelectedIndex = 0;
            this.cbCashBox.SelectedIndex = 0;
        }

        private void PinGlobolSet_ParentChanged(object sender, EventArgs e)
        {
            // FindForm gives null while the panel is on no form, and a form of any other type
            // makes the cast throw.
            this.fm = (QuaveZa)this.FindForm();
        }

        private void btCheckState_Click(object sender, EventArgs e)
        {
            this.fm.CheckState();
        }

        private void btSetDefaultPage_Click(object sender, EventArgs e)
        {
            this.fm.SetDefaultPage(QuaveZa.CodePageNum[this.cbDefaultPage.SelectedIndex]);
        }

        private void btPrintDefaultPage_Click(object sender, EventArgs e)
        {
            this.fm.StartPrinter();
            this.fm.PrintDefaultPage(this.cbxFontB.Checked);
            this.fm.EndPrinter();
        }

        private void btPrintTest_Click(object sender, EventArgs e)
        {
            this.fm.PrintTest(int.Parse(this.tbPrintWidth.Text));
        }

        private void btCutPaper_Click(object sender, EventArgs e)
        {
            this.fm.StartPrinter();
            this.fm.CutPaper(this.cbCutMode.SelectedIndex);
            this.fm.EndPrinter();
        }

        private void btOpenCash_Click(object sender, EventArgs e)
        {
            this.fm.StartPrinter();
            this.fm.OpenCash(this.cbCashBox.SelectedIndex, int.Parse(this.tbOnTime.Text), int.Parse(this.tbOffTime.Text));
            this.fm.EndPrinter();
        }

        private void btUSBSerial_Click(object sender, EventArgs e)
        {
            this.fm.externalSendData(LabelPrintCmd.SetUSBfuntion(1, this.cbxUSBSerial.Checked));
        }
    }
}
