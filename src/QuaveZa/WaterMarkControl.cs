/*
 * A WinForms user control turns a chosen image into a one-bit-per-pixel bitmap and sends it, with
 * placement settings, to the printer through its host form, and also sends a one-byte density
 * setting. The host form is looked up on Load and ParentChanged and stored in fm, and every
 * printer helper forwards to it. A download brackets its writes between StartPrinter and
 * EndPrinter, in this order: header, size, spacing, start position, width and height, then image
 * bytes. The alignment combo box decides how the start position is computed and whether its manual
 * input is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace QuaveZa
{
    public class WaterMarkControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_DownloadWaterMark;
        private ComboBox cbx_DownloadWaterMark;
        private TextBox tbx_WaterMarkFileName;
        private Button btn_OpenWaterMarkFile;
        private NumericUpDown nud_WaterMarkSpace;
        private Label label1;
        private Label label2;
        private NumericUpDown nud_WaterMarkStartPoint;
        private Label label3;
        private Label label4;
        private GroupBox gbx_DownloadWaterMark;
        public GroupBox gb_WatermarkDensity;
        private ComboBox cb_WatermarkDensity;
        private Button btn_WatermarkDensity;
        /// <summary>
        /// Host form that every printer call goes through; it is null until Load or ParentChanged
        /// runs.
        /// </summary>
        private QuaveZa fm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spacing input is limited to 0–65535 with a default of 300, so it fits the two bytes
        /// it is later sent as. The start-point input is limited to 0–48.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterMarkControl));
            this.btn_DownloadWaterMark = new System.Windows.Forms.Button();
            this.cbx_DownloadWaterMark = new System.Windows.Forms.ComboBox();
            this.tbx_WaterMarkFileName = new System.Windows.Forms.TextBox();
            this.btn_OpenWaterMarkFile = new System.Windows.Forms.Button();
            this.nud_WaterMarkSpace = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_WaterMarkStartPoint = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbx_DownloadWaterMark = new System.Windows.Forms.GroupBox();
            this.gb_WatermarkDensity = new System.Windows.Forms.GroupBox();
            this.cb_WatermarkDensity = new System.Windows.Forms.ComboBox();
            this.btn_WatermarkDensity = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WaterMarkSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WaterMarkStartPoint)).BeginInit();
            this.gbx_DownloadWaterMark.SuspendLayout();
            this.gb_WatermarkDensity.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_DownloadWaterMark
            // 
            resources.ApplyResources(this.btn_DownloadWaterMark, "btn_DownloadWaterMark");
            this.btn_DownloadWaterMark.Name = "btn_DownloadWaterMark";
            this.btn_DownloadWaterMark.UseVisualStyleBackColor = true;
            this.btn_DownloadWaterMark.Click += new System.EventHandler(this.btn_DownloadWaterMark_Click);
            // 
            // cbx_DownloadWaterMark
            // 
            resources.ApplyResources(this.cbx_DownloadWaterMark, "cbx_DownloadWaterMark");
            this.cbx_DownloadWaterMark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_DownloadWaterMark.FormattingEnabled = true;
            this.cbx_DownloadWaterMark.Items.AddRange(new object[] {
            resources.GetString("cbx_DownloadWaterMark.Items"),
            resources.GetString("cbx_DownloadWaterMark.Items1"),
            resources.GetString("cbx_DownloadWaterMark.Items2"),
            resources.GetString("cbx_DownloadWaterMark.Items3")});
            this.cbx_DownloadWaterMark.Name = "cbx_DownloadWaterMark";
            this.cbx_DownloadWaterMark.SelectedIndexChanged += new System.EventHandler(this.cbx_DownloadWaterMark_SelectedIndexChanged);
            // 
            // tbx_WaterMarkFileName
            // 
            resources.ApplyResources(this.tbx_WaterMarkFileName, "tbx_WaterMarkFileName");
            this.tbx_WaterMarkFileName.Name = "tbx_WaterMarkFileName";
            this.tbx_WaterMarkFileName.ReadOnly = true;
            // 
            // btn_OpenWaterMarkFile
            // 
            resources.ApplyResources(this.btn_OpenWaterMarkFile, "btn_OpenWaterMarkFile");
            this.btn_OpenWaterMarkFile.Name = "btn_OpenWaterMarkFile";
            this.btn_OpenWaterMarkFile.UseVisualStyleBackColor = true;
            this.btn_OpenWaterMarkFile.Click += new System.EventHandler(this.btn_OpenWaterMarkFile_Click);
            // 
            // nud_WaterMarkSpace
            // 
            resources.ApplyResources(this.nud_WaterMarkSpace, "nud_WaterMarkSpace");
            this.nud_WaterMarkSpace.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_WaterMarkSpace.Name = "nud_WaterMarkSpace";
            this.nud_WaterMarkSpace.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nud_WaterMarkStartPoint
            // 
            resources.ApplyResources(this.nud_WaterMarkStartPoint, "nud_WaterMarkStartPoint");
            this.nud_WaterMarkStartPoint.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.nud_WaterMarkStartPoint.Name = "nud_WaterMarkStartPoint";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gbx_DownloadWaterMark
            // 
            resources.ApplyResources(this.gbx_DownloadWaterMark, "gbx_DownloadWaterMark");
            this.gbx_DownloadWaterMark.Controls.Add(this.gb_WatermarkDensity);
            this.gbx_DownloadWaterMark.Controls.Add(this.tbx_WaterMarkFileName);
            this.gbx_DownloadWaterMark.Controls.Add(this.nud_WaterMarkStartPoint);
            this.gbx_DownloadWaterMark.Controls.Add(this.btn_DownloadWaterMark);
            this.gbx_DownloadWaterMark.Controls.Add(this.label3);
            this.gbx_DownloadWaterMark.Controls.Add(this.cbx_DownloadWaterMark);
            this.gbx_DownloadWaterMark.Controls.Add(this.label4);
            this.gbx_DownloadWaterMark.Controls.Add(this.btn_OpenWaterMarkFile);
            this.gbx_DownloadWaterMark.Controls.Add(this.nud_WaterMarkSpace);
            this.gbx_DownloadWaterMark.Controls.Add(this.label1);
            this.gbx_DownloadWaterMark.Controls.Add(this.label2);
            this.gbx_DownloadWaterMark.Name = "gbx_DownloadWaterMark";
            this.gbx_DownloadWaterMark.TabStop = false;
            // 
            // gb_WatermarkDensity
            // 
            resources.ApplyResources(this.gb_WatermarkDensity, "gb_WatermarkDensity");
            this.gb_WatermarkDensity.Controls.Add(this.cb_WatermarkDensity);
            this.gb_WatermarkDensity.Controls.Add(this.btn_WatermarkDensity);
            this.gb_WatermarkDensity.Name = "gb_WatermarkDensity";
            this.gb_WatermarkDensity.TabStop = false;
            // 
            // cb_WatermarkDensity
            // 
            resources.ApplyResources(this.cb_WatermarkDensity, "cb_WatermarkDensity");
            this.cb_WatermarkDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WatermarkDensity.FormattingEnabled = true;
            this.cb_WatermarkDensity.Items.AddRange(new object[] {
            resources.GetString("cb_WatermarkDensity.Items"),
            resources.GetString("cb_WatermarkDensity.Items1"),
            resources.GetString("cb_WatermarkDensity.Items2"),
            resources.GetString("cb_WatermarkDensity.Items3"),
            resources.GetString("cb_WatermarkDensity.Items4"),
            resources.GetString("cb_WatermarkDensity.Items5"),
            resources.GetString("cb_WatermarkDensity.Items6"),
            resources.GetString("cb_WatermarkDensity.Items7"),
            resources.GetString("cb_WatermarkDensity.Items8")});
            this.cb_WatermarkDensity.Name = "cb_WatermarkDensity";
            // 
            // btn_WatermarkDensity
            // 
            resources.ApplyResources(this.btn_WatermarkDensity, "btn_WatermarkDensity");
            this.btn_WatermarkDensity.Name = "btn_WatermarkDensity";
            this.btn_WatermarkDensity.UseVisualStyleBackColor = true;
            this.btn_WatermarkDensity.Click += new System.EventHandler(this.btn_WatermarkDensity_Click);
            // 
            // WaterMarkControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbx_DownloadWaterMark);
            this.Name = "WaterMarkControl";
            this.Load += new System.EventHandler(this.WaterMarkControl_Load);
            this.ParentChanged += new System.EventHandler(this.WaterMarkControl_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.nud_WaterMarkSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WaterMarkStartPoint)).EndInit();
            this.gbx_DownloadWaterMark.ResumeLayout(false);
            this.gbx_DownloadWaterMark.PerformLayout();
            this.gb_WatermarkDensity.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public WaterMarkControl()
        {
            InitializeComponent();
            // The SelectedIndexChanged handler is already attached here, so selecting index 0 runs
            // it and hides the manual start-point controls.
            cbx_DownloadWaterMark.SelectedIndex = 0;
            cb_WatermarkDensity.SelectedIndex = 0;
            this.Size = gbx_DownloadWaterMark.Size;
        }

        private void WaterMarkControl_ParentChanged(object sender ,EventArgs e)
        {
            // The cast throws if the host form is not a QuaveZa. fm is null until the control is
            // on a form.
            fm = (QuaveZa)this.FindForm();
            this.Size = gbx_DownloadWaterMark.Size;
        }

        private void WaterMarkControl_Load(object sender, EventArgs e)
        {
            fm = (QuaveZa)this.FindForm();
            this.Size = gbx_DownloadWaterMark.Size;
        }

        /// <summary>
        /// These wrappers only forward to fm, so calling any of them before the control sits on a
        /// QuaveZa form throws a NullReferenceException.
        /// </summary>
        private void StartPrinter()
        {
            fm.StartPrinter();
        }

        private void EndPrinter()
        {
            fm.EndPrinter();
        }

        private bool SendData2Printer(List<byte[]> l_bytes) 
        {
            return fm.SendData2Printer( l_bytes);
        }

        private bool SendData2Printer(byte[] send_data)
        {
            return fm.SendData2Printer(send_data);
        }

        private bool SendData2Printer(string send_data) 
        {
            return fm.SendData2Printer(send_data);        
        }

        private bool SendBig5toPrinter(string send_data)
        {
            return fm.SendBig5toPrinter(send_data);
        }

        private void btn_OpenWaterMarkFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"ALL files(*.*)|*.*|位图文件(*.bmp)|*.bmp";
            // The dialog opens in the user subfolder under the application's startup folder.
            openDialog.InitialDirectory = Application.StartupPath + @"\user\"; ;
            openDialog.ShowReadOnly = true;
            openDialog.Multiselect = false;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                tbx_WaterMarkFileName.Text = openDialog.FileName;
            }
            openDialog.Dispose();
        }

        private void btn_DownloadWaterMark_Click(object sender, EventArgs e)
        {
            string filename = tbx_WaterMarkFileName.Text;

            byte[] bitMask = { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };

            uint width = 0, height = 0;
            byte[] imageData = new byte[0] { };
            // With no file chosen, imageData stays empty and width and height stay 0, so the
            // command is still sent with a zero-byte image.
            if (filename != "")
            {
                Image myImage = Image.FromFile(filename);
                width = (uint)myImage.Width;
                height = (uint)myImage.Height;
                // Both dimensions are rounded up to a multiple of 8, for example 101 becomes 104,
                // so each row is a whole number of bytes (13 here).
                if (myImage.Height % 8 != 0)
                    height += 8 - height % 8;
                if (myImage.Width % 8 != 0)
                    width += 8 - width % 8;

                Bitmap pic = new Bitmap(myImage);
                // One bit per pixel. Padding bits are never set, so padded rows and columns stay
                // unmarked; 104×104 gives 1352 bytes.
                imageData = new byte[width * height / 8];
                //求平均灰度
                double sum_R = 0, sum_G = 0, sum_B = 0;
                // The average runs over the real pixels only, not over the padding.
                double size = myImage.Width * myImage.Height;
                for (int x = 0; x < myImage.Width; ++x)
                {
                    for (int y = 0; y < myImage.Height; ++y)
                    {
                        Color srcPixel = pic.GetPixel(x, y);
                        sum_R += srcPixel.R;
                        sum_G += srcPixel.G;
                        sum_B += srcPixel.B;
                    }
                }
                int R_av = (int)(sum_R / size);
                int G_av = (int)(sum_G / size);
                int B_av = (int)(sum_B / size);

                // Rows use the padded width as stride. With width 104, pixel x=10, y=2 sets byte
                // 2*13+1=27 with mask 0x20.
                for (int y = 0; y < myImage.Height; ++y)
                {
                    for (int x = 0; x < myImage.Width; ++x)
                    {
                        Color srcPixel = pic.GetPixel(x, y);

                        // A pixel is marked when its luminance (0.299R + 0.587G + 0.114B) is below
                        // the average colour's luminance. bitMask puts the leftmost pixel of each
                        // group of 8 in the high bit.
                        if (srcPixel.R * 0.299 + srcPixel.G * 0.587 + srcPixel.B * 0.114 <
                            R_av * 0.299 + G_av * 0.587 + B_av * 0.114)
                            imageData[y * width / 8 + x / 8] |= bitMask[x % 8];
                    }
                }
                myImage.Dispose();
                pic.Dispose();
            }

            int waterSize = imageData.Length;
            int waterSpace = (int)nud_WaterMarkSpace.Value;
            byte WaterStart = (byte)nud_WaterMarkStartPoint.Value;
            // Index 3 takes the start from the input and rejects start + width/8 above 48. The
            // other indexes check width/8 against 48, then compute the start. Index 0 centres it:
            // 13 bytes wide gives (48-13)/2 = 17. Index 1 gives 0. Index 2 gives 48-13 = 35.
            if (cbx_DownloadWaterMark.SelectedIndex == 3)
            {
                if (WaterStart + width / 8 > 48)
                {
                    MessageBox.Show("水印超出打印范围");

                    return;
                }
            }
            else
            {
                if (width / 8 > 48)
                {
                    MessageBox.Show("水印超出打印范围");
                    
                    return;
                }
                if (cbx_DownloadWaterMark.SelectedIndex == 0)
                    WaterStart = (byte)((48 - width / 8) / 2);
                else if (cbx_DownloadWaterMark.SelectedIndex == 1)
                    WaterStart = 0;
                else if (cbx_DownloadWaterMark.SelectedIndex == 2)
                    WaterStart = (byte)(48 - width / 8);
            }
            byte[] downloadHeader = { 0x1B, 0x40, 0x1F, 0x1B, 0x1F, 0x20, 0x10, 0x01, 0x20, 0x02 };
            byte[] WaterSize = new byte[4];
            // The size field is based on waterSize + 7, low byte first: 1352 + 7 = 1359 gives a
            // first byte of 0x4F.
            WaterSize[0] = (byte)((waterSize + 0x07) % 256);
            WaterSize[1] = (byte)((waterSize + 0x07) >> 8 % 256);
            WaterSize[2] = (byte)((waterSize + 0x07) >> 16 % 256);
            WaterSize[3] = (byte)((waterSize + 0x07) >> 24 % 256);
            byte[] WaterSpace = new byte[2];
            // Spacing is sent low byte then high byte; the default 300 gives 0x2C, 0x01.
            WaterSpace[0] = (byte)((waterSpace % 256));
            WaterSpace[1] = (byte)((waterSpace / 256));
            byte[] WaterStartPos = new byte[1];
            WaterStartPos[0] = WaterStart;
            byte[] WaterWidthHeight = new byte[4];
            // Width is sent in bytes and height in pixels, each low byte first.
            WaterWidthHeight[0] = (byte)(width / 8 % 256);
            WaterWidthHeight[1] = (byte)(width / 8 / 256);
            WaterWidthHeight[2] = (byte)(height % 256);
            WaterWidthHeight[3] = (byte)(height / 256);
            StartPrinter();
            SendData2Printer(downloadHeader);
            SendData2Printer(WaterSize);
            SendData2Printer(WaterSpace);
            SendData2Printer(WaterStartPos);
            SendData2Printer(WaterWidthHeight);
            SendData2Printer(imageData);
            EndPrinter();
        }

        private void cbx_DownloadWaterMark_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 3 uses a manual start position, so its input and labels are shown only
            // then.
            if (cbx_DownloadWaterMark.SelectedIndex == 3)
            {
                label4.Visible = true;
                nud_WaterMarkStartPoint.Visible = true;
                label3.Visible = true;
            }
            else
            {
                label4.Visible = false;
                nud_WaterMarkStartPoint.Visible = false;
                label3.Visible = false;
            }
        }

        private void btn_WatermarkDensity_Click(object sender, EventArgs e)
        {
            byte[] densityCmd = { 0x1F, 0x1B, 0x1F, 0x44, 0x04, 0x06, 0x07, 0x00, 0x0A };
            // The selected index, 0 to 8 for the nine list entries, is written into byte 7; the
            // other bytes of the command stay fixed.
            densityCmd[7] = (byte)cb_WatermarkDensity.SelectedIndex;
            StartPrinter();
            SendData2Printer(densityCmd);
            EndPrinter();
        }
    }
}
