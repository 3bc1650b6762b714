namespace QuaveZa
{
    partial class PinGlobolSet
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
            this.gbCheckState = new System.Windows.Forms.GroupBox();
            this.gbDefaultPage = new System.Windows.Forms.GroupBox();
            this.gbTest = new System.Windows.Forms.GroupBox();
            this.gbx_WrieLess = new System.Windows.Forms.GroupBox();
            this.gbx_USBSerial = new System.Windows.Forms.GroupBox();
            this.gbEthernetSetup = new EthernetSet();
            this.lbCheckState = new System.Windows.Forms.Label();
            this.btCheckState = new System.Windows.Forms.Button();
            this.cbDefaultPage = new System.Windows.Forms.ComboBox();
            this.btSetDefaultPage = new System.Windows.Forms.Button();
            this.cbxFontB = new System.Windows.Forms.CheckBox();
            this.btPrintDefaultPage = new System.Windows.Forms.Button();
            this.lbPrintWidth = new System.Windows.Forms.Label();
            this.tbPrintWidth = new System.Windows.Forms.TextBox();
            this.btPrintTest = new System.Windows.Forms.Button();
            this.cbCutMode = new System.Windows.Forms.ComboBox();
            this.btCutPaper = new System.Windows.Forms.Button();
            this.cbCashBox = new System.Windows.Forms.ComboBox();
            this.tbOnTime = new System.Windows.Forms.TextBox();
            this.tbOffTime = new System.Windows.Forms.TextBox();
            this.btOpenCash = new System.Windows.Forms.Button();
            this.cbxUSBSerial = new System.Windows.Forms.CheckBox();
            this.btUSBSerial = new System.Windows.Forms.Button();
            this.gbCheckState.SuspendLayout();
            this.gbDefaultPage.SuspendLayout();
            this.gbTest.SuspendLayout();
            this.gbx_WrieLess.SuspendLayout();
            this.gbx_USBSerial.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCheckState
            // 
            this.gbCheckState.Controls.Add(this.lbCheckState);
            this.gbCheckState.Controls.Add(this.btCheckState);
            this.gbCheckState.Location = new System.Drawing.Point(0, 0);
            this.gbCheckState.Name = "gbCheckState";
            this.gbCheckState.Size = new System.Drawing.Size(460, 90);
            this.gbCheckState.TabStop = false;
            this.gbCheckState.Text = "状态查询";
            // 
            // gbDefaultPage
            // 
            this.gbDefaultPage.Controls.Add(this.cbDefaultPage);
            this.gbDefaultPage.Controls.Add(this.btSetDefaultPage);
            this.gbDefaultPage.Controls.Add(this.cbxFontB);
            this.gbDefaultPage.Controls.Add(this.btPrintDefaultPage);
            this.gbDefaultPage.Location = new System.Drawing.Point(0, 55);
            this.gbDefaultPage.Name = "gbDefaultPage";
            this.gbDefaultPage.Size = new System.Drawing.Size(460, 55);
            this.gbDefaultPage.TabStop = false;
            this.gbDefaultPage.Text = "默认代码页设置";
            // 
            // gbTest
            // 
            this.gbTest.Controls.Add(this.lbPrintWidth);
            this.gbTest.Controls.Add(this.tbPrintWidth);
            this.gbTest.Controls.Add(this.btPrintTest);
            this.gbTest.Controls.Add(this.cbCutMode);
            this.gbTest.Controls.Add(this.btCutPaper);
            this.gbTest.Controls.Add(this.cbCashBox);
            this.gbTest.Controls.Add(this.tbOnTime);
            this.gbTest.Controls.Add(this.tbOffTime);
            this.gbTest.Controls.Add(this.btOpenCash);
            this.gbTest.Location = new System.Drawing.Point(0, 115);
            this.gbTest.Name = "gbTest";
            this.gbTest.Size = new System.Drawing.Size(460, 115);
            this.gbTest.TabStop = false;
            this.gbTest.Text = "打印测试";
            // 
            // gbx_WrieLess
            // 
            this.gbx_WrieLess.Location = new System.Drawing.Point(0, 235);
            this.gbx_WrieLess.Name = "gbx_WrieLess";
            this.gbx_WrieLess.Size = new System.Drawing.Size(460, 50);
            this.gbx_WrieLess.TabStop = false;
            this.gbx_WrieLess.Text = "无线设置";
            // 
            // gbx_USBSerial
            // 
            this.gbx_USBSerial.Controls.Add(this.cbxUSBSerial);
            this.gbx_USBSerial.Controls.Add(this.btUSBSerial);
            this.gbx_USBSerial.Location = new System.Drawing.Point(0, 290);
            this.gbx_USBSerial.Name = "gbx_USBSerial";
            this.gbx_USBSerial.Size = new System.Drawing.Size(460, 50);
            this.gbx_USBSerial.TabStop = false;
            this.gbx_USBSerial.Text = "USB字符串";
            // 
            // gbEthernetSetup
            // 
            this.gbEthernetSetup.Location = new System.Drawing.Point(0, 345);
            this.gbEthernetSetup.Name = "gbEthernetSetup";
            this.gbEthernetSetup.Size = new System.Drawing.Size(460, 200);
            // 
            // lbCheckState
            // 
            this.lbCheckState.Location = new System.Drawing.Point(10, 16);
            this.lbCheckState.Name = "lbCheckState";
            this.lbCheckState.Size = new System.Drawing.Size(330, 68);
            this.lbCheckState.Text = "";
            // 
            // btCheckState
            // 
            this.btCheckState.Location = new System.Drawing.Point(350, 15);
            this.btCheckState.Name = "btCheckState";
            this.btCheckState.Size = new System.Drawing.Size(100, 25);
            this.btCheckState.Text = "查询状态";
            this.btCheckState.UseVisualStyleBackColor = true;
            this.btCheckState.Click += new System.EventHandler(this.btCheckState_Click);
            // 
            // cbDefaultPage
            // 
            this.cbDefaultPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultPage.Location = new System.Drawing.Point(10, 20);
            this.cbDefaultPage.Name = "cbDefaultPage";
            this.cbDefaultPage.Size = new System.Drawing.Size(100, 20);
            // 
            // btSetDefaultPage
            // 
            this.btSetDefaultPage.Location = new System.Drawing.Point(120, 18);
            this.btSetDefaultPage.Name = "btSetDefaultPage";
            this.btSetDefaultPage.Size = new System.Drawing.Size(110, 25);
            this.btSetDefaultPage.Text = "设置代码页";
            this.btSetDefaultPage.UseVisualStyleBackColor = true;
            this.btSetDefaultPage.Click += new System.EventHandler(this.btSetDefaultPage_Click);
            // 
            // cbxFontB
            // 
            this.cbxFontB.Location = new System.Drawing.Point(250, 22);
            this.cbxFontB.Name = "cbxFontB";
            this.cbxFontB.Size = new System.Drawing.Size(80, 20);
            this.cbxFontB.Text = "字体B";
            this.cbxFontB.UseVisualStyleBackColor = true;
            // 
            // btPrintDefaultPage
            // 
            this.btPrintDefaultPage.Location = new System.Drawing.Point(340, 18);
            this.btPrintDefaultPage.Name = "btPrintDefaultPage";
            this.btPrintDefaultPage.Size = new System.Drawing.Size(110, 25);
            this.btPrintDefaultPage.Text = "打印代码页";
            this.btPrintDefaultPage.UseVisualStyleBackColor = true;
            this.btPrintDefaultPage.Click += new System.EventHandler(this.btPrintDefaultPage_Click);
            // 
            // lbPrintWidth
            // 
            this.lbPrintWidth.Location = new System.Drawing.Point(10, 23);
            this.lbPrintWidth.Name = "lbPrintWidth";
            this.lbPrintWidth.Size = new System.Drawing.Size(100, 20);
            this.lbPrintWidth.Text = "每行字符数";
            // 
            // tbPrintWidth
            // 
            this.tbPrintWidth.Location = new System.Drawing.Point(120, 20);
            this.tbPrintWidth.Name = "tbPrintWidth";
            this.tbPrintWidth.Size = new System.Drawing.Size(60, 21);
            this.tbPrintWidth.Text = "32";
            // 
            // btPrintTest
            // 
            this.btPrintTest.Location = new System.Drawing.Point(340, 18);
            this.btPrintTest.Name = "btPrintTest";
            this.btPrintTest.Size = new System.Drawing.Size(110, 25);
            this.btPrintTest.Text = "宽度测试";
            this.btPrintTest.UseVisualStyleBackColor = true;
            this.btPrintTest.Click += new System.EventHandler(this.btPrintTest_Click);
            // 
            // cbCutMode
            // 
            this.cbCutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCutMode.Items.AddRange(new object[] {
            "全切",
            "半切",
            "走纸并切纸"});
            this.cbCutMode.Location = new System.Drawing.Point(10, 52);
            this.cbCutMode.Name = "cbCutMode";
            this.cbCutMode.Size = new System.Drawing.Size(170, 20);
            // 
            // btCutPaper
            // 
            this.btCutPaper.Location = new System.Drawing.Point(340, 50);
            this.btCutPaper.Name = "btCutPaper";
            this.btCutPaper.Size = new System.Drawing.Size(110, 25);
            this.btCutPaper.Text = "切纸";
            this.btCutPaper.UseVisualStyleBackColor = true;
            this.btCutPaper.Click += new System.EventHandler(this.btCutPaper_Click);
            // 
            // cbCashBox
            // 
            this.cbCashBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCashBox.Items.AddRange(new object[] {
            "钱箱1",
            "钱箱2",
            "两个钱箱"});
            this.cbCashBox.Location = new System.Drawing.Point(10, 84);
            this.cbCashBox.Name = "cbCashBox";
            this.cbCashBox.Size = new System.Drawing.Size(100, 20);
            // 
            // tbOnTime
            // 
            this.tbOnTime.Location = new System.Drawing.Point(120, 84);
            this.tbOnTime.Name = "tbOnTime";
            this.tbOnTime.Size = new System.Drawing.Size(60, 21);
            this.tbOnTime.Text = "25";
            // 
            // tbOffTime
            // 
            this.tbOffTime.Location = new System.Drawing.Point(190, 84);
            this.tbOffTime.Name = "tbOffTime";
            this.tbOffTime.Size = new System.Drawing.Size(60, 21);
            this.tbOffTime.Text = "250";
            // 
            // btOpenCash
            // 
            this.btOpenCash.Location = new System.Drawing.Point(340, 82);
            this.btOpenCash.Name = "btOpenCash";
            this.btOpenCash.Size = new System.Drawing.Size(110, 25);
            this.btOpenCash.Text = "开钱箱";
            this.btOpenCash.UseVisualStyleBackColor = true;
            this.btOpenCash.Click += new System.EventHandler(this.btOpenCash_Click);
            // 
            // cbxUSBSerial
            // 
            this.cbxUSBSerial.Location = new System.Drawing.Point(10, 22);
            this.cbxUSBSerial.Name = "cbxUSBSerial";
            this.cbxUSBSerial.Size = new System.Drawing.Size(300, 20);
            this.cbxUSBSerial.Text = "任何状态皆可打印";
            this.cbxUSBSerial.UseVisualStyleBackColor = true;
            // 
            // btUSBSerial
            // 
            this.btUSBSerial.Location = new System.Drawing.Point(340, 18);
            this.btUSBSerial.Name = "btUSBSerial";
            this.btUSBSerial.Size = new System.Drawing.Size(110, 25);
            this.btUSBSerial.Text = "设置";
            this.btUSBSerial.UseVisualStyleBackColor = true;
            this.btUSBSerial.Click += new System.EventHandler(this.btUSBSerial_Click);
            // 
            // PinGlobolSet
            // 
            this.Controls.Add(this.gbCheckState);
            this.Controls.Add(this.gbDefaultPage);
            this.Controls.Add(this.gbTest);
            this.Controls.Add(this.gbx_WrieLess);
            this.Controls.Add(this.gbx_USBSerial);
            this.Controls.Add(this.gbEthernetSetup);
            this.Name = "PinGlobolSet";
            this.Size = new System.Drawing.Size(483, 550);
            this.ParentChanged += new System.EventHandler(this.PinGlobolSet_ParentChanged);
            this.gbCheckState.ResumeLayout(false);
            this.gbCheckState.PerformLayout();
            this.gbDefaultPage.ResumeLayout(false);
            this.gbDefaultPage.PerformLayout();
            this.gbTest.ResumeLayout(false);
            this.gbTest.PerformLayout();
            this.gbx_WrieLess.ResumeLayout(false);
            this.gbx_WrieLess.PerformLayout();
            this.gbx_USBSerial.ResumeLayout(false);
            this.gbx_USBSerial.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox gbCheckState;
        protected System.Windows.Forms.GroupBox gbDefaultPage;
        protected System.Windows.Forms.GroupBox gbTest;
        protected System.Windows.Forms.GroupBox gbx_WrieLess;
        protected System.Windows.Forms.GroupBox gbx_USBSerial;
        protected EthernetSet gbEthernetSetup;
        public System.Windows.Forms.Label lbCheckState;
        private System.Windows.Forms.Button btCheckState;
        private System.Windows.Forms.ComboBox cbDefaultPage;
        private System.Windows.Forms.Button btSetDefaultPage;
        private System.Windows.Forms.CheckBox cbxFontB;
        private System.Windows.Forms.Button btPrintDefaultPage;
        private System.Windows.Forms.Label lbPrintWidth;
        private System.Windows.Forms.TextBox tbPrintWidth;
        private System.Windows.Forms.Button btPrintTest;
        private System.Windows.Forms.ComboBox cbCutMode;
        private System.Windows.Forms.Button btCutPaper;
        private System.Windows.Forms.ComboBox cbCashBox;
        private System.Windows.Forms.TextBox tbOnTime;
        private System.Windows.Forms.TextBox tbOffTime;
        private System.Windows.Forms.Button btOpenCash;
        private System.Windows.Forms.CheckBox cbxUSBSerial;
        private System.Windows.Forms.Button btUSBSerial;
    }
}
