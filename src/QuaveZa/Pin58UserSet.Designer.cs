namespace QuaveZa
{
    partial class Pin58UserSet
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pin58UserSet));
            this.gbNVloge = new System.Windows.Forms.GroupBox();
            this.btNVloge = new System.Windows.Forms.Button();
            this.gb_FontPrintTEST = new System.Windows.Forms.GroupBox();
            this.cb_FontPrintTEST = new System.Windows.Forms.ComboBox();
            this.btn_FontPrintTEST = new System.Windows.Forms.Button();
            this.cb_PrintDensity = new System.Windows.Forms.ComboBox();
            this.btn_PrintDensity = new System.Windows.Forms.Button();
            this.gbDensitySet = new System.Windows.Forms.GroupBox();
            this.cbx_PrintDensity = new System.Windows.Forms.CheckBox();
            this.gbx_VoiceTest = new System.Windows.Forms.GroupBox();
            this.btn_SingleVoiceSwitch = new System.Windows.Forms.Button();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cb_DrawerVoiceSwitchSet = new System.Windows.Forms.ComboBox();
            this.btn_DrawerVoiceSwitchSet = new System.Windows.Forms.Button();
            this.cb_VoiceSwitchSet = new System.Windows.Forms.ComboBox();
            this.cb_VoiceTest = new System.Windows.Forms.ComboBox();
            this.btn_VoiceSwitchSet = new System.Windows.Forms.Button();
            this.btn_VoiceTest = new System.Windows.Forms.Button();
            this.btLanguageSet = new System.Windows.Forms.Button();
            this.cbLanguageSet = new System.Windows.Forms.ComboBox();
            this.gbx_LanguageSet = new System.Windows.Forms.GroupBox();
            this.gb58LSet = new System.Windows.Forms.GroupBox();
            this.cBoxSetBeep = new System.Windows.Forms.ComboBox();
            this.btSetBeep = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBoxSetBlueSpeed = new System.Windows.Forms.ComboBox();
            this.btn_HighSpeed = new System.Windows.Forms.Button();
            this.waterMarkControl1 = new WaterMarkControl();
            this.gbCheckState.SuspendLayout();
            this.gbNVloge.SuspendLayout();
            this.gb_FontPrintTEST.SuspendLayout();
            this.gbDensitySet.SuspendLayout();
            this.gbx_VoiceTest.SuspendLayout();
            this.gbx_LanguageSet.SuspendLayout();
            this.gb58LSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCheckState
            // 
            resources.ApplyResources(this.gbCheckState, "gbCheckState");
            // 
            // gbDefaultPage
            // 
            resources.ApplyResources(this.gbDefaultPage, "gbDefaultPage");
            // 
            // gbTest
            // 
            resources.ApplyResources(this.gbTest, "gbTest");
            // 
            // gbx_WrieLess
            // 
            resources.ApplyResources(this.gbx_WrieLess, "gbx_WrieLess");
            // 
            // gbx_USBSerial
            // 
            resources.ApplyResources(this.gbx_USBSerial, "gbx_USBSerial");
            // 
            // gbEthernetSetup
            // 
            resources.ApplyResources(this.gbEthernetSetup, "gbEthernetSetup");
            // 
            // gbNVloge
            // 
            this.gbNVloge.Controls.Add(this.btNVloge);
            resources.ApplyResources(this.gbNVloge, "gbNVloge");
            this.gbNVloge.Name = "gbNVloge";
            this.gbNVloge.TabStop = false;
            // 
            // btNVloge
            // 
            resources.ApplyResources(this.btNVloge, "btNVloge");
            this.btNVloge.Name = "btNVloge";
            this.btNVloge.UseVisualStyleBackColor = true;
            this.btNVloge.Click += new System.EventHandler(this.btNVloge_Click);
            // 
            // gb_FontPrintTEST
            // 
            this.gb_FontPrintTEST.Controls.Add(this.cb_FontPrintTEST);
            this.gb_FontPrintTEST.Controls.Add(this.btn_FontPrintTEST);
            resources.ApplyResources(this.gb_FontPrintTEST, "gb_FontPrintTEST");
            this.gb_FontPrintTEST.Name = "gb_FontPrintTEST";
            this.gb_FontPrintTEST.TabStop = false;
            // 
            // cb_FontPrintTEST
            // 
            this.cb_FontPrintTEST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_FontPrintTEST, "cb_FontPrintTEST");
            this.cb_FontPrintTEST.FormattingEnabled = true;
            this.cb_FontPrintTEST.Items.AddRange(new object[] {
            resources.GetString("cb_FontPrintTEST.Items"),
            resources.GetString("cb_FontPrintTEST.Items1"),
            resources.GetString("cb_FontPrintTEST.Items2"),
            resources.GetString("cb_FontPrintTEST.Items3"),
            resources.GetString("cb_FontPrintTEST.Items4")});
            this.cb_FontPrintTEST.Name = "cb_FontPrintTEST";
            // 
            // btn_FontPrintTEST
            // 
            resources.ApplyResources(this.btn_FontPrintTEST, "btn_FontPrintTEST");
            this.btn_FontPrintTEST.Name = "btn_FontPrintTEST";
            this.btn_FontPrintTEST.UseVisualStyleBackColor = true;
            this.btn_FontPrintTEST.Click += new System.EventHandler(this.btn_FontPrintTEST_Click);
            // 
            // cb_PrintDensity
            // 
            this.cb_PrintDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_PrintDensity, "cb_PrintDensity");
            this.cb_PrintDensity.FormattingEnabled = true;
            this.cb_PrintDensity.Items.AddRange(new object[] {
            resources.GetString("cb_PrintDensity.Items"),
            resources.GetString("cb_PrintDensity.Items1")});
            this.cb_PrintDensity.Name = "cb_PrintDensity";
            // 
            // btn_PrintDensity
            // 
            resources.ApplyResources(this.btn_PrintDensity, "btn_PrintDensity");
            this.btn_PrintDensity.Name = "btn_PrintDensity";
            this.btn_PrintDensity.UseVisualStyleBackColor = true;
            this.btn_PrintDensity.Click += new System.EventHandler(this.btn_PrintDensity_Click);
            // 
            // gbDensitySet
            // 
            this.gbDensitySet.Controls.Add(this.cbx_PrintDensity);
            this.gbDensitySet.Controls.Add(this.btn_PrintDensity);
            this.gbDensitySet.Controls.Add(this.cb_PrintDensity);
            resources.ApplyResources(this.gbDensitySet, "gbDensitySet");
            this.gbDensitySet.Name = "gbDensitySet";
            this.gbDensitySet.TabStop = false;
            // 
            // cbx_PrintDensity
            // 
            resources.ApplyResources(this.cbx_PrintDensity, "cbx_PrintDensity");
            this.cbx_PrintDensity.Name = "cbx_PrintDensity";
            this.cbx_PrintDensity.UseVisualStyleBackColor = true;
            this.cbx_PrintDensity.CheckedChanged += new System.EventHandler(this.cbx_PrintDensity_CheckedChanged);
            // 
            // gbx_VoiceTest
            // 
            this.gbx_VoiceTest.Controls.Add(this.btn_SingleVoiceSwitch);
            this.gbx_VoiceTest.Controls.Add(this.checkBox6);
            this.gbx_VoiceTest.Controls.Add(this.checkBox5);
            this.gbx_VoiceTest.Controls.Add(this.checkBox4);
            this.gbx_VoiceTest.Controls.Add(this.checkBox3);
            this.gbx_VoiceTest.Controls.Add(this.checkBox2);
            this.gbx_VoiceTest.Controls.Add(this.checkBox1);
            this.gbx_VoiceTest.Controls.Add(this.cb_DrawerVoiceSwitchSet);
            this.gbx_VoiceTest.Controls.Add(this.btn_DrawerVoiceSwitchSet);
            this.gbx_VoiceTest.Controls.Add(this.cb_VoiceSwitchSet);
            this.gbx_VoiceTest.Controls.Add(this.cb_VoiceTest);
            this.gbx_VoiceTest.Controls.Add(this.btn_VoiceSwitchSet);
            this.gbx_VoiceTest.Controls.Add(this.btn_VoiceTest);
            resources.ApplyResources(this.gbx_VoiceTest, "gbx_VoiceTest");
            this.gbx_VoiceTest.Name = "gbx_VoiceTest";
            this.gbx_VoiceTest.TabStop = false;
            // 
            // btn_SingleVoiceSwitch
            // 
            resources.ApplyResources(this.btn_SingleVoiceSwitch, "btn_SingleVoiceSwitch");
            this.btn_SingleVoiceSwitch.Name = "btn_SingleVoiceSwitch";
            this.btn_SingleVoiceSwitch.UseVisualStyleBackColor = true;
            this.btn_SingleVoiceSwitch.Click += new System.EventHandler(this.btn_SingleVoiceSwitch_Click);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cb_DrawerVoiceSwitchSet
            // 
            this.cb_DrawerVoiceSwitchSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_DrawerVoiceSwitchSet, "cb_DrawerVoiceSwitchSet");
            this.cb_DrawerVoiceSwitchSet.FormattingEnabled = true;
            this.cb_DrawerVoiceSwitchSet.Items.AddRange(new object[] {
            resources.GetString("cb_DrawerVoiceSwitchSet.Items"),
            resources.GetString("cb_DrawerVoiceSwitchSet.Items1")});
            this.cb_DrawerVoiceSwitchSet.Name = "cb_DrawerVoiceSwitchSet";
            // 
            // btn_DrawerVoiceSwitchSet
            // 
            resources.ApplyResources(this.btn_DrawerVoiceSwitchSet, "btn_DrawerVoiceSwitchSet");
            this.btn_DrawerVoiceSwitchSet.Name = "btn_DrawerVoiceSwitchSet";
            this.btn_DrawerVoiceSwitchSet.UseVisualStyleBackColor = true;
            this.btn_DrawerVoiceSwitchSet.Click += new System.EventHandler(this.btn_DrawerVoiceSwitchSet_Click);
            // 
            // cb_VoiceSwitchSet
            // 
            this.cb_VoiceSwitchSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_VoiceSwitchSet, "cb_VoiceSwitchSet");
            this.cb_VoiceSwitchSet.FormattingEnabled = true;
            this.cb_VoiceSwitchSet.Items.AddRange(new object[] {
            resources.GetString("cb_VoiceSwitchSet.Items"),
            resources.GetString("cb_VoiceSwitchSet.Items1")});
            this.cb_VoiceSwitchSet.Name = "cb_VoiceSwitchSet";
            // 
            // cb_VoiceTest
            // 
            this.cb_VoiceTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_VoiceTest, "cb_VoiceTest");
            this.cb_VoiceTest.FormattingEnabled = true;
            this.cb_VoiceTest.Items.AddRange(new object[] {
            resources.GetString("cb_VoiceTest.Items"),
            resources.GetString("cb_VoiceTest.Items1"),
            resources.GetString("cb_VoiceTest.Items2"),
            resources.GetString("cb_VoiceTest.Items3"),
            resources.GetString("cb_VoiceTest.Items4"),
            resources.GetString("cb_VoiceTest.Items5"),
            resources.GetString("cb_VoiceTest.Items6")});
            this.cb_VoiceTest.Name = "cb_VoiceTest";
            // 
            // btn_VoiceSwitchSet
            // 
            resources.ApplyResources(this.btn_VoiceSwitchSet, "btn_VoiceSwitchSet");
            this.btn_VoiceSwitchSet.Name = "btn_VoiceSwitchSet";
            this.btn_VoiceSwitchSet.UseVisualStyleBackColor = true;
            this.btn_VoiceSwitchSet.Click += new System.EventHandler(this.btn_VoiceSwitchSet_Click);
            // 
            // btn_VoiceTest
            // 
            resources.ApplyResources(this.btn_VoiceTest, "btn_VoiceTest");
            this.btn_VoiceTest.ForeColor = System.Drawing.Color.Blue;
            this.btn_VoiceTest.Name = "btn_VoiceTest";
            this.btn_VoiceTest.UseVisualStyleBackColor = true;
            this.btn_VoiceTest.Click += new System.EventHandler(this.btn_VoiceTest_Click);
            // 
            // btLanguageSet
            // 
            resources.ApplyResources(this.btLanguageSet, "btLanguageSet");
            this.btLanguageSet.Name = "btLanguageSet";
            this.btLanguageSet.UseVisualStyleBackColor = true;
            this.btLanguageSet.Click += new System.EventHandler(this.btLanguageSet_Click);
            // 
            // cbLanguageSet
            // 
            this.cbLanguageSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLanguageSet, "cbLanguageSet");
            this.cbLanguageSet.FormattingEnabled = true;
            this.cbLanguageSet.Items.AddRange(new object[] {
            resources.GetString("cbLanguageSet.Items"),
            resources.GetString("cbLanguageSet.Items1")});
            this.cbLanguageSet.Name = "cbLanguageSet";
            // 
            // gbx_LanguageSet
            // 
            this.gbx_LanguageSet.Controls.Add(this.cbLanguageSet);
            this.gbx_LanguageSet.Controls.Add(this.btLanguageSet);
            resources.ApplyResources(this.gbx_LanguageSet, "gbx_LanguageSet");
            this.gbx_LanguageSet.Name = "gbx_LanguageSet";
            this.gbx_LanguageSet.TabStop = false;
            // 
            // gb58LSet
            // 
            this.gb58LSet.Controls.Add(this.cBoxSetBeep);
            this.gb58LSet.Controls.Add(this.btSetBeep);
            resources.ApplyResources(this.gb58LSet, "gb58LSet");
            this.gb58LSet.Name = "gb58LSet";
            this.gb58LSet.TabStop = false;
            // 
            // cBoxSetBeep
            // 
            this.cBoxSetBeep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cBoxSetBeep, "cBoxSetBeep");
            this.cBoxSetBeep.FormattingEnabled = true;
            this.cBoxSetBeep.Items.AddRange(new object[] {
            resources.GetString("cBoxSetBeep.Items"),
            resources.GetString("cBoxSetBeep.Items1")});
            this.cBoxSetBeep.Name = "cBoxSetBeep";
            // 
            // btSetBeep
            // 
            resources.ApplyResources(this.btSetBeep, "btSetBeep");
            this.btSetBeep.Name = "btSetBeep";
            this.btSetBeep.UseVisualStyleBackColor = true;
            this.btSetBeep.Click += new System.EventHandler(this.btSetBeep_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBoxSetBlueSpeed);
            this.groupBox1.Controls.Add(this.btn_HighSpeed);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cBoxSetBlueSpeed
            // 
            this.cBoxSetBlueSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cBoxSetBlueSpeed, "cBoxSetBlueSpeed");
            this.cBoxSetBlueSpeed.FormattingEnabled = true;
            this.cBoxSetBlueSpeed.Items.AddRange(new object[] {
            resources.GetString("cBoxSetBlueSpeed.Items"),
            resources.GetString("cBoxSetBlueSpeed.Items1")});
            this.cBoxSetBlueSpeed.Name = "cBoxSetBlueSpeed";
            // 
            // btn_HighSpeed
            // 
            resources.ApplyResources(this.btn_HighSpeed, "btn_HighSpeed");
            this.btn_HighSpeed.Name = "btn_HighSpeed";
            this.btn_HighSpeed.UseVisualStyleBackColor = true;
            this.btn_HighSpeed.Click += new System.EventHandler(this.btn_HighSpeed_Click);
            // 
            // waterMarkControl1
            // 
            resources.ApplyResources(this.waterMarkControl1, "waterMarkControl1");
            this.waterMarkControl1.Name = "waterMarkControl1";
            // 
            // Pin58UserSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.waterMarkControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb58LSet);
            this.Controls.Add(this.gbx_VoiceTest);
            this.Controls.Add(this.gbx_LanguageSet);
            this.Controls.Add(this.gb_FontPrintTEST);
            this.Controls.Add(this.gbDensitySet);
            this.Controls.Add(this.gbNVloge);
            this.MinimumSize = new System.Drawing.Size(483, 619);
            this.Name = "Pin58UserSet";
            this.ParentChanged += new System.EventHandler(this.Pin58UserSet_ParentChanged);
            this.Controls.SetChildIndex(this.gbNVloge, 0);
            this.Controls.SetChildIndex(this.gbDensitySet, 0);
            this.Controls.SetChildIndex(this.gb_FontPrintTEST, 0);
            this.Controls.SetChildIndex(this.gbx_LanguageSet, 0);
            this.Controls.SetChildIndex(this.gbx_VoiceTest, 0);
            this.Controls.SetChildIndex(this.gbx_WrieLess, 0);
            this.Controls.SetChildIndex(this.gbx_USBSerial, 0);
            this.Controls.SetChildIndex(this.gbEthernetSetup, 0);
            this.Controls.SetChildIndex(this.gbTest, 0);
            this.Controls.SetChildIndex(this.gbCheckState, 0);
            this.Controls.SetChildIndex(this.gbDefaultPage, 0);
            this.Controls.SetChildIndex(this.gb58LSet, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.gbCheckState.ResumeLayout(false);
            this.gbCheckState.PerformLayout();
            this.gbNVloge.ResumeLayout(false);
            this.gb_FontPrintTEST.ResumeLayout(false);
            this.gbDensitySet.ResumeLayout(false);
            this.gbx_VoiceTest.ResumeLayout(false);
            this.gbx_VoiceTest.PerformLayout();
            this.gbx_LanguageSet.ResumeLayout(false);
            this.gb58LSet.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbNVloge;
        private System.Windows.Forms.Button btNVloge;
        private System.Windows.Forms.GroupBox gb_FontPrintTEST;
        private System.Windows.Forms.ComboBox cb_FontPrintTEST;
        private System.Windows.Forms.Button btn_FontPrintTEST;
        private System.Windows.Forms.ComboBox cb_PrintDensity;
        private System.Windows.Forms.Button btn_PrintDensity;
        private System.Windows.Forms.GroupBox gbDensitySet;
        private System.Windows.Forms.CheckBox cbx_PrintDensity;
        private WaterMarkControl waterMarkControl1;
        private System.Windows.Forms.GroupBox gbx_VoiceTest;
        private System.Windows.Forms.ComboBox cb_VoiceSwitchSet;
        private System.Windows.Forms.ComboBox cb_VoiceTest;
        private System.Windows.Forms.Button btn_VoiceSwitchSet;
        private System.Windows.Forms.Button btn_VoiceTest;
        private System.Windows.Forms.Button btLanguageSet;
        private System.Windows.Forms.ComboBox cbLanguageSet;
        private System.Windows.Forms.GroupBox gbx_LanguageSet;
        private System.Windows.Forms.ComboBox cb_DrawerVoiceSwitchSet;
        private System.Windows.Forms.Button btn_DrawerVoiceSwitchSet;
        public System.Windows.Forms.GroupBox gb58LSet;
        private System.Windows.Forms.ComboBox cBoxSetBeep;
        private System.Windows.Forms.Button btSetBeep;
        private System.Windows.Forms.Button btn_SingleVoiceSwitch;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cBoxSetBlueSpeed;
        private System.Windows.Forms.Button btn_HighSpeed;

    }
}
