/*
 * Builds ESC/POS byte sequences for printer self-test pages and single commands, mostly as lists
 * of byte arrays that a caller sends in order. PrintPageTest is the main path: it resets the
 * printer, takes a specification block from ConnectPrinterInfo (which first runs JudgePrinterMode
 * to fill the static spec strings), adds a character sample, then appends TimeInfo, optional
 * ThermalTest and PowerTest rasters, a cut and cash-drawer pulses. The static PrinterMod_Series
 * selects model-specific text and glyph ranges, so callers set it before building a page. The
 * other methods build standalone sequences.
 */
using System;
using SocketLib;
using libUsbContorl;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace PrintCmd
{
    /// <summary>
    /// Every member shown is static, so callers use the class without creating an instance. The
    /// static fields below are shared by all callers and are overwritten on each JudgePrinterMode
    /// call.
    /// </summary>
    public class ReceiptPrintCmd : BasePrintCmd
    {
        #region 打印类型参数
        /// <summary>
        /// Members take the values 0 to 11 by position, so NULL is 8, sitting between model entries
        /// rather than at either end.
        /// </summary>
        public enum MainSelType //测试主选择参数
        {
            GP_2120TF,				//GP-2120TF吸卡机
            GP_2120TFQR,
            GP_2120TF_YZHQ,
            GP_PT280,
            GP_PT380,
            GP_A83I,				//GP-A83I
            GP_A83I_S_U,
            GP_8300TC,
            NULL,					//错误类型
            GP_58Receipt,
            GP_76Receipt,
            GP_80Receipt
        }
        /// <summary>
        /// PORTUART is 101, and PORTSOCKET and PORTUSB follow as 102 and 103. PORTLPT is set to
        /// 105, so no member has the value 104; a cast to int yields these numbers.
        /// </summary>
        public enum PortType				//打印驱动方式
        {
            PORTUART = 101,		//串口方式
            PORTSOCKET,			//网络方式
            PORTUSB,				//USB方式
            PORTLPT = 105,				//并口方式
        }
        /// <summary>
        /// NULL is 0, which is also the value a field of this type holds before anything is
        /// assigned to it.
        /// </summary>
        public enum CUSTOMER : int
        {
            NULL,//无客户标志
            NORMAL,//普通勾客户
            LIKE,//客户(58模组0,76模组1)
            JALLABEX,//客户(58模组0,76模组1)
        } 
        /// <summary>
        /// Methods below branch only on PRINTER58, PRINTER76 and PRINTER80. Any other value takes
        /// their fallback: 32 bytes per row in FontTest, an empty list from PrintDefaultPage, the
        /// 26-entry code page list in PrintPageTest and 48-byte rows in ThermalTest.
        /// </summary>
        public enum Printer_Series : int//打印机系列(控制打印纸宽度参数)
        {
            PRINTER58 = 1408,
            PRINTER76 = 1888,
            PRINTER80 = 2048,
            PRINTER_Receipt_Label=8480,
        }
        /// <summary>
        /// The members run consecutively from 257 to 262. GB2312TEST, GB18030TEST and BIG5TEST
        /// choose Chinese spec text in JudgePrinterMode and the FS &amp; sequence in PrintPageTest;
        /// the other three choose English text.
        /// </summary>
        public enum LanguageTest          //语言种类
        {
            GB2312TEST = 257,
            GB18030TEST,
            BIG5TEST,
            JANSTEST,
            KOREANTEST,
            INTERTEST
        }
        public enum Capacity_A83I //A83I具体模组型号
        {
            NULL,
            MAX,
            NORMAL
        }

        /// <summary>
        /// Serves only as a container for the three nested enums. Their members are cast to uint
        /// and used as case labels on PrinterMod_Series in JudgePrinterMode, so every value across
        /// all three enums must stay distinct: a duplicate would become a duplicate case label and
        /// fail to compile.
        /// </summary>
        public struct Printer_Mod		//改变数值控制模组型号数值
        {
            /// <summary>
            /// Besides the 58-series models, this enum holds GP_2120TF, its two variants and
            /// GP_PT280, so those models are matched through PRINT58 case labels.
            /// </summary>
            public enum PRINT58
            {
                GP_5830 = 0x5803000, GP_5850II = 0x5805002, GP_5860III = 0x5806003,
                GP_5860_SK = 0x58060EE, GP_58N = 0x58F0001, GP_58NB = 0x58FB001,
                GP_5890 = 0x5809000, GP_5890X = 0x5809010, GP_5890XIII = 0x5809013,
                GP_58100 = 0x5810001, GP_58120I_II = 0x5812002, GP_58110 = 0x5811001,
                GP_58130 = 0x5813000, GP_58130M = 0x5813033, GP_58130IVC_SK = 0x58130EE,
                GP_5870II = 0x5807002, GP_5870III = 0x5807003, GP_58L = 0x580004C,
                PRP_058KRI = 0x58FFF01, GP_58Receipt = 0x58FFFFF,GP_2120TF=0x212001,GP_2120TFQR= 0x212002,GP_2120TF_YZHQ= 0x21200F,
                GP_PT280=0x28001
            }//58打印机
            /// <summary>
            /// GP_76Receipt has no case in either switch in JudgePrinterMode, so that value yields
            /// empty speed, power and interface text.
            /// </summary>
            public enum PRINT76 { GP_7635III = 0x7603503, GP_7645 = 0x7604501, GP_7645II = 0x7604502, GP_7645III = 0x7604503, GP_7635K = 0x760351F, GP_76NI = 0x760110E,GP_PRO5=0x760B005, GP_76Receipt = 0x76FFFFF }//76打印机
            /// <summary>
            /// GP_PT380 and GP_8300TC live here, so their cases are written with PRINT80 even
            /// though the series chosen for printing is passed separately as Printer_Series.
            /// </summary>
            public enum PRINT80{GP_A83I=0xA8311,GP_A83I_S_U=0xA8312,GP_8300TC=0x8300FC,GP_PT380=0x38001,GP_8160=0x8160,GP_80Receipt=0x80FFFFF };//80打印机
        }

        /// <summary>
        /// Holds a Printer_Mod member cast to uint and is read by JudgePrinterMode and FontTest. It
        /// starts at 0, which matches no Printer_Mod member, so until a caller assigns it the spec
        /// switches take their default branch and FontTest never takes the PRP_058KRI paths.
        /// </summary>
        public static uint PrinterMod_Series;//文件中设备型号调用
        //硬件系列切换控制模组参数
        public static ReceiptPrintCmd.Printer_Mod.PRINT58[] print58 
            = { 
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5830,//5830P1
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5850II,//5850II
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5860III,//5860PIII
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5860_SK,//5860P税控
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58N,//58NP1
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58NB,//58NP1票据机
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5890,//5890TP1
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5890X,//玄龙5890XP
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5890XIII,//玄麟5890XPIII
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58100,//58100
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58120I_II,//58120
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58110,//秦109
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58130,//58130V
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58130M,//58130VM
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58130IVC_SK,//58130VC税控
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5870II,//5870PII
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_5870III,//5870PIII
                ReceiptPrintCmd.Printer_Mod.PRINT58.GP_58L,//58L
                ReceiptPrintCmd.Printer_Mod.PRINT58.PRP_058KRI,//PRP_058KRI日文 
            };
        /// <summary>
        /// Seven entries, the same count as Str76Mods.
        /// </summary>
        public static ReceiptPrintCmd.Printer_Mod.PRINT76[] print76
            = { 
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7635III,//7635PIII
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7645,//7645P1
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7645II,//7645PII
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7645III,//7645PIII
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_7635K,//7635K
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_76NI,//76NI
                ReceiptPrintCmd.Printer_Mod.PRINT76.GP_PRO5
            };
        /// <summary>
        /// One entry, the same count as Str80Mods.
        /// </summary>
        public static ReceiptPrintCmd.Printer_Mod.PRINT80[] print80
             = { 
                ReceiptPrintCmd.Printer_Mod.PRINT80.GP_8160//8160P
            };
        //硬件描述参数
        private static string strPrintTestHead1;
        /// <summary>
        /// These spec strings are written by JudgePrinterMode and read by ConnectPrinterInfo.
        /// JudgePrinterMode first assigns each one a bare value and then prefixes its label. Labels
        /// therefore do not pile up across calls, because each call starts again from a fresh
        /// value.
        /// </summary>
        private static string strPrintTestHead2;
        private static string strPrintWidth;
        private static string strPrintSpeed;
        private static string strPrintDensity;
        /// <summary>
        /// Assigned only in the 76-series cases and never prefixed with a label. ConnectPrinterInfo
        /// prints it only for PRINTER76; for other models it keeps the value from an earlier call,
        /// or null if none.
        /// </summary>
        private static string strInternalFont;
        private static string strPrintLifeTime;
        private static string strPowerSupply;
        private static string strSerialInfo;
        private static string strParInfo;
        private static string strUSBInfo;
        private static string strWirelessInfo;
        private static string strNetInfo;
        #endregion
        #region 打印机参数定义
        //58模组参数
        public static string[] Str58Mods =
            { 
            "GP-5830",
            "GP-5850II",
            "GP-5860III",
            "GP-5860税控",
            "GP-58N",
            "GP-58NB",            
            "GP-5890",
            "GP-5890X",
            "GP-5890XIII",
            "GP-58100",
            "GP-58100串网",
            "GP-58110",
            "GP-58130",
            "GP-58130M",
            "GP-58130IVC税控",
            "GP-5870II",
            "GP-5870III",
            "GP-58L",
            "PRP-058K日文"
            };

        //76模组参数
        public static string[] Str76Mods =
            { 
            "GP-7635III",
            "GP-7645",
            "GP-7645II",
            "GP-7645III",
            "GP-7635K",
            "GP-76NI",
            "GP-PRO5"
            };

        //80模组参数
        public static string[] Str80Mods =
            { 
            "GP-8160"
            };
        #endregion

        /// <summary>
        /// Returns three GS v 0 raster blocks under a title. A 20-row checkerboard comes first,
        /// then 80 rows of thin vertical lines in eight 10-row bands, then another 20-row
        /// checkerboard, ending with a justification byte of 0 and a line feed. Rows are 48 bytes
        /// (384 dots) wide unless the series is PRINTER80, which uses 72 bytes (576 dots).
        /// </summary>
        public static List<byte[]> ThermalTest(Printer_Series SeriesMod)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            // Bytes per raster row. Each byte covers 8 horizontal dots.
            int rasLength = 48;
            if (SeriesMod == Printer_Series.PRINTER80)
                rasLength = 72;
            // GS v 0 layout: m (0, normal size), xL xH = row width in bytes, yL yH = number of
            // rows. 0x14 starts the height at 20 rows.
            byte[] rasterHeader = { 0x1D, 0x76, 0x30, 0x00, 0x00, 0x00, 0x14, 0x00 }; //定义固定前置指令头
            // Width split into low and high bytes: 48 gives xL 48 and xH 0; 72 gives 72 and 0.
            rasterHeader[4] = (byte)(rasLength % 256);
            rasterHeader[5] = (byte)(rasLength / 256);

            // ESC a with n = 1 selects centre justification.
            byte[] alignCmd = { 0x1B, 0x61, 0x01 };
            string titleText = "Thermal Test";
            CmdBuff.Add(alignCmd);
            CmdBuff.Add(System.Text.Encoding.Default.GetBytes(titleText));
            // The line feed prints the title before the raster data starts.
            CmdBuff.Add(new byte[] { 10 });
            CmdBuff.Add(rasterHeader);
            // A single row buffer is reused and refilled for every row. Because of that, each row
            // is added to the list as a separate copy.
            byte[] rowData = new byte[rasLength];
            // Exactly 20 rows are produced, matching the height byte 0x14 in the header, so the
            // printer consumes exactly 48 × 20 = 960 data bytes for 58-width.
            for (int row = 0; row < 20; row++)
            {

                byte selectPixel = new byte();
                // 0x55 is 01010101 and 0xAA is 10101010. Alternating them row by row moves every
                // lit dot over by one, giving a checkerboard.
                if (row % 2 == 1) { selectPixel = 0xAA; } else { selectPixel = 0x55; }//设置底色为浅色

                // Every byte of the row gets the same pattern, so the pattern repeats across the
                // full print width.
                for (int pixels = 0; pixels < rasLength; pixels++)
                {
                    rowData[pixels] = selectPixel;//修改数据为全部选定的颜色显示 条纹:0xAA 均匀:0xFF
                }
                // rowData is refilled for every row, so each row is added as its own copy. Adding
                // rowData itself would leave every entry showing the last pattern.
                byte[] rowCopy = new byte[rowData.Length];
                Array.Copy(rowData, rowCopy, rowData.Length);
                CmdBuff.Add(rowCopy);
            }

            // The height becomes 80 rows for the striped block: 8 bands × 10 rows. The header is
            // copied into stripeHeader so this entry keeps 80 when rasterHeader[6] changes again.
            rasterHeader[6] = 80;
            byte[] stripeHeader = new byte[rasterHeader.Length];
            Array.Copy(rasterHeader, stripeHeader, rasterHeader.Length);
            CmdBuff.Add(stripeHeader);
            // One band per bit position, cy 0 to 7.
            for (int cy = 0; cy < 8; cy++)
            {
                byte selectPixel = new byte();
                // In a GS v 0 byte the most significant bit is the leftmost dot. cy = 0 (0x01)
                // lights the rightmost dot of every 8-dot group and cy = 7 (0x80) the leftmost, so
                // the vertical lines step one dot per band.
                selectPixel = (byte)(1 << cy);

                // Ten identical rows per band; eight bands give the 80 rows the header announced.
                for (int row = 0; row < 10; row++)
                {
                    for (int pixels = 0; pixels < rasLength; pixels++)
                    {
                        rowData[pixels] = selectPixel;
                    }
                    byte[] rowCopy = new byte[rowData.Length];
                    Array.Copy(rowData, rowCopy, rowData.Length);
                    CmdBuff.Add(rowCopy);
                }
            }

            // The height is set back to 20 rows for the closing checkerboard, matching the 20 rows
            // added below.
            rasterHeader[6] = 20;
            byte[] checkerHeader = new byte[rasterHeader.Length];
            Array.Copy(rasterHeader, checkerHeader, rasterHeader.Length);
            CmdBuff.Add(checkerHeader);
            for (int row = 0; row < 20; row++)
            {
                byte selectPixel = new byte();
                if (row % 2 == 1) { selectPixel = 0xAA; } else { selectPixel = 0x55; }//设置底色为浅色
                for (int pixels = 0; pixels < rasLength; pixels++)
                {
                    rowData[pixels] = selectPixel;//修改数据为全部选定的颜色显示 条纹:0xAA 均匀:0xFF
                }
                byte[] rowCopy = new byte[rowData.Length];
                Array.Copy(rowData, rowCopy, rowData.Length);
                CmdBuff.Add(rowCopy);
            }
            // The justification byte changes to 0 (left), and a copy of the command is added after
            // the raster blocks.
            alignCmd[2] = 0x00;
            byte[] alignLeftCmd = new byte[alignCmd.Length];
            Array.Copy(alignCmd, alignLeftCmd, alignCmd.Length);
            CmdBuff.Add(alignLeftCmd);
            // The final line feed ends the test block.
            CmdBuff.Add(new byte[] { 10 });
            return CmdBuff;
        }    //热敏打印测试

        /// <summary>
        /// Returns a "Power Test" title followed by six solid blocks of 10 raster rows each. Every
        /// data byte is 0xFF, so every dot in each block is printed. A line feed follows each
        /// block, and another comes at the end.
        /// </summary>
        public static List<byte[]> PowerTest(Printer_Series SeriesMod)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            // rasLong is the data size of one 10-row block: bytes per row × 10. 480 / 10 = 48
            // bytes (384 dots) per row; 720 / 10 = 72 bytes (576 dots).
            int rasLong = 480;//(384)*6/8=288行128
            if (SeriesMod == Printer_Series.PRINTER80)
                rasLong = 720;  // 480+240=720;
            byte[] rasterHeader = { 0x1D, 0x76, 0x30, 0x00, 0x00, 0x00, 0x0A, 0x00 };//10 Line
            // xL = rasLong / 10 % 256 and xH = rasLong / 10 / 256: 480 gives 48 and 0, 720 gives
            // 72 and 0. The height byte 0x0A is already set to 10 rows.
            rasterHeader[4] = (byte)(rasLong / 10 % 256);
            rasterHeader[5] = (byte)(rasLong / 10 / 256);
            byte[] PowerData = new byte[rasLong];
            byte[] rasEnd = { 0x0A };
            UsefulFunction.DataProcess.memset(PowerData, 0xFF, rasLong);
            string titleText = "Power Test";
            byte[] alignCmd = new byte[] { 0x1B, 0x61, 0x01 };
            CmdBuff.Add(alignCmd);
            CmdBuff.Add(System.Text.Encoding.Default.GetBytes(titleText));
            CmdBuff.Add(rasEnd);
            // The same header, data and line-feed arrays are added six times as references.
            // Nothing changes them afterwards, so all six blocks send identical bytes.
            for (int i = 0; i < 6; i++)
            {
                CmdBuff.Add(rasterHeader);
                CmdBuff.Add(PowerData);
                CmdBuff.Add(rasEnd);
            }
            CmdBuff.Add(rasEnd);
            return CmdBuff;
        }      //电源干扰测试

        /// <summary>
        /// Returns one GS V command. CutMod 0 gives GS V 0x30, a full cut. CutMod 1 gives GS V
        /// 0x31, a partial cut. Any other CutMod gives GS V 66 n, which feeds n motion units and
        /// then makes a partial cut. FeedUnit is only used in that last case.
        /// </summary>
        public static byte[] CutPaper(byte CutMod, byte FeedUnit)
        {
            // This starting value is replaced in every branch below, so it never reaches the
            // caller unchanged.
            byte[] cutCommand = { 0x1D, 0x56, 0x30 };
            if (CutMod == 0)
            {
                cutCommand = new byte[] { 0x1D, 0x56, 0x30 };
            }
            else if (CutMod == 1)
            {
                cutCommand = new byte[] { 0x1D, 0x56, 0x31 };
            }
            else
            {
                // 0x42 is function B (m = 66) of GS V, the form that takes the extra feed byte n
                // placed at index 3.
                byte[] cutPaper = { 0x1D, 0x56, 0x42, 0x00 };
                cutPaper[3] = FeedUnit;
                cutCommand = cutPaper;
            }
            return cutCommand;
        }  //切刀切纸

        /// <summary>
        /// Builds ESC p m t1 t2 drawer pulses. onTime and offTime go into t1 and t2, which ESC/POS
        /// counts in 2 ms units. boxIndex 2 means both connector pins, sent as two commands with m
        /// = 0x30 and 0x31.
        /// </summary>
        public static List<byte[]> OpenCash(int boxIndex, byte onTime, byte offTime)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            // With 2, both pulses carry the same on and off times.
            if (2 == boxIndex)
            {
                byte[] openCashBox1 = { 0x1B, 0x70, 0x30, 0x00, 0x00 };
                byte[] openCashBox2 = { 0x1B, 0x70, 0x31, 0x00, 0x00 };
                openCashBox1[3] = onTime;
                openCashBox1[4] = offTime;
                openCashBox2[3] = onTime;
                openCashBox2[4] = offTime;
                CmdBuff.Add(openCashBox1);
                CmdBuff.Add(openCashBox2);
            }
            else
            {
                byte[] openCashBox = new byte[5] { 0x1B, 0x70, 0x00, 0x00, 0x00 };
                // m = 0x30 + boxIndex: 0 gives 0x30 (pin 2), 1 gives 0x31 (pin 5). No range check
                // is applied, so 3 would give 0x33.
                openCashBox[2] = (byte)(0x30 + boxIndex);
                openCashBox[3] = onTime;
                openCashBox[4] = offTime;
                CmdBuff.Add(openCashBox);
            }
            return CmdBuff;
        }      //外部设备控制指令

        /// <summary>
        /// Returns a six-byte sequence whose bytes are fixed except the caller's mod value at index
        /// 4. The initializer creates a new array on every call, so changing a returned array does
        /// not affect later calls.
        /// </summary>
        public static byte[] SetDefaultPage(byte mod)
        { 
            byte[] resetCountry ={ 0x1F,0x1B,0x1F,0xFF,0x00,0x0A};
             resetCountry[4]=mod;
             return resetCountry;
        }
        /// <summary>
        /// Returns a centred date-and-time line, then a "** completed **" line in emphasized
        /// double-width text, then an extra blank line. Both lines are preceded by FS . and ESC a
        /// 1.
        /// </summary>
        public static List<byte[]> TimeInfo() 
        {
            List<byte[]> CmdList = new List<byte[]>();
             // FS . (0x1C 0x2E) leaves Kanji mode so the ASCII digits print as single-byte text;
             // ESC a 1 centres the line.
             byte[] CmdTimePrint = { 0x1C, 0x2E, 0x1B, 0x61, 0x01 };//返回默认汉字编码，打印时间
             // Adds ESC ! 0x28 to the same prefix: bit 3 (emphasized) and bit 5 (double width) are
             // set.
             byte[] CmdTextStyle = { 0x1C, 0x2E, 0x1B, 0x61, 0x01, 0x1B, 0x21, 0x28 };//返回默认汉字编码

            // The clock is read once, so the date and the time come from the same instant.
            DateTime nowTime = DateTime.Now;
            // Fields use ToString without zero padding. Month 3 prints "3", not "03", and a time
            // of 9:05:03 prints "9:5:3".
            string dataDay = nowTime.Year.ToString() + "-"
                    + nowTime.Month.ToString() + "-" + nowTime.Day.ToString();
            string dataTime = nowTime.Hour.ToString() + ":" + nowTime.Minute.ToString()
                    + ":" + nowTime.Second.ToString();
            // Two spaces separate the date from the time.
            string printText = dataDay + "  " + dataTime;
            byte[] CmdEnter = { 0x0A };
            CmdList.Add(CmdTimePrint);
            CmdList.Add(System.Text.Encoding.Default.GetBytes(printText));
            CmdList.Add(CmdEnter);
            CmdList.Add(CmdTextStyle);

            // This line prints in the style set by CmdTextStyle just before it.
            printText = "** completed **";
            CmdList.Add(System.Text.Encoding.Default.GetBytes(printText));
            CmdList.Add(CmdEnter);
            // Two line feeds end the completion line and leave one blank line.
            CmdList.Add(CmdEnter);
            return CmdList;
        }//时间标志指令

        /// <summary>
        /// Builds one FS q command that stores every listed image file as an NV bit image. It
        /// starts with ESC @ and FS q n, then adds a 4-byte size header and a column-ordered 1-bit
        /// bitmap per file. A pixel becomes a printed dot when its luma is below the luma of the
        /// image's average colour.
        /// </summary>
        public static List<byte[]> sendNVStream(string[] filename)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            byte[] YHSize = {0x1B, 0x40, 0x1C, 0x71, 0x00};
                   // n is the file count cast to byte, so 256 files would wrap to 0. The images
                   // are stored in list order.
                   YHSize[4] = (byte)filename.Length;

            CmdBuff.Add(YHSize);
            // bits[k] is the mask for the k-th pixel from the top within one byte; the most
            // significant bit is the top pixel.
            byte[] bits = { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };//1110 1101
            byte[] bitsNot = { 0x7F, 0xBF, 0xDF, 0xEF, 0xF7, 0xFB, 0xFD, 0xFE };//0001 0010
            uint width = 0, height = 0;
            // Each file is handled on its own; its header and data go into the list before the
            // next file is opened.
            foreach (String imagePath in filename)
            {
                // The file is read through a StreamReader's base stream and closed before
                // Image.FromFile opens it again.
                var logo = new StreamReader(imagePath);          //图片大小
                var infoLogo = UsefulFunction.DataProcess.StreamToBytes(logo.BaseStream);
                logo.Close();
                var NVIndex = infoLogo[28];
                System.IO.Stream sm = new System.IO.MemoryStream(); //图片创建
                Image img = Image.FromFile(imagePath);
                width = (uint)img.Width;
                height = (uint)img.Height;
                // Both sides are rounded up to a multiple of 8. A height of 50 has 50 % 8 = 2 and
                // becomes 50 + 6 = 56; 64 stays 64.
                if (img.Height % 8 != 0)
                    height = height + (8 - height % 8);
                if (img.Width % 8 != 0)
                    width = width + (8 - width % 8);
                Bitmap b = new Bitmap(img);
                // Size is width × height / 8 bytes: 56 × 56 gives 392. The array starts all zero,
                // so padding pixels beyond the real image stay unprinted.
                byte[] bitmapData = new byte[width * height / 8];
                double totalR = 0;
                double totalG = 0;
                double totalB = 0;
                double len = img.Width * img.Height;
                byte[] rgb3 = new byte[width * height / 8];
                // The first pass sums the red, green and blue channels over the real pixels only.
                // The loops use img.Width and img.Height, not the padded sizes.
                for (int i1 = 0; i1 < img.Width; i1++)
                {
                    int A = 0, R = 0, G = 0, B = 0;
                    for (int j = 0; j < img.Height; j++)   //制定黑色（0）和白色（1）
                    {
                        Color px;
                        px = b.GetPixel(i1, j);
                        A = px.A;
                        R = px.R;
                        G = px.G;
                        B = px.B;
                        totalR += R;
                        totalG += G;
                        totalB += B;
                    }
                }
                // The sums are divided by the real pixel count, not the padded area width*height.
                // For example, a 50x50 image is divided by 2500, not by 56*56 = 3136.
                int avgR = (int)(totalR / len);
                int avgG = (int)(totalG / len);
                int avgB = (int)(totalB / len);
                // The second pass compares each real pixel against the average and sets its bit in
                // the column-ordered buffer.
                for (int i1 = 0; i1 < img.Width; i1++)
                {
                    for (int j = 0; j < img.Height; j++)
                    {
                        Color px;
                        px = b.GetPixel(i1, j);
                        // The weights 0.299, 0.587 and 0.114 are the BT.601 luma weights. If the
                        // average is grey 128 (luma 128), a pixel of (100,100,100) has luma 100 <
                        // 128 and is printed. A pixel exactly equal to the average stays clear.
                        if ((px.R) * 0.299 + (px.G) * 0.587 + (px.B) * 0.114 < avgR * 0.299 + avgG * 0.587 + avgB * 0.114)
                            bitmapData[i1 * height / 8 + j / 8] |= bits[(j % 8)];
                    }
                }
                // The header gives width and height in units of 8 dots, each split into low and
                // high bytes. 56 × 56 gives {7, 0, 7, 0}; a width of 2048 gives 256, stored as {0,
                // 1}.
                byte[] YHNv ={(byte)(width/8%256),//注意像素点对应的字节数
                                 (byte)(width/8/256),
                                 (byte)(height/8%256),
                                 (byte)(height/8/256)
                };
                // Each image adds two list entries, its size header and then its bitmap. The
                // header must come first.
                CmdBuff.Add(YHNv);
                CmdBuff.Add(bitmapData);
                // Both GDI+ objects are disposed before the next file is opened.
                b.Dispose();
                img.Dispose();
            }
            return CmdBuff;

        }//NV图打印
        /// <summary>
        /// Returns ESC @ followed by ESC a 1 (centre) and FS p n m. printIndex goes into n, the
        /// number of the stored NV image to print; photoMod goes into m, which in ESC/POS picks
        /// normal, double-width, double-height or quadruple size.
        /// </summary>
        public static List<byte[]> PrintNV(byte photoMod, byte printIndex) 
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            byte[] initPrinter = { 0X1B, 0X40 };
            CmdBuff.Add(initPrinter);

            // The centre command and FS p share one array, so they are always sent together.
            byte[] YHPrint = { 0x1B, 0x61, 0x01, 0x1C, 0x70, 0x00, 0x00 };
            YHPrint[5] = printIndex;
            YHPrint[6] = photoMod;
            CmdBuff.Add(YHPrint);
            return CmdBuff;
        }         //NV图打印
        /// <summary>
        /// Builds the full self-test page. Steps: reset; select a character mode for the language;
        /// the spec block; reset again; a character sample (code-page sweep, PrintDefaultPage or
        /// FontTest); the time stamp; optional thermal and power rasters; four line feeds; a full
        /// cut; both drawer pulses. PrinterMod_Series should hold the model value before the call,
        /// because the spec text and some FontTest ranges read it.
        /// </summary>
        public static List<byte[]> PrintPageTest(bool m_AddThermalTest, bool m_AddPowerTest, LanguageTest m_LanguageTest,
            Printer_Series PrinterMod_Current,bool Is_allPageCode)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            List<byte[]> sectionCmds;
            // ESC @ returns the printer to its power-on settings.
            byte[] resetPrinter = new byte[] { 0x1B, 0x40 };
            byte[] setFontB = new byte[] { 0x1C, 0x26 };
            byte[] setFontA = new byte[] { 0x1C, 0x2E };
            CmdBuff.Add(resetPrinter);
            // The Chinese tests send FS & (0x1C 0x26), which in ESC/POS selects Kanji mode; the
            // others send FS . (0x1C 0x2E), which cancels it. The variable names call these fonts
            // B and A.
            if (m_LanguageTest == LanguageTest.GB2312TEST ||
                m_LanguageTest == LanguageTest.GB18030TEST ||
                m_LanguageTest == LanguageTest.BIG5TEST)
                CmdBuff.Add(setFontB);
            else
                CmdBuff.Add(setFontA);
            // ConnectPrinterInfo runs JudgePrinterMode first, so the spec strings are rebuilt for
            // this language and series.
            sectionCmds = ConnectPrinterInfo(m_LanguageTest, PrinterMod_Current);
            foreach (byte[] CmdBytes in sectionCmds)                 //连接字符串
            {
                CmdBuff.Add(CmdBytes);
            }
            // The second reset returns the printer to its power-on state before the sample
            // section.
            CmdBuff.Add(resetPrinter);
            // Default list of 26 code tables, used for PRINTER58 and for any series other than 76
            // and 80.
            byte[] codePages=new byte[]{0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10
                                               ,16,17,18,19,20,21,22,23,24,25,27,28,29,30,0xFF};
            // 13 tables for PRINTER76; 71 tables for PRINTER80.
            if (PrinterMod_Current == Printer_Series.PRINTER76)
                codePages = new byte[] { 0, 1, 2, 3, 4, 5
                                                   ,16,17,18,19,21,22,0xFF};
            else if (PrinterMod_Current == Printer_Series.PRINTER80)
                codePages = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10
                                               ,16,17,18,19,20,21,22,23,24,25,27,28,29,30,31,32,33,34,35,0xFF
                                               ,50,51,52,53,54,55,56,57,58,59,60,61,62,63,64,65,66,67,68,69,
                                                70,71,72,73,74,75,76,77,78,79,80,81,82,83,84,85,86,87,88,89};
            // INTERTEST either sweeps the code tables or prints PrintDefaultPage; every other
            // language prints the double-byte rows from FontTest.
            if (m_LanguageTest == LanguageTest.INTERTEST)
            {
                if (Is_allPageCode)
                {
                    // FS . cancels Kanji mode first, so the bytes 0x80 to 0xBF print as
                    // single-byte characters of the selected table. FS & after the loop switches
                    // Kanji mode back on.
                    CmdBuff.Add(setFontA);
                    for (int stn = 0; stn < codePages.Length; stn++)
                    {
                        // ESC t n selects the code table.
                        CmdBuff.Add(new byte[] { 0x1B, 0x74, codePages[stn] });
                        // The label is encoded with Encoding.Default; its "\n" sends a line feed
                        // before the sample bytes.
                        CmdBuff.Add(System.Text.Encoding.Default.GetBytes("code page " + codePages[stn].ToString() + "\n"));
                        // Only 64 codes, 0x80 to 0xBF, are printed per table. For the 76 list that
                        // is 13 tables × 64 bytes.
                        byte[] charCodes = new byte[64];
                        for (int o = 0; o < (64); o++)
                            charCodes[o] = (byte)(0x80 + o);
                        CmdBuff.Add(charCodes);
                        // Two line feeds end the sample and leave a blank line before the next
                        // table.
                        CmdBuff.Add(new byte[] { 0x0A, 0x0A });
                    }
                    CmdBuff.Add(setFontB);
                }
                else
                {
                    // With Fontb true, the 76 and 80 branches reprint the upper half at double
                    // size and the 58 branch adds a font B line.
                    sectionCmds = PrintDefaultPage(PrinterMod_Current, true);//true为B字体
                    foreach (byte[] CmdBytes in sectionCmds)
                    {
                        CmdBuff.Add(CmdBytes);
                    }
                }
            }
            else
            {
                // FontTest prints double-byte rows for the selected language, choosing its ranges
                // by series and by PrinterMod_Series.
                sectionCmds = FontTest(m_LanguageTest, PrinterMod_Current);
                foreach (byte[] CmdBytes in sectionCmds)
                {
                    CmdBuff.Add(CmdBytes);
                }
            }
            // TimeInfo leaves emphasized double-width text selected, and ThermalTest and PowerTest
            // follow it.
            sectionCmds = TimeInfo();
            foreach (byte[] CmdBytes in sectionCmds)
            {
                CmdBuff.Add(CmdBytes);
            }
            if (m_AddThermalTest == true)
            {
                sectionCmds = ReceiptPrintCmd.ThermalTest(PrinterMod_Current);//搞点加热测试
                foreach (byte[] CmdBytes in sectionCmds)
                {
                    CmdBuff.Add(CmdBytes);
                }
            }
            if (m_AddPowerTest == true)
            {
                sectionCmds = ReceiptPrintCmd.PowerTest(PrinterMod_Current);//搞点提升幅度测试
                foreach (byte[] CmdBytes in sectionCmds)
                {
                    CmdBuff.Add(CmdBytes);
                }
            }
            // Four line feeds push the last printed line past the cutter before the cut.
            CmdBuff.Add(new byte[] { 0x0A, 0x0A, 0x0A, 0x0A });//4行空白行输出
            // CutMod 0 gives GS V 0x30, a full cut; FeedUnit is not used for that mode.
            CmdBuff.Add(CutPaper(0, 0));//切纸
            // boxIndex 2 sends pulses to both drawer pins. On and off times of 0xFF are 255 × 2 ms
            // = 510 ms each.
            sectionCmds = OpenCash(2, 0xFF, 0xFF);//打开连接钱箱命令
            foreach (byte[] CmdBytes in sectionCmds)
            {
                CmdBuff.Add(CmdBytes);
            }
            return CmdBuff;
        }//总打印内部测试单内容指令

        /// <summary>
        /// Fills the static spec strings read by ConnectPrinterInfo. GB2312, GB18030 and BIG5 get
        /// Chinese labels and values, with width and density chosen by series. Every other language
        /// gets English text. A switch on PrinterMod_Series fills speed, life, power and interface
        /// values, and unmatched values get empty text. Each value is then prefixed with its label,
        /// and for BIG5 every string is converted to Traditional Chinese.
        /// </summary>
        private static void JudgePrinterMode(LanguageTest m_LanguageTest, Printer_Series SeriesMod)
        {
            // Default Chinese labels. The PRINTER76 branch replaces them with versions without a
            // trailing space, and the English branch replaces them all.
            string titleText = "联机测试";
            string subtitleText = "技术指标:";
            string widthLabel = "* 打印宽度: ";
            string speedLabel = "* 打印速度: ";
            string densityLabel = "* 打印密度: ";
            string lifeTimeLabel = "* 使用寿命: ";
            string powerLabel = "* 电源要求: ";
            string serialLabel = "* 串行接口: ";
            string parLabel = "* 并行接口: ";
            string usbLabel = "* USB 接口: ";
            string wirelessLabel = "* 无线接口: ";
            string netLabel = "* 网络接口: ";
            if ((m_LanguageTest == LanguageTest.GB2312TEST) ||
                (m_LanguageTest == LanguageTest.GB18030TEST) ||
                (m_LanguageTest == LanguageTest.BIG5TEST))
            {
                // Width and density text depend only on the series passed in, not on
                // PrinterMod_Series.
                if (SeriesMod == Printer_Series.PRINTER58)
                {
                    strPrintWidth = "48毫米/行";
                    strPrintDensity = "384点/行";
                }
                else if (SeriesMod == Printer_Series.PRINTER76)
                {
                    // For 76 the density value is empty and its label is rewritten.
                    // ConnectPrinterInfo prints strInternalFont instead of strPrintDensity for
                    // PRINTER76, so neither is printed.
                    strPrintWidth = "76毫米";
                    strPrintDensity = "";
                    titleText = "联机测试";
                    subtitleText = "技术指标:";
                    widthLabel = "* 打印宽度:";
                    speedLabel = "* 打印速度:";
                    densityLabel = "* 硬字库:";
                    lifeTimeLabel = "* 使用寿命:";
                    powerLabel = "* 电源要求:";
                    serialLabel = "* 串行接口:";
                    parLabel = "* 并行接口:";
                    usbLabel = "* USB 接口:";
                    wirelessLabel = "* 无线接口:";
                    netLabel = "* 网络接口:";

                }
                else if (SeriesMod == Printer_Series.PRINTER80)
                {
                    strPrintWidth = "80毫米";
                    strPrintDensity = "576点/行";
                }
                else
                {
                    // Any other series gets empty width and density values, but the labels are
                    // still printed.
                    strPrintWidth = "";
                    strPrintDensity = "";
                }
                // The case labels come from all three Printer_Mod enums cast to uint, so one
                // switch covers every model regardless of series.
                switch (PrinterMod_Series)
                {
                    // Each case assigns the same eight fields, so nothing from an earlier call
                    // survives into the printed spec, apart from strInternalFont.
                    case (uint)Printer_Mod.PRINT58.GP_5830:
                        {//速度90
                            strPrintSpeed = "30毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB10/Male";
                            strParInfo = "DB20/Male";
                            strUSBInfo = "无";
                            strWirelessInfo = "无";
                            strNetInfo = "无";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5850II:
                        {
                            strPrintSpeed = "50毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "无";
                            strWirelessInfo = "无";
                            strNetInfo = "无";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5860III:
                        {
                            strPrintSpeed = "60毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                
                            strUSBInfo = "无";
                            strWirelessInfo = "无";
                            strNetInfo = "无";

                            break;
                        }

                    // Values assigned here are printed as written; nothing in this class derives
                    // them from the printer.
                    case (uint)Printer_Mod.PRINT58.GP_58N: //新增58N 芯片68A
                        {//速度120
                            strPrintSpeed = "70毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/2A";
                            strSerialInfo = "无";
                            strParInfo = "无";
                            strUSBInfo = "USB1.2协议";
                            strWirelessInfo = "无";
                            strNetInfo = "无";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58NB:
                        {//速度120
                            strPrintSpeed = "90毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "无";
                            strParInfo = "无";
                            strUSBInfo = "USB1.2协议";
                            strWirelessInfo = "无";
                            strNetInfo = "无";
                                        
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890: //新增58NA和68A通用
                        {
                            strPrintSpeed = "90毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply =  "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "无";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890X:
                        {
                            strPrintSpeed = "90毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply =  "DC 12V/3A";
                            strSerialInfo =  "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo =  "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "无";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890XIII:
                        { 
                            
                            strPrintSpeed = "90毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP协议";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58100:
                        {
                            strPrintSpeed = "100毫米/秒";
                            strPrintLifeTime = "100公里";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP协议";

                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58120I_II:
                        {
                            strPrintSpeed = "100毫米/秒";
                            strPrintLifeTime = "100公里";
                            strPowerSupply = "DC 12V/2A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "无";
                            strUSBInfo = "无";
                            strWirelessInfo = "无";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP协议"; 
                            break;
                        } 
                    case (uint)Printer_Mod.PRINT58.GP_58130:
                        {
                            strPrintSpeed = "130毫米/秒";
                            strPrintLifeTime = "150公里";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP协议";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58130M://58130监外
                        {
                            strPrintSpeed = "130毫米/秒";
                            strPrintLifeTime = "150公里";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo = "2.4G频段无线通信";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP协议";                     
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58130IVC_SK:
                        {
                            strPrintSpeed = "130毫米/秒";
                            strPrintLifeTime = "150公里";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "9600/19200/38400/115200bps,N,8,1;DB25/Male";
                            strParInfo = "无";
                            strUSBInfo = "USB1.2协议";
                            strWirelessInfo = "无";
                            strNetInfo = "无";                 
                            break;
                        }
                    // GP_5870II and GP_5870III share one set of values.
                    case (uint)Printer_Mod.PRINT58.GP_5870II:
                    case (uint)Printer_Mod.PRINT58.GP_5870III:
                        {
                            strPrintSpeed = "70毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "无";
                            strWirelessInfo = "无";
                            strNetInfo = "无"; 
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58L:
                        {
                            strPrintSpeed = "70毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 8.5V/3A"; 
                            strSerialInfo ="无";
                            strParInfo = "无";
                            strUSBInfo = "USB1.2协议";
                            strWirelessInfo = "无";
                            strNetInfo = "无";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.PRP_058KRI: //新增PRP_058KRI
                        {
                            strPrintSpeed = "90毫米/秒";
                            strPrintLifeTime = "100公里";
                            strPowerSupply =  "DC 12V/3A";
                            strSerialInfo =  "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "无";
                            strUSBInfo = "USB1.1协议";
                            strWirelessInfo =  "无";
                            strNetInfo =  "无";
                            break;
                        }
                    // The 76-series cases also fill strInternalFont. Its embedded "\n" and run of
                    // spaces continue the value on the next printed line, indented under the value
                    // column.
                    case (uint)Printer_Mod.PRINT76.GP_7635III:
                    case (uint)Printer_Mod.PRINT76.GP_7645:
                    case (uint)Printer_Mod.PRINT76.GP_7645II:
                    case (uint)Printer_Mod.PRINT76.GP_7645III:
                    case (uint)Printer_Mod.PRINT76.GP_PRO5:
                        {
                            // Speed for the 76 models is given in lines per second, not
                            // millimetres per second.
                            strPrintSpeed = "4.5行/秒";
                            strInternalFont ="FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime ="10 million lines";
                            strPowerSupply ="DC 24V/2A";
                            strSerialInfo ="4800/9600/19200/38400bps,           N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo ="USB1.1协议";
                            strWirelessInfo = "无";
                            strNetInfo =  "RJ45;Ethernet;\n           10 Base-T,TCP/IP协议";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT76.GP_7635K:
                        {
                            strPrintSpeed = "3.5行/秒";
                            strInternalFont ="FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime ="5 million lines";
                            strPowerSupply ="DC 24V/2A";
                            strSerialInfo ="4800/9600/19200/38400bps,           N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo ="USB1.1协议";
                            strWirelessInfo = "无";
                            strNetInfo =  "无";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT76.GP_76NI:
                        {
                            strPrintSpeed = "5行/秒";
                            strInternalFont ="FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime =  "5 million lines";
                            strPowerSupply ="DC 24V/2A";
                            // The line breaks here split the serial text over three printed lines.
                            strSerialInfo =  "4800/9600/19200/\n           38400bps,N,8,1;\n           DB25/Male";
                            strParInfo = "CENTRONICS;\n           IEEE 1284";
                            strUSBInfo ="USB1.1协议";
                            strWirelessInfo = "无";
                            strNetInfo =  "RJ45;Ethernet;\n           10 Base-T,TCP/IP\n           协议"; 
                            break;
                        }
                    // The three 2120TF variants share one set of values.
                    case (uint)Printer_Mod.PRINT58.GP_2120TF:
                    case (uint)Printer_Mod.PRINT58.GP_2120TFQR:
                    case (uint)Printer_Mod.PRINT58.GP_2120TF_YZHQ:
                        {
                           strPrintSpeed = "90毫米/秒";
                           strPrintLifeTime = "50公里";
                           strPowerSupply = "DC 12V/4A";
                           strSerialInfo = "有";
                           strParInfo = "无";
                           strUSBInfo = "USB2.0协议";
                           strWirelessInfo = "有";
                           strNetInfo =  "无";

                           break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_PT280: //pt-280     
                        {
                            strPrintSpeed = "60毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 9V/1A";
                            strSerialInfo = "虚拟串口";
                            strParInfo = "无";
                            strUSBInfo = "USB2.0协议";
                            strWirelessInfo = "有";
                            strNetInfo = "无";
                           break;
                        }
                    // GP_PT380 is a PRINT80 member but uses the same values as GP_PT280.
                    case (uint)Printer_Mod.PRINT80.GP_PT380:        
                        {
                            strPrintSpeed = "60毫米/秒";
                            strPrintLifeTime = "50公里";
                            strPowerSupply = "DC 9V/1A";
                            strSerialInfo = "虚拟串口";
                            strParInfo = "无";
                            strUSBInfo = "USB2.0协议";
                            strWirelessInfo = "有";
                            strNetInfo = "无";
                           break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_A83I:
                        {
                           strPrintSpeed = "130毫米/秒";
                           strPrintLifeTime = "50公里";
                           strPowerSupply = "DC 24V/2A";
                           strSerialInfo = "无";
                           strParInfo = "无";
                           strUSBInfo = "USB2.0协议";
                           strWirelessInfo = "有";
                           strNetInfo = "无";
                           break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_A83I_S_U:
                        {
                           strPrintSpeed = "130毫米/秒";
                           strPrintLifeTime = "50公里";
                           strPowerSupply = "DC 24V/2A";
                           strSerialInfo = "有";
                           strParInfo = "无";
                           strUSBInfo = "USB2.0协议";
                           strWirelessInfo = "有";
                           strNetInfo = "无";
                           break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_8300TC://GP-8300TC
                        {
                            strPrintSpeed = "300毫米/秒";
                            strPrintLifeTime = "100公里";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "有";
                            strParInfo = "无";
                            strUSBInfo = "USB2.0协议"; 
                            strWirelessInfo = "有";
                            strNetInfo = "无";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_8160:
                        {
                            strPrintSpeed = "160毫米/秒";
                            strPrintLifeTime = "100公里";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "有";
                            strParInfo = "无";
                            strUSBInfo = "USB2.0协议";
                            strWirelessInfo = "有";
                            strNetInfo = "无";
                            break;
                        }
                    // Reached for any value without a case, such as 0, GP_5860_SK, GP_58110 and
                    // the three *Receipt members. All eight fields become empty, so only their
                    // labels print.
                    default:
                        {
                            strPrintSpeed = "";
                            strPrintLifeTime = "";
                            strPowerSupply = "";
                            strSerialInfo = "";
                            strParInfo = "";
                            strUSBInfo = "";
                            strWirelessInfo = "";
                            strNetInfo = ""; 
                            break;
                        }
                }
            }
            else
            {
                // The title depends on the language; only Japanese and Korean get their own
                // wording.
                if (m_LanguageTest == LanguageTest.JANSTEST)
                    titleText = "Japanese TEST";
                else if (m_LanguageTest == LanguageTest.KOREANTEST)
                    titleText = "Korean TEST";
                else
                    titleText = "TEST";
                subtitleText = "Simple Specification:";
                widthLabel = "* Printing paper: ";
                speedLabel = "* Printing speed: ";
                densityLabel = "* Print density: ";
                lifeTimeLabel = "* Reliability: ";
                powerLabel = "* Power supply: ";
                serialLabel = "* Serial interface: ";
                parLabel = "* Parallel interface: ";
                usbLabel = "* USB interface: ";
                wirelessLabel = "* Wireless interface: ";
                netLabel = "* Lan interface: ";
                // In the English branch, width and density are the same text whatever the series.
                strPrintWidth = "48mm/Line";
                strPrintDensity = "384Dot/Line";
                // Same switch structure as the Chinese branch with English values. Here GP_A83I
                // and GP_A83I_S_U share one case.
                switch (PrinterMod_Series)
                {
                    case (uint)Printer_Mod.PRINT58.GP_5830:
                        {
                            strPrintSpeed = "30mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB10/Male";
                            strParInfo = "DB20/Male";
                            strUSBInfo = "None";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5850II:
                        {
                            strPrintSpeed = "50mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "None";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5860III:
                        {
                            strPrintSpeed = "60mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "None";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58N:
                        {//速度120
                            strPrintSpeed = "70mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "None";
                            strParInfo = "None";
                            strUSBInfo = "USB1.2 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58NB:
                        {//速度120
                            strPrintSpeed = "90mm/s";
                            strPrintLifeTime = "50KM";
                            strPowerSupply =  "DC 8.5V/3A"; 
                            strSerialInfo = "None";
                            strParInfo = "None";
                            strUSBInfo =  "USB1.2 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890:
                        {//速度128
                            strPrintSpeed = "90mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890X:
                        {//速度128
                            strPrintSpeed = "90mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5890XIII:
                        {
                            
                            strPrintSpeed = "90mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58100:
                        {
                            //速度200
                            strPrintSpeed = "100mm/sec";
                            strPrintLifeTime = "100KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP Protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58120I_II:
                        {
                            //速度200
                            strPrintSpeed = "100mm/sec";
                            strPrintLifeTime = "100KM";
                            strPowerSupply = "DC 12V/2A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "None";
                            strUSBInfo = "None";
                            strWirelessInfo = "None";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58130:
                        {
                            //速度260  150公里
                            strPrintSpeed = "130mm/sec";
                            strPrintLifeTime = "150KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP Protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58130M://58130嵌入式
                        {
                            //速度260  150公里
                            strPrintSpeed = "130mm/sec";
                            strPrintLifeTime = "150KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.2 Protocol";
                            strWirelessInfo = "2.4G band wireless communication";
                            strNetInfo = "RJ45;10 Base-T,TCP/IP Protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58130IVC_SK:
                        {
                            //速度260  150公里
                            strPrintSpeed = "130mm/sec";
                            strPrintLifeTime = "150KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "9600/19200/38400/115200bps,N,8,1;DB25/Male";
                            strParInfo = "None";
                            strUSBInfo = "USB1.2 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_5870II:
                    case (uint)Printer_Mod.PRINT58.GP_5870III:
                        { 
                            strPrintSpeed = "70mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 8.5V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "None";
                            strWirelessInfo = "None";
                            strNetInfo = "None"; 
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_58L:
                        { 
                            strPrintSpeed = "70mm/s";
                            strPrintLifeTime = "50KM";
                            strPowerSupply= "DC 8.5V/3A"; 
                            strSerialInfo= "None";
                            strParInfo = "None";
                            strUSBInfo = "USB1.2 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None"; 
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.PRP_058KRI://新增PRP_058KRI
                        {//
                            strPrintSpeed = "90mm/sec";
                            strPrintLifeTime = "100KM";
                            strPowerSupply = "DC 12V/3A";
                            strSerialInfo = "2400/4800/9600/38400/57600/115200bps,N,8,1;DB25/Male";
                            strParInfo = "None";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    // GP_7635K has its own case for its lower speed and life values, and it has no
                    // network interface.
                    case (uint)Printer_Mod.PRINT76.GP_7635K:
                        {//
                            strPrintSpeed = "3.5 lines/sec";
                            strInternalFont ="FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime = "5 million lines";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "4800/9600/19200/38400bps,           N,8,1;DB25/Male";
                            strParInfo ="CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT76.GP_7635III:
                    case (uint)Printer_Mod.PRINT76.GP_7645:
                    case (uint)Printer_Mod.PRINT76.GP_7645II:
                    case (uint)Printer_Mod.PRINT76.GP_7645III:
                    case (uint)Printer_Mod.PRINT76.GP_PRO5:
                        {
                            strPrintSpeed = "4.5 lines/sec";
                            strInternalFont = "FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime = "10 million lines"; 
                            strPowerSupply ="DC 24V/2A";
                            strSerialInfo = "4800/9600/19200/38400bps,           N,8,1;DB25/Male";
                            strParInfo = "CENTRONICS;IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "RJ45;Ethernet;\n           10 Base-T,TCP/IP Protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT76.GP_76NI:
                        {
                            strPrintSpeed = "5 lines/sec";
                            strInternalFont ="FontA(9x9)\n           FontB(7x9)\n           Chinese(16x16)";
                            strPrintLifeTime = "5 million lines";
                            strPowerSupply ="DC 24V/2A";
                            strSerialInfo = "4800/9600/19200/\n           38400bps,N,8,1;\n           DB25/Male";
                            strParInfo ="CENTRONICS;\n           IEEE 1284";
                            strUSBInfo = "USB1.1 Protocol";
                            strWirelessInfo = "None";
                            strNetInfo = "RJ45;Ethernet;\n           10 Base-T,TCP/IP\n           Protocol";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_2120TF:
                    case (uint)Printer_Mod.PRINT58.GP_2120TFQR:
                    case (uint)Printer_Mod.PRINT58.GP_2120TF_YZHQ:
                        {
                            strPrintSpeed = "90mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 12V/4A";
                            strSerialInfo = "9600/19200/38400/115200bps,N,8,1;DB25/Male";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_PT380:
                        {
                            strPrintSpeed = "60mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 9V/1A";
                            strSerialInfo = "Virtual serial port";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT58.GP_PT280:
                        {
                            strPrintSpeed = "60mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 9V/1A";
                            strSerialInfo = "Virtual serial port";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_A83I:
                    case (uint)Printer_Mod.PRINT80.GP_A83I_S_U:
                        {
                            strPrintSpeed = "130mm/sec";
                            strPrintLifeTime = "50KM";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "None";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_8300TC:
                        {
                            strPrintSpeed = "300mm/sec";
                            strPrintLifeTime = "100KM";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "None";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    case (uint)Printer_Mod.PRINT80.GP_8160:
                        {
                            strPrintSpeed = "160mm/sec";
                            strPrintLifeTime = "100KM";
                            strPowerSupply = "DC 24V/2A";
                            strSerialInfo = "Yes";
                            strParInfo = "None";
                            strUSBInfo = "USB2.0 Protocol";
                            strWirelessInfo = "Yes";
                            strNetInfo = "None";
                            break;
                        }
                    // As in the Chinese branch, unmatched values leave every value empty.
                    default:
                        {
                            strPrintSpeed = "";
                            strPrintLifeTime = "";
                            strPowerSupply = "";
                            strSerialInfo = "";
                            strParInfo = "";
                            strUSBInfo = "";
                            strWirelessInfo = "";
                            strNetInfo = "";
                            break;
                        }
                }
            }
            // Labels are prefixed here. An English 58 run gives "* Printing paper: 48mm/Line"; an
            // empty value leaves just the label, such as "* Printing speed: ".
            strPrintTestHead1 = titleText;
            strPrintTestHead2 = subtitleText;
            strPrintWidth = widthLabel + strPrintWidth;
            strPrintSpeed = speedLabel + strPrintSpeed;
            strPrintDensity = densityLabel + strPrintDensity;
            strPrintLifeTime = lifeTimeLabel + strPrintLifeTime;
            strPowerSupply = powerLabel + strPowerSupply;
            strSerialInfo = serialLabel + strSerialInfo;
            strParInfo = parLabel + strParInfo;
            strUSBInfo = usbLabel + strUSBInfo;
            strWirelessInfo = wirelessLabel + strWirelessInfo;
            strNetInfo = netLabel + strNetInfo;
            // StrConv with VbStrConv.TraditionalChinese and locale 0 rewrites Simplified
            // characters as Traditional ones. ConnectPrinterInfo then encodes these strings as
            // big5.
            if (m_LanguageTest == LanguageTest.BIG5TEST)
            {
                strPrintTestHead1 = Microsoft.VisualBasic.Strings.StrConv(strPrintTestHead1, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPrintTestHead2 = Microsoft.VisualBasic.Strings.StrConv(strPrintTestHead2, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPrintWidth = Microsoft.VisualBasic.Strings.StrConv(strPrintWidth, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPrintSpeed = Microsoft.VisualBasic.Strings.StrConv(strPrintSpeed, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPrintDensity = Microsoft.VisualBasic.Strings.StrConv(strPrintDensity, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPrintLifeTime = Microsoft.VisualBasic.Strings.StrConv(strPrintLifeTime, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strPowerSupply = Microsoft.VisualBasic.Strings.StrConv(strPowerSupply, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strSerialInfo = Microsoft.VisualBasic.Strings.StrConv(strSerialInfo, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strParInfo = Microsoft.VisualBasic.Strings.StrConv(strParInfo, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strUSBInfo = Microsoft.VisualBasic.Strings.StrConv(strUSBInfo, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strWirelessInfo = Microsoft.VisualBasic.Strings.StrConv(strWirelessInfo, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                strNetInfo = Microsoft.VisualBasic.Strings.StrConv(strNetInfo, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
            }
        } //打印测试单的测试项目

        /// <summary>
        /// Runs JudgePrinterMode, then emits the title centred and enlarged, a style reset, the
        /// subtitle and one spec line per field, each followed by a line feed. Every string is
        /// encoded as big5 for BIG5TEST and with Encoding.Default otherwise. For PRINTER76 the
        /// internal-font text replaces the density line and the wireless line is left out.
        /// </summary>
        public static List<byte[]> ConnectPrinterInfo(LanguageTest m_LanguageTest, Printer_Series m_printer_series)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            // Must run first: every string read below is the static value it has just set.
            JudgePrinterMode(m_LanguageTest, m_printer_series);
            // ESC ! 0x30 sets bits 4 and 5, double height and double width; FS W 1 turns on
            // quadruple-size Kanji.
            byte[] titleStyleCmd = { 0x1B, 0x61, 0x01,	//Align Center
                                        0x1B, 0x21, 0x30,	//select the Font size
                                        0x1C, 0x57, 0x01	//Set double char
                                 };
            CmdBuff.Add(titleStyleCmd);
            // Encoding.Default is the process's default encoding; big5 is used only for the
            // Traditional Chinese test.
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintTestHead1));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintTestHead1));
            // Two line feeds print the title and leave a blank line. ESC a 0, ESC ! 0 and FS W 0
            // then restore left justification and normal size for the spec lines.
            byte[] resetCmd2 = { 0x0A, 0x0A, 0x1B, 0x61, 0x00, 0x1B, 0x21, 0x00,
                                 0x1C, 0x57, 0x00	 //Cancel double char
                               };
            CmdBuff.Add(resetCmd2);
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintTestHead2));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintTestHead2));
            CmdBuff.Add(new byte[] { 0x0A});;
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintWidth));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintWidth));
            CmdBuff.Add(new byte[] { 0x0A });
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintSpeed));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintSpeed));
            CmdBuff.Add(new byte[] { 0x0A });
            // On 76 models the internal-font text replaces density. That text carries its own line
            // breaks and no label.
            if (m_printer_series == Printer_Series.PRINTER76)
            {
                if (m_LanguageTest != LanguageTest.BIG5TEST)
                    CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strInternalFont));
                else
                    CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strInternalFont));
                CmdBuff.Add(new byte[] { 0x0A });
            }
            else
            {
                if (m_LanguageTest != LanguageTest.BIG5TEST)
                    CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintDensity));
                else
                    CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintDensity));
                CmdBuff.Add(new byte[] { 0x0A });
            }
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPrintLifeTime));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPrintLifeTime));
            CmdBuff.Add(new byte[] { 0x0A });
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strPowerSupply));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strPowerSupply));
            CmdBuff.Add(new byte[] { 0x0A });
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strSerialInfo));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strSerialInfo));
            CmdBuff.Add(new byte[] { 0x0A });
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strParInfo));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strParInfo));
            CmdBuff.Add(new byte[] { 0x0A });
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strUSBInfo));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strUSBInfo));
            CmdBuff.Add(new byte[] { 0x0A });
            // The wireless line is printed for every series except PRINTER76.
            if (m_printer_series != Printer_Series.PRINTER76)
            {
                if (m_LanguageTest != LanguageTest.BIG5TEST)
                    CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strWirelessInfo));
                else
                    CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strWirelessInfo));
                CmdBuff.Add(new byte[] { 0x0A });
            }
            if (m_LanguageTest != LanguageTest.BIG5TEST)
                CmdBuff.Add(System.Text.Encoding.Default.GetBytes(strNetInfo));
            else
                CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(strNetInfo));
            // The last spec line ends with a line feed like the others.
            CmdBuff.Add(new byte[] { 0x0A });
            return CmdBuff;
        }//连接打印字符串（主机说明信息）
        /// <summary>
        /// Prints a sample of the current code table. For PRINTER80 and PRINTER76 the steps are the
        /// same: ESC @, FS ., normal size, codes 0x80 to 0xFF, a line feed, and when Fontb is true
        /// the same codes again at double size, then ESC @. For PRINTER58, the codes from 0x20
        /// upward are printed in font A, preceded by a font B line when Fontb is true. Any other
        /// series gives an empty list.
        /// </summary>
        public static List<byte[]> PrintDefaultPage(Printer_Series PrinterMod_Current, bool Fontb)
        {
            /*
             * 站码表中各码的意思是指连接站码表之后打印出此种码对应的字符，
             * 故有时候连接站码表后打印会显示乱码，只需单独处理即可。
             */
            List<byte[]> CmdBuff = new List<byte[]>();
            if (PrinterMod_Current == Printer_Series.PRINTER80)
            {
                 // 128 codes, from 0x80 to 0xFF.
                 byte[] charCodes = new byte[0x80];
                 for (int o = 0; o < (0x80); o++)
                     charCodes[o] = (byte)(0x80 + o);
                 // ESC @ resets, FS . leaves Kanji mode so each byte prints as one character, and
                 // ESC ! 0 sets normal size.
                 CmdBuff.Add(new byte[] { 0x1B, 0x40, 0x1C, 0x2E, 0x1B, 0x21, 0x00 });
                 CmdBuff.Add(charCodes);
                 CmdBuff.Add(new byte[] { 0x0A });
                 // ESC ! 0x30 selects double height and width for the repeat. No line feed follows
                 // it; the ESC @ after it resets the mode.
                 if (Fontb == true)
                 {
                     CmdBuff.Add(new byte[] { 0x1B, 0x21, 0x30});
                     CmdBuff.Add(charCodes);
                 }
                 // The final ESC @ leaves the printer at power-on settings for the next section.
                 CmdBuff.Add(new byte[] { 0x1B, 0x40});
            }
            else if (PrinterMod_Current == Printer_Series.PRINTER76)
            {
                 // Built the same way as the PRINTER80 branch, with the same 128 codes.
                 byte[] charCodes = new byte[0x80];
                 for (int o = 0; o < (0x80); o++)
                     charCodes[o] = (byte)(0x80+o);
                 CmdBuff.Add(new byte[] {  0x1B, 0x40,
                                           0x1C, 0x2E,
                                           0x1B, 0x21, 0x00 } );
                 CmdBuff.Add(charCodes);
                 CmdBuff.Add(new byte[] { 0x0A });
                 if (Fontb == true)
                 {
                     CmdBuff.Add(new byte[] { 0x1B, 0x21, 0x30});
                     CmdBuff.Add(charCodes);
                 }
                 CmdBuff.Add(new byte[] { 0x1B, 0x40});
            }
            else if (PrinterMod_Current == Printer_Series.PRINTER58)
            {
                // ESC M 1 selects font B and ESC M 0 selects font A. FS & turns Kanji mode back
                // on, and its array ends with a line feed.
                byte[] CmdWrap = new byte[] { 0x0A };
                byte[] CmdFontA = new byte[] { 0x1C, 0x2E };
                byte[] CmdDefaultPage = new byte[] { 0x1C, 0x26, 0x0A };
                byte[] CmdStandardFont = new byte[] { 0x1B, 0x4D, 0x1 };
                byte[] CmdSTDFull = new byte[] { 0x1B, 0x4D, 0x00 };
                CmdBuff.Add(new byte[] { 0x1B, 0x40});
                CmdBuff.Add(CmdFontA);
                // 256 entries, but filling starts at 0x20. Indices 0x00 to 0x1F stay 0 and are
                // sent as 32 NUL bytes, so control codes such as LF (0x0A) or ESC (0x1B) never
                // enter the sample.
                byte[] charCodes = new byte[0x100];
                for (int o = 0x20; o < (0x100); o++)
                    charCodes[o] = (byte)o;
                // With Fontb true, the font B line comes first and ends with its own line feed.
                if (Fontb == true)
                {
                    CmdBuff.Add(CmdStandardFont);
                    CmdBuff.Add(charCodes);
                    CmdBuff.Add(CmdWrap);
                }
                // The font A line is always printed.
                CmdBuff.Add(CmdSTDFull);
                CmdBuff.Add(charCodes);
                // Kanji mode is restored before the trailing line feeds.
                CmdBuff.Add(CmdDefaultPage);
                CmdBuff.Add(CmdWrap);
            }
            return CmdBuff;
        }
        /// <summary>
        /// Sends FS &amp;, plus FS C 0x30 for Korean, then double-byte rows built by counting up
        /// one byte of each pair. fontCount bytes per row hold fontCount / 2 characters: 16 for 58,
        /// 21 for 76, 24 for 80 and 16 otherwise. One leading row is followed by rowNum rows: 3, or
        /// 1 for Korean. GB18030 adds two-byte and four-byte extension rows.
        /// </summary>
        public static List<byte[]> FontTest(LanguageTest m_LanguageTest, Printer_Series PrinterMod_Current)
        {
            List<byte[]> CmdBuff = new List<byte[]>();
            byte[] CmdFontB = new byte[] { 0x1C, 0x26 };
            // FS C with n = 0x30 selects the first Kanji code system in ESC/POS.
            byte[] CmdKoreanChar = new byte[] { 0x1C, 0x43, 0x30 };
            CmdBuff.Add(CmdFontB);
            if (m_LanguageTest == LanguageTest.KOREANTEST)
                CmdBuff.Add(CmdKoreanChar);
            int fontCount = 0;
            switch (PrinterMod_Current)
            {
                case Printer_Series.PRINTER58:
                    fontCount = 32;
                    break;
                case Printer_Series.PRINTER76:
                    fontCount = 42;
                    break;
                case Printer_Series.PRINTER80:
                    fontCount = 48;
                    break;
                default:
                    fontCount = 32;
                    break;
            }
            byte[] firstRow = new byte[fontCount];
            // Korean prints a single grid row; all other languages print three.
            int rowNum = 3;
            if (m_LanguageTest == LanguageTest.KOREANTEST) rowNum = 1;
            // The first row starts at pair 0xA1 0xA1, at 0x24 0x21 for Japanese, or at 0x82 0x9F
            // for Japanese on PRP_058KRI. The PRP start applies only in the Japanese test.
            byte fontHigh = 0xA1;
            byte fontLow = 0xA1;
            if (m_LanguageTest == LanguageTest.JANSTEST)
            {
                fontHigh = 0x21;
                fontLow = 0x24;
                if (PrinterMod_Series == (uint)Printer_Mod.PRINT58.PRP_058KRI) 
                {
                    fontHigh = 0x9F;
                    fontLow = 0x82;
                }
            }
            // fontCount is always even, so ri + 1 stays inside the row. With 32 bytes and the
            // default start, the row runs 0xA1 0xA1, 0xA1 0xA2, … up to 0xA1 0xB0: the first byte
            // is fixed and the second counts up.
            for (int ri = 0; ri < fontCount; ri += 2)
            {
                firstRow[ri] = fontLow;
                firstRow[ri + 1] = fontHigh;
                fontHigh++;
            }
            CmdBuff.Add(firstRow);
            CmdBuff.Add(new byte[] { 0x0A });

            // The grid starts at pair 0xB0 0xA1, or at 0x30 0x21 for Japanese. The PRP model with
            // Japanese starts at 0x83 0x40.
            fontLow = 0xB0;
            fontHigh = 0xA1;
            if (m_LanguageTest == LanguageTest.JANSTEST)
            {
                fontLow = 0x30;
                fontHigh = 0x21;
                if (PrinterMod_Series == (uint)Printer_Mod.PRINT58.PRP_058KRI)
                {
                    fontHigh = 0x40;
                    fontLow = 0x83;
                }
            }
            byte[] rowBytes = new byte[fontCount];
            // The PRP_058KRI check does not look at the language, so other languages on that model
            // also take the branch that counts up the second byte.
            for (int rj = 0; rj < rowNum; rj++)
            {
                if (PrinterMod_Series != (uint)Printer_Mod.PRINT58.PRP_058KRI)
                {
                    if (m_LanguageTest == LanguageTest.KOREANTEST)
                    {
                        // Korean keeps the first byte at 0xB0 and counts the second up from 0xA1
                        // for one row.
                        for (int ri = 0; ri < fontCount; ri += 2)
                        {
                            rowBytes[ri] = fontLow;
                            rowBytes[ri + 1] = fontHigh;
                            fontHigh++;
                        }
                        fontLow += 1;
                    }
                    else
                    {
                        // Here the first byte counts up and carries on into the next row, while
                        // the second byte steps once per row. For 58: row 0 runs 0xB0 to 0xBF with
                        // 0xA1, row 1 runs 0xC0 to 0xCF with 0xA2, and row 2 runs 0xD0 to 0xDF
                        // with 0xA3.
                        for (int ri = 0; ri < fontCount; ri += 2)
                        {
                            rowBytes[ri] = fontLow;
                            rowBytes[ri + 1] = fontHigh;
                            fontLow += 1;
                        }
                        fontHigh += 1;
                    }
                }
                else
                {
                    // On PRP_058KRI the first byte stays fixed and the second keeps counting
                    // across rows. For Japanese with 16 characters per row, the second byte runs
                    // 0x40 to 0x4F, then 0x50 to 0x5F, then 0x60 to 0x6F.
                    for (int ri = 0; ri < fontCount; ri += 2)
                    {
                        rowBytes[ri] = fontLow;
                        rowBytes[ri + 1] = fontHigh;
                        fontHigh++;
                    }
                }
                // For BIG5 the row is decoded with Encoding.Default, converted to Traditional
                // Chinese and re-encoded as big5. The bytes sent can therefore differ from the
                // counted codes.
                if (m_LanguageTest == LanguageTest.BIG5TEST)
                {
                    string s = "";
                    s = System.Text.Encoding.Default.GetString(rowBytes);
                    s = Microsoft.VisualBasic.Strings.StrConv(s, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                    CmdBuff.Add(System.Text.Encoding.GetEncoding("big5").GetBytes(s));
                }
                else
                {
			        // rowBytes is refilled for the next row, so a separate copy is added here.
			        byte[] rowCopy = new byte[rowBytes.Length];
			        Array.Copy(rowBytes, rowCopy, rowBytes.Length);
                    CmdBuff.Add(rowCopy);
                }
                CmdBuff.Add(new byte[] { 0x0A });
            }

            // GB18030 adds three rows each of two two-byte ranges and then three rows of four-byte
            // codes. No line feed separates these rows; one is added after the last.
            if (m_LanguageTest == LanguageTest.GB18030TEST)
            {
                // The buffer grows to fontCount × 4 bytes. The two-byte loops fill only the first
                // fontCount bytes and the rest stay 0, so each of these rows is sent with trailing
                // zero bytes.
                rowBytes = new byte[fontCount * 4];
                // The first byte here is written first. For 58: row 0 is 0x81 0x40 to 0x81 0x4F,
                // row 1 starts 0x82 0x40 and row 2 starts 0x83 0x40. The second byte is reset to
                // 0x40 after each row.
                fontLow = 0x40;
                fontHigh = 0x81;
                for (int rj = 0; rj < rowNum; rj++)
                {
                    for (int ri = 0; ri < fontCount; ri += 2)
                    {
                        rowBytes[ri] = fontHigh;
                        rowBytes[ri + 1] = fontLow;
                        fontLow += 1;

                    }
                    fontHigh += 1;
                    fontLow = 0x40;
                    byte[] rowCopy = new byte[rowBytes.Length];
                    Array.Copy(rowBytes, rowCopy, rowBytes.Length);
			        CmdBuff.Add(rowCopy);
                }

                fontLow = 0x40;
                // The same pattern is repeated with the first bytes 0xAA, 0xAB and 0xAC.
                fontHigh = 0xAA;
                for (int rj = 0; rj < rowNum; rj++)
                {
                    for (int ri = 0; ri < fontCount; ri += 2)
                    {
                        rowBytes[ri] = fontHigh;
                        rowBytes[ri + 1] = fontLow;
                        fontLow += 1;

                    }
                    fontHigh += 1;
                    fontLow = 0x40;
                    byte[] rowCopy = new byte[rowBytes.Length];
                    Array.Copy(rowBytes, rowCopy, rowBytes.Length);
                    CmdBuff.Add(rowCopy);
                }

                // The bytes are written in the order byte1, byte3, byte2, byte4, which gives the
                // GB18030 four-byte layout: bytes in 0x81–0xFE and 0x30–0x39, alternating.
                byte byte1 = 0x81, byte2 = 0x81, byte3 = 0x31, byte4 = 0x30;
                for (int rj = 0; rj < rowNum; rj++)
                {
                    // fontCount × 2 bytes hold fontCount / 2 four-byte codes. For 58: 0x81 0x31
                    // 0x81 0x30, then 0x81 0x31 0x82 0x30, up to 0x81 0x31 0x90 0x30; the other 64
                    // bytes of the row stay 0.
                    for (int ri = 0; ri < (fontCount * 2); ri += 4)
                    {
                        rowBytes[ri] = byte1;
                        rowBytes[ri + 1] = byte3;
                        rowBytes[ri + 2] = byte2;
                        rowBytes[ri + 3] = byte4;
                        byte2 += 1;

                    }
                    // The second byte of each code becomes 0x32 and then 0x33 on the later rows,
                    // and the third byte goes back to 0x81.
                    byte3 += 1;
                    byte2 = 0x81;
                    byte[] rowCopy = new byte[rowBytes.Length];
                    Array.Copy(rowBytes, rowCopy, rowBytes.Length);
                    CmdBuff.Add(rowCopy);
                }
                CmdBuff.Add(new byte[] { 0x0A });
            }
            return CmdBuff;
        }
        //Check76Pin
        public static List<byte[]> Check76Pin()
        {
            // Defines user-defined characters 0x21 to 0x29 with ESC &, each 10 columns of 2 bytes.
            // Column one lights all nine dots, and the other nine columns light a single dot:
            // characters 0x21 to 0x28 cover the eight bits of the first byte and 0x29 the top bit
            // of the second. The test then prints each character after a digit label.
            List<byte[]> CmdBuff = new List<byte[]>();
            // A fixed text line of bytes ending in a line feed.
            CmdBuff.Add(new byte[] { 0xB4, 0xF2, 0xD3, 0xA1, 0xD5, 0xEB, 0xBC, 0xEC, 0xB2, 0xE2, 0x0A });
            // ESC & y c1 c2: y = 2 bytes per column and characters 0x21 to 0x29, nine in all. The
            // trailing 0x0A is x = 10, the column count of the first character, not a line feed.
            CmdBuff.Add(new byte[] { 0x1B, 0x26, 0x02, 0x21, 0x29, 0x0A });
            // bitIndex runs from 7 down to 0, giving the eight characters 0x21 to 0x28.
            int bitIndex = 7;
            while (bitIndex >= 0)
            {
                // The first column, 0xFF 0x80, lights all nine vertical dots as a reference bar.
                CmdBuff.Add(new byte[] { 0xFF, 0x80 });
                // 1 << bitIndex moves the single set bit down one position per line, 0x80 first and
                // 0x01 last.
                byte pinMask = (byte)(1 << bitIndex);
                // Nine more columns give 10 columns in total, matching x = 10; the second byte
                // 0x00 leaves the ninth dot off.
                for (int sd = 0; sd < 9; sd++)
                    CmdBuff.Add(new byte[] { pinMask, 0x00 });
                // This 0x0A is the x = 10 width byte of the next character. After the eighth pass
                // it opens character 0x29.
                CmdBuff.Add(new byte[] { 0x0A });
                bitIndex--;
            }
            // Character 0x29: the reference column followed by nine columns of 0x00 0x80, so only
            // the ninth dot, the top bit of the second byte, is lit.
            CmdBuff.Add(new byte[] { 0xFF, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80 });
            for (int sd = 0; sd < 9; sd++)
            {

                // byte1 is the ASCII digit '1' to '9'; byte2 is the matching user-defined code,
                // 0x21 to 0x29.
                byte byte1 = (byte)(0x31 + sd);
                byte byte2 = (byte)(0x21 + sd);
                // ESC % 0 cancels the user-defined set so the digit prints from the built-in font.
                // ESC % 1 then selects the set so byte2, between two spaces, prints the defined
                // glyph. For sd = 0 that is digit 1 followed by character 0x21.
                CmdBuff.Add(new byte[] { 0x1B, 0x25, 0x00, byte1 });
                CmdBuff.Add(new byte[] { 0x1B, 0x25, 0x01, 0x20, byte2, 0x20 });
            }

            // A final line feed prints the row of labels and glyphs.
            CmdBuff.Add(new byte[] { 0x0A });
            return CmdBuff;
        }
    }

}
