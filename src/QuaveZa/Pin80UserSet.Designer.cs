namespace QuaveZa
{
    partial class Pin80UserSet
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pin80UserSet));
            this.btEndReprint = new System.Windows.Forms.Button();
            this.cbEndReprint = new System.Windows.Forms.ComboBox();
            this.gbEndReprint = new System.Windows.Forms.GroupBox();
            this.gb80BlackMark = new System.Windows.Forms.GroupBox();
            this.lbCheckMarkBackDir = new System.Windows.Forms.Label();
            this.lbCutMarkGoDir = new System.Windows.Forms.Label();
            this.lbCheckMarkGoDir = new System.Windows.Forms.Label();
            this.lbMartMaxWidthUnit = new System.Windows.Forms.Label();
            this.tbMartMaxWidth = new System.Windows.Forms.TextBox();
            this.lbMartMaxLengthUnit = new System.Windows.Forms.Label();
            this.tbMartMaxLength = new System.Windows.Forms.TextBox();
            this.btMartMaxWidth = new System.Windows.Forms.Button();
            this.btMartMaxLength = new System.Windows.Forms.Button();
            this.cbMart = new System.Windows.Forms.ComboBox();
            this.btOpenMart = new System.Windows.Forms.Button();
            this.lbCutMarkBackDir = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btPrintGoNextCut = new System.Windows.Forms.Button();
            this.btPrintGoNext = new System.Windows.Forms.Button();
            this.tbCutMarkBack = new System.Windows.Forms.TextBox();
            this.btCutMarkBack = new System.Windows.Forms.Button();
            this.tbCutMarkGo = new System.Windows.Forms.TextBox();
            this.btCutMarkGo = new System.Windows.Forms.Button();
            this.tbCheckMarkBack = new System.Windows.Forms.TextBox();
            this.btCheckMarkBack = new System.Windows.Forms.Button();
            this.tbCheckMarkGo = new System.Windows.Forms.TextBox();
            this.btCheckMarkGo = new System.Windows.Forms.Button();
            this.gbNVloge = new System.Windows.Forms.GroupBox();
            this.btNVloge = new System.Windows.Forms.Button();
            this.gbDensitySet = new System.Windows.Forms.GroupBox();
            this.btn_PrintDensity = new System.Windows.Forms.Button();
            this.cb_PrintDensity = new System.Windows.Forms.ComboBox();
            this.gbx_VoiceTest = new System.Windows.Forms.GroupBox();
            this.cb_DrawerVoiceSwitchSet = new System.Windows.Forms.ComboBox();
            this.btn_DrawerVoiceSwitchSet = new System.Windows.Forms.Button();
            this.cb_VoiceSwitchSet = new System.Windows.Forms.ComboBox();
            this.cb_VoiceTest = new System.Windows.Forms.ComboBox();
            this.btn_VoiceSwitchSet = new System.Windows.Forms.Button();
            this.btn_VoiceTest = new System.Windows.Forms.Button();
            this.gbCheckState.SuspendLayout();
            this.gbEndReprint.SuspendLayout();
            this.gb80BlackMark.SuspendLayout();
            this.gbNVloge.SuspendLayout();
            this.gbDensitySet.SuspendLayout();
            this.gbx_VoiceTest.SuspendLayout();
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
            // btEndReprint
            // 
            resources.ApplyResources(this.btEndReprint, "btEndReprint");
            this.btEndReprint.Name = "btEndReprint";
            this.btEndReprint.UseVisualStyleBackColor = true;
            this.btEndReprint.Click += new System.EventHandler(this.btEndReprint_Click);
            // 
            // cbEndReprint
            // 
            this.cbEndReprint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEndReprint, "cbEndReprint");
            this.cbEndReprint.FormattingEnabled = true;
            this.cbEndReprint.Items.AddRange(new object[] {
            resources.GetString("cbEndReprint.Items"),
            resources.GetString("cbEndReprint.Items1")});
            this.cbEndReprint.Name = "cbEndReprint";
            // 
            // gbEndReprint
            // 
            this.gbEndReprint.Controls.Add(this.btEndReprint);
            this.gbEndReprint.Controls.Add(this.cbEndReprint);
            resources.ApplyResources(this.gbEndReprint, "gbEndReprint");
            this.gbEndReprint.Name = "gbEndReprint";
            this.gbEndReprint.TabStop = false;
            // 
            // gb80BlackMark
            // 
            this.gb80BlackMark.Controls.Add(this.lbCheckMarkBackDir);
            this.gb80BlackMark.Controls.Add(this.lbCutMarkGoDir);
            this.gb80BlackMark.Controls.Add(this.lbCheckMarkGoDir);
            this.gb80BlackMark.Controls.Add(this.lbMartMaxWidthUnit);
            this.gb80BlackMark.Controls.Add(this.tbMartMaxWidth);
            this.gb80BlackMark.Controls.Add(this.lbMartMaxLengthUnit);
            this.gb80BlackMark.Controls.Add(this.tbMartMaxLength);
            this.gb80BlackMark.Controls.Add(this.btMartMaxWidth);
            this.gb80BlackMark.Controls.Add(this.btMartMaxLength);
            this.gb80BlackMark.Controls.Add(this.cbMart);
            this.gb80BlackMark.Controls.Add(this.btOpenMart);
            this.gb80BlackMark.Controls.Add(this.lbCutMarkBackDir);
            this.gb80BlackMark.Controls.Add(this.btPrintGoNextCut);
            this.gb80BlackMark.Controls.Add(this.btPrintGoNext);
            this.gb80BlackMark.Controls.Add(this.tbCutMarkBack);
            this.gb80BlackMark.Controls.Add(this.btCutMarkBack);
            this.gb80BlackMark.Controls.Add(this.tbCutMarkGo);
            this.gb80BlackMark.Controls.Add(this.btCutMarkGo);
            this.gb80BlackMark.Controls.Add(this.tbCheckMarkBack);
            this.gb80BlackMark.Controls.Add(this.btCheckMarkBack);
            this.gb80BlackMark.Controls.Add(this.tbCheckMarkGo);
            this.gb80BlackMark.Controls.Add(this.btCheckMarkGo);
            resources.ApplyResources(this.gb80BlackMark, "gb80BlackMark");
            this.gb80BlackMark.Name = "gb80BlackMark";
            this.gb80BlackMark.TabStop = false;
            // 
            // lbCheckMarkBackDir
            // 
            resources.ApplyResources(this.lbCheckMarkBackDir, "lbCheckMarkBackDir");
            this.lbCheckMarkBackDir.Name = "lbCheckMarkBackDir";
            // 
            // lbCutMarkGoDir
            // 
            resources.ApplyResources(this.lbCutMarkGoDir, "lbCutMarkGoDir");
            this.lbCutMarkGoDir.Name = "lbCutMarkGoDir";
            // 
            // lbCheckMarkGoDir
            // 
            resources.ApplyResources(this.lbCheckMarkGoDir, "lbCheckMarkGoDir");
            this.lbCheckMarkGoDir.Name = "lbCheckMarkGoDir";
            // 
            // lbMartMaxWidthUnit
            // 
            resources.ApplyResources(this.lbMartMaxWidthUnit, "lbMartMaxWidthUnit");
            this.lbMartMaxWidthUnit.Name = "lbMartMaxWidthUnit";
            // 
            // tbMartMaxWidth
            // 
            resources.ApplyResources(this.tbMartMaxWidth, "tbMartMaxWidth");
            this.tbMartMaxWidth.Name = "tbMartMaxWidth";
            // 
            // lbMartMaxLengthUnit
            // 
            resources.ApplyResources(this.lbMartMaxLengthUnit, "lbMartMaxLengthUnit");
            this.lbMartMaxLengthUnit.Name = "lbMartMaxLengthUnit";
            // 
            // tbMartMaxLength
            // 
            resources.ApplyResources(this.tbMartMaxLength, "tbMartMaxLength");
            this.tbMartMaxLength.Name = "tbMartMaxLength";
            // 
            // btMartMaxWidth
            // 
            resources.ApplyResources(this.btMartMaxWidth, "btMartMaxWidth");
            this.btMartMaxWidth.Name = "btMartMaxWidth";
            this.btMartMaxWidth.UseVisualStyleBackColor = true;
            this.btMartMaxWidth.Click += new System.EventHandler(this.btMartMaxWidth_Click);
            // 
            // btMartMaxLength
            // 
            resources.ApplyResources(this.btMartMaxLength, "btMartMaxLength");
            this.btMartMaxLength.Name = "btMartMaxLength";
            this.btMartMaxLength.UseVisualStyleBackColor = true;
            this.btMartMaxLength.Click += new System.EventHandler(this.btMartMaxLength_Click);
            // 
            // cbMart
            // 
            this.cbMart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbMart, "cbMart");
            this.cbMart.FormattingEnabled = true;
            this.cbMart.Items.AddRange(new object[] {
            resources.GetString("cbMart.Items"),
            resources.GetString("cbMart.Items1")});
            this.cbMart.Name = "cbMart";
            // 
            // btOpenMart
            // 
            resources.ApplyResources(this.btOpenMart, "btOpenMart");
            this.btOpenMart.Name = "btOpenMart";
            this.btOpenMart.UseVisualStyleBackColor = true;
            this.btOpenMart.Click += new System.EventHandler(this.btOpenMart_Click);
            // 
            // lbCutMarkBackDir
            // 
            resources.ApplyResources(this.lbCutMarkBackDir, "lbCutMarkBackDir");
            this.lbCutMarkBackDir.Name = "lbCutMarkBackDir";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btPrintGoNextCut
            // 
            resources.ApplyResources(this.btPrintGoNextCut, "btPrintGoNextCut");
            this.btPrintGoNextCut.Name = "btPrintGoNextCut";
            this.btPrintGoNextCut.UseVisualStyleBackColor = true;
            this.btPrintGoNextCut.Click += new System.EventHandler(this.btPrintGoNextCut_Click);
            // 
            // btPrintGoNext
            // 
            resources.ApplyResources(this.btPrintGoNext, "btPrintGoNext");
            this.btPrintGoNext.Name = "btPrintGoNext";
            this.btPrintGoNext.UseVisualStyleBackColor = true;
            this.btPrintGoNext.Click += new System.EventHandler(this.btPrintGoNext_Click);
            // 
            // tbCutMarkBack
            // 
            resources.ApplyResources(this.tbCutMarkBack, "tbCutMarkBack");
            this.tbCutMarkBack.Name = "tbCutMarkBack";
            // 
            // btCutMarkBack
            // 
            resources.ApplyResources(this.btCutMarkBack, "btCutMarkBack");
            this.btCutMarkBack.Name = "btCutMarkBack";
            this.btCutMarkBack.UseVisualStyleBackColor = true;
            this.btCutMarkBack.Click += new System.EventHandler(this.btCutMarkBack_Click);
            // 
            // tbCutMarkGo
            // 
            resources.ApplyResources(this.tbCutMarkGo, "tbCutMarkGo");
            this.tbCutMarkGo.Name = "tbCutMarkGo";
            // 
            // btCutMarkGo
            // 
            resources.ApplyResources(this.btCutMarkGo, "btCutMarkGo");
            this.btCutMarkGo.Name = "btCutMarkGo";
            this.btCutMarkGo.UseVisualStyleBackColor = true;
            this.btCutMarkGo.Click += new System.EventHandler(this.btCutMarkGo_Click);
            // 
            // tbCheckMarkBack
            // 
            resources.ApplyResources(this.tbCheckMarkBack, "tbCheckMarkBack");
            this.tbCheckMarkBack.Name = "tbCheckMarkBack";
            // 
            // btCheckMarkBack
            // 
            resources.ApplyResources(this.btCheckMarkBack, "btCheckMarkBack");
            this.btCheckMarkBack.Name = "btCheckMarkBack";
            this.btCheckMarkBack.UseVisualStyleBackColor = true;
            this.btCheckMarkBack.Click += new System.EventHandler(this.btCheckMarkBack_Click);
            // 
            // tbCheckMarkGo
            // 
            resources.ApplyResources(this.tbCheckMarkGo, "tbCheckMarkGo");
            this.tbCheckMarkGo.Name = "tbCheckMarkGo";
            // 
            // btCheckMarkGo
            // 
            resources.ApplyResources(this.btCheckMarkGo, "btCheckMarkGo");
            this.btCheckMarkGo.Name = "btCheckMarkGo";
            this.btCheckMarkGo.UseVisualStyleBackColor = true;
            this.btCheckMarkGo.Click += new System.EventHandler(this.btCheckMarkGo_Click);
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
            // gbDensitySet
            // 
            this.gbDensitySet.Controls.Add(this.btn_PrintDensity);
            this.gbDensitySet.Controls.Add(this.cb_PrintDensity);
            resources.ApplyResources(this.gbDensitySet, "gbDensitySet");
            this.gbDensitySet.Name = "gbDensitySet";
            this.gbDensitySet.TabStop = false;
            // 
            // btn_PrintDensity
            // 
            resources.ApplyResources(this.btn_PrintDensity, "btn_PrintDensity");
            this.btn_PrintDensity.Name = "btn_PrintDensity";
            this.btn_PrintDensity.UseVisualStyleBackColor = true;
            this.btn_PrintDensity.Click += new System.EventHandler(this.btn_PrintDensity_Click);
            // 
            // cb_PrintDensity
            // 
            this.cb_PrintDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PrintDensity.FormattingEnabled = true;
            this.cb_PrintDensity.Items.AddRange(new object[] {
            resources.GetString("cb_PrintDensity.Items"),
            resources.GetString("cb_PrintDensity.Items1"),
            resources.GetString("cb_PrintDensity.Items2"),
            resources.GetString("cb_PrintDensity.Items3"),
            resources.GetString("cb_PrintDensity.Items4"),
            resources.GetString("cb_PrintDensity.Items5"),
            resources.GetString("cb_PrintDensity.Items6"),
            resources.GetString("cb_PrintDensity.Items7"),
            resources.GetString("cb_PrintDensity.Items8"),
            resources.GetString("cb_PrintDensity.Items9")});
            resources.ApplyResources(this.cb_PrintDensity, "cb_PrintDensity");
            this.cb_PrintDensity.Name = "cb_PrintDensity";
            // 
            // gbx_VoiceTest
            // 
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
            resources.GetString("cb_VoiceTest.Items6"),
            resources.GetString("cb_VoiceTest.Items7"),
            resources.GetString("cb_VoiceTest.Items8"),
            resources.GetString("cb_VoiceTest.Items9"),
            resources.GetString("cb_VoiceTest.Items10"),
            resources.GetString("cb_VoiceTest.Items11"),
            resources.GetString("cb_VoiceTest.Items12"),
            resources.GetString("cb_VoiceTest.Items13"),
            resources.GetString("cb_VoiceTest.Items14"),
            resources.GetString("cb_VoiceTest.Items15")});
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
            // Pin80UserSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.gbx_VoiceTest);
            this.Controls.Add(this.gbDensitySet);
            this.Controls.Add(this.gbNVloge);
            this.Controls.Add(this.gb80BlackMark);
            this.Controls.Add(this.gbEndReprint);
            this.Name = "Pin80UserSet";
            this.ParentChanged += new System.EventHandler(this.Pin80UserSet_ParentChanged);
            this.Controls.SetChildIndex(this.gbEthernetSetup, 0);
            this.Controls.SetChildIndex(this.gbDefaultPage, 0);
            this.Controls.SetChildIndex(this.gbx_USBSerial, 0);
            this.Controls.SetChildIndex(this.gbx_WrieLess, 0);
            this.Controls.SetChildIndex(this.gbCheckState, 0);
            this.Controls.SetChildIndex(this.gbEndReprint, 0);
            this.Controls.SetChildIndex(this.gbTest, 0);
            this.Controls.SetChildIndex(this.gb80BlackMark, 0);
            this.Controls.SetChildIndex(this.gbNVloge, 0);
            this.Controls.SetChildIndex(this.gbDensitySet, 0);
            this.Controls.SetChildIndex(this.gbx_VoiceTest, 0);
            this.gbCheckState.ResumeLayout(false);
            this.gbCheckState.PerformLayout();
            this.gbEndReprint.ResumeLayout(false);
            this.gb80BlackMark.ResumeLayout(false);
            this.gb80BlackMark.PerformLayout();
            this.gbNVloge.ResumeLayout(false);
            this.gbDensitySet.ResumeLayout(false);
            this.gbx_VoiceTest.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btEndReprint;
        private System.Windows.Forms.ComboBox cbEndReprint;
        private System.Windows.Forms.GroupBox gbEndReprint;
        private System.Windows.Forms.GroupBox gb80BlackMark;
        private System.Windows.Forms.Label lbMartMaxWidthUnit;
        private System.Windows.Forms.TextBox tbMartMaxWidth;
        private System.Windows.Forms.Label lbMartMaxLengthUnit;
        private System.Windows.Forms.TextBox tbMartMaxLength;
        private System.Windows.Forms.Button btMartMaxWidth;
        private System.Windows.Forms.Button btMartMaxLength;
        private System.Windows.Forms.ComboBox cbMart;
        private System.Windows.Forms.Button btOpenMart;
        private System.Windows.Forms.Label lbCutMarkBackDir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btPrintGoNextCut;
        private System.Windows.Forms.Button btPrintGoNext;
        private System.Windows.Forms.TextBox tbCutMarkBack;
        private System.Windows.Forms.Button btCutMarkBack;
        private System.Windows.Forms.TextBox tbCutMarkGo;
        private System.Windows.Forms.Button btCutMarkGo;
        private System.Windows.Forms.TextBox tbCheckMarkBack;
        private System.Windows.Forms.Button btCheckMarkBack;
        private System.Windows.Forms.TextBox tbCheckMarkGo;
        private System.Windows.Forms.Button btCheckMarkGo;
        private System.Windows.Forms.Label lbCheckMarkGoDir;
        private System.Windows.Forms.GroupBox gbNVloge;
        private System.Windows.Forms.Button btNVloge;
        private System.Windows.Forms.Label lbCheckMarkBackDir;
        private System.Windows.Forms.Label lbCutMarkGoDir;
        private System.Windows.Forms.GroupBox gbDensitySet;
        private System.Windows.Forms.Button btn_PrintDensity;
        private System.Windows.Forms.ComboBox cb_PrintDensity;
        private System.Windows.Forms.GroupBox gbx_VoiceTest;
        private System.Windows.Forms.ComboBox cb_DrawerVoiceSwitchSet;
        private System.Windows.Forms.Button btn_DrawerVoiceSwitchSet;
        private System.Windows.Forms.ComboBox cb_VoiceSwitchSet;
        private System.Windows.Forms.ComboBox cb_VoiceTest;
        private System.Windows.Forms.Button btn_VoiceSwitchSet;
        private System.Windows.Forms.Button btn_VoiceTest;

    }
}
