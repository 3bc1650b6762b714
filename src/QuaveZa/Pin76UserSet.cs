using System;
using System.Windows.Forms;
using PrintCmd;

namespace QuaveZa
{
    public partial class Pin76UserSet : PinGlobolSet
    {
        private QuaveZa fm;

        public Pin76UserSet(int width, int height)
        {
            InitializeComponent();
            // Items, not DataSource: the main window sets SelectedIndex from UserSetting.ini
            // before this panel is on the form.
            this.cbPrinterMod.Items.AddRange(ReceiptPrintCmd.Str76Mods);
            this.cbPrinterMod.SelectedIndex = 0;
            // Non-positive sizes keep the designer size.
            if (width > 0) this.Width = width;
            if (height > 0) this.Height = height;
        }

        private void Pin76UserSet_ParentChanged(object sender, EventArgs e)
        {
            this.fm = (QuaveZa)this.FindForm();
        }

        private void btBlackmark_Click(object sender, EventArgs e)
        {
            // The black mark position is sent as the cut position (byte 5 = 2), forward.
            this.fm.MarkControl(0x4c, false, true, int.Parse(this.tbBlackmark.Text));
        }

        private void btBegin_Click(object sender, EventArgs e)
        {
            // The start print position is byte 5 = 1, forward.
            this.fm.MarkControl(0x4c, true, true, int.Parse(this.tbBegin.Text));
        }

        private void btPositionTest_Click(object sender, EventArgs e)
        {
            if (this.cbCutter.Checked)
                this.fm.PrintGoNextCut();
            else
                this.fm.PrintGoNext();
        }

        private void btCheck76Pin_Click(object sender, EventArgs e)
        {
            this.fm.externalSendData(ReceiptPrintCmd.Check76Pin());
        }
    }
}
