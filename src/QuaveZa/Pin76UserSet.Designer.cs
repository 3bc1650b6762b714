namespace QuaveZa
{
    partial class Pin76UserSet
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gb76BlackMark = new System.Windows.Forms.GroupBox();
            this.lbBlackmark = new System.Windows.Forms.Label();
            this.tbBlackmark = new System.Windows.Forms.TextBox();
            this.lbBlackmarkUnit = new System.Windows.Forms.Label();
            this.btBlackmark = new System.Windows.Forms.Button();
            this.lbBegin = new System.Windows.Forms.Label();
            this.tbBegin = new System.Windows.Forms.TextBox();
            this.lbBeginUnit = new System.Windows.Forms.Label();
            this.btBegin = new System.Windows.Forms.Button();
            this.cbCutter = new System.Windows.Forms.CheckBox();
            this.btPositionTest = new System.Windows.Forms.Button();
            this.gb76PinCheck = new System.Windows.Forms.GroupBox();
            this.lbPrinterMod = new System.Windows.Forms.Label();
            this.cbPrinterMod = new System.Windows.Forms.ComboBox();
            this.btCheck76Pin = new System.Windows.Forms.Button();
            this.gb76BlackMark.SuspendLayout();
            this.gb76PinCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCheckState
            // 
            this.gbCheckState.Location = new System.Drawing.Point(0, 0);
            // 
            // gbDefaultPage
            // 
            this.gbDefaultPage.Location = new System.Drawing.Point(0, 95);
            // 
            // gbTest
            // 
            this.gbTest.Location = new System.Drawing.Point(0, 155);
            // 
            // gbx_WrieLess
            // 
            this.gbx_WrieLess.Visible = false;
            // 
            // gbx_USBSerial
            // 
            this.gbx_USBSerial.Location = new System.Drawing.Point(0, 460);
            // 
            // gbEthernetSetup
            // 
            this.gbEthernetSetup.Location = new System.Drawing.Point(0, 515);
            // 
            // gb76BlackMark
            // 
            this.gb76BlackMark.Controls.Add(this.lbBlackmark);
            this.gb76BlackMark.Controls.Add(this.tbBlackmark);
            this.gb76BlackMark.Controls.Add(this.lbBlackmarkUnit);
            this.gb76BlackMark.Controls.Add(this.btBlackmark);
            this.gb76BlackMark.Controls.Add(this.lbBegin);
            this.gb76BlackMark.Controls.Add(this.tbBegin);
            this.gb76BlackMark.Controls.Add(this.lbBeginUnit);
            this.gb76BlackMark.Controls.Add(this.btBegin);
            this.gb76BlackMark.Controls.Add(this.cbCutter);
            this.gb76BlackMark.Controls.Add(this.btPositionTest);
            this.gb76BlackMark.Location = new System.Drawing.Point(0, 275);
            this.gb76BlackMark.Name = "gb76BlackMark";
            this.gb76BlackMark.Size = new System.Drawing.Size(460, 120);
            this.gb76BlackMark.TabStop = false;
            this.gb76BlackMark.Text = "黑标设置";
            // 
            // lbBlackmark
            // 
            this.lbBlackmark.Location = new System.Drawing.Point(10, 23);
            this.lbBlackmark.Name = "lbBlackmark";
            this.lbBlackmark.Size = new System.Drawing.Size(100, 20);
            this.lbBlackmark.Text = "黑标位置";
            // 
            // tbBlackmark
            // 
            this.tbBlackmark.Location = new System.Drawing.Point(120, 20);
            this.tbBlackmark.Name = "tbBlackmark";
            this.tbBlackmark.Size = new System.Drawing.Size(60, 21);
            // 
            // lbBlackmarkUnit
            // 
            this.lbBlackmarkUnit.Location = new System.Drawing.Point(190, 23);
            this.lbBlackmarkUnit.Name = "lbBlackmarkUnit";
            this.lbBlackmarkUnit.Size = new System.Drawing.Size(50, 20);
            this.lbBlackmarkUnit.Text = "毫米";
            // 
            // btBlackmark
            // 
            this.btBlackmark.Location = new System.Drawing.Point(340, 18);
            this.btBlackmark.Name = "btBlackmark";
            this.btBlackmark.Size = new System.Drawing.Size(110, 25);
            this.btBlackmark.Text = "设置黑标位置";
            this.btBlackmark.UseVisualStyleBackColor = true;
            this.btBlackmark.Click += new System.EventHandler(this.btBlackmark_Click);
            // 
            // lbBegin
            // 
            this.lbBegin.Location = new System.Drawing.Point(10, 55);
            this.lbBegin.Name = "lbBegin";
            this.lbBegin.Size = new System.Drawing.Size(100, 20);
            this.lbBegin.Text = "起始打印位置";
            // 
            // tbBegin
            // 
            this.tbBegin.Location = new System.Drawing.Point(120, 52);
            this.tbBegin.Name = "tbBegin";
            this.tbBegin.Size = new System.Drawing.Size(60, 21);
            // 
            // lbBeginUnit
            // 
            this.lbBeginUnit.Location = new System.Drawing.Point(190, 55);
            this.lbBeginUnit.Name = "lbBeginUnit";
            this.lbBeginUnit.Size = new System.Drawing.Size(50, 20);
            this.lbBeginUnit.Text = "毫米";
            // 
            // btBegin
            // 
            this.btBegin.Location = new System.Drawing.Point(340, 50);
            this.btBegin.Name = "btBegin";
            this.btBegin.Size = new System.Drawing.Size(110, 25);
            this.btBegin.Text = "设置起始位置";
            this.btBegin.UseVisualStyleBackColor = true;
            this.btBegin.Click += new System.EventHandler(this.btBegin_Click);
            // 
            // cbCutter
            // 
            this.cbCutter.Location = new System.Drawing.Point(10, 86);
            this.cbCutter.Name = "cbCutter";
            this.cbCutter.Size = new System.Drawing.Size(150, 20);
            this.cbCutter.Text = "带切刀";
            this.cbCutter.UseVisualStyleBackColor = true;
            // 
            // btPositionTest
            // 
            this.btPositionTest.Location = new System.Drawing.Point(340, 82);
            this.btPositionTest.Name = "btPositionTest";
            this.btPositionTest.Size = new System.Drawing.Size(110, 25);
            this.btPositionTest.Text = "位置测试打印";
            this.btPositionTest.UseVisualStyleBackColor = true;
            this.btPositionTest.Click += new System.EventHandler(this.btPositionTest_Click);
            // 
            // gb76PinCheck
            // 
            this.gb76PinCheck.Controls.Add(this.lbPrinterMod);
            this.gb76PinCheck.Controls.Add(this.cbPrinterMod);
            this.gb76PinCheck.Controls.Add(this.btCheck76Pin);
            this.gb76PinCheck.Location = new System.Drawing.Point(0, 400);
            this.gb76PinCheck.Name = "gb76PinCheck";
            this.gb76PinCheck.Size = new System.Drawing.Size(460, 55);
            this.gb76PinCheck.TabStop = false;
            this.gb76PinCheck.Text = "打印针检测";
            // 
            // lbPrinterMod
            // 
            this.lbPrinterMod.Location = new System.Drawing.Point(10, 23);
            this.lbPrinterMod.Name = "lbPrinterMod";
            this.lbPrinterMod.Size = new System.Drawing.Size(100, 20);
            this.lbPrinterMod.Text = "打印机型号";
            // 
            // cbPrinterMod
            // 
            this.cbPrinterMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterMod.Location = new System.Drawing.Point(120, 20);
            this.cbPrinterMod.Name = "cbPrinterMod";
            this.cbPrinterMod.Size = new System.Drawing.Size(150, 20);
            // 
            // btCheck76Pin
            // 
            this.btCheck76Pin.Location = new System.Drawing.Point(340, 18);
            this.btCheck76Pin.Name = "btCheck76Pin";
            this.btCheck76Pin.Size = new System.Drawing.Size(110, 25);
            this.btCheck76Pin.Text = "针检测打印";
            this.btCheck76Pin.UseVisualStyleBackColor = true;
            this.btCheck76Pin.Click += new System.EventHandler(this.btCheck76Pin_Click);
            // 
            // Pin76UserSet
            // 
            this.Controls.Add(this.gb76BlackMark);
            this.Controls.Add(this.gb76PinCheck);
            this.Name = "Pin76UserSet";
            this.Size = new System.Drawing.Size(483, 680);
            this.ParentChanged += new System.EventHandler(this.Pin76UserSet_ParentChanged);
            this.gb76BlackMark.ResumeLayout(false);
            this.gb76BlackMark.PerformLayout();
            this.gb76PinCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb76BlackMark;
        private System.Windows.Forms.Label lbBlackmark;
        public System.Windows.Forms.TextBox tbBlackmark;
        private System.Windows.Forms.Label lbBlackmarkUnit;
        private System.Windows.Forms.Button btBlackmark;
        private System.Windows.Forms.Label lbBegin;
        public System.Windows.Forms.TextBox tbBegin;
        private System.Windows.Forms.Label lbBeginUnit;
        private System.Windows.Forms.Button btBegin;
        public System.Windows.Forms.CheckBox cbCutter;
        private System.Windows.Forms.Button btPositionTest;
        private System.Windows.Forms.GroupBox gb76PinCheck;
        private System.Windows.Forms.Label lbPrinterMod;
        public System.Windows.Forms.ComboBox cbPrinterMod;
        private System.Windows.Forms.Button btCheck76Pin;
    }
}
