namespace QuaveZa
{
    partial class EthernetSet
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetSet));
            this.gbEthernetSetup = new System.Windows.Forms.GroupBox();
            this.btSetMask = new System.Windows.Forms.Button();
            this.btSetRoute = new System.Windows.Forms.Button();
            this.Mask4 = new System.Windows.Forms.TextBox();
            this.Mask3 = new System.Windows.Forms.TextBox();
            this.Mask2 = new System.Windows.Forms.TextBox();
            this.Mask1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbRoute4 = new System.Windows.Forms.TextBox();
            this.tbRoute3 = new System.Windows.Forms.TextBox();
            this.tbRoute2 = new System.Windows.Forms.TextBox();
            this.tbRoute1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDefaultRoute = new System.Windows.Forms.Label();
            this.lbSubnetMask = new System.Windows.Forms.Label();
            this.tbIPaddresss4 = new System.Windows.Forms.TextBox();
            this.tbIPaddresss3 = new System.Windows.Forms.TextBox();
            this.tbIPaddresss2 = new System.Windows.Forms.TextBox();
            this.tbIPaddresss1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbAutoSetID = new System.Windows.Forms.TextBox();
            this.lbNewMac = new System.Windows.Forms.Label();
            this.lbNewIP = new System.Windows.Forms.Label();
            this.btAutoSetID = new System.Windows.Forms.Button();
            this.btSetIP = new System.Windows.Forms.Button();
            this.gbEthernetSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbEthernetSetup
            // 
            resources.ApplyResources(this.gbEthernetSetup, "gbEthernetSetup");
            this.gbEthernetSetup.Controls.Add(this.btSetMask);
            this.gbEthernetSetup.Controls.Add(this.btSetRoute);
            this.gbEthernetSetup.Controls.Add(this.Mask4);
            this.gbEthernetSetup.Controls.Add(this.Mask3);
            this.gbEthernetSetup.Controls.Add(this.Mask2);
            this.gbEthernetSetup.Controls.Add(this.Mask1);
            this.gbEthernetSetup.Controls.Add(this.label4);
            this.gbEthernetSetup.Controls.Add(this.label5);
            this.gbEthernetSetup.Controls.Add(this.label6);
            this.gbEthernetSetup.Controls.Add(this.tbRoute4);
            this.gbEthernetSetup.Controls.Add(this.tbRoute3);
            this.gbEthernetSetup.Controls.Add(this.tbRoute2);
            this.gbEthernetSetup.Controls.Add(this.tbRoute1);
            this.gbEthernetSetup.Controls.Add(this.label1);
            this.gbEthernetSetup.Controls.Add(this.label2);
            this.gbEthernetSetup.Controls.Add(this.label3);
            this.gbEthernetSetup.Controls.Add(this.lbDefaultRoute);
            this.gbEthernetSetup.Controls.Add(this.lbSubnetMask);
            this.gbEthernetSetup.Controls.Add(this.tbIPaddresss4);
            this.gbEthernetSetup.Controls.Add(this.tbIPaddresss3);
            this.gbEthernetSetup.Controls.Add(this.tbIPaddresss2);
            this.gbEthernetSetup.Controls.Add(this.tbIPaddresss1);
            this.gbEthernetSetup.Controls.Add(this.label8);
            this.gbEthernetSetup.Controls.Add(this.label9);
            this.gbEthernetSetup.Controls.Add(this.label10);
            this.gbEthernetSetup.Controls.Add(this.tbAutoSetID);
            this.gbEthernetSetup.Controls.Add(this.lbNewMac);
            this.gbEthernetSetup.Controls.Add(this.lbNewIP);
            this.gbEthernetSetup.Controls.Add(this.btAutoSetID);
            this.gbEthernetSetup.Controls.Add(this.btSetIP);
            this.gbEthernetSetup.Name = "gbEthernetSetup";
            this.gbEthernetSetup.TabStop = false;
            // 
            // btSetMask
            // 
            resources.ApplyResources(this.btSetMask, "btSetMask");
            this.btSetMask.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.btSetMask.Name = "btSetMask";
            this.btSetMask.UseVisualStyleBackColor = true;
            this.btSetMask.Click += new System.EventHandler(this.btSetMask_Click);
            // 
            // btSetRoute
            // 
            resources.ApplyResources(this.btSetRoute, "btSetRoute");
            this.btSetRoute.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.btSetRoute.Name = "btSetRoute";
            this.btSetRoute.UseVisualStyleBackColor = true;
            this.btSetRoute.Click += new System.EventHandler(this.btSetRoute_Click);
            // 
            // Mask4
            // 
            resources.ApplyResources(this.Mask4, "Mask4");
            this.Mask4.Name = "Mask4";
            // 
            // Mask3
            // 
            resources.ApplyResources(this.Mask3, "Mask3");
            this.Mask3.Name = "Mask3";
            // 
            // Mask2
            // 
            resources.ApplyResources(this.Mask2, "Mask2");
            this.Mask2.Name = "Mask2";
            // 
            // Mask1
            // 
            resources.ApplyResources(this.Mask1, "Mask1");
            this.Mask1.Name = "Mask1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label6.Name = "label6";
            // 
            // tbRoute4
            // 
            resources.ApplyResources(this.tbRoute4, "tbRoute4");
            this.tbRoute4.Name = "tbRoute4";
            // 
            // tbRoute3
            // 
            resources.ApplyResources(this.tbRoute3, "tbRoute3");
            this.tbRoute3.Name = "tbRoute3";
            // 
            // tbRoute2
            // 
            resources.ApplyResources(this.tbRoute2, "tbRoute2");
            this.tbRoute2.Name = "tbRoute2";
            // 
            // tbRoute1
            // 
            resources.ApplyResources(this.tbRoute1, "tbRoute1");
            this.tbRoute1.Name = "tbRoute1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label3.Name = "label3";
            // 
            // lbDefaultRoute
            // 
            resources.ApplyResources(this.lbDefaultRoute, "lbDefaultRoute");
            this.lbDefaultRoute.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.lbDefaultRoute.Name = "lbDefaultRoute";
            // 
            // lbSubnetMask
            // 
            resources.ApplyResources(this.lbSubnetMask, "lbSubnetMask");
            this.lbSubnetMask.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.lbSubnetMask.Name = "lbSubnetMask";
            // 
            // tbIPaddresss4
            // 
            resources.ApplyResources(this.tbIPaddresss4, "tbIPaddresss4");
            this.tbIPaddresss4.Name = "tbIPaddresss4";
            this.tbIPaddresss4.TextChanged += new System.EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // 
            // tbIPaddresss3
            // 
            resources.ApplyResources(this.tbIPaddresss3, "tbIPaddresss3");
            this.tbIPaddresss3.Name = "tbIPaddresss3";
            this.tbIPaddresss3.TextChanged += new System.EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // 
            // tbIPaddresss2
            // 
            resources.ApplyResources(this.tbIPaddresss2, "tbIPaddresss2");
            this.tbIPaddresss2.Name = "tbIPaddresss2";
            this.tbIPaddresss2.TextChanged += new System.EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // 
            // tbIPaddresss1
            // 
            resources.ApplyResources(this.tbIPaddresss1, "tbIPaddresss1");
            this.tbIPaddresss1.Name = "tbIPaddresss1";
            this.tbIPaddresss1.TextChanged += new System.EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.label10.Name = "label10";
            // 
            // tbAutoSetID
            // 
            resources.ApplyResources(this.tbAutoSetID, "tbAutoSetID");
            this.tbAutoSetID.Name = "tbAutoSetID";
            // 
            // lbNewMac
            // 
            resources.ApplyResources(this.lbNewMac, "lbNewMac");
            this.lbNewMac.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.lbNewMac.Name = "lbNewMac";
            // 
            // lbNewIP
            // 
            resources.ApplyResources(this.lbNewIP, "lbNewIP");
            this.lbNewIP.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.lbNewIP.Name = "lbNewIP";
            // 
            // btAutoSetID
            // 
            resources.ApplyResources(this.btAutoSetID, "btAutoSetID");
            this.btAutoSetID.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.btAutoSetID.Name = "btAutoSetID";
            this.btAutoSetID.UseVisualStyleBackColor = true;
            this.btAutoSetID.Click += new System.EventHandler(this.btAutoSetID_Click);
            // 
            // btSetIP
            // 
            resources.ApplyResources(this.btSetIP, "btSetIP");
            this.btSetIP.ImageKey = global::QuaveZa.Properties.Resources.str_ConnectFail;
            this.btSetIP.Name = "btSetIP";
            this.btSetIP.UseVisualStyleBackColor = true;
            this.btSetIP.Click += new System.EventHandler(this.btSetIP_Click);
            // 
            // EthernetSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEthernetSetup);
            this.Name = "EthernetSet";
            this.Load += new System.EventHandler(this.EthernetSet_Load);
            this.ParentChanged += new System.EventHandler(this.EthernetSet_ParentChanged);
            this.gbEthernetSetup.ResumeLayout(false);
            this.gbEthernetSetup.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.GroupBox gbEthernetSetup;
        private System.Windows.Forms.TextBox tbAutoSetID;
        private System.Windows.Forms.Label lbNewMac;
        private System.Windows.Forms.Label lbNewIP;
        private System.Windows.Forms.Button btAutoSetID;
        private System.Windows.Forms.Button btSetIP;
        private System.Windows.Forms.TextBox tbIPaddresss4;
        private System.Windows.Forms.TextBox tbIPaddresss3;
        private System.Windows.Forms.TextBox tbIPaddresss2;
        private System.Windows.Forms.TextBox tbIPaddresss1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbDefaultRoute;
        private System.Windows.Forms.Label lbSubnetMask;
        private System.Windows.Forms.TextBox Mask4;
        private System.Windows.Forms.TextBox Mask3;
        private System.Windows.Forms.TextBox Mask2;
        private System.Windows.Forms.TextBox Mask1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbRoute4;
        private System.Windows.Forms.TextBox tbRoute3;
        private System.Windows.Forms.TextBox tbRoute2;
        private System.Windows.Forms.TextBox tbRoute1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btSetMask;
        private System.Windows.Forms.Button btSetRoute;
    }
}
