namespace QuaveZa
{
    partial class NVlogoSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.btOpenFile = new System.Windows.Forms.Button();
            this.btDownloadNV = new System.Windows.Forms.Button();
            this.lbNVIndex = new System.Windows.Forms.Label();
            this.nudNVIndex = new System.Windows.Forms.NumericUpDown();
            this.lbNVMode = new System.Windows.Forms.Label();
            this.cbNVMode = new System.Windows.Forms.ComboBox();
            this.btPrintNV = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudNVIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            this.lbFiles.HorizontalScrollbar = true;
            this.lbFiles.Location = new System.Drawing.Point(12, 12);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(300, 134);
            // 
            // btOpenFile
            // 
            this.btOpenFile.Location = new System.Drawing.Point(322, 12);
            this.btOpenFile.Name = "btOpenFile";
            this.btOpenFile.Size = new System.Drawing.Size(100, 25);
            this.btOpenFile.Text = "选择图片";
            this.btOpenFile.UseVisualStyleBackColor = true;
            this.btOpenFile.Click += new System.EventHandler(this.btOpenFile_Click);
            // 
            // btDownloadNV
            // 
            this.btDownloadNV.Location = new System.Drawing.Point(322, 45);
            this.btDownloadNV.Name = "btDownloadNV";
            this.btDownloadNV.Size = new System.Drawing.Size(100, 25);
            this.btDownloadNV.Text = "下载NV图片";
            this.btDownloadNV.UseVisualStyleBackColor = true;
            this.btDownloadNV.Click += new System.EventHandler(this.btDownloadNV_Click);
            // 
            // lbNVIndex
            // 
            this.lbNVIndex.Location = new System.Drawing.Point(12, 163);
            this.lbNVIndex.Name = "lbNVIndex";
            this.lbNVIndex.Size = new System.Drawing.Size(60, 15);
            this.lbNVIndex.Text = "图片序号";
            // 
            // nudNVIndex
            // 
            this.nudNVIndex.Location = new System.Drawing.Point(75, 160);
            this.nudNVIndex.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudNVIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNVIndex.Name = "nudNVIndex";
            this.nudNVIndex.Size = new System.Drawing.Size(55, 21);
            this.nudNVIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbNVMode
            // 
            this.lbNVMode.Location = new System.Drawing.Point(145, 163);
            this.lbNVMode.Name = "lbNVMode";
            this.lbNVMode.Size = new System.Drawing.Size(60, 15);
            this.lbNVMode.Text = "打印模式";
            // 
            // cbNVMode
            // 
            this.cbNVMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNVMode.Items.AddRange(new object[] {
            "正常",
            "倍宽",
            "倍高",
            "倍宽倍高"});
            this.cbNVMode.Location = new System.Drawing.Point(208, 160);
            this.cbNVMode.Name = "cbNVMode";
            this.cbNVMode.Size = new System.Drawing.Size(104, 20);
            // 
            // btPrintNV
            // 
            this.btPrintNV.Location = new System.Drawing.Point(322, 157);
            this.btPrintNV.Name = "btPrintNV";
            this.btPrintNV.Size = new System.Drawing.Size(100, 25);
            this.btPrintNV.Text = "打印NV图片";
            this.btPrintNV.UseVisualStyleBackColor = true;
            this.btPrintNV.Click += new System.EventHandler(this.btPrintNV_Click);
            // 
            // NVlogoSet
            // 
            this.ClientSize = new System.Drawing.Size(434, 196);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.btOpenFile);
            this.Controls.Add(this.btDownloadNV);
            this.Controls.Add(this.lbNVIndex);
            this.Controls.Add(this.nudNVIndex);
            this.Controls.Add(this.lbNVMode);
            this.Controls.Add(this.cbNVMode);
            this.Controls.Add(this.btPrintNV);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NVlogoSet";
            this.Text = "NV logo 演示";
            this.Load += new System.EventHandler(this.NVlogoSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudNVIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbFiles;
        private System.Windows.Forms.Button btOpenFile;
        private System.Windows.Forms.Button btDownloadNV;
        private System.Windows.Forms.Label lbNVIndex;
        private System.Windows.Forms.NumericUpDown nudNVIndex;
        private System.Windows.Forms.Label lbNVMode;
        private System.Windows.Forms.ComboBox cbNVMode;
        private System.Windows.Forms.Button btPrintNV;
    }
}
