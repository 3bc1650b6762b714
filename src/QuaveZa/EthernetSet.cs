/*
 * Builds fixed-format byte frames for a device's IP address, subnet mask, default route and a
 * random identifier, and hands each one to the host form's externalSendData. Each button handler
 * fills the variable tail of its frame, either with four octets parsed from its text boxes or with
 * three random bytes, and sends only when parsing succeeds. The host form reference is looked up
 * when the parent changes and again on Load, and every handler relies on it. The four address
 * boxes share one handler that clamps their values and one that filters keys and moves focus.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace QuaveZa
{
    public partial class EthernetSet : UserControl
    {
        /// <summary>
        /// Host form that receives every outgoing frame. It stays null until FindForm finds a form,
        /// and the cast throws if the containing form is not a QuaveZa.
        /// </summary>
        QuaveZa fm;

        public EthernetSet()
        {
            InitializeComponent();
        }

        private void EthernetSet_ParentChanged(object sender, EventArgs e)
        {
            fm = (QuaveZa)this.FindForm();
        }

        private void EthernetSet_Load(object sender, EventArgs e)
        {
            // The parent changes before the panel holding this control is on the form, so fm is
            // taken again once the control is loaded.
            fm = (QuaveZa)this.FindForm();
        }

        /// <summary>
        /// Returns -1 for empty or non-numeric text, so none of the clamp rules match it; "07"
        /// gives 7.
        /// </summary>
        private static int ParseOctet(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : -1;
        }

        /// <summary>
        /// Runs for any address box but checks all four each time. Typing 300 in the first box
        /// resets it to 233, and 0 there becomes 1. In the last box, 255 becomes 254. Setting Text
        /// raises this event again, but the new value is already in range, so the second pass
        /// changes nothing.
        /// </summary>
        private void tbIPaddresss_TextChanged(object sender, EventArgs e)
        {
            if (ParseOctet(this.tbIPaddresss1.Text) > 233)
                this.tbIPaddresss1.Text = "233";
            else if (ParseOctet(this.tbIPaddresss1.Text) == 0)
                this.tbIPaddresss1.Text = "1";
            if (ParseOctet(this.tbIPaddresss2.Text) > 255)
                this.tbIPaddresss2.Text = "255";
            if (ParseOctet(this.tbIPaddresss3.Text) > 255)
                this.tbIPaddresss3.Text = "255";
            if (ParseOctet(this.tbIPaddresss4.Text) > 254)
                this.tbIPaddresss4.Text = "254";
            else if (ParseOctet(this.tbIPaddresss4.Text) == 0)
                this.tbIPaddresss4.Text = "1";
        }

        private void tbIPaddresss_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 (backspace) is let through so digits can still be deleted, and it keeps the
            // focus in its box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            // Backspace never moves focus.
            if (e.KeyChar == 8)
                return;
            // Length is read before the pressed key is applied, so focus moves on a keypress in a
            // box that already holds three characters. Suppressed non-digit keys also reach this
            // check.
            if (this.tbIPaddresss1.Text.Length == 3 && this.tbIPaddresss1.Focused==true)
            {
                this.tbIPaddresss2.Focus();
                this.tbIPaddresss2.SelectAll();
            }
            else if (this.tbIPaddresss2.Text.Length == 3 && this.tbIPaddresss2.Focused == true)
            {
                this.tbIPaddresss3.Focus();
                this.tbIPaddresss3.SelectAll();
            }
            else if (this.tbIPaddresss3.Text.Length == 3 && this.tbIPaddresss3.Focused == true)
            {
                this.tbIPaddresss4.Focus();
                this.tbIPaddresss4.SelectAll();
            }
        }

        private void btAutoSetID_Click(object sender, EventArgs e)
        {
            this.btAutoSetID.Enabled = false;

            System.Security.Cryptography.RNGCryptoServiceProvider Gen = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // The three random bytes fill the tail of the frame and the last three groups of the
            // displayed identifier.
            byte[] Random = new byte[3];
            Gen.GetBytes(Random);
            Gen.Dispose();
			byte[] bCommand = new byte[] { 0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x44, 0x00, 0x47, 0x50, 0x50, 0x50, 0x50 };
            bCommand[7] = 0;
            bCommand[8] = 0x47;
            bCommand[9] = 0x50;
            bCommand[10] = Random[0];
            bCommand[11] = Random[1];
            bCommand[12] = Random[2];
            fm.externalSendData(bCommand);
            // The prefix is bytes 7 to 9 written in hex. Each random byte is padded to two hex
            // digits, so 0x0A shows as "0A".
            string MAC = "0-47-50";
            for (int i = 0; i < 3; i++)
                MAC += "-" + Random[i].ToString("X").PadLeft(2, '0');
            this.tbAutoSetID.Text = MAC;

            this.btAutoSetID.Enabled = true;
        }

        private void btSetIP_Click(object sender, EventArgs e)
        {
            this.btSetIP.Enabled = false;
			byte[] ipCmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x50, 0x00, 0x00, 0x00, 0x00 };
            // The command is sent only when all four boxes hold a number from 0 to 255.
            if (byte.TryParse(this.tbIPaddresss1.Text, out ipCmd[7]) && byte.TryParse(this.tbIPaddresss2.Text, out ipCmd[8])
                && byte.TryParse(this.tbIPaddresss3.Text, out ipCmd[9]) && byte.TryParse(this.tbIPaddresss4.Text, out ipCmd[10]))
                fm.externalSendData(ipCmd);
            else
                MessageBox.Show("请输入0-255的数字");
            this.btSetIP.Enabled = true;
        }

        private void btSetRoute_Click(object sender, EventArgs e)
        {
            this.btSetRoute.Enabled = false;
			byte[] routeCmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x46, 0x00, 0x00, 0x00, 0x00 };
            // The chain stops at the first box that fails to parse, so nothing is sent unless all
            // four parse.
            if (byte.TryParse(this.tbRoute1.Text, out routeCmd[7]) && byte.TryParse(this.tbRoute2.Text, out routeCmd[8])
                && byte.TryParse(this.tbRoute3.Text, out routeCmd[9]) && byte.TryParse(this.tbRoute4.Text, out routeCmd[10]))
                fm.externalSendData(routeCmd);
            else
                MessageBox.Show("请输入0-255的数字");
            this.btSetRoute.Enabled = true;
        }

        private void btSetMask_Click(object sender, EventArgs e)
        {
            this.btSetMask.Enabled = false;
			byte[] maskCmd = new byte[] { 0x1f, 0x1b, 0x1f, 0x91, 0x00, 0x49, 0x45, 0x00, 0x00, 0x00, 0x00 };
            // The mask boxes have no clamp or key filter, so text like 256 or letters reaches this
            // check and is rejected here with the message.
            if (byte.TryParse(this.Mask1.Text, out maskCmd[7]) && byte.TryParse(this.Mask2.Text, out maskCmd[8])
                && byte.TryParse(this.Mask3.Text, out maskCmd[9]) && byte.TryParse(this.Mask4.Text, out maskCmd[10]))
                fm.externalSendData(maskCmd);
            else
                MessageBox.Show("请输入0-255的数字");
            this.btSetMask.Enabled = true;
        }
    }
}
