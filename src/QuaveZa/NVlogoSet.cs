using System;
using System.Windows.Forms;

namespace QuaveZa
{
    /// <summary>
    /// Opened by the 58 and 80 panels with the main window as Owner. Downloads BMP files as NV
    /// images and prints a stored one.
    /// </summary>
    public partial class NVlogoSet : Form
    {
        QuaveZa fm;

        public NVlogoSet()
        {
            InitializeComponent();
            cbNVMode.SelectedIndex = 0;
        }

        private void NVlogoSet_Load(object sender, EventArgs e)
        {
            // The panels set Owner before Show, so it is known once the window loads.
            fm = (QuaveZa)this.Owner;
        }

        private void btOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"位图文件(*.bmp)|*.bmp";
            openDialog.Multiselect = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                lbFiles.Items.Clear();
                lbFiles.Items.AddRange(openDialog.FileNames);
            }
            openDialog.Dispose();
        }

        private void btDownloadNV_Click(object sender, EventArgs e)
        {
            // The files listed are stored as NV images 1, 2, ... in list order.
            string[] files = new string[lbFiles.Items.Count];
            lbFiles.Items.CopyTo(files, 0);
            fm.StartPrinter();
            fm.sendNVStream(files);
            fm.EndPrinter();
        }

        private void btPrintNV_Click(object sender, EventArgs e)
        {
            // The mode index is the print mode byte: 0 normal, 1 double width, 2 double height,
            // 3 both.
            fm.StartPrinter();
            fm.PrintNV((byte)cbNVMode.SelectedIndex, (byte)nudNVIndex.Value);
            fm.EndPrinter();
        }
    }
}
