/*
 * A Windows Forms tool that connects to a receipt or label printer and sends it raw command bytes.
 * The connection can be a serial port, a parallel port, USB, TCP/IP, or an installed printer
 * driver. The port combo box sets m_CurrentPortType, and the open, send, close and probe methods
 * all branch on that one field. A print job is StartPrinter, then one or more SendData2Printer
 * calls, then EndPrinter; commands such as CutPaper, OpenCash and PrintNV send without opening, so
 * the port must already be open. Connection probes run on a background thread, and status queries
 * wait one second for a reply. Both report through the b_PortState, b_ConnetingState and
 * b_NoReturnData setters, which recolour the status light and rewrite the status label on the UI
 * thread. The tree view shows one of four printer panels at a time and fills the model list from
 * the matching series table.
 */
namespace QuaveZa
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class QuaveZa : Form
    {
        /// <summary>
        /// Windows device-change message and its wParam event codes. WndProc acts on this message
        /// only when wParam is DBT_DEVNODES_CHANGED.
        /// </summary>
        public const int WM_DEVICECHANGE = 0x219;
        public const int DBT_CONFIGCHANGECANCELED = 0x19;
        public const int DBT_CONFIGCHANGED = 0x18;
        public const int DBT_CUSTOMEVENT = 0x8006;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICETYPESPECIFIC = 0x8005;
        public const int DBT_DEVNODES_CHANGED = 7;
        public const int DBT_QUERYCHANGECONFIG = 0x17;
        public const int DBT_USERDEFINED = 0xffff;
        private IContainer components = null;
        /// <summary>
        /// Driver-printing wrapper. It opens a printer by its installed name and supplies the
        /// handle, document start and document end used when the port type is PORTDRIVER.
        /// </summary>
        private LoadPOSDll PosPrint = new LoadPOSDll();
        /// <summary>
        /// PrinterMod_Current is the series chosen in the tree. PrinterMod_Last is the series whose
        /// model list is bound to cbPrinterMod. Both start at 0, which equals no PrinterMod member,
        /// so the first tree selection always binds a list.
        /// </summary>
        public PrinterMod PrinterMod_Current = 0;
        public PrinterMod PrinterMod_Last = 0;
        /// <summary>
        /// Model series for this form; the model combo box writes its series to
        /// PrintCmd.ReceiptPrintCmd.PrinterMod_Series instead.
        /// </summary>
        public uint PrinterMod_Series = 0;
        /// <summary>
        /// Colour of the status light, painted by picShowState_Paint. The state setters choose it:
        /// red for disconnected, green for connected, blue while connecting, black after a query
        /// got no reply.
        /// </summary>
        private Brush brushPen = Brushes.Red;
        public ComboBox cbPort;
        private Label lbConnectPort;
        private Label lbStateMsg;
        private PictureBox picShowState;
        private SerialPort serialPort_GP;
        private const int TreeViewWidth_Cn = 190;
        private const int TreeViewWidth_En = 0xeb;
        /// <summary>
        /// Backing fields for the b_PortState, b_ConnetingState and b_NoReturnData properties. Code
        /// that wants the light and text updated must write the properties, not these fields.
        /// </summary>
        protected bool b_portstate = false;
        protected bool b_connectingstate = false;
        /// <summary>
        /// True from the moment a status query is sent until the first reply or the one-second
        /// timer tick clears it. Each of the two consumes the query, so whichever runs second finds
        /// it false and does nothing.
        /// </summary>
        private bool b_GetDatastate = false;
        protected bool b_noreturndata = false;
        /// <summary>
        /// Chooses how a status reply is decoded: 1 after the three-byte serial/USB query, 2 after
        /// the two-byte socket query.
        /// </summary>
        private int CheckStateMod = 0;
        /// <summary>
        /// Dotted IPv4 text used for both sockets. ReadSettings loads it, a valid entry in the four
        /// IP boxes replaces it, and SaveSettings writes it back.
        /// </summary>
        public string IpAddressHost = "";
        /// <summary>
        /// NetPort (9100) carries print data on SocketPrint. Cmd_NetPort (0xfa0, that is 4000)
        /// carries status queries on SocketCmd.
        /// </summary>
        private int NetPort = 9100;
        private int Cmd_NetPort = 0xfa0;
        private GroupBox gbIPaddress;
        private TextBox tbIPaddresss4;
        private TextBox tbIPaddresss3;
        private TextBox tbIPaddresss2;
        private TextBox tbIPaddresss1;
        private Label label8;
        private Label label9;
        private Label label10;
        private GroupBox gbUartSet;
        /// <summary>
        /// Current selection for each port kind, kept separately so switching kinds does not lose
        /// the others. USB is stored as an index into the scanned device list, not as a name.
        /// </summary>
        private string m_CurrentLptPort = "LPT1";
        private int m_CurrentUSBPort = 0;
        private string m_CurrentUartPort = "COM1";
        private string m_CurrentDriverName = "";
        /// <summary>
        /// Mirrors the handshake check box, which starts checked. SerialPort_Set reads it whenever
        /// it configures the port.
        /// </summary>
        private bool Is_Handshake = true;
        /// <summary>
        /// 0x2580 is 9600 baud. Load later selects item 6 of the baud list, which is also "9600",
        /// so the value does not change at start-up.
        /// </summary>
        private int m_CurrentBaudRate = 0x2580;
        public ComboBox cbBaudRateList;
        private Label lbBaudRate;
        private Label label11;
        private ComboBox cbComList;
        /// <summary>
        /// Cleared before each socket status query. CheckState shows it as the status text when the
        /// query send returns 1.
        /// </summary>
        public string NetRecInfo = "";
        /// <summary>
        /// Printer handle taken from PosPrint after OpenPrinter. SendData2Printer passes it to
        /// POS_WriteFile for the driver port.
        /// </summary>
        private IntPtr Gp_IntPtr;
        /// <summary>
        /// Two separate UsbOperation instances: NewUsb handles USB printers and NewLpt handles
        /// parallel ports, so closing one does not touch the other.
        /// </summary>
        private libUsbContorl.UsbOperation NewUsb = new libUsbContorl.UsbOperation();
        private libUsbContorl.UsbOperation NewLpt = new libUsbContorl.UsbOperation();
        private PortType m_CurrentPortType;
        /// <summary>
        /// SocketPrint carries print data to NetPort. SocketCmd is created fresh for each status
        /// query on Cmd_NetPort.
        /// </summary>
        private SocketLib.SocketClient SocketPrint;
        private SocketLib.SocketClient SocketCmd;
        private TreeView tVSelectPrinter;
        /// <summary>
        /// The four settings panels, built once. tVSelectPrinter_AfterSelect keeps exactly one of
        /// them in Controls at a time.
        /// </summary>
        private Pin58UserSet Pin58Control = new Pin58UserSet(0, 0x271);
        private Pin76UserSet Pin76Control = new Pin76UserSet(0, 0x271);
        private Pin80UserSet Pin80Control = new Pin80UserSet(0, 0x271);
        private Receipt_LabelUserSet Pin_R_L_Control = new Receipt_LabelUserSet(0, 0x271);
        /// <summary>
        /// Status texts written to lbStateMsg by the state setters and by the serial send path.
        /// </summary>
        private string str_ConnectSuccess = "连接打印机成功";
        private string str_ConnectFail = "连接已经断开";
        private string str_Connecting = "正在连接打印机.......";
        private string str_Connecterror = "无数据返回或连接超时";
        private string str_SendTimeout = "发送超时请确认串口是否连接";
        /// <summary>
        /// One-shot reply deadline for status queries. CheckState starts it at 1000 ms, and a reply
        /// or the first tick stops it.
        /// </summary>
        private System.Windows.Forms.Timer timerGetState;
        private ComboBox cbPrinterMod;
        private GroupBox gbPrinterMod;
        private CheckBox cbxHandshake;
        /// <summary>
        /// Each array is one tree branch. Item 0 is the series node text and the rest are its child
        /// nodes. tVSelectPrinter_AfterSelect identifies a series by comparing node text with item
        /// 0 in this order (58, 76, 80, receipt/label). It also matches a child text against
        /// control texts on the panels, so these strings must equal those captions.
        /// </summary>
        private List<string[]> TreeViewString = new List<string[]> { 
                                                                        new string[] { "泽诺58系列", "默认代码页设置", "打印代码页测试", "语言模式设置", "NV logo 演示", "浓度设置", "USB字符串", "语音功能", "蜂鸣器设置", "蓝牙设置" },
                                                                        new string[] { "泽诺76系列", "状态查询", "默认代码页设置", "打印测试", "黑标设置", "打印针检测", "USB字符串", "网络设置" },
                                                                        new string[] { "泽诺80系列", "状态查询", "默认代码页设置", "打印测试", "纸尽重打设置", "黑标设置", "NV logo 演示", "浓度设置", "语音功能", "USB字符串", "网络设置" },
                                                                        new string[] { "泽诺票据标签系列", "自检测试", "票据设置", "标签页设置", "USB VID/PID 设置", "字体设置" }
                                                                    };
        /// <summary>
        /// Filled in Load from Environment.OSVersion by GetSystemVisvion.
        /// </summary>
        private OS_Vision Current_OsVision = OS_Vision.WinXP;
        private List<string> c_UdiskPathList = new List<string>();
        public static readonly byte[] CodePageNum = new byte[] { 
                                    0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 0x10, 0x11, 0x12, 0x13, 20, 
                                    0x15, 0x16, 0x17, 0x18, 0x19, 0x1b, 0x1c, 0x1d, 30, 0xff
                                  };
        private GroupBox gb_DriverName;
        private ComboBox CBB_DriverName;
        private Button btn_Reset;

        /// <summary>
        /// Registry and INI-file imports. GetComList uses the registry calls, which take ANSI
        /// names. VBByRefStr passes a string by reference so the native call can write into it in
        /// place.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegCloseKey(int hKey);

        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegOpenKey(uint hKey, string lpSubKey, ref int phkResult);

        [DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegEnumValue(int hKey, int dwIndex, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcbValueName, int lpReserved, int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);

        /// <summary>
        /// Used by SaveSettings and ReadSettings to update and read keys of the [Software Setting]
        /// section in UserSetting.ini.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "WriteProfileSection")]
        private static extern bool WriteProfileSection(string section, string filePath);

        [DllImport("kernel32", EntryPoint = "WriteProfileString")]
        private static extern bool WriteProfileString(string section, string key, string filePath);

        /// <summary>
        /// The panels are built by their field initializers before this runs. After the designer
        /// layout, each panel gets AutoScroll so content larger than the panel can scroll.
        /// </summary>
        public QuaveZa()
        {
            this.InitializeComponent();
            this.Pin58Control.AutoScroll = true;
            this.Pin76Control.AutoScroll = true;
            this.Pin80Control.AutoScroll = true;
            this.Pin_R_L_Control.AutoScroll = true;
        }

        /// <summary>
        /// The USB and parallel handles are closed and any sockets disposed on every call, whether
        /// or not disposing is true. Only the designer container depends on the disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.NewUsb.CloseUSBPort();
            this.NewLpt.CloseLptPort();
            if (this.SocketCmd != null)
            {
                this.SocketCmd.Dispose();
            }
            if (this.SocketPrint != null)
            {
                this.SocketPrint.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: captions, sizes and positions come from the form's resources.
        /// This method also wires every event handler used below, including both SerialPort events
        /// and the one-second status timer. The five cbPort items must stay in the order
        /// cbPort_SelectedIndexChanged assumes: serial, parallel, USB, TCP/IP, then driver.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuaveZa));
            this.cbPort = new ComboBox();
            this.lbConnectPort = new Label();
            this.lbStateMsg = new Label();
            this.picShowState = new PictureBox();
            this.serialPort_GP = new SerialPort(this.components);
            this.gbIPaddress = new GroupBox();
            this.tbIPaddresss4 = new TextBox();
            this.tbIPaddresss3 = new TextBox();
            this.tbIPaddresss2 = new TextBox();
            this.tbIPaddresss1 = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.gbUartSet = new GroupBox();
            this.cbComList = new ComboBox();
            this.cbxHandshake = new CheckBox();
            this.cbBaudRateList = new ComboBox();
            this.lbBaudRate = new Label();
            this.label11 = new Label();
            this.tVSelectPrinter = new TreeView();
            this.timerGetState = new System.Windows.Forms.Timer(this.components);
            this.cbPrinterMod = new ComboBox();
            this.gbPrinterMod = new GroupBox();
            this.gb_DriverName = new GroupBox();
            this.CBB_DriverName = new ComboBox();
            this.btn_Reset = new Button();
            ((ISupportInitialize)this.picShowState).BeginInit();
            this.gbIPaddress.SuspendLayout();
            this.gbUartSet.SuspendLayout();
            this.gbPrinterMod.SuspendLayout();
            this.gb_DriverName.SuspendLayout();
            this.SuspendLayout();
            // cbPort
            this.cbPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Items.AddRange(new object[] {
                resources.GetString("cbPort.Items"),
                resources.GetString("cbPort.Items1"),
                resources.GetString("cbPort.Items2"),
                resources.GetString("cbPort.Items3"),
                resources.GetString("cbPort.Items4")});
            resources.ApplyResources(this.cbPort, "cbPort");
            this.cbPort.Name = "cbPort";
            this.cbPort.SelectedIndexChanged += new EventHandler(this.cbPort_SelectedIndexChanged);
            // lbConnectPort
            resources.ApplyResources(this.lbConnectPort, "lbConnectPort");
            this.lbConnectPort.Name = "lbConnectPort";
            // lbStateMsg
            resources.ApplyResources(this.lbStateMsg, "lbStateMsg");
            this.lbStateMsg.Name = "lbStateMsg";
            this.lbStateMsg.TextChanged += new EventHandler(this.lbStateMsg_TextChanged);
            // picShowState
            resources.ApplyResources(this.picShowState, "picShowState");
            this.picShowState.Name = "picShowState";
            this.picShowState.TabStop = false;
            this.picShowState.Click += new EventHandler(this.picShowState_Click);
            this.picShowState.Paint += new PaintEventHandler(this.picShowState_Paint);
            // serialPort_GP
            this.serialPort_GP.ErrorReceived += new SerialErrorReceivedEventHandler(this.serialPort_GP_ErrorReceived);
            this.serialPort_GP.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_GP_DataReceived);
            // gbIPaddress
            this.gbIPaddress.Controls.Add(this.tbIPaddresss4);
            this.gbIPaddress.Controls.Add(this.tbIPaddresss3);
            this.gbIPaddress.Controls.Add(this.tbIPaddresss2);
            this.gbIPaddress.Controls.Add(this.tbIPaddresss1);
            this.gbIPaddress.Controls.Add(this.label8);
            this.gbIPaddress.Controls.Add(this.label9);
            this.gbIPaddress.Controls.Add(this.label10);
            resources.ApplyResources(this.gbIPaddress, "gbIPaddress");
            this.gbIPaddress.Name = "gbIPaddress";
            this.gbIPaddress.TabStop = false;
            // tbIPaddresss4
            resources.ApplyResources(this.tbIPaddresss4, "tbIPaddresss4");
            this.tbIPaddresss4.Name = "tbIPaddresss4";
            this.tbIPaddresss4.TextChanged += new EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss4.KeyPress += new KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // tbIPaddresss3
            resources.ApplyResources(this.tbIPaddresss3, "tbIPaddresss3");
            this.tbIPaddresss3.Name = "tbIPaddresss3";
            this.tbIPaddresss3.TextChanged += new EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss3.KeyPress += new KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // tbIPaddresss2
            resources.ApplyResources(this.tbIPaddresss2, "tbIPaddresss2");
            this.tbIPaddresss2.Name = "tbIPaddresss2";
            this.tbIPaddresss2.TextChanged += new EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss2.KeyPress += new KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // tbIPaddresss1
            resources.ApplyResources(this.tbIPaddresss1, "tbIPaddresss1");
            this.tbIPaddresss1.Name = "tbIPaddresss1";
            this.tbIPaddresss1.TextChanged += new EventHandler(this.tbIPaddresss_TextChanged);
            this.tbIPaddresss1.KeyPress += new KeyPressEventHandler(this.tbIPaddresss_KeyPress);
            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // label9
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // label10
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // gbUartSet
            this.gbUartSet.Controls.Add(this.cbComList);
            this.gbUartSet.Controls.Add(this.cbxHandshake);
            this.gbUartSet.Controls.Add(this.cbBaudRateList);
            this.gbUartSet.Controls.Add(this.lbBaudRate);
            this.gbUartSet.Controls.Add(this.label11);
            resources.ApplyResources(this.gbUartSet, "gbUartSet");
            this.gbUartSet.Name = "gbUartSet";
            this.gbUartSet.TabStop = false;
            // cbComList
            this.cbComList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbComList.FormattingEnabled = true;
            resources.ApplyResources(this.cbComList, "cbComList");
            this.cbComList.Name = "cbComList";
            this.cbComList.DropDown += new EventHandler(this.cbComList_DropDown);
            this.cbComList.TextChanged += new EventHandler(this.cbComList_TextChanged);
            // cbxHandshake
            resources.ApplyResources(this.cbxHandshake, "cbxHandshake");
            this.cbxHandshake.Checked = true;
            this.cbxHandshake.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHandshake.Name = "cbxHandshake";
            this.cbxHandshake.UseVisualStyleBackColor = true;
            this.cbxHandshake.CheckedChanged += new EventHandler(this.cbxHandshake_CheckedChanged);
            // cbBaudRateList
            this.cbBaudRateList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBaudRateList.FormattingEnabled = true;
            resources.ApplyResources(this.cbBaudRateList, "cbBaudRateList");
            this.cbBaudRateList.Name = "cbBaudRateList";
            this.cbBaudRateList.TextChanged += new EventHandler(this.cbBaudRateList_TextChanged);
            // lbBaudRate
            resources.ApplyResources(this.lbBaudRate, "lbBaudRate");
            this.lbBaudRate.Name = "lbBaudRate";
            // label11
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // tVSelectPrinter
            this.tVSelectPrinter.BackColor = Color.White;
            this.tVSelectPrinter.BorderStyle = BorderStyle.None;
            this.tVSelectPrinter.ForeColor = Color.Black;
            resources.ApplyResources(this.tVSelectPrinter, "tVSelectPrinter");
            this.tVSelectPrinter.Name = "tVSelectPrinter";
            this.tVSelectPrinter.AfterSelect += new TreeViewEventHandler(this.tVSelectPrinter_AfterSelect);
            // timerGetState
            this.timerGetState.Tick += new EventHandler(this.timerGetState_Tick);
            // cbPrinterMod
            this.cbPrinterMod.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPrinterMod, "cbPrinterMod");
            this.cbPrinterMod.FormattingEnabled = true;
            this.cbPrinterMod.Name = "cbPrinterMod";
            this.cbPrinterMod.SelectedIndexChanged += new EventHandler(this.cbPrinterMod_SelectedIndexChanged);
            // gbPrinterMod
            this.gbPrinterMod.Controls.Add(this.cbPrinterMod);
            resources.ApplyResources(this.gbPrinterMod, "gbPrinterMod");
            this.gbPrinterMod.Name = "gbPrinterMod";
            this.gbPrinterMod.TabStop = false;
            // gb_DriverName
            this.gb_DriverName.Controls.Add(this.CBB_DriverName);
            resources.ApplyResources(this.gb_DriverName, "gb_DriverName");
            this.gb_DriverName.Name = "gb_DriverName";
            this.gb_DriverName.TabStop = false;
            // CBB_DriverName
            this.CBB_DriverName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBB_DriverName, "CBB_DriverName");
            this.CBB_DriverName.FormattingEnabled = true;
            this.CBB_DriverName.Name = "CBB_DriverName";
            this.CBB_DriverName.DropDown += new EventHandler(this.CBB_DriverName_DropDown);
            this.CBB_DriverName.SelectedIndexChanged += new EventHandler(this.CBB_DriverName_SelectedIndexChanged);
            // btn_Reset
            resources.ApplyResources(this.btn_Reset, "btn_Reset");
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new EventHandler(this.btn_Reset_Click);
            // QuaveZa
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.gb_DriverName);
            this.Controls.Add(this.gbPrinterMod);
            this.Controls.Add(this.tVSelectPrinter);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.gbUartSet);
            this.Controls.Add(this.gbIPaddress);
            this.Controls.Add(this.lbStateMsg);
            this.Controls.Add(this.picShowState);
            this.Controls.Add(this.lbConnectPort);
            this.MaximizeBox = false;
            this.Name = "QuaveZa";
            this.FormClosed += new FormClosedEventHandler(this.SolratoSetTool_FormClosed);
            this.Load += new EventHandler(this.QuaveZa_Load);
            ((ISupportInitialize)this.picShowState).EndInit();
            this.gbIPaddress.ResumeLayout(false);
            this.gbIPaddress.PerformLayout();
            this.gbUartSet.ResumeLayout(false);
            this.gbUartSet.PerformLayout();
            this.gbPrinterMod.ResumeLayout(false);
            this.gb_DriverName.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A device-node change while USB is selected triggers three steps: rescan the printers,
        /// rebuild the USBn list from the new count, and start a background probe. Every message,
        /// handled or not, still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVNODES_CHANGED:
                        if (this.m_CurrentPortType == PortType.PORTUSB)
                        {
                            this.NewUsb.FindUSBPrinter();
                            this.UpDatacbComList();
                            this.PrintPortLink_Theard();
                        }
                        break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sends a fixed eight-byte sequence as one complete open–send–close job on whichever port
        /// is selected.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            byte[] senddata = new byte[] { 
                       0x1f, 0x1b, 0x1f, 9, 9, 6, 6, 0x66
                   };
            this.externalSendData(senddata);
        }

        /// <summary>
        /// The text always comes from the GetRautBitsList items, so int.Parse receives digits. The
        /// rate goes both to the field that SerialPort_Set reapplies and to the live port.
        /// </summary>
        private void cbBaudRateList_TextChanged(object sender, EventArgs e)
        {
            this.m_CurrentBaudRate = int.Parse(this.cbBaudRateList.Text);
            this.serialPort_GP.BaudRate = this.m_CurrentBaudRate;
        }

        /// <summary>
        /// Rescans on every drop-down, so ports added since the last scan appear before the user
        /// chooses.
        /// </summary>
        private void cbComList_DropDown(object sender, EventArgs e)
        {
            this.UpDatacbComList();
        }

        /// <summary>
        /// Rebuilds the installed-printer list each time it opens and selects the system default
        /// printer. If the default is not in the list, IndexOf returns -1 and the selection is
        /// cleared.
        /// </summary>
        private void CBB_DriverName_DropDown(object sender, EventArgs e)
        {
            this.CBB_DriverName.Items.Clear();
            PrintDocument pd = new PrintDocument();
            string sDefault = pd.PrinterSettings.PrinterName;
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                this.CBB_DriverName.Items.Add(sPrint);
            }
            this.CBB_DriverName.SelectedIndex = this.CBB_DriverName.Items.IndexOf(sDefault);
        }

        /// <summary>
        /// The stored name is what StartPrinter and PrintPortLink pass to OpenPrinter.
        /// </summary>
        private void CBB_DriverName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_CurrentDriverName = this.CBB_DriverName.Text;
        }

        /// <summary>
        /// Refreshes cbComList for the current port type. The serial and parallel lists are rebound
        /// only when their contents differ, so an unchanged list keeps the user's selection. The
        /// USB list is rebuilt on every call. For TCP/IP and the driver, the list and its text are
        /// left as they are.
        /// </summary>
        private void UpDatacbComList()
        {
            try
            {
                // The bound array is read back to compare against the new scan. Before the first
                // binding it is null, and an empty array takes its place.
                string[] oldList = (string[])this.cbComList.DataSource;
                if (oldList == null)
                {
                    oldList = new string[0];
                }
                string[] newList;
                if (this.m_CurrentPortType == PortType.PORTUART)
                {
                    // Registry names come back already sorted by port number.
                    newList = this.GetComList();
                    if (newList != null)
                    {
                        // Equal lengths are compared item by item, and the first difference
                        // rebinds. For example, old {COM1, COM3} and new {COM1, COM4} rebind at i
                        // = 1, while identical lists leave the binding untouched.
                        if (oldList.Length == newList.Length)
                        {
                            for (int i = 0; i < oldList.Length; i++)
                            {
                                if (newList[i] != oldList[i])
                                {
                                    this.cbComList.DataSource = newList;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            this.cbComList.DataSource = newList;
                        }
                    }
                    else
                    {
                        this.cbComList.DataSource = new string[0];
                    }
                }
                else if (this.m_CurrentPortType == PortType.PORTLPT)
                {
                    // Same comparison as for serial ports, applied to the parallel-port names from
                    // the registry.
                    newList = this.GetLptList();
                    if (newList != null)
                    {
                        if (oldList.Length == newList.Length)
                        {
                            for (int i = 0; i < oldList.Length; i++)
                            {
                                if (newList[i] != oldList[i])
                                {
                                    this.cbComList.DataSource = newList;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            this.cbComList.DataSource = newList;
                        }
                    }
                    else
                    {
                        this.cbComList.DataSource = new string[0];
                    }
                }
                else if (this.m_CurrentPortType == PortType.PORTUSB)
                {
                    // USB names are generated as "USB0" to "USB{n-1}" from the device count, so
                    // the selected index is the device number that LinkUSB receives.
                    string[] usbList = new string[this.NewUsb.USBPortCount];
                    for (int i = 0; i < this.NewUsb.USBPortCount; i++)
                    {
                        usbList[i] = "USB" + i.ToString();
                    }
                    if (usbList != null)
                    {
                        this.cbComList.DataSource = usbList;
                    }
                }
                // For serial, parallel and USB, an empty list also blanks the visible text so no
                // stale port name stays shown.
                if (this.m_CurrentPortType != PortType.PORTSOCKET)
                {
                    oldList = (string[])this.cbComList.DataSource;
                    if (oldList == null)
                    {
                        this.cbComList.Text = "";
                    }
                    else if (oldList.Length == 0)
                    {
                        this.cbComList.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ignores changes that leave nothing selected, such as the text being blanked after an
        /// empty scan. Otherwise it stores the choice for the active port kind and probes it on a
        /// background thread.
        /// </summary>
        private void cbComList_TextChanged(object sender, EventArgs e)
        {
            if (this.cbComList.SelectedIndex != -1)
            {
                if (this.m_CurrentPortType == PortType.PORTUART)
                {
                    this.m_CurrentUartPort = this.cbComList.Text.Trim();
                    this.serialPort_GP.PortName = this.m_CurrentUartPort;
                }
                else if (this.m_CurrentPortType == PortType.PORTLPT)
                {
                    this.m_CurrentLptPort = this.cbComList.Text.Trim();
                }
                else if (this.m_CurrentPortType == PortType.PORTUSB)
                {
                    // USB keeps the index, not the text, because LinkUSB opens devices by
                    // position.
                    this.m_CurrentUSBPort = this.cbComList.SelectedIndex;
                }
                try
                {
                    this.PrintPortLink_Theard();
                }
                catch { }
            }
        }

        /// <summary>
        /// The selected index maps to a port type: 0 serial, 1 parallel, 2 USB, 3 TCP/IP, any other
        /// the driver. Each branch shows the matching settings box, sets m_CurrentPortType, and
        /// prepares that kind's list. The print socket is then dropped for any type other than
        /// TCP/IP, and cbComList is refreshed.
        /// </summary>
        private void cbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbPort.SelectedIndex == 0)
            {
                this.gbUartSet.Visible = true;
                this.gbIPaddress.Visible = false;
                this.gb_DriverName.Visible = false;
                this.cbBaudRateList.Visible = true;
                this.lbBaudRate.Visible = true;
                this.gbUartSet.Text = "串口参数";
                // Under zh-CN the serial box is 0x115 (277) wide with the baud list at x 0x8e
                // (142) and the check box at x 0xd4 (212). Other cultures get English text, a
                // 0x14a (330) wide box and x positions 0xa3 (163) and 0xeb (235).
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
                {
                    gbUartSet.Text = "串口参数";
                    this.gbUartSet.Size = new Size(0x115, 40);
                    this.cbBaudRateList.Location = new Point(0x8e, 0x10);
                    this.cbxHandshake.Location = new Point(0xd4, 0x12);
                }
                else
                {
                    gbUartSet.Text = "Serial Port Setting";
                    this.gbUartSet.Size = new Size(0x14a, 40);
                    this.cbBaudRateList.Location = new Point(0xa3, 0x10);
                    this.cbxHandshake.Location = new Point(0xeb, 0x12);
                }
                this.m_CurrentPortType = PortType.PORTUART;
            }
            else if (this.cbPort.SelectedIndex == 1)
            {
                this.gbUartSet.Visible = true;
                this.gbIPaddress.Visible = false;
                this.gb_DriverName.Visible = false;
                // The parallel list is bound and its first name taken as the current port here,
                // before UpDatacbComList runs at the end of the method.
                this.cbComList.DataSource = this.GetLptList();
                this.m_CurrentLptPort = this.cbComList.Text;
                this.cbBaudRateList.Visible = false;
                this.lbBaudRate.Visible = false;
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
                {
                    gbUartSet.Text = "并行端口";
                }
                else
                {
                    gbUartSet.Text = "Parallel Port";
                }
                gbUartSet.Size = new Size(120, 40);
                this.m_CurrentPortType = PortType.PORTLPT;
            }
            else if (this.cbPort.SelectedIndex == 2)
            {
                this.gbUartSet.Visible = true;
                this.gbIPaddress.Visible = false;
                this.gb_DriverName.Visible = false;
                this.cbBaudRateList.Visible = false;
                this.lbBaudRate.Visible = false;
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
                {
                    gbUartSet.Text = "选择USB端口";
                }
                else
                {
                    gbUartSet.Text = "USB Port";
                }
                gbUartSet.Size = new Size(120, 40);
                this.m_CurrentPortType = PortType.PORTUSB;
                // The scan must precede UpDatacbComList, which builds the USBn entries from the
                // device count this call sets.
                this.NewUsb.FindUSBPrinter();
            }
            else if (this.cbPort.SelectedIndex == 3)
            {
                this.gbIPaddress.Visible = true;
                this.gbUartSet.Visible = false;
                this.gb_DriverName.Visible = false;
                // The IP box takes over the position of the serial box, which is hidden.
                this.gbIPaddress.Location = this.gbUartSet.Location;
                this.m_CurrentPortType = PortType.PORTSOCKET;
                // The state of the port left behind says nothing of the print socket.
                this.b_PortState = false;
            }
            else
            {
                this.gbIPaddress.Visible = false;
                this.gbUartSet.Visible = false;
                this.gb_DriverName.Visible = true;
                this.gb_DriverName.Location = this.gbUartSet.Location;
                // Same fill as CBB_DriverName_DropDown, so the default printer is preselected as
                // soon as the driver port is chosen.
                this.CBB_DriverName.Items.Clear();
                PrintDocument pd = new PrintDocument();
                string sDefault = pd.PrinterSettings.PrinterName;
                foreach (string sPrint in PrinterSettings.InstalledPrinters)
                {
                    this.CBB_DriverName.Items.Add(sPrint);
                }
                this.CBB_DriverName.SelectedIndex = this.CBB_DriverName.Items.IndexOf(sDefault);
                this.m_CurrentPortType = PortType.PORTDRIVER;
            }
            // Leaving TCP/IP disconnects the print socket. The SocketPrint object is kept and can
            // be reconnected later.
            if (this.m_CurrentPortType != PortType.PORTSOCKET)
            {
                if (this.SocketPrint != null)
                {
                    this.SocketPrint.Disconnect();
                }
            }
            this.UpDatacbComList();
        }

        /// <summary>
        /// The model list is filled from Str58Mods, Str76Mods or Str80Mods in
        /// tVSelectPrinter_AfterSelect. The selected index therefore reads the print58, print76 or
        /// print80 table, which must keep the same order. The series is written to
        /// PrintCmd.ReceiptPrintCmd.PrinterMod_Series, where the self-test text and the 58
        /// panel's language command read it.
        /// </summary>
        private void cbPrinterMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is empty or being rebound, and no table is read
            // then.
            if (cbPrinterMod.SelectedIndex >= 0)
            {
                if (this.PrinterMod_Current == PrinterMod.PRINTER58)
                {
                    PrintCmd.ReceiptPrintCmd.PrinterMod_Series = (uint)PrintCmd.ReceiptPrintCmd.print58[cbPrinterMod.SelectedIndex];
                }
                else if (this.PrinterMod_Current == PrinterMod.PRINTER76)
                {
                    PrintCmd.ReceiptPrintCmd.PrinterMod_Series = (uint)PrintCmd.ReceiptPrintCmd.print76[cbPrinterMod.SelectedIndex];
                }
                else if ((this.PrinterMod_Current & PrinterMod.PRINTER80) == PrinterMod.PRINTER80)
                {
                    PrintCmd.ReceiptPrintCmd.PrinterMod_Series = (uint)PrintCmd.ReceiptPrintCmd.print80[cbPrinterMod.SelectedIndex];
                }

            }
        }

        /// <summary>
        /// With RequestToSend, UartSendData waits for CTS before each write. With None, it raises
        /// RTS itself around the write.
        /// </summary>
        private void cbxHandshake_CheckedChanged(object sender, EventArgs e)
        {
            this.Is_Handshake = this.cbxHandshake.Checked;
            if (this.Is_Handshake)
            {
                this.serialPort_GP.Handshake = Handshake.RequestToSend;
            }
            else
            {
                this.serialPort_GP.Handshake = Handshake.None;
            }
        }

        /// <summary>
        /// Swaps the positions of two controls.
        /// </summary>
        private void ChangeControlLocation(Control gb1, Control gb2)
        {
            Point pg = gb1.Location;
            gb1.Location = gb2.Location;
            gb2.Location = pg;
        }

        /// <summary>
        /// Sends one status query and records in CheckStateMod which reply format to expect. Serial
        /// and USB send three bytes through SendData2Printer and return 0 whatever the send result.
        /// TCP/IP sends two bytes on SocketCmd and returns that socket's result. Any other port
        /// type sends nothing and returns 0.
        /// </summary>
        private int sendCheckStateCmd()
        {
            switch (this.m_CurrentPortType)
            {
                case PortType.PORTUART:
                case PortType.PORTUSB:
                    {
                        this.CheckStateMod = 1;
                        byte[] stateCmd = new byte[] { 0x10, 4, 1 };
                        this.SendData2Printer(stateCmd);
                        return 0;
                    }
                case PortType.PORTSOCKET:
                    {
                        this.CheckStateMod = 2;
                        byte[] stateCmd = new byte[] { 0x1b, 0x76 };
                        // SocketCmd must already be connected; CheckState creates and connects it
                        // just before calling here.
                        return this.SocketCmd.Send(stateCmd);
                    }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Starts a status query and arms a 1000 ms (0x3e8) deadline on timerGetState. TCP/IP
        /// connects a new SocketCmd to Cmd_NetPort and listens through InfoChange. Serial opens the
        /// port with StartPrinter and leaves it open for serialPort_GP_DataReceived. Both set
        /// b_GetDatastate before sending, so a reply that arrives at once is still decoded. Other
        /// port types only show a message box.
        /// </summary>
        public void CheckState()
        {
            if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
                this.SocketCmd = new SocketLib.SocketClient(this.IpAddressHost, this.Cmd_NetPort);
                this.b_PortState = this.SocketCmd.Connect();
                this.NetRecInfo = "";
                this.SocketCmd.recInfo += new SocketLib.SocketClient.GetReceive(this.InfoChange);
                this.picShowState.Refresh();
                if (this.b_PortState)
                {
                    this.b_GetDatastate = true;
                    this.timerGetState.Interval = 0x3e8;
                    this.timerGetState.Enabled = true;
                    // A socket send that returns 1 shows NetRecInfo. Any other return shows the
                    // send-timeout text, which a reply handled by InfoChange may replace later.
                    if (this.sendCheckStateCmd() == 1)
                    {
                        this.SetStateMsg(this.NetRecInfo);
                    }
                    else
                    {
                        this.SetStateMsg(this.str_SendTimeout);
                    }
                    this.picShowState.Refresh();
                }
                else
                {
                    this.timerGetState.Enabled = false;
                    if (this.SocketCmd != null)
                    {
                        this.SocketCmd.Disconnect();
                    }
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTUART)
            {
                // If the port opens, the query is sent and the port stays open until the reply
                // handler or the timer tick calls EndPrinter. If the open fails, the port is
                // closed at once and the timer stays off.
                this.StartPrinter();
                this.picShowState.Refresh();
                if (this.b_PortState)
                {
                    this.b_GetDatastate = true;
                    this.timerGetState.Interval = 0x3e8;
                    this.timerGetState.Enabled = true;
                    this.sendCheckStateCmd();
                }
                else
                {
                    this.timerGetState.Enabled = false;
                    this.EndPrinter();
                }
            }
            else
            {
                MessageBox.Show("Please use serialport or TCP/IP port");
            }
        }

        /// <summary>
        /// Runs on the socket's receive thread. An empty reply means the connection closed: the
        /// query is ended and the light shows no reply. A non-empty reply ends the pending query
        /// and is decoded by CheckStateMod. In mode 1, bit 0x04 of byte 0 gives the drawer text and
        /// bit 0x08 gives the offline or online text; for example, 0x0C sets both bits. Mode 2
        /// reads three bytes, so the reply must carry at least three.
        /// </summary>
        private void InfoChange(byte[] info)
        {
            // The reply comes on the socket's receive thread, and the timer belongs to the UI
            // thread, so it is stopped there.
            if (info.Length == 0)
            {
                this.BeginInvoke(new MethodInvoker(this.timerGetState.Stop));
                this.b_GetDatastate = false;
                if (this.SocketCmd != null)
                {
                    this.SocketCmd.Disconnect();
                }
                this.b_NoReturnData = true;
            }
            else
            {
                // Only the first reply to a pending query stops the timer and drops SocketCmd. A
                // later reply is still decoded and shown.
                if (this.b_GetDatastate)
                {
                    this.BeginInvoke(new MethodInvoker(this.timerGetState.Stop));
                    this.b_GetDatastate = false;
                    if (this.SocketCmd != null)
                    {
                        this.SocketCmd.Disconnect();
                    }
                }
                string msg = "";
                if (this.CheckStateMod == 1)
                {
                    if ((info[0] & 4) == 4)
                    {
                        msg += "钱箱都关闭\r\n";
                    }
                    else
                    {
                        msg += "有钱箱打开\r\n";
                    }
                    if ((info[0] & 8) == 8)
                    {
                        msg += "脱机状态\r\n";
                    }
                    else
                    {
                        msg += "联机状态\r\n";
                    }
                }
                else if (this.CheckStateMod == 2)
                {
                    // Byte 0 is tested for whole values (0x54 or 20), byte 1 for the flags 0x20
                    // and 0x40, and byte 2 for the value 15, which gives the paper-out text.
                    if (info[0] == 0x54)
                    {
                        msg = "正在通过按进纸纸键走纸\r\n";
                    }
                    else if (info[0] == 20)
                    {
                        msg = "未通过按进纸纸键走纸\r\n";
                    }
                    else
                    {
                        msg = "未知代码！！";
                    }
                    if ((info[1] & 0x20) == 0x20)
                    {
                        msg += "有不可恢复错误发生\r\n";
                    }
                    else
                    {
                        msg += "没有不可恢复错误发生\r\n";
                    }
                    if ((info[1] & 0x40) == 0x40)
                    {
                        msg += "有可自动恢复错误发生\r\n";
                    }
                    else
                    {
                        msg += "没有可自动恢复错误发生\r\n";
                    }
                    if (info[2] == 15)
                    {
                        msg += "打印机缺纸\r\n";
                    }
                    else
                    {
                        msg += "打印机有纸\r\n";
                    }
                }
                // The light first: setting it writes the connected message, which the state follows.
                this.b_PortState = true;
                this.SetStateMsg(msg);
                this.RefreshStateLight();
                // Queued again even when the timer was already stopped above; Stop on a stopped
                // timer does nothing.
                this.BeginInvoke(new MethodInvoker(this.timerGetState.Stop));
            }
        }

        /// <summary>
        /// Mode 0 sends third byte 0x30 and mode 1 sends 0x31. Any other mode sends the four-byte
        /// form with 0x42 and 0. The array set at declaration is replaced in every branch. Nothing
        /// here opens the port.
        /// </summary>
        public void CutPaper(int CutMod)
        {
            byte[] Cutstr = new byte[] { 0x1d, 0x56, 0x30 };
            if (CutMod == 0)
            {
                Cutstr = new byte[] { 0x1d, 0x56, 0x30 };
            }
            else if (CutMod == 1)
            {
                Cutstr = new byte[] { 0x1d, 0x56, 0x31 };
            }
            else
            {
                Cutstr = new byte[] { 0x1d, 0x56, 0x42, 0 };
            }
            this.SendData2Printer(Cutstr);
        }

        /// <summary>
        /// Startup order: version in the title, OS detection, then saved settings. ReadSettings
        /// runs while m_CurrentPortType is still 0, so IP-box changes it causes start no probe.
        /// Choosing index 2 fires cbPort_SelectedIndexChanged, which scans USB. The baud list is
        /// bound before its index is set, and the tree is filled last.
        /// </summary>
        private void QuaveZa_Load(object sender, EventArgs e)
        {
            Version ver = new Version(Application.ProductVersion);
            base.Text = base.Text + " V" + ver.ToString();
            this.Current_OsVision = this.GetSystemVisvion();
            this.ReadSettings();
            // No panel is in Controls yet, so the form is narrowed to the tree plus a 12-pixel
            // margin. tVSelectPrinter_AfterSelect widens it once a panel is added.
            this.Width = this.tVSelectPrinter.Width + 12;
            this.cbPort.SelectedIndex = 2;
            this.cbBaudRateList.DataSource = this.GetRautBitsList();
            // Index 6 of the baud list is "9600".
            this.cbBaudRateList.SelectedIndex = 6;
            this.TreeViewUpdata();
            // Centres the form vertically in the working area. The horizontal position is left to
            // the designer settings.
            this.Top = (SystemInformation.WorkingArea.Height - base.Size.Height) / 2;
        }

        /// <summary>
        /// Builds the tree from TreeViewString on the first call. Later calls only rewrite node
        /// texts in place, which assumes the tree still has the same shape. Child j - 1 receives
        /// string j because item 0 is the parent's text.
        /// </summary>
        private void TreeViewUpdata()
        {
            if (this.tVSelectPrinter.Nodes.Count > 0)
            {
                for (int i = 0; i < this.TreeViewString.Count; i++)
                {
                    this.tVSelectPrinter.Nodes[i].Text = this.TreeViewString[i][0];
                    for (int j = 1; j < this.TreeViewString[i].Length; j++)
                    {
                        this.tVSelectPrinter.Nodes[i].Nodes[j - 1].Text = this.TreeViewString[i][j];
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.TreeViewString.Count; i++)
                {
                    this.tVSelectPrinter.Nodes.Add(this.TreeViewString[i][0]);
                    for (int j = 1; j < this.TreeViewString[i].Length; j++)
                    {
                        this.tVSelectPrinter.Nodes[i].Nodes.Add(this.TreeViewString[i][j]);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the current port for a job. A serial open that throws is swallowed and clears
        /// b_PortState. For the driver, the print document is started only when the
        /// printer opened, and EndPrinter ends it before closing the printer.
        /// </summary>
        public void StartPrinter()
        {
            // Opens the device at the stored index among those found by the last FindUSBPrinter
            // scan.
            if (this.m_CurrentPortType == PortType.PORTUSB)
            {
                this.b_PortState = this.NewUsb.LinkUSB(this.m_CurrentUSBPort);
            }
            else if (this.m_CurrentPortType == PortType.PORTUART)
            {
                try
                {
                    // A port that CheckState already opened is reused rather than opened a second
                    // time.
                    if (!this.serialPort_GP.IsOpen)
                    {
                        this.serialPort_GP.Open();
                    }
                    this.b_PortState = this.serialPort_GP.IsOpen;
                }
                catch
                {
                    this.b_PortState = false;
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
                // The print socket is reused while b_PortState is true, since EndPrinter never
                // disconnects it. Choosing TCP/IP clears b_PortState, and a job before any probe
                // creates the socket here as the probe does.
                if (!this.b_PortState)
                {
                    if (this.SocketPrint == null)
                    {
                        this.SocketPrint = new SocketLib.SocketClient(this.IpAddressHost, this.NetPort);
                    }
                    this.b_PortState = this.SocketPrint.Connect();
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTLPT)
            {
                // The parallel port is opened by name, for example "LPT1".
                this.b_PortState = this.NewLpt.LinkLPT(this.m_CurrentLptPort);
            }
            else if (this.m_CurrentPortType == PortType.PORTDRIVER)
            {
                this.b_PortState = this.PosPrint.OpenPrinter(this.m_CurrentDriverName);
                if (this.b_PortState)
                {
                    // The handle is captured before the document starts, and the StartDoc result
                    // becomes the final port state. A failed StartDoc therefore leaves b_PortState
                    // false even though the printer is open.
                    this.Gp_IntPtr = this.PosPrint.POS_IntPtr;
                    this.b_PortState = LoadPOSDll.POS_StartDoc();
                }
            }
        }

        /// <summary>
        /// Releases what StartPrinter opened for the active type. The print socket is left
        /// connected for reuse, and for the driver the document is ended before the printer is
        /// closed.
        /// </summary>
        public void EndPrinter()
        {
            if (this.m_CurrentPortType == PortType.PORTUSB)
            {
                this.NewUsb.CloseUSBPort();
            }
            else if (this.m_CurrentPortType == PortType.PORTUART)
            {
                if (this.serialPort_GP.IsOpen)
                {
                    this.serialPort_GP.Close();
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
            }
            else if (this.m_CurrentPortType == PortType.PORTLPT)
            {
                this.NewLpt.CloseLptPort();
            }
            else if (this.m_CurrentPortType == PortType.PORTDRIVER)
            {
                LoadPOSDll.POS_EndDoc();
                this.PosPrint.ClosePrinterPort();
            }
        }

        /// <summary>
        /// Lists serial ports from HKLM\Hardware\DEVICEMAP\SERIALCOMM, sorted by number rather than
        /// as text. For example, registry data "COM10" and "COM3" become 10 and 3, are sorted to 3
        /// and 10, and return as "COM3", "COM10"; a text sort would put COM10 first. The key is
        /// closed in finally whenever it opened, and a failed open gives an empty array.
        /// </summary>
        private string[] GetComList()
        {
            string[] sAllComName = null;
            List<string> _comnamelist = new List<string>();
            // 0x80000002 is the predefined HKEY_LOCAL_MACHINE handle value.
            uint HKEY_LOCAL_MACHINE = 0x80000002;
            int hKey = -1;
            int opencode = -1;
            opencode = RegOpenKey(HKEY_LOCAL_MACHINE, @"Hardware\DEVICEMAP\SERIALCOMM", ref hKey);
            try
            {
                if (opencode == 0)
                {
                    int ni = 0;
                    int ERROR_NO_MORE_ITEMS = 0x103;
                    int MAX_VALUE_LENGTH = 0xff;
                    // 255-character space-filled buffers. The enum call overwrites both the
                    // buffers and their size variables, so all four are reset before each next
                    // index.
                    string sname = "".PadRight(MAX_VALUE_LENGTH, ' ');
                    int Inamesize = MAX_VALUE_LENGTH;
                    int Idatasize = MAX_VALUE_LENGTH;
                    string scomname = "".PadRight(MAX_VALUE_LENGTH, ' ');
                    // Enumeration ends when the call returns ERROR_NO_MORE_ITEMS (0x103).
                    while (RegEnumValue(hKey, ni, ref sname, ref Inamesize, 0, 0, ref scomname, ref Idatasize) != ERROR_NO_MORE_ITEMS)
                    {
                        if (Idatasize > 0)
                        {
                            // The returned data length may include the terminating NUL, which is
                            // dropped so the name ends at its last character.
                            if (scomname[Idatasize - 1] == '\0')
                            {
                                Idatasize--;
                            }
                            _comnamelist.Add(scomname.Substring(0, Idatasize));
                        }
                        ni++;
                        sname = "".PadRight(MAX_VALUE_LENGTH, ' ');
                        Inamesize = MAX_VALUE_LENGTH;
                        Idatasize = MAX_VALUE_LENGTH;
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (opencode == 0)
                {
                    RegCloseKey(hKey);
                }
            }
            if (_comnamelist.Count == 0)
            {
                sAllComName = new string[0];
            }
            else
            {
                sAllComName = _comnamelist.ToArray();
            }
            int[] iallcomname = new int[_comnamelist.Count];
            for (int j = 0; j < _comnamelist.Count; j++)
            {
                // Each name is reduced to the number after the "COM" prefix: "COM12" splits into
                // {"12"} and parses to 12.
                string[] icn = _comnamelist[j].Split(new string[] { "COM" }, StringSplitOptions.RemoveEmptyEntries);
                iallcomname[j] = int.Parse(icn[0]);
            }
            Array.Sort<int>(iallcomname);
            for (int i = 0; i < iallcomname.Length; i++)
            {
                // The result array has one slot per name and is overwritten in sorted order.
                sAllComName[i] = "COM" + iallcomname[i].ToString();
            }
            return sAllComName;
        }

        /// <summary>
        /// Reads every value of HKLM\HARDWARE\DEVICEMAP\PARALLEL PORTS and keeps the four
        /// characters starting at offset 12, so a 16-character value yields its last four. A
        /// missing key or a value shorter than 16 characters throws, which is caught and gives an
        /// empty list.
        /// </summary>
        private string[] GetLptList()
        {
            try
            {
                Microsoft.Win32.RegistryKey myReg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE").OpenSubKey("DEVICEMAP").OpenSubKey("PARALLEL PORTS");
                string[] sPortAll = myReg.GetValueNames();
                string[] sReadLPT = new string[sPortAll.Length];
                for (int i = 0; i < sPortAll.Length; i++)
                {
                    sReadLPT[i] = myReg.GetValue(sPortAll[i], "LPTL-1").ToString().Substring(12, 4);
                }
                myReg.Close();
                return sReadLPT;
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Baud rates offered in cbBaudRateList. Load selects index 6, "9600".
        /// </summary>
        private string[] GetRautBitsList()
        {
            return new string[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200", "128000", "256000" };
        }

        /// <summary>
        /// Maps platform and version numbers to OS_Vision. NT 6.1 gives Win7; 6.2 and 6.3 both give
        /// Win8; major version 10 gives Win10. On Win32Windows, minor 10 with build 2222 gives
        /// Win98_vision2. Any unlisted combination returns Null.
        /// </summary>
        private OS_Vision GetSystemVisvion()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            PlatformID platformID = osInfo.Platform;
            int MajorVersion = osInfo.Version.Major;
            int MinorVersion = osInfo.Version.Minor;
            switch (platformID)
            {
                case PlatformID.Win32Windows:
                    switch (MinorVersion)
                    {
                        case 0:
                            return OS_Vision.Win95;

                        case 10:
                            if (osInfo.Version.Build == 2222)
                            {
                                return OS_Vision.Win98_vision2;
                            }
                            return OS_Vision.Win98;

                        case 90:
                            return OS_Vision.WinMe;
                    }
                    return OS_Vision.Null;

                case PlatformID.Win32NT:
                    switch (MajorVersion)
                    {
                        case 3:
                            return OS_Vision.WinNT3_51;

                        case 4:
                            return OS_Vision.WinNT4_0;

                        case 5:
                            switch (MinorVersion)
                            {
                                case 0:
                                    return OS_Vision.Win2000;

                                case 1:
                                    return OS_Vision.WinXP;

                                case 2:
                                    return OS_Vision.Win2003;
                            }
                            return OS_Vision.Null;

                        case 6:
                            switch (MinorVersion)
                            {
                                case 0:
                                    return OS_Vision.WinVista;

                                case 1:
                                    return OS_Vision.Win7;

                                case 2:
                                case 3:
                                    return OS_Vision.Win8;
                            }
                            return OS_Vision.Null;
                        case 10:
                            return OS_Vision.Win10;
                    }
                    return OS_Vision.Null;
            }
            return OS_Vision.Null;
        }

        /// <summary>
        /// Wraps one buffer in a complete job: open, send, close. EndPrinter runs even when the
        /// send fails.
        /// </summary>
        public void externalSendData(byte[] senddata)
        {
            this.StartPrinter();
            this.SendData2Printer(senddata);
            this.EndPrinter();
        }

        /// <summary>
        /// The list overload stops sending at the first block that fails but still closes the port.
        /// </summary>
        public void externalSendData(List<byte[]> senddata)
        {
            this.StartPrinter();
            this.SendData2Printer(senddata);
            this.EndPrinter();
        }

        /// <summary>
        /// Decodes bytes as ASCII.
        /// </summary>
        public static string FromASCIIByteArray(byte[] characters)
        {
            return new ASCIIEncoding().GetString(characters);
        }

        /// <summary>
        /// Decodes bytes as UTF-16 little-endian.
        /// </summary>
        public static string FromUnicodeByteArray(byte[] characters)
        {
            return new UnicodeEncoding().GetString(characters);
        }

        /// <summary>
        /// Saves settings first, while the panel controls still hold their values. It then closes
        /// the serial port whatever type is selected, and the handle or sockets of the current
        /// type. Dispose later closes USB and the parallel port again and disposes any sockets.
        /// </summary>
        private void SolratoSetTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.SaveSettings();
            if (this.serialPort_GP.IsOpen)
            {
                this.serialPort_GP.Close();
            }
            if (this.m_CurrentPortType == PortType.PORTLPT)
            {
                this.NewLpt.CloseLptPort();
            }
            else if (this.m_CurrentPortType == PortType.PORTUSB)
            {
                this.NewUsb.CloseUSBPort();
            }
            else if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
                if (this.SocketPrint != null)
                {
                    this.SocketPrint.Dispose();
                }
                if (this.SocketCmd != null)
                {
                    this.SocketCmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Borrows the palette of a 1×1 indexed bitmap: 1 bit per pixel for up to 2 colours, 4 bits
        /// for 3 to 16, 8 bits above 16. For example, 16 gives the 4-bit palette and 17 the 8-bit
        /// one. Zero also gives the 1-bit palette.
        /// </summary>
        protected ColorPalette GetColorPalette(uint nColors)
        {
            PixelFormat pixelformat = PixelFormat.Format1bppIndexed;
            if (nColors > 2)
            {
                pixelformat = PixelFormat.Format4bppIndexed;
            }
            if (nColors > 0x10)
            {
                pixelformat = PixelFormat.Format8bppIndexed;
            }
            ColorPalette colorPalette = null;
            Bitmap bitmap = new Bitmap(1, 1, pixelformat);
            colorPalette = bitmap.Palette;
            bitmap.Dispose();
            return colorPalette;
        }

        /// <summary>
        /// Fills the first size bytes of buf; size must not exceed buf.Length.
        /// </summary>
        public static void memset(byte[] buf, byte val, int size)
        {
            for (int i = 0; i < size; i++)
            {
                buf[i] = val;
            }
        }

        /// <summary>
        /// Runs its own job and sends a nine-byte mark command. Byte 5 is 1 or 2 from printpoint,
        /// byte 6 is 0 or 1 from front, and bytes 7–8 hold a count from resultLength, low byte
        /// first. Mode 0x4c divides by 0.176 and first sends two extra bytes. Modes 0x50 and 0x3a
        /// divide by 0.125. Any other mode leaves both bytes 0.
        /// </summary>
        public void MarkControl(int mod, bool printpoint, bool front, int resultLength)
        {
            this.StartPrinter();
            byte[] cutpaper = { 0x1d, 0x54 };
            byte[] blackmarkCmd = { 0x1d, 40, 70, 4, 0, 1, 0, 0, 0 };
            if (printpoint)
            {
                blackmarkCmd[5] = 1;
            }
            else
            {
                blackmarkCmd[5] = 2;
            }
            if (front)
            {
                blackmarkCmd[6] = 0;
            }
            else
            {
                blackmarkCmd[6] = 1;
            }
            if (mod == 0x4c)
            {
                // The low byte is rounded and the high byte truncated. For example, with
                // resultLength 50 in mode 0x4c, 50 / 0.176 = 284.09, which gives low 28 and high 1
                // (1 × 256 + 28 = 284). In mode 0x50, 10 gives 80 and 0.
                blackmarkCmd[7] = (byte)Math.Round(resultLength / 0.176 % 256.0);
                blackmarkCmd[8] = (byte)(resultLength / 0.176 / 256.0);
                this.SendData2Printer(cutpaper);
            }
            else if ((mod == 0x50) || (mod == 0x3a))
            {
                blackmarkCmd[7] = (byte)Math.Round(resultLength / 0.125 % 256.0);
                blackmarkCmd[8] = (byte)(resultLength / 0.125 / 256.0);
            }
            this.SendData2Printer(blackmarkCmd);
            this.EndPrinter();
        }

        /// <summary>
        /// A boxIndex of 2 sends the command twice, with third byte 0x30 and then 0x31. Any other
        /// index sends once with 0x30 + boxIndex. onTime and offTime are cut to one byte, so 300
        /// becomes 44. A single 13 byte follows, and the port must already be open.
        /// </summary>
        public void OpenCash(int boxIndex, int onTime, int offTime)
        {
            byte[] sendCmd;
            if (boxIndex == 2)
            {
                sendCmd = new byte[] { 0x1b, 0x70, 0x30, 0, 0 };
                sendCmd[3] = (byte)onTime;
                sendCmd[4] = (byte)offTime;
                this.SendData2Printer(sendCmd);
                sendCmd = new byte[] { 0x1b, 0x70, 0x31, 0, 0 };
                sendCmd[3] = (byte)onTime;
                sendCmd[4] = (byte)offTime;
                this.SendData2Printer(sendCmd);
            }
            else
            {
                sendCmd = new byte[5];
                sendCmd[0] = 0x1b;
                sendCmd[1] = 0x70;
                sendCmd[2] = (byte)(0x30 + boxIndex);
                sendCmd[3] = (byte)onTime;
                sendCmd[4] = (byte)offTime;
                this.SendData2Printer(sendCmd);
            }
            sendCmd = new byte[] { 13 };
            this.SendData2Printer(sendCmd);
        }

        /// <summary>
        /// Prints every character code for the current series without opening the port. The 76
        /// series sends codes 0x80–0xFF after a five-byte prefix, repeats them after three more
        /// bytes when Fontb is set, then sends a trailer and a cut. The 58 and all 80 variants send
        /// codes 0–255, in font B first when Fontb is set and then in font A, followed by
        /// selectCnCode and the cut. The receipt/label series sends nothing.
        /// </summary>
        public void PrintDefaultPage(bool Fontb)
        {
            byte[] printdata;
            if (this.PrinterMod_Current == PrinterMod.PRINTER76)
            {
                printdata = new byte[0x80];
                for (int i = 0; i < 0x80; i++)
                {
                    printdata[i] = (byte)(0x80 + i);
                }
                this.SendData2Printer(new byte[] { 0x1c, 0x2e, 0x1b, 0x21, 0 });
                this.SendData2Printer(printdata);
                if (Fontb)
                {
                    this.SendData2Printer(new byte[] { 0x1b, 0x21, 0x30 });
                    this.SendData2Printer(printdata);
                }
                this.SendData2Printer(new byte[] { 10, 0x1b, 0x40, 0x1c, 0x26 });
                this.SendData2Printer(PrintCmd.ReceiptPrintCmd.CutPaper(0x42, 0x48));
            }
            else if ((this.PrinterMod_Current == PrinterMod.PRINTER58) ||
                ((this.PrinterMod_Current & PrinterMod.PRINTER80) == PrinterMod.PRINTER80))
            {
                byte[] cancelChineseMode = new byte[] { 0x1c, 0x2e };
                byte[] selectCnCode = new byte[] { 0x1c, 0x26, 10 };
                byte[] selectFontB = new byte[] { 0x1b, 0x4d, 1 };
                byte[] selectFontA = new byte[] { 0x1b, 0x4d, 0 };

                this.SendData2Printer(cancelChineseMode);
                byte[] pageData = new byte[256];
                for (int i = 0; i < 256; i++)
                {
                    pageData[i] = (byte)i;
                }
                if (Fontb)
                {
                    this.SendData2Printer(selectFontB);
                    this.SendData2Printer(pageData);
                }

                this.SendData2Printer(selectFontA);
                this.SendData2Printer(pageData);
                this.SendData2Printer(selectCnCode);
                this.SendData2Printer(PrintCmd.ReceiptPrintCmd.CutPaper(0x42, 0x48));
            }
        }

        /// <summary>
        /// Puts mod into byte 4 of a six-byte command and sends it as one complete job.
        /// </summary>
        public void SetDefaultPage(byte mod)
        {
            byte[] senddata = new byte[] { 31, 27, 31, 0xff, 0, 10 };
            senddata[4] = mod;
            this.externalSendData(senddata);
        }

        /// <summary>
        /// Runs its own job. The two text lines go through SendData2Printer(string), so they are
        /// encoded with the system's default ANSI code page, not a fixed Chinese encoding.
        /// </summary>
        public void PrintGoNext()
        {
            this.StartPrinter();
            string printstr = "开始打印";
            string str2 = "然后走纸到下一个起始打印位置";
            this.SendData2Printer(printstr);
            byte[] sendstr = new byte[] { 10 };
            this.SendData2Printer(sendstr);
            this.SendData2Printer(str2);
            this.SendData2Printer(new byte[] { 0x1b, 100, 5, 10 });
            this.SendData2Printer(new byte[] { 0x1d, 0x54, 0x1d, 12 });
            sendstr = new byte[] { 13 };
            this.SendData2Printer(sendstr);
            this.EndPrinter();
        }

        /// <summary>
        /// Same layout as PrintGoNext, but the last command ends in 0x56 0x30, the same bytes
        /// CutPaper sends for mode 0.
        /// </summary>
        public void PrintGoNextCut()
        {
            this.StartPrinter();
            string printstr = "此行为起始打印位置";
            string str2 = "请注意发票下端是否对齐打印机切/撕纸口";
            this.SendData2Printer(printstr);
            byte[] sendstr = new byte[] { 10 };
            this.SendData2Printer(sendstr);
            this.SendData2Printer(str2);
            this.SendData2Printer(new byte[] { 0x1b, 100, 5, 10 });
            this.SendData2Printer(new byte[] { 0x1d, 0x54, 0x1d, 0x56, 0x30 });
            sendstr = new byte[] { 13 };
            this.SendData2Printer(sendstr);
            this.EndPrinter();
        }

        /// <summary>
        /// Sends a reset, then an NV-image print command whose layout depends on the series. 80ESC
        /// and 80STAR put printIndex at byte 7 and photoMod at byte 8, and the 58 series uses a
        /// seven-byte form with them at bytes 5 and 6. PRINTER76, plain PRINTER80 and the
        /// receipt/label series keep the default array, with 1 and 0x30 whatever the arguments. The
        /// port must already be open.
        /// </summary>
        public void PrintNV(byte photoMod, byte printIndex)
        {
            byte[] bytReset = new byte[] { 0x1b, 0x40 };
            this.SendData2Printer(bytReset);
            byte[] NV_CMD = new byte[] { 0x1b, 0x61, 1, 0x1d, 0x54, 0x1c, 0x70, 1, 0x30 };
            switch (this.PrinterMod_Current)
            {
                case PrinterMod.PRINTER80ESC:
                    NV_CMD = new byte[] { 0x1b, 0x61, 1, 0x1d, 0x54, 0x1c, 0x70, 1, 0x30 };
                    NV_CMD[7] = printIndex;
                    NV_CMD[8] = photoMod;
                    break;
                case PrinterMod.PRINTER80STAR:
                    NV_CMD = new byte[] { 0x1b, 0x1d, 0x61, 1, 0x1b, 0x1c, 0x70, 1, 0x30 };
                    NV_CMD[7] = printIndex;
                    NV_CMD[8] = photoMod;
                    break;
                case PrinterMod.PRINTER58:
                    NV_CMD = new byte[] { 0x1b, 0x61, 1, 0x1c, 0x70, 1, 0x30 };
                    NV_CMD[5] = printIndex;
                    NV_CMD[6] = photoMod;
                    break;
                case PrinterMod.PRINTER76:
                    break;

            }
            this.SendData2Printer(NV_CMD);
            byte[] sendstr = new byte[] { 10 };
            this.SendData2Printer(sendstr);
        }

        /// <summary>
        /// Tests the selected connection and records the result in b_PortState. It runs on a worker
        /// thread started by PrintPortLink_Theard, and the setters move every UI change to the UI
        /// thread. Serial, USB, parallel and driver links are opened and closed again at once. The
        /// print socket stays connected, and StartPrinter reuses it while b_PortState is true.
        /// </summary>
        public void PrintPortLink()
        {
            this.b_ConnetingState = true;
            this.RefreshStateLight();
            this.b_NoReturnData = false;
            if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
                if (this.SocketPrint != null)
                {
                    this.SocketPrint.Disconnect();
                }
                // When no address is stored yet, one is joined from the four IP boxes without
                // validation.
                if (this.IpAddressHost == "")
                {
                    this.IpAddressHost = this.tbIPaddresss1.Text + "." + this.tbIPaddresss2.Text + "." + this.tbIPaddresss3.Text + "." + this.tbIPaddresss4.Text;
                }
                this.SocketPrint = new SocketLib.SocketClient(this.IpAddressHost, this.NetPort);
                try
                {
                    this.b_PortState = this.SocketPrint.Connect();
                }
                catch (Exception ex)
                {
                    // A throwing Connect shows the exception text and leaves b_PortState as it
                    // was.
                    this.SetStateMsg(ex.ToString());
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTUART)
            {
                // SerialPort_Set reopens the port with the current settings, so IsOpen afterwards
                // tells whether that port and configuration work.
                this.SerialPort_Set();
                if (this.serialPort_GP == null)
                {
                    this.b_PortState = false;
                }
                else if (this.serialPort_GP.IsOpen)
                {
                    this.b_PortState = true;
                    this.serialPort_GP.Close();
                }
                else
                {
                    this.b_PortState = false;
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTUSB)
            {
                // The device is closed before linking, so a handle left open by an earlier job
                // does not block the test.
                this.NewUsb.CloseUSBPort();
                if (this.NewUsb.LinkUSB(this.m_CurrentUSBPort))
                {
                    this.b_PortState = true;
                    this.NewUsb.CloseUSBPort();
                }
                else
                {
                    this.b_PortState = false;
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTLPT)
            {
                this.NewLpt.CloseLptPort();
                if (this.NewLpt.LinkLPT(this.m_CurrentLptPort))
                {
                    this.b_PortState = true;
                    this.NewLpt.CloseLptPort();
                }
                else
                {
                    this.b_PortState = false;
                }
            }
            else if (this.m_CurrentPortType == PortType.PORTDRIVER)
            {
                if (this.PosPrint.OpenPrinter(this.m_CurrentDriverName))
                {
                    this.b_PortState = true;
                    this.Gp_IntPtr = this.PosPrint.POS_IntPtr;
                    this.PosPrint.ClosePrinterPort();
                }
                else
                {
                    this.b_PortState = false;
                }
            }
            // Clearing the connecting flag only repaints. The light keeps the colour and text that
            // b_PortState set just above.
            this.b_ConnetingState = false;
            this.RefreshStateLight();
        }

        /// <summary>
        /// Starts a new background thread for each call, so a pending probe does not keep the
        /// process alive at exit.
        /// </summary>
        public void PrintPortLink_Theard()
        {
            new Thread(new ThreadStart(this.PrintPortLink)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs its own job and prints a fixed test page. It sends large centred "THE BEGINNING",
        /// then left, centre and right alignment lines with third bytes 0, 1 and 2. Five lines of
        /// printwidth 'H' characters (0x48) follow, then "THE END" and two closing sequences.
        /// printwidth must be zero or more.
        /// </summary>
        public void PrintTest(int printwidth)
        {
            this.StartPrinter();
            this.SendData2Printer(new byte[] { 0x1b, 0x40, 0x1b, 0x55, 0, 0x1b, 0x33, 14 });
            byte[] testLine = new byte[printwidth];
            memset(testLine, 0x48, printwidth);
            this.SendData2Printer(new byte[] { 0x1b, 0x21, 0x30 });
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 1 });
            this.SendData2Printer("THE BEGINNING\r\n");
            byte[] linefeed = new byte[] { 10 };
            this.SendData2Printer(linefeed);
            byte[] normal_Font = new byte[] { 0x1b, 0x21, 0 };
            this.SendData2Printer(normal_Font);
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 0 });
            this.SendData2Printer("PRINT Left TEST\r\n");
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 1 });
            this.SendData2Printer("PRINT Centre TEST\r\n");
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 2 });
            this.SendData2Printer("PRINT Right TEST\r\n");
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 1 });
            for (int i = 0; i < 5; i++)
            {
                this.SendData2Printer(testLine);
                byte[] sendstr = new byte[] { 10 };
                this.SendData2Printer(sendstr);
            }
            this.SendData2Printer(linefeed);
            this.SendData2Printer(linefeed);

            this.SendData2Printer(new byte[] { 0x1b, 0x21, 0x30 });
            this.SendData2Printer(new byte[] { 0x1b, 0x61, 1 });
            this.SendData2Printer("THE END\r\n");
            this.SendData2Printer(normal_Font);
            this.SendData2Printer(new byte[] { 0x1b, 0x40, 0x1b, 100, 6 });
            this.SendData2Printer(new byte[] { 0x1b, 0x40, 0x1b, 0x63, 6 });
            this.EndPrinter();
        }

        /// <summary>
        /// Writes the IP address and four 76-panel values to UserSetting.ini beside the executable.
        /// An existing file has only these keys updated in [Software Setting]. A missing file is
        /// created with the section header, a fixed default address instead of IpAddressHost, and
        /// the four values. PrinterID is saved as an index and Cutter as "True" or "False", the
        /// forms ReadSettings parses back.
        /// </summary>
        public void SaveSettings()
        {
            string ipAddress = this.IpAddressHost;
            string[] keys = new string[] { "BlackMarkPosition", "StartPrintPosition", "PrinterID", "Cutter" };
            string[] values = new string[] {
                this.Pin76Control.tbBlackmark.Text,
                this.Pin76Control.tbBegin.Text,
                this.Pin76Control.cbPrinterMod.SelectedIndex.ToString(),
                this.Pin76Control.cbCutter.Checked.ToString()
            };
            string path = Application.StartupPath + @"\UserSetting.ini";
            if (System.IO.File.Exists(path))
            {
                WritePrivateProfileString("Software Setting", "IpAddress", ipAddress, path);
                for (int i = 0; i < 4; i++)
                {
                    WritePrivateProfileString("Software Setting", keys[i], values[i], path);
                }
            }
            else
            {
                // The stream from File.Create is closed before CreateText opens the same path for
                // writing.
                FileStream fs = System.IO.File.Create(path);
                fs.Close();
                StreamWriter writer = System.IO.File.CreateText(path);
                writer.WriteLine("[Software Setting]");
                writer.WriteLine("IpAddress=192.168.123.100");
                writer.WriteLine("BlackMarkPosition=" + this.Pin76Control.tbBlackmark.Text);
                writer.WriteLine("StartPrintPosition=" + this.Pin76Control.tbBegin.Text);
                writer.WriteLine("PrinterID=" + this.Pin76Control.cbPrinterMod.SelectedIndex.ToString());
                writer.WriteLine("Cutter=" + this.Pin76Control.cbCutter.Checked.ToString());
                writer.Close();
            }
        }

        /// <summary>
        /// Reads the saved keys back into the 76 panel and the IP boxes, with a capacity argument
        /// of 0x400 (1024) characters. PrinterID goes through int.Parse and Cutter through
        /// Convert.ToBoolean, matching how SaveSettings writes them. A missing file skips the panel
        /// values, and a missing or empty address falls back to the built-in default.
        /// </summary>
        public void ReadSettings()
        {
            StringBuilder IpAddress = new StringBuilder();
            StringBuilder blackmark = new StringBuilder();
            StringBuilder begin = new StringBuilder();
            StringBuilder mod = new StringBuilder();
            StringBuilder cutpaper = new StringBuilder();
            string path = Application.StartupPath + @"\UserSetting.ini";
            if (System.IO.File.Exists(path))
            {
                GetPrivateProfileString("Software Setting", "IpAddress", "", IpAddress, 0x400, path);
                GetPrivateProfileString("Software Setting", "BlackMarkPosition", "", blackmark, 0x400, path);
                GetPrivateProfileString("Software Setting", "StartPrintPosition", "", begin, 0x400, path);
                GetPrivateProfileString("Software Setting", "PrinterID", "0", mod, 0x400, path);
                GetPrivateProfileString("Software Setting", "Cutter", "False", cutpaper, 0x400, path);
                this.Pin76Control.tbBlackmark.Text = blackmark.ToString();
                this.Pin76Control.tbBegin.Text = begin.ToString();
                this.Pin76Control.cbPrinterMod.SelectedIndex = int.Parse(mod.ToString());
                this.Pin76Control.cbCutter.Checked = Convert.ToBoolean(cutpaper.ToString());
            }
            if (IpAddress == null)
            {
                IpAddress = new StringBuilder("192.168.123.100");
            }
            if (IpAddress.ToString() == "")
            {
                IpAddress = new StringBuilder("192.168.123.100");
            }
            this.IpAddressHost = IpAddress.ToString();
            // Dotted parts fill the boxes in order. Parts after the fourth are ignored, and with
            // fewer than four parts the remaining boxes keep their text. Each assignment fires
            // tbIPaddresss_TextChanged, which may replace IpAddressHost once all four boxes hold
            // numbers.
            string[] Ip = IpAddress.ToString().Split(new char[] { '.' });
            int i = 0;
            foreach (string s in Ip)
            {
                i++;
                switch (i)
                {
                    case 1:
                        this.tbIPaddresss1.Text = s;
                        continue;

                    case 2:
                        this.tbIPaddresss2.Text = s;
                        continue;

                    case 3:
                        this.tbIPaddresss3.Text = s;
                        continue;

                    case 4:
                        this.tbIPaddresss4.Text = s;
                        continue;
                }
            }
        }

        /// <summary>
        /// These helpers each encode the text with one fixed encoding and send the bytes in a
        /// single block. None of them opens the port.
        /// </summary>
        public bool SendUTF8toPrinter(string str)
        {
            return this.SendData2Printer(Encoding.UTF8.GetBytes(str));
        }

        public bool SendGb2312toPrinter(string str)
        {
            return this.SendData2Printer(Encoding.GetEncoding("gb2312").GetBytes(str));
        }

        public bool SendGb18030toPrinter(string str)
        {
            return this.SendData2Printer(Encoding.GetEncoding("gb18030").GetBytes(str));
        }

        public bool SendBig5toPrinter(string str)
        {
            return this.SendData2Printer(Encoding.GetEncoding("big5").GetBytes(str));
        }

        public bool SendKsc5601toPrinter(string str)
        {
            return this.SendData2Printer(Encoding.GetEncoding("ksc5601").GetBytes(str));
        }

        /// <summary>
        /// Code page 1256 is the Windows Arabic code page.
        /// </summary>
        public bool SendArabicToPrinter(string str)
        {
            return this.SendData2Printer(Encoding.GetEncoding(1256).GetBytes(str));
        }

        /// <summary>
        /// Sends one buffer over the active port and reports whether it went out. TCP/IP needs
        /// SocketPrint to exist, which StartPrinter or a probe ensures. The driver branch reports
        /// true whatever POS_WriteFile does. A port type of 0, before cbPort is set, returns false
        /// without sending.
        /// </summary>
        public bool SendData2Printer(byte[] data)
        {
            bool bRet = false;
            if (this.m_CurrentPortType == PortType.PORTUSB)
            {
                bRet = this.NewUsb.SendData2USB(data, data.Length);
            }
            else if (this.m_CurrentPortType == PortType.PORTUART)
            {
                bRet = this.UartSendData(data, data.Length);
            }
            else if (this.m_CurrentPortType == PortType.PORTSOCKET)
            {
                bRet = this.SocketPrint.SendOnly(data);
            }
            else if (this.m_CurrentPortType == PortType.PORTLPT)
            {
                bRet = this.NewLpt.SendData2LPT(this.m_CurrentLptPort, data);
            }
            else if (this.m_CurrentPortType == PortType.PORTDRIVER)
            {
                LoadPOSDll.POS_WriteFile(this.Gp_IntPtr, data, (uint)data.Length);
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Stops at the first block that fails and returns false, so later blocks are not sent.
        /// </summary>
        public bool SendData2Printer(List<byte[]> l_bytes)
        {
            foreach (byte[] bytes in l_bytes)
            {
                if (!this.SendData2Printer(bytes))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Encoding.Default is the system's active ANSI code page.
        /// </summary>
        public bool SendData2Printer(string str)
        {
            return this.SendData2Printer(Encoding.Default.GetBytes(str));
        }

        /// <summary>
        /// With RTS handshaking, the port is written only while CTS is high. A low CTS is polled
        /// every 100 ms for two tries: CTS low, sleep, retry 1, still low, sleep, retry 0, then the
        /// send-timeout text, a red light and false, after about 200 ms. Each write is followed by
        /// a busy wait until the output buffer empties. Without handshaking, RTS is raised for the
        /// write and dropped afterwards. Any exception becomes the status text and false.
        /// </summary>
        private bool UartSendData(byte[] buf, int SendLength)
        {
            try
            {
                if ((this.serialPort_GP.Handshake == Handshake.RequestToSend) || (this.serialPort_GP.Handshake == Handshake.RequestToSendXOnXOff))
                {
                    int retry = 2;
                    while (!this.serialPort_GP.CtsHolding)
                    {
                        Thread.Sleep(100);
                        retry--;
                        if (retry <= 0)
                        {
                            this.brushPen = Brushes.Red;
                            this.SetStateMsg(this.str_SendTimeout);
                            this.RefreshStateLight();
                            return false;
                        }
                    }
                    if (this.serialPort_GP.CtsHolding)
                    {
                        this.serialPort_GP.Write(buf, 0, SendLength);
                    }
                    while (this.serialPort_GP.BytesToWrite != 0)
                    {
                    }
                }
                else
                {
                    this.serialPort_GP.RtsEnable = true;
                    this.serialPort_GP.Write(buf, 0, SendLength);
                    while (this.serialPort_GP.BytesToWrite != 0)
                    {
                    }
                    this.serialPort_GP.RtsEnable = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                this.SetStateMsg(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Line errors reported by SerialPort are left unhandled here.
        /// </summary>
        private void serialPort_GP_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, not the UI thread, so UI updates go through
        /// SetStateMsg and RefreshStateLight, and the timer is stopped on the UI thread. Bytes that arrive while no status query is pending are
        /// read and dropped.
        /// </summary>
        private void serialPort_GP_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Input is drained in reads of up to 100 bytes. Only the last read stays in buf, so
            // with more than 100 bytes waiting the first bytes examined come from the final chunk.
            byte[] buf = new byte[100];
            int readCount = 0;
            while (this.serialPort_GP.BytesToRead > 0)
            {
                readCount = this.serialPort_GP.Read(buf, 0, buf.Length);
            }
            if (this.b_GetDatastate)
            {
                this.b_GetDatastate = false;
                this.BeginInvoke(new MethodInvoker(this.timerGetState.Stop));
                // The serial port is closed from the event thread once the reply is taken.
                this.EndPrinter();
                string msg = "";
                if (this.CheckStateMod == 1)
                {
                    if ((buf[0] & 4) == 4)
                    {
                        msg += "钱箱都关闭\r\n";
                    }
                    else
                    {
                        msg += "有钱箱打开\r\n";
                    }
                    if ((buf[0] & 8) == 8)
                    {
                        msg += "脱机状态\r\n";
                    }
                    else
                    {
                        msg += "联机状态\r\n";
                    }
                }
                else if (this.CheckStateMod == 2)
                {
                    // Mode 2 on serial is decoded by whole value of byte 0: 0 gives the
                    // paper-present text, 4 gives paper-out, and anything else gives the
                    // unknown-code text.
                    if (buf[0] == 0)
                    {
                        msg = "打印机有纸\r\n";
                    }
                    else if (buf[0] == 4)
                    {
                        msg = "打印机缺纸\r\n";
                    }
                    else
                    {
                        msg = "未知代码！！";
                    }
                }
                // The light first: setting it writes the connected message, which the state follows.
                this.b_PortState = true;
                this.SetStateMsg(msg);
                this.RefreshStateLight();
            }
        }

        /// <summary>
        /// Shared by all four IP boxes. A box holding any non-digit is cleared with a message, and
        /// the clearing raises this handler again. Once all four boxes hold text that
        /// IPAddress.TryParse accepts, the address is stored and, on TCP/IP, probed. Each keystroke
        /// in a complete address starts a new probe: changing box 4 from "1" to "10" probes twice.
        /// </summary>
        private void tbIPaddresss_TextChanged(object sender, EventArgs e)
        {
            Control[] boxes = new Control[] { this.tbIPaddresss1, this.tbIPaddresss2, this.tbIPaddresss3, this.tbIPaddresss4 };
            string[] parts = new string[] { this.tbIPaddresss1.Text, this.tbIPaddresss2.Text, this.tbIPaddresss3.Text, this.tbIPaddresss4.Text };
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < parts[i].Length; j++)
                {
                    if ((parts[i][j] > '9') || (parts[i][j] < '0'))
                    {
                        MessageBox.Show("请输入数字");
                        boxes[i].Text = "";
                        break;
                    }
                }
            }
            if ((this.tbIPaddresss1.Text != "") && (this.tbIPaddresss2.Text != "") && (this.tbIPaddresss3.Text != "") && (this.tbIPaddresss4.Text != ""))
            {
                string ip = this.tbIPaddresss1.Text + "." + this.tbIPaddresss2.Text + "." + this.tbIPaddresss3.Text + "." + this.tbIPaddresss4.Text;
                IPAddress add;
                if (IPAddress.TryParse(ip, out add))
                {
                    this.IpAddressHost = ip;
                    if (this.m_CurrentPortType == PortType.PORTSOCKET)
                    {
                        this.PrintPortLink_Theard();
                    }
                }
            }
        }

        /// <summary>
        /// Only digits and backspace get through. Focus moves on once the focused box already holds
        /// three characters, except on backspace.
        /// </summary>
        private void tbIPaddresss_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled stops a non-digit from being inserted. Backspace returns
            // before the focus logic, so deleting never moves focus.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\b')
            {
                return;
            }
            // Box 4 has no branch here, so typing in it never moves focus.
            if ((this.tbIPaddresss1.Text.Length == 3) && this.tbIPaddresss1.Focused)
            {
                this.tbIPaddresss2.Focus();
                this.tbIPaddresss2.SelectAll();
            }
            else if ((this.tbIPaddresss2.Text.Length == 3) && this.tbIPaddresss2.Focused)
            {
                this.tbIPaddresss3.Focus();
                this.tbIPaddresss3.SelectAll();
            }
            else if ((this.tbIPaddresss3.Text.Length == 3) && this.tbIPaddresss3.Focused)
            {
                this.tbIPaddresss4.Focus();
                this.tbIPaddresss4.SelectAll();
            }
        }

        /// <summary>
        /// Expands the chosen node and collapses its siblings, or the other series when a series
        /// node is chosen. A series is recognised by the node's own text or its parent's text
        /// against TreeViewString. Its panel is swapped in only when the series changes, and the
        /// form is resized to the panel plus 20 pixels in width and 50 in height. Level 0 resets
        /// scrolling and re-enables all panel children. Level 1 enables and highlights only the
        /// matching control. The model list is rebound last.
        /// </summary>
        private void tVSelectPrinter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.Expand();
            if (e.Node.Level != 0)
            {
                foreach (TreeNode node in e.Node.Parent.Nodes)
                {
                    if (e.Node != node)
                    {
                        node.Collapse();
                    }
                }
            }
            else
            {
                foreach (TreeNode node in this.tVSelectPrinter.Nodes)
                {
                    if (e.Node != node)
                    {
                        node.Collapse();
                    }
                }
            }
            if ((e.Node.Text == this.TreeViewString[0][0]) || ((e.Node.Parent != null) && (e.Node.Parent.Text == this.TreeViewString[0][0])))
            {
                if (this.PrinterMod_Current != PrinterMod.PRINTER58)
                {
                    this.PrinterMod_Current = PrinterMod.PRINTER58;
                    this.Controls.Remove(this.Pin80Control);
                    this.Controls.Remove(this.Pin76Control);
                    this.Controls.Remove(this.Pin_R_L_Control);
                    this.Controls.Add(this.Pin58Control);
                    this.Pin58Control.Location = new Point(this.lbConnectPort.Location.X, 75);
                    // Mono works out a panel's scroll bars only in a layout made once it is on the window.
                    this.Pin58Control.PerformLayout();
                }
                this.Width = this.Pin58Control.Location.X + this.Pin58Control.Width + 20;
                this.Height = this.Pin58Control.Location.Y + this.Pin58Control.Height + 50;
            }
            else if ((e.Node.Text == this.TreeViewString[1][0]) || ((e.Node.Parent != null) && (e.Node.Parent.Text == this.TreeViewString[1][0])))
            {
                if (this.PrinterMod_Current != PrinterMod.PRINTER76)
                {
                    this.PrinterMod_Current = PrinterMod.PRINTER76;
                    this.Controls.Remove(this.Pin80Control);
                    this.Controls.Remove(this.Pin58Control);
                    this.Controls.Remove(this.Pin_R_L_Control);
                    this.Controls.Add(this.Pin76Control);
                    this.Pin76Control.Location = new Point(this.lbConnectPort.Location.X, 75);
                    this.Pin76Control.PerformLayout();
                }
                this.Width = this.Pin76Control.Location.X + this.Pin76Control.Width + 20;
                this.Height = this.Pin76Control.Location.Y + this.Pin76Control.Height + 50;
            }
            else if ((e.Node.Text == this.TreeViewString[2][0]) || ((e.Node.Parent != null) && (e.Node.Parent.Text == this.TreeViewString[2][0])))
            {
                // The masked test keeps 80ESC or 80STAR in place, because both already contain bit
                // 0x800. Only a change from another series resets the value to PRINTER80.
                if ((this.PrinterMod_Current & PrinterMod.PRINTER80) != PrinterMod.PRINTER80)
                {
                    this.PrinterMod_Current = PrinterMod.PRINTER80;
                    this.Controls.Remove(this.Pin76Control);
                    this.Controls.Remove(this.Pin58Control);
                    this.Controls.Remove(this.Pin_R_L_Control);
                    this.Controls.Add(this.Pin80Control);
                    this.Pin80Control.Location = new Point(this.lbConnectPort.Location.X, 75);
                    this.Pin80Control.PerformLayout();
                }
                this.Width = this.Pin80Control.Location.X + this.Pin80Control.Width + 20;
                this.Height = this.Pin80Control.Location.Y + this.Pin80Control.Height + 50;
            }
            else if ((e.Node.Text == this.TreeViewString[3][0]) || ((e.Node.Parent != null) && (e.Node.Parent.Text == this.TreeViewString[3][0])))
            {
                if (this.PrinterMod_Current != PrinterMod.PRINTER_RECEIPT_LABEL)
                {
                    this.PrinterMod_Current = PrinterMod.PRINTER_RECEIPT_LABEL;
                    this.Controls.Remove(this.Pin80Control);
                    this.Controls.Remove(this.Pin76Control);
                    this.Controls.Remove(this.Pin58Control);
                    this.Controls.Add(this.Pin_R_L_Control);
                    this.Pin_R_L_Control.Location = new Point(this.lbConnectPort.Location.X, 75);
                    this.Pin_R_L_Control.PerformLayout();
                }
                this.Width = this.Pin_R_L_Control.Location.X + this.Pin_R_L_Control.Width + 20;
                this.Height = this.Pin_R_L_Control.Location.Y + this.Pin_R_L_Control.Height + 50;
            }
            this.Pin80Control.AutoScroll = true;
            this.Pin76Control.AutoScroll = true;
            this.Pin58Control.AutoScroll = true;
            this.Pin_R_L_Control.AutoScroll = true;
            // On a series node, the 80, 76 and 58 panels scroll back to the top. Every child of
            // every top-level control is re-enabled and drawn in black, undoing an earlier level-1
            // highlight.
            if (e.Node.Level == 0)
            {
                this.Pin80Control.AutoScrollPosition = new Point(0, 0);
                this.Pin76Control.AutoScrollPosition = new Point(0, 0);
                this.Pin58Control.AutoScrollPosition = new Point(0, 0);
                foreach (Control topControl in this.Controls)
                {
                    foreach (Control child in topControl.Controls)
                    {
                        child.Enabled = true;
                        child.ForeColor = Color.Black;
                        foreach (Control item in child.Controls)
                        {
                            if (e.Node.Text == item.Text)
                            {
                                item.Enabled = true;
                                item.ForeColor = Color.Black;
                                break;
                            }
                        }
                    }
                }
            }
            else if (e.Node.Level == 1)
            {
                foreach (Control topControl in this.Controls)
                {
                    // Top-level controls whose Text equals the caption of a port, model or driver
                    // box, or the port combo text, are skipped. The printer panel is left to be
                    // searched.
                    if ((topControl.Text == this.gbUartSet.Text) || (topControl.Text == this.gbPrinterMod.Text) || (topControl.Text == this.gbIPaddress.Text) || (topControl.Text == this.gb_DriverName.Text) || (topControl.Text == this.cbPort.Text))
                    {
                        continue;
                    }
                    foreach (Control child in topControl.Controls)
                    {
                        // A direct child whose text equals the node text is highlighted dark red
                        // and scrolled into view. The cast that does the scrolling requires its
                        // parent to be a UserControl. Other children are disabled unless one of
                        // their own children matches, in which case both are highlighted.
                        if (e.Node.Text == child.Text)
                        {
                            child.Enabled = true;
                            child.ForeColor = Color.DarkRed;
                            ((UserControl)child.Parent).ScrollControlIntoView(child);
                        }
                        else
                        {
                            child.Enabled = false;
                            child.ForeColor = Color.Black;
                            foreach (Control item in child.Controls)
                            {
                                if (e.Node.Text == item.Text)
                                {
                                    child.Enabled = true;
                                    child.ForeColor = Color.DarkRed;
                                    item.Enabled = true;
                                    item.ForeColor = Color.DarkRed;
                                    ((UserControl)child.Parent).ScrollControlIntoView(child);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The model list is rebound only when the series differs from PrinterMod_Last, so
            // switching between nodes of one series keeps the chosen model. A new DataSource moves
            // the selection to its first item, and cbPrinterMod_SelectedIndexChanged then writes
            // that model's series.
            switch (this.PrinterMod_Current)
            {
                case PrinterMod.PRINTER58:
                    if (this.PrinterMod_Current != this.PrinterMod_Last)
                    {
                        this.PrinterMod_Last = this.PrinterMod_Current;
                        this.cbPrinterMod.DataSource = PrintCmd.ReceiptPrintCmd.Str58Mods;
                    }
                    break;
                case PrinterMod.PRINTER76:
                    if (this.PrinterMod_Current != this.PrinterMod_Last)
                    {
                        this.PrinterMod_Last = this.PrinterMod_Current;
                        this.cbPrinterMod.DataSource = PrintCmd.ReceiptPrintCmd.Str76Mods;
                    }
                    break;
                case PrinterMod.PRINTER80:
                case PrinterMod.PRINTER80ESC:
                case PrinterMod.PRINTER80STAR:
                    // The masked value is compared with PrinterMod_Last. With Current 0x801 and
                    // Last 0x800, both sides are 0x800 and nothing is rebound.
                    if ((this.PrinterMod_Current & PrinterMod.PRINTER80) != this.PrinterMod_Last)
                    {
                        this.PrinterMod_Last = this.PrinterMod_Current;
                        this.cbPrinterMod.DataSource = PrintCmd.ReceiptPrintCmd.Str80Mods;
                    }
                    break;
                case PrinterMod.PRINTER_RECEIPT_LABEL:
                    if (this.PrinterMod_Current != this.PrinterMod_Last)
                    {
                        this.PrinterMod_Last = this.PrinterMod_Current;
                        // The receipt/label series gets one empty entry.
                        // cbPrinterMod_SelectedIndexChanged matches none of its branches for this
                        // series, so PrinterMod_Series keeps its last value.
                        this.cbPrinterMod.DataSource = new string[] { "" };
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the repainted area with the state colour. A full Refresh repaints the whole box,
        /// which gives a filled circle or ellipse.
        /// </summary>
        private void picShowState_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillEllipse(this.brushPen, e.ClipRectangle);
        }

        /// <summary>
        /// Clicking the light re-runs the connection probe in the background.
        /// </summary>
        private void picShowState_Click(object sender, EventArgs e)
        {
            this.PrintPortLink_Theard();
        }

        /// <summary>
        /// Copies every status text onto the state labels of the 58, 76 and 80 panels.
        /// </summary>
        private void lbStateMsg_TextChanged(object sender, EventArgs e)
        {
            this.Pin58Control.lbCheckState.Text = this.lbStateMsg.Text;
            this.Pin76Control.lbCheckState.Text = this.lbStateMsg.Text;
            this.Pin80Control.lbCheckState.Text = this.lbStateMsg.Text;
        }

        /// <summary>
        /// Sets the status label from any thread. Off the UI thread, Invoke blocks the caller until
        /// the UI thread has written the text. A failure in that call is shown in a message box.
        /// </summary>
        private void SetStateMsg(string str)
        {
            if (this.lbStateMsg.InvokeRequired)
            {
                try
                {
                    this.lbStateMsg.Invoke(new MethodInvoker(delegate
                    {
                        this.lbStateMsg.Text = str;
                    }));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                this.lbStateMsg.Text = str;
            }
        }

        /// <summary>
        /// Repaints the light with the current brushPen from any thread. A failure in the
        /// cross-thread call is written to the status text instead.
        /// </summary>
        private void RefreshStateLight()
        {
            if (this.picShowState.InvokeRequired)
            {
                try
                {
                    this.picShowState.Invoke(new MethodInvoker(delegate
                    {
                        this.picShowState.Refresh();
                    }));
                }
                catch (Exception ex)
                {
                    this.SetStateMsg(ex.ToString());
                }
            }
            else
            {
                this.picShowState.Refresh();
            }
        }

        /// <summary>
        /// Runs when no reply ended the status query within the interval. It stops the timer and
        /// drops the serial port and SocketCmd. It then sets b_NoReturnData, which paints the light
        /// black with the no-reply text, and closes the active port. A reply that came first has
        /// already cleared b_GetDatastate, so the tick then does nothing.
        /// </summary>
        private void timerGetState_Tick(object sender, EventArgs e)
        {
            if (this.b_GetDatastate)
            {
                this.timerGetState.Enabled = false;
                this.b_GetDatastate = false;
                if (this.serialPort_GP.IsOpen)
                {
                    this.serialPort_GP.Close();
                }
                if (this.m_CurrentPortType == PortType.PORTSOCKET)
                {
                    if (this.SocketCmd != null)
                    {
                        this.SocketCmd.Disconnect();
                    }
                }
                this.b_NoReturnData = true;
                this.picShowState.Refresh();
                this.EndPrinter();
            }
        }

        /// <summary>
        /// Wraps the array in a MemoryStream without copying it.
        /// </summary>
        public System.IO.Stream BytesToStream(byte[] bytes)
        {
            return new System.IO.MemoryStream(bytes);
        }

        /// <summary>
        /// Reads the whole stream with a single Read sized to Length, then rewinds to the start.
        /// The stream must support Length and Seek.
        /// </summary>
        public byte[] StreamToBytes(System.IO.Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0L, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// Sends images to be stored as NV logos. A five-byte header comes first, with the file
        /// count in byte 4 and cut to one byte. Each file is then sent as a four-byte size header
        /// followed by one-bit column data. A line feed ends the sequence. The port must already be
        /// open.
        /// </summary>
        public void sendNVStream(string[] filename)
        {
            byte[] NvCmd = new byte[]
            {
                0x1b, 0x40, 0x1c, 0x71, 0,
            };
            NvCmd[4] = (byte)filename.Length;
            this.SendData2Printer(NvCmd);

            byte[] bits = new byte[] { 0x80, 0x40, 0x20, 0x10, 8, 4, 2, 1 };
            byte[] bitsNot = new byte[] { 0x7f, 0xbf, 0xdf, 0xef, 0xf7, 0xfb, 0xfd, 0xfe };
            uint w = 0;
            uint h = 0;
            foreach (string str in filename)
            {
                StreamReader sr = new StreamReader(str);
                byte[] fileBytes = this.StreamToBytes(sr.BaseStream);
                sr.Close();
                // Byte 28 is the bits-per-pixel field when the file is a BMP; the file must be at
                // least 29 bytes long.
                byte bitsPerPixel = fileBytes[28];
                Image oriIM = System.Drawing.Image.FromFile(str);
                w = (uint)(oriIM.Width);
                h = (uint)(oriIM.Height);
                // Width and height are rounded up to multiples of 8. For example, a 50×30 image
                // becomes 56×32, and the buffer holds 56 × 32 / 8 = 224 bytes.
                if ((oriIM.Height % 8) != 0)
                {
                    h += 8 - (h % 8);
                }
                if ((oriIM.Width % 8) != 0)
                {
                    w += 8 - (w % 8);
                }
                Bitmap prtBitmap = new Bitmap(oriIM);
                //计算当前图象的平均亮度
                byte[] BMPIMGByte = new byte[((w * h) / 8)];
                int al = 0;
                int rl = 0;
                int gl = 0;
                int bl = 0;
                double sl_r = 0.0;
                double sl_b = 0.0;
                double sl_g = 0.0;
                // The averages use only real pixels. Padding columns and rows added by rounding
                // stay 0 and print no dots.
                double pixelCount = oriIM.Width * oriIM.Height;
                for (int x = 0; x < oriIM.Width; x++)
                {
                    al = 0;
                    rl = 0;
                    gl = 0;
                    bl = 0;
                    for (int y = 0; y < oriIM.Height; y++)
                    {
                        Color pixnew = prtBitmap.GetPixel(x, y);
                        al = pixnew.A;
                        rl = pixnew.R;
                        gl = pixnew.G;
                        bl = pixnew.B;
                        sl_r += rl;
                        sl_g += gl;
                        sl_b += bl;
                    }
                }
                // The per-channel means are cut to whole bytes before they build the threshold.
                byte avgR = (byte)(sl_r / pixelCount);
                byte avgG = (byte)(sl_g / pixelCount);
                byte avgB = (byte)(sl_b / pixelCount);
                for (int x = 0; x < oriIM.Width; x++)
                {
                    for (int y = 0; y < oriIM.Height; y++)
                    {
                        Color pixnew = prtBitmap.GetPixel(x, y);
                        // Dots are stored column by column. Column x starts at x × h / 8, and
                        // each byte holds eight vertical dots. With h = 56, the dot at (2, 9)
                        // lands in byte 2 × 7 + 1 = 15. A dot is set when its weighted brightness
                        // (0.299, 0.587, 0.114) is below the threshold built from the averages
                        // above.
                        if (pixnew.R * 0.299 + pixnew.G * 0.587 + pixnew.B * 0.114 < avgR * 0.299 + avgG * 0.587 + avgB * 0.114)
                            BMPIMGByte[x * h / 8 + y / 8] |= bits[y % 8];

                    }
                }
                // The size header is in units of 8 dots, low byte first. The 56×32 example gives
                // {7, 0, 4, 0}.
                NvCmd = new byte[]
                {
                    (byte)((w /8) % 256), (byte)((w / 8) / 256), (byte)((h / 8)%256), (byte)((h / 8) / 256),
                };
                this.SendData2Printer(NvCmd);
                this.SendData2Printer(BMPIMGByte);
                prtBitmap.Dispose();
                oriIM.Dispose();
            }
            byte[] linefeed = { 10 };
            this.SendData2Printer(linefeed);
        }

        /// <summary>
        /// Creates the serial port on first use, wiring both events, and closes it if it is open.
        /// It then applies the current handshake, port name and rate with 8 data bits, no parity
        /// and one stop bit, and opens it. The read timeout is 100 ms and the write timeout 0x2710
        /// (10000) ms. Any failure is swallowed and leaves the port closed, which PrintPortLink
        /// reads as a failed link.
        /// </summary>
        public void SerialPort_Set()
        {
            if (this.serialPort_GP == null)
            {
                this.serialPort_GP = new SerialPort();
                if (this.Is_Handshake)
                {
                    this.serialPort_GP.Handshake = Handshake.RequestToSend;
                }
                else
                {
                    this.serialPort_GP.Handshake = Handshake.None;
                }
                this.serialPort_GP.RtsEnable = true;
                this.serialPort_GP.DtrEnable = true;
                this.serialPort_GP.ReceivedBytesThreshold = 1;
                this.serialPort_GP.ErrorReceived += new SerialErrorReceivedEventHandler(this.serialPort_GP_ErrorReceived);
                this.serialPort_GP.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_GP_DataReceived);
            }
            if (this.serialPort_GP.IsOpen)
            {
                this.serialPort_GP.Close();
            }
            try
            {
                if (this.Is_Handshake)
                {
                    this.serialPort_GP.Handshake = Handshake.RequestToSend;
                }
                else
                {
                    this.serialPort_GP.Handshake = Handshake.None;
                }
                this.serialPort_GP.RtsEnable = true;
                this.serialPort_GP.DtrEnable = true;
                this.serialPort_GP.PortName = this.m_CurrentUartPort;
                this.serialPort_GP.BaudRate = this.m_CurrentBaudRate;
                this.serialPort_GP.Parity = (Parity)Enum.Parse(typeof(Parity), "None");
                this.serialPort_GP.DataBits = 8;
                this.serialPort_GP.StopBits = (StopBits)Enum.Parse(typeof(StopBits), "One");
                this.serialPort_GP.ReadBufferSize = 100;
                this.serialPort_GP.WriteBufferSize = 0x800;
                this.serialPort_GP.ReadTimeout = 100;
                this.serialPort_GP.WriteTimeout = 0x2710;
                if (!this.serialPort_GP.IsOpen)
                {
                    this.serialPort_GP.Open();
                }
            }
            catch { }
        }

        /// <summary>
        /// OS family codes from 0x65 upward. Null (100) marks any version GetSystemVisvion does not
        /// list.
        /// </summary>
        private enum OS_Vision
        {
            Win95 = 0x65,
            Win98 = 0x67,
            Win98_vision2 = 0x66,
            WinMe = 0x68,
            WinNT3_51 = 0x69,
            WinNT4_0 = 0x6a,
            Win2000 = 0x6b,
            WinXP = 0x6c,
            Win2003 = 0x6d,
            WinVista = 110,
            Win7 = 0x6f,
            Win8 = 0x70,
            Win10 = 0x71,
            Null = 100
        }

        /// <summary>
        /// None of these is 0, so m_CurrentPortType matches no branch anywhere until cbPort first
        /// selects a type.
        /// </summary>
        private enum PortType
        {
            PORTUART = 0x65,
            PORTSOCKET = 0x66,
            PORTUSB = 0x67,
            PORTLPT = 0x69,
            PORTDRIVER = 0x6a
        }

        /// <summary>
        /// The three 80 members share bit 0x800, which the other members lack. Code tests (value
        /// &amp; PRINTER80) == PRINTER80 to treat all three as one series.
        /// </summary>
        public enum PrinterMod
        {
            PRINTER80 = 0x800,
            PRINTER80ESC = 0x801,
            PRINTER80STAR = 0x802,
            PRINTER58 = 0x580,
            PRINTER76 = 0x760,
            PRINTER_RECEIPT_LABEL= 0x2120
        }

        /// <summary>
        /// Writing true paints the light green, enables the 58, 76 and 80 panels, and shows the
        /// connected text. Writing false paints it red, disables them, and shows the disconnected
        /// text. The panel change uses Invoke, so a worker-thread caller waits for the UI thread,
        /// and the light is repainted afterwards.
        /// </summary>
        private bool b_PortState
        {
            get
            {
                return this.b_portstate;
            }
            set
            {
                this.b_portstate = value;
                MethodInvoker enablePanels = null;
                MethodInvoker disablePanels = null;
                if (this.b_portstate)
                {
                    this.brushPen = Brushes.Green;
                    if (enablePanels == null)
                    {
                        enablePanels = delegate
                        {
                            this.Pin58Control.Enabled = true;
                            this.Pin76Control.Enabled = true;
                            this.Pin80Control.Enabled = true;
                        };
                    }
                    this.Invoke(enablePanels);
                    this.SetStateMsg(this.str_ConnectSuccess);
                }
                else
                {
                    this.brushPen = Brushes.Red;
                    if (disablePanels == null)
                    {
                        disablePanels = delegate
                        {
                            this.Pin58Control.Enabled = false;
                            this.Pin76Control.Enabled = false;
                            this.Pin80Control.Enabled = false;
                        };
                    }
                    this.Invoke(disablePanels);
                    this.SetStateMsg(this.str_ConnectFail);
                }
                this.RefreshStateLight();
            }
        }

        /// <summary>
        /// Writing true paints the light blue, disables the panels and shows the connecting text.
        /// Writing false only repaints, so the colour and text stay as b_PortState last set them.
        /// </summary>
        private bool b_ConnetingState
        {
            get
            {
                return this.b_connectingstate;
            }
            set
            {
                this.b_connectingstate = value;
                MethodInvoker disablePanels = null;
                if (this.b_connectingstate)
                {
                    this.brushPen = Brushes.Blue;
                    if (disablePanels == null)
                    {
                        disablePanels = delegate
                        {
                            this.Pin58Control.Enabled = false;
                            this.Pin76Control.Enabled = false;
                            this.Pin80Control.Enabled = false;
                        };
                    }
                    this.Invoke(disablePanels);
                    this.SetStateMsg(this.str_Connecting);
                }
                this.RefreshStateLight();
            }
        }

        /// <summary>
        /// Writing true raises the no-reply state and immediately resets the flag. Tracing the
        /// setter: the field becomes true, the nested write stores false and repaints, then the
        /// light turns black, the no-reply text is shown and the light repaints again, leaving the
        /// field false. Writing false only repaints.
        /// </summary>
        private bool b_NoReturnData
        {
            get
            {
                return this.b_noreturndata;
            }
            set
            {
                this.b_noreturndata = value;
                if (this.b_NoReturnData)
                {
                    this.b_NoReturnData = false;
                    this.brushPen = Brushes.Black;
                    this.SetStateMsg(this.str_Connecterror);
                }
                this.RefreshStateLight();
            }
        }
    }
}
