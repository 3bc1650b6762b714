/*
 * Builds command sequences for a label printer as lists of byte arrays, and each list is meant to
 * be sent chunk by chunk in list order. Most chunks are CRLF-terminated text commands encoded with
 * Encoding.Default. The two test-label builders split their output around parts that need other
 * handling: Big5 and KSC5601 text lines, and an embedded bitmap that is sent as a DOWNLOAD header
 * followed by its raw bytes. The setup helpers return short command blocks. RecoverySet appends
 * the text-mode result of SetUSBfuntion as a second chunk.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

namespace PrintCmd
{
    public class LabelPrintCmd
    {
        /// <summary>
        /// Returns six chunks in a fixed order: the setup and first-page text, a Big5 text line, a
        /// KSC5601 text line, the DOWNLOAD header, the image bytes, and then everything else.
        /// PUTBMP in the last chunk refers to the downloaded file name, so the image must reach the
        /// printer before it. The last chunk prints four labels, each started by CLS and SIZE and
        /// ended by PRINT 1. IsQRcmd only affects the third label.
        /// </summary>
        public static List<Byte[]> ConnectTest(bool IsQRcmd)
        {
            List<Byte[]> byteCmds = new List<Byte[]>();
            // Commands are appended as CRLF-terminated lines and encoded in one piece whenever the
            // text has to be cut off before a differently encoded chunk.
            string CmdStr = "";
            CmdStr += "SIZE 58 mm,59 mm\r\n";
            CmdStr += "GAP 0 mm,0 mm\r\n";
            CmdStr += "SET TEAR ON\r\n";
            CmdStr += "SET PEEL OFF\r\n";
            CmdStr += "SET RIBBON OFF\r\n";
            CmdStr += "DENSITY 7\r\n";
            CmdStr += "REFERENCE 0,0\r\n";
            CmdStr += "DIRECTION 0,0\r\n";
            CmdStr += "COUNTRY 001\r\n";
            CmdStr += "CLS\r\n";
            // With width and height values of 4, these four bars draw a frame: the verticals sit
            // at x 25 and 440, and the horizontals span 415 from x 25, so they end at 440.
            CmdStr += "BAR 25,20,4,734\r\n";
            CmdStr += "BAR 440,20,4,734\r\n";
            CmdStr += "BAR 25,20,415,4\r\n";
            CmdStr += "BAR 25,730,415,4\r\n";
            CmdStr += "TEXT 40,30,\"1\",0,1,1,\"ABCDEFGHIJKabcdefghijk123\"\r\n";
            CmdStr += "TEXT 40,46,\"2\",0,1,1,\"ABCDEFGHIJKabcdefghijk123\"\r\n";
            CmdStr += "TEXT 40,70,\"3\",0,1,1,\"ABCDEFGHIabcdefghi123\"\r\n";
            CmdStr += "TEXT 40,95,\"4\",0,1,1,\"ABCDEFabcdef123\"\r\n";
            CmdStr += "TEXT 40,125,\"5\",0,1,1,\"ABCDabcd123\"\r\n";
            CmdStr += "TEXT 40,175,\"6\",0,1,1,\"ABCDEFGHabcdefgh123\"\r\n";
            CmdStr += "TEXT 40,195,\"7\",0,1,1,\"ABCDEFGHabcdefgh123\"\r\n";
            CmdStr += "TEXT 40,225,\"8\",0,1,1,\"ABCDEFGHIJKabcdefghijk123\"\r\n";

            CmdStr += "TEXT 40,250,\"TSS24.BF2\",0,1,1,\"gb2123简体中文测试123abc!@#\"\r\n";
            // Only the lines up to this point share Encoding.Default. The Big5 and KSC5601 lines
            // that follow are each encoded as separate arrays, so the simplified-Chinese bytes
            // depend on the runtime's default encoding.
            byteCmds.Add(Encoding.Default.GetBytes(CmdStr));
            //繁体
            byteCmds.Add(Encoding.GetEncoding("big5").GetBytes("TEXT 40,275,\"TST24.BF2\",0,1,1,\"big5繁體字測試123abc!@#\"\r\n"));
            //韩文
            byteCmds.Add(Encoding.GetEncoding("ksc5601").GetBytes("TEXT 40,300,\"K\",0,1,1,\"한국어시험은성공을보여123abc!@#\"\r\n"));
            //图片
            Assembly asm = Assembly.GetExecutingAssembly();
            // The resource name becomes "<assembly name>.user.Galrobex58.bmp" and must match the
            // embedded resource's logical name exactly.
            string asmName = asm.GetName().Name;
            string imgPath = "Galrobex58.bmp";
            string resName = ".user." + imgPath;
            resName = asmName + resName;
            Stream s = asm.GetManifestResourceStream(resName);
            // The whole stream is read into memory because the DOWNLOAD header needs the exact
            // byte count before the data is sent.
            byte[] imgData = UsefulFunction.DataProcess.StreamToBytes(s);
            // The header ends with a comma and no CRLF, and the next chunk is the raw file. For
            // example, a 1000-byte image gives DOWNLOAD "Galrobex58.bmp",1000, followed by those
            // 1000 bytes.
            byteCmds.Add(Encoding.Default.GetBytes("DOWNLOAD \"" + imgPath + "\"," + imgData.Length.ToString() + ","));
            byteCmds.Add(imgData);
            // The earlier text was already encoded into chunk 0. Without this reset it would be
            // sent a second time in the final chunk.
            CmdStr = "";
            // The file name must be the same string used in DOWNLOAD above.
            CmdStr += "PUTBMP 40,325,\""+imgPath+"\"\r\n";
            // Inverts a 408 by 70 area that starts 10 dots left of the bitmap's x position.
            CmdStr += "REVERSE 30,325,408,70\r\n";

            CmdStr += "BARCODE 40,405,\"128\",40,1,0,2,2,\"CODE128 test\"\r\n";


            // Ends the first label. Every command from here on goes into the same final chunk.
            CmdStr += "PRINT 1\r\n";

            ////第二页标签//////////////
            CmdStr += "CLS\r\n";
            //尺寸定义： 标签尺寸会比实际的标签大3mm
            CmdStr += "SIZE 58 mm,33 mm\r\n";
            // The second label's frame has no top bar. Its verticals run 264 high from y 0, and
            // the bottom bar at y 260 with height 4 closes them at 264.
            CmdStr += "BAR 25,0,4,264\r\n";
            CmdStr += "BAR 440,0,4,264\r\n";
            CmdStr += "BAR 25,260,415,4\r\n";
            CmdStr += "BARCODE 40,2,\"EAN128\",40,1,0,2,2,\"EAN128 test\"\r\n";
            CmdStr += "BARCODE 40,72,\"39\",40,1,0,2,5,\"CODE39-TEST\"\r\n";
            CmdStr += "BARCODE 40,142,\"EAN13\",40,1,0,2,2,\"1234567890128\"\r\n";
            CmdStr += "TEXT 260,170,\"TSS24.BF2\",0,1,1,\"(EAN13)\"\r\n";

            CmdStr += "TEXT 40,210,\"TSS24.BF2\",0,2,2,\"<***联机测试***>\"\r\n";

            CmdStr += "PRINT 1\r\n";


            /////第三页标签///////
            CmdStr += "CLS\r\n";
            //尺寸定义： 标签尺寸会比实际的标签大3mm
            CmdStr += "SIZE 58 mm,45 mm\r\n";
            // The text and barcodes on the third label are placed in pairs at rotations of 0, 90,
            // 270 and 180.
            CmdStr += "TEXT 105,5,\"TSS24.BF2\",0,1,1,\"条码与文字旋转0度测试\"\r\n";
            CmdStr += "TEXT 70,80,\"TSS24.BF2\",90,1,1,\"条码与文字旋转90度测试\"\r\n";
            CmdStr += "TEXT 390,310,\"TSS24.BF2\",270,1,1,\"条码与文字旋转270度测试\"\r\n";
            CmdStr += "TEXT 350,355,\"TSS24.BF2\",180,1,1,\"条码与文字旋转180度测试\"\r\n";
            CmdStr += "BARCODE 125,30,\"128\",40,0,0,2,2,\"test0\"\r\n";
            CmdStr += "BARCODE 115,80,\"128\",40,0,90,2,2,\"test90\"\r\n";
            CmdStr += "BARCODE 345,310,\"128\",40,0,270,2,2,\"test270\"\r\n";
            CmdStr += "BARCODE 320,330,\"128\",40,0,180,2,2,\"test180\"\r\n";

            //画嵌套的方框
            CmdStr += "BOX 125,75,335,285,7\r\n";
            // Each nested box is inset by 20 on every side, so the boxes go from 125..335 to
            // 145..315 and then 165..295.
            CmdStr += "BOX 145,95,315,265,7\r\n";
            CmdStr += "BOX 165,115,295,245,7\r\n";

            //两种方式打印二维码
            if (IsQRcmd)
                CmdStr += "QRCODE 186,136,L,4,A,0,\"Galrobex\"\r\n";
            else
            {
                // When QR output is off, a box of about the same area as the QR code stands in for
                // it inside the innermost box (165..295), with "<BOX>" written inside.
                CmdStr += "BOX 185,135,275,225,7\r\n";
                CmdStr += "TEXT 200,170,\"TSS24.BF2\",0,1,1,\"<BOX>\"\r\n";
            }
            CmdStr += "PRINT 1\r\n";
            ///第四页标签/////
            CmdStr += "CLS\r\n";
            //尺寸定义： 标签尺寸会比实际的标签大3mm
            CmdStr += "SIZE 58 mm,27 mm\r\n";
            // The fourth label is a single solid bar 415 wide and 210 high.
            CmdStr += "BAR 25,0,415,210\r\n";
            CmdStr += "PRINT 1\r\n";

            // These commands follow the last PRINT in the same chunk, so they run after all four
            // labels.
            CmdStr += "CASHDRAWER 0,100,100\r\n";
            CmdStr += "CASHDRAWER 1,100,100\r\n";
            CmdStr += "SOUND 3,200\r\n";

            // Encodes the remaining text, from PUTBMP through SOUND, as the sixth and last chunk.
            byteCmds.Add(Encoding.Default.GetBytes(CmdStr));
            CmdStr = "";
            return byteCmds;
        }

        /// <summary>
        /// This is the 80 mm version of the test. NORMAL produces two labels, 88 mm and 85 mm high,
        /// and MAX produces one 175 mm label holding the same content. Both use the same six-chunk
        /// layout as ConnectTest. For any other CustomType neither branch runs, and the list holds
        /// one empty array.
        /// </summary>
        public static List<Byte[]> Connect80Test(bool IsQRcmd, ReceiptPrintCmd.Capacity_A83I CustomType)
        {
            List<Byte[]> byteCmds = new List<Byte[]>();
            string CmdStr = "";
            if (CustomType == ReceiptPrintCmd.Capacity_A83I.NORMAL)
            {
                CmdStr += "SIZE 80 mm,88 mm\r\n";
                CmdStr += "GAP 0 mm,0 mm\r\n";
                CmdStr += "SET TEAR ON\r\n";
                CmdStr += "SET PEEL OFF\r\n";
                CmdStr += "SET RIBBON OFF\r\n";
                CmdStr += "DENSITY 7\r\n";
                CmdStr += "REFERENCE 0,0\r\n";
                CmdStr += "DIRECTION 0,0\r\n";
                CmdStr += "COUNTRY 001\r\n";
                CmdStr += "CLS\r\n";
                // The first label has side bars and a top bar but no bottom bar. The top bar
                // starts at 29, just right of the 4-dot left bar.
                CmdStr += "BAR 25,20,4,700\r\n";
                CmdStr += "BAR 625,20,4,700\r\n";
                CmdStr += "BAR 29,20,596,4\r\n";
                CmdStr += "TEXT 40,30,\"1\",0,1,1,\"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz012345\"\r\n";
                CmdStr += "TEXT 40,46,\"2\",0,1,1,\"ABCDEFGHIJKLMNOPabcdefghijklmno0123456789\"\r\n";
                CmdStr += "TEXT 40,70,\"3\",0,1,1,\"ABCDEFGHIJKLMabcdefghijklm0123456789\"\r\n";
                CmdStr += "TEXT 40,95,\"4\",0,1,1,\"ABCDEFGHIJabcdefghij0123\"\r\n";
                CmdStr += "TEXT 40,125,\"5\",0,1,1,\"ABCDEFabcdef01234\"\r\n";
                CmdStr += "TEXT 40,175,\"6\",0,1,1,\"ABCDEFGHIJKLMNOabcdefghijiklmn0123456789\"\r\n";
                CmdStr += "TEXT 40,195,\"7\",0,1,1,\"ABCDEFGHIJKabcdefghijik01234\"\r\n";
                CmdStr += "TEXT 40,225,\"8\",0,1,1,\"ABCDEFGHIJKLMNOPabcdefghijklmno0123456789\"\r\n";

                CmdStr += "TEXT 40,250,\"TSS24.BF2\",0,1,1,\"gb2123简体中文测试0123456789ABCabc!@#\"\r\n";
                // The chunk split here is the same as in ConnectTest, so later chunks can use
                // other encodings and the image can be sent.
                byteCmds.Add(Encoding.Default.GetBytes(CmdStr));
                //繁体
                byteCmds.Add(Encoding.GetEncoding("big5").GetBytes("TEXT 40,275,\"TST24.BF2\",0,1,1,\"big5繁體字測試0123456789ABCabc!@#\"\r\n"));
                //韩文
                byteCmds.Add(Encoding.GetEncoding("ksc5601").GetBytes("TEXT 40,300,\"K\",0,1,1,\"Ksc5601한국어시험은성공을보여0123456789ABCabc!@#\"\r\n"));
                //图片
                Assembly asm = Assembly.GetExecutingAssembly();
                string asmName = asm.GetName().Name;
                // This file name differs from the 58 mm test. It has to match both the embedded
                // resource name and the later PUTBMP command.
                string imgPath = "GALROBEX.BMP";
                string resName = ".user." + imgPath;
                resName = asmName + resName;
                Stream s = asm.GetManifestResourceStream(resName);
                byte[] imgData = UsefulFunction.DataProcess.StreamToBytes(s);
                // Sends the byte count of this branch's image, and its raw bytes follow as the
                // next chunk.
                byteCmds.Add(Encoding.Default.GetBytes("DOWNLOAD \"" + imgPath + "\"," + imgData.Length.ToString() + ","));
                byteCmds.Add(imgData);
                CmdStr = "";
                CmdStr += "PUTBMP 40,325,\"" + imgPath + "\"\r\n";
                // Inverts a 594 by 100 area starting at x 30.
                CmdStr += "REVERSE 30,325,594,100\r\n";

                // The four barcodes are stacked 70 dots apart, at y 430, 500, 570 and 640.
                CmdStr += "BARCODE 40,430,\"128\",40,1,0,2,2,\"CODE128 test\"\r\n";
                //条码
                CmdStr += "BARCODE 40,500,\"EAN128\",40,1,0,2,2,\"EAN128 test\"\r\n";
                //条码
                CmdStr += "BARCODE 40,570,\"39\",40,1,0,2,5,\"CODE39-TEST\"\r\n";
                //条码
                CmdStr += "BARCODE 40,640,\"EAN13\",40,1,0,2,2,\"1234567890128\"\r\n";
                CmdStr += "TEXT 260,670,\"TSS24.BF2\",0,1,1,\"(EAN13)\"\r\n";

                // Ends the first label of the NORMAL pair.
                CmdStr += "PRINT 1\r\n";
                ///第二页标签///////
                CmdStr += "CLS\r\n";
                //尺寸定义： 标签尺寸会比实际的标签大3mm
                CmdStr += "SIZE 80 mm,85 mm\r\n";
                // The verticals run 630 from y 0, and the bottom bar at y 626 with height 4 meets
                // their ends.
                CmdStr += "BAR 25,0,4,630\r\n";
                CmdStr += "BAR 625,0,4,630\r\n";
                CmdStr += "BAR 29,626,596,4\r\n";

                // The rotated text and barcode pairs have the same layout as the third label of
                // the 58 mm test, with x shifted to fit the wider media.
                CmdStr += "TEXT 205,0,\"TSS24.BF2\",0,1,1,\"条码与文字旋转0度测试\"\r\n";
                CmdStr += "TEXT 70,40,\"TSS24.BF2\",90,1,1,\"条码与文字旋转90度测试\"\r\n";
                CmdStr += "TEXT 590,310,\"TSS24.BF2\",270,1,1,\"条码与文字旋转270度测试\"\r\n";
                CmdStr += "TEXT 470,355,\"TSS24.BF2\",180,1,1,\"条码与文字旋转180度测试\"\r\n";
                CmdStr += "BARCODE 225,30,\"128\",40,0,0,2,2,\"test  0\"\r\n";
                CmdStr += "BARCODE 115,70,\"128\",40,0,90,2,2,\"test 90\"\r\n";
                //条码
                CmdStr += "BARCODE 545,300,\"128\",40,0,270,2,2,\"test270\"\r\n";
                //条码
                CmdStr += "BARCODE 440,330,\"128\",40,0,180,2,2,\"test180\"\r\n";

                //画嵌套的方框
                CmdStr += "BOX 125,75,535,285,7\r\n";
                // The boxes are inset 20 per side again: 125..535, then 145..515, then 165..495.
                CmdStr += "BOX 145,95,515,265,7\r\n";
                CmdStr += "BOX 165,115,495,245,7\r\n";
                //上边和左边的2竖线
                CmdStr += "BAR 175,125,100,110\r\n";
                // The two filled 100 by 110 blocks inside the innermost box are cut into patterns
                // by the ERASE and REVERSE lines below.
                CmdStr += "BAR 385,125,100,110\r\n";
                //上边及右竖线的三孔线
                CmdStr += "ERASE 189,125,15,110\r\n";
                // Both blocks are cut at the same offsets. For x 175 the vertical strips sit at
                // 189, 218 and 246 (offsets 14, 43 and 71), and for x 385 they sit at 399, 428 and
                // 456.
                CmdStr += "ERASE 218,125,14,110\r\n";
                CmdStr += "ERASE 246,125,15,110\r\n";
                // The horizontal strips at y 142, 173 and 204, each 14 high, are inverted, so
                // pixels the ERASE strips cleared turn dark there while the solid parts turn
                // light.
                CmdStr += "REVERSE 175,142,100,14\r\n";
                CmdStr += "REVERSE 175,173,100,14\r\n";
                CmdStr += "REVERSE 175,204,100,14\r\n";
                CmdStr += "ERASE 399,125,15,110\r\n";
                CmdStr += "ERASE 428,125,14,110\r\n";
                CmdStr += "ERASE 456,125,15,110\r\n";
                CmdStr += "REVERSE 385,142,100,14\r\n";
                CmdStr += "REVERSE 385,173,100,14\r\n";
                CmdStr += "REVERSE 385,204,100,14\r\n";

                //两种方式打印二维码
                if (IsQRcmd)
                    CmdStr += "QRCODE 286,136,L,4,A,0,\"Galrobex\"\r\n";
                else
                {
                    // The placeholder box spans 285..373 horizontally and 136..224 vertically,
                    // which sits between the two patterned blocks.
                    CmdStr += "BOX 285,136,373,224,7\r\n";
                    CmdStr += "TEXT 300,170,\"TSS24.BF2\",0,1,1,\"<BOX>\"\r\n";
                }

                // The solid bar runs from y 365 to 575, and "The End" is placed just below it at y
                // 577.
                CmdStr += "BAR 30,365,594,210\r\n";
                CmdStr += "TEXT 130,577,\"TSS24.BF2\",0,2,2,\"<***The End***>\"\r\n";

                CmdStr += "PRINT 1\r\n";
                // CUT comes after PRINT so that it acts on the label just printed.
                CmdStr += "CUT\r\n";

                CmdStr += "CASHDRAWER 0,100,100\r\n";
                CmdStr += "CASHDRAWER 1,100,100\r\n";
                CmdStr += "SOUND 3,200\r\n";
            }
            else if (CustomType == ReceiptPrintCmd.Capacity_A83I.MAX)
            {
                // The MAX branch puts both NORMAL labels on one 175 mm page. The content from the
                // second label is moved down by 710, so for example BOX y 75 becomes 785, BAR y
                // 365 becomes 1075 and the QR y 136 becomes 846.
                CmdStr += "SIZE 80 mm,175 mm\r\n";
                CmdStr += "GAP 0 mm,0 mm\r\n";

                CmdStr += "SET TEAR ON\r\n";
                CmdStr += "SET PEEL OFF\r\n";
                CmdStr += "SET RIBBON OFF\r\n";
                CmdStr += "DENSITY 7\r\n";
                CmdStr += "REFERENCE 0,0\r\n";
                CmdStr += "COUNTRY 001\r\n";
                CmdStr += "CLS\r\n";
                CmdStr += "BAR 25,20,4,1322\r\n";
                CmdStr += "BAR 625,20,4,1322\r\n";
                CmdStr += "BAR 29,20,596,4\r\n";
                // This closes the frame: the verticals run from y 20 with height 1322 and end at
                // 1342, which is 1338 plus this bar's height of 4.
                CmdStr += "BAR 29,1338,596,4\r\n";
                CmdStr += "TEXT 40,30,\"1\",0,1,1,\"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz012345\"\r\n";
                CmdStr += "TEXT 40,46,\"2\",0,1,1,\"ABCDEFGHIJKLMNOPabcdefghijklmno0123456789\"\r\n";
                CmdStr += "TEXT 40,70,\"3\",0,1,1,\"ABCDEFGHIJKLMabcdefghijklm0123456789\"\r\n";
                CmdStr += "TEXT 40,95,\"4\",0,1,1,\"ABCDEFGHIJabcdefghij0123\"\r\n";
                CmdStr += "TEXT 40,125,\"5\",0,1,1,\"ABCDEFabcdef01234\"\r\n";
                CmdStr += "TEXT 40,175,\"6\",0,1,1,\"ABCDEFGHIJKLMNOabcdefghijiklmn0123456789\"\r\n";
                CmdStr += "TEXT 40,195,\"7\",0,1,1,\"ABCDEFGHIJKabcdefghijik01234\"\r\n";
                CmdStr += "TEXT 40,225,\"8\",0,1,1,\"ABCDEFGHIJKLMNOPabcdefghijklmno0123456789\"\r\n";

                CmdStr += "TEXT 40,250,\"TSS24.BF2\",0,1,1,\"gb2123简体中文测试0123456789ABCabc!@#\"\r\n";
                // The chunk split is the same as in the NORMAL branch.
                byteCmds.Add(Encoding.Default.GetBytes(CmdStr));
                //繁体
                byteCmds.Add(Encoding.GetEncoding("big5").GetBytes("TEXT 40,275,\"TST24.BF2\",0,1,1,\"big5繁體字測試0123456789ABCabc!@#\"\r\n"));
                //韩文
                byteCmds.Add(Encoding.GetEncoding("ksc5601").GetBytes("TEXT 40,300,\"K\",0,1,1,\"Ksc5601한국어시험은성공을보여0123456789ABCabc!@#\"\r\n"));
                //图片
                Assembly asm = Assembly.GetExecutingAssembly();
                string asmName = asm.GetName().Name;
                string imgPath = "GALROBEX.BMP";
                string resName = ".user." + imgPath;
                resName = asmName + resName;
                Stream s = asm.GetManifestResourceStream(resName);
                byte[] imgData = UsefulFunction.DataProcess.StreamToBytes(s);
                byteCmds.Add(Encoding.Default.GetBytes("DOWNLOAD \"" + imgPath + "\"," + imgData.Length.ToString() + ","));
                byteCmds.Add(imgData);
                CmdStr = "";

                CmdStr += "PUTBMP 40,325,\"" + imgPath + "\"\r\n";
                CmdStr += "REVERSE 30,325,594,100\r\n";

                CmdStr += "BARCODE 40,430,\"128\",40,1,0,2,2,\"CODE128 test\"\r\n";
                //条码
                CmdStr += "BARCODE 40,500,\"EAN128\",40,1,0,2,2,\"EAN128 test\"\r\n";
                //条码
                CmdStr += "BARCODE 40,570,\"39\",40,1,0,2,5,\"CODE39-TEST\"\r\n";
                //条码
                CmdStr += "BARCODE 40,640,\"EAN13\",40,1,0,2,2,\"1234567890128\"\r\n";
                CmdStr += "TEXT 260,670,\"TSS24.BF2\",0,1,1,\"(EAN13)\"\r\n";

                // From here the second-label content follows at offset 710. Only the 180-degree
                // text and barcode x positions differ from the NORMAL branch.
                CmdStr += "TEXT 205,710,\"TSS24.BF2\",0,1,1,\"条码与文字旋转0度测试\"\r\n";
                CmdStr += "TEXT 70,750,\"TSS24.BF2\",90,1,1,\"条码与文字旋转90度测试\"\r\n";
                CmdStr += "TEXT 590,1020,\"TSS24.BF2\",270,1,1,\"条码与文字旋转270度测试\"\r\n";
                CmdStr += "TEXT 450,1065,\"TSS24.BF2\",180,1,1,\"条码与文字旋转180度测试\"\r\n";
                CmdStr += "BARCODE 225,740,\"128\",40,0,0,2,2,\"test  0\"\r\n";
                CmdStr += "BARCODE 115,780,\"128\",40,0,90,2,2,\"test 90\"\r\n";
                //条码
                CmdStr += "BARCODE 545,1010,\"128\",40,0,270,2,2,\"test270\"\r\n";
                //条码
                CmdStr += "BARCODE 420,1040,\"128\",40,0,180,2,2,\"test180\"\r\n";

                //画嵌套的方框
                CmdStr += "BOX 125,785,535,995,7\r\n";
                CmdStr += "BOX 145,805,515,975,7\r\n";
                CmdStr += "BOX 165,825,495,955,7\r\n";
                //上边和左边的2竖线
                CmdStr += "BAR 175,835,100,110\r\n";
                CmdStr += "BAR 385,835,100,110\r\n";
                //上边及右竖线的三孔线
                CmdStr += "ERASE 189,835,15,110\r\n";
                CmdStr += "ERASE 218,835,14,110\r\n";
                CmdStr += "ERASE 246,835,15,110\r\n";
                CmdStr += "REVERSE 175,852,100,14\r\n";
                CmdStr += "REVERSE 175,883,100,14\r\n";
                CmdStr += "REVERSE 175,914,100,14\r\n";
                CmdStr += "ERASE 399,835,15,110\r\n";
                CmdStr += "ERASE 428,835,14,110\r\n";
                CmdStr += "ERASE 456,835,15,110\r\n";
                CmdStr += "REVERSE 385,852,100,14\r\n";
                CmdStr += "REVERSE 385,883,100,14\r\n";
                CmdStr += "REVERSE 385,914,100,14\r\n";

                //两种方式打印二维码
                if (IsQRcmd)
                    CmdStr += "QRCODE 286,846,L,4,A,0,\"Galrobex\"\r\n";
                else
                {
                    // The placeholder box is the NORMAL one shifted by 710: 136..224 becomes
                    // 846..934.
                    CmdStr += "BOX 285,846,373,934,7\r\n";
                    CmdStr += "TEXT 300,880,\"TSS24.BF2\",0,1,1,\"<BOX>\"\r\n";
                }

                // The bar covers y 1075 to 1285, and the closing text sits at 1287.
                CmdStr += "BAR 30,1075,594,210\r\n";
                CmdStr += "TEXT 130,1287,\"TSS24.BF2\",0,2,2,\"<***The End***>\"\r\n";

                CmdStr += "PRINT 1\r\n";
                // The single long label is cut once after printing.
                CmdStr += "CUT\r\n";

                CmdStr += "CASHDRAWER 0,100,100\r\n";
                CmdStr += "CASHDRAWER 1,100,100\r\n";
                CmdStr += "SOUND 3,200\r\n";
            }
            // Both branches leave their final commands in CmdStr, and they are added here as the
            // last chunk. When no branch matched, this adds the empty array.
            byteCmds.Add(Encoding.Default.GetBytes(CmdStr));
            CmdStr = "";
            return byteCmds;
        }

        /// <summary>
        /// Returns a single chunk that clears the buffer, sets the label size in whole millimetres
        /// and sounds once. Nothing is printed.
        /// </summary>
        public static List<Byte[]> SetSize(int width, int height)
        {
            List<Byte[]> cmdList = new List<Byte[]>();
            string CmdStr = "";
            CmdStr += "CLS\r\n";
            CmdStr += "SIZE " + width.ToString() + " mm," + height.ToString() + " mm\r\n";
            CmdStr += "SOUND 1,200\r\n";
            cmdList.Add(Encoding.Default.GetBytes(CmdStr));
            return cmdList;
        }

        /// <summary>
        /// Unlike the other builders this method is an instance method, so it needs a LabelPrintCmd
        /// object. It sets gap and gap offset in whole millimetres in the same clear, set and sound
        /// pattern as SetSize.
        /// </summary>
        public List<Byte[]> SetGap(int gap, int gapoff)
        {
            List<Byte[]> cmdList = new List<Byte[]>();
            string CmdStr = "";
            CmdStr += "CLS\r\n";
            CmdStr += "GAP " + gap.ToString() + " mm," + gapoff.ToString() + " mm\r\n";
            CmdStr += "SOUND 1,200\r\n";
            cmdList.Add(Encoding.Default.GetBytes(CmdStr));
            return cmdList;
        }

        /// <summary>
        /// Applies a fixed 58 by 80 mm setup with zero gap, then prints 4 labels from the cleared
        /// buffer before sounding once.
        /// </summary>
        public static List<Byte[]> GanMo()
        {
            List<Byte[]> cmdList = new List<Byte[]>();
            string CmdStr = "";
            CmdStr += "CLS\r\n";
            CmdStr += "SIZE 58 mm,80 mm\r\n";
            CmdStr += "GAP 0 mm,0\r\n";
            CmdStr += "DENSITY 7\r\n";
            CmdStr += "SPEED 4\r\n";
            CmdStr += "SET PEEL OFF\r\n";
            CmdStr += "SET TEAR ON\r\n";
            CmdStr += "PRINT 4\r\n";
            CmdStr += "SOUND 1,200\r\n";
            cmdList.Add(Encoding.Default.GetBytes(CmdStr));
            return cmdList;
        }

        /// <summary>
        /// The width, height and gap strings are inserted verbatim into the SIZE and GAP lines, so
        /// callers must pass numeric text. The gap offset is always 0 mm.
        /// </summary>
        public static List<Byte[]> RecoverySet(string m_width, string m_height, string gap)
        {
            List<Byte[]> cmdList = new List<Byte[]>();
            string CmdStr = "";
            CmdStr += "CLS\r\n";
            CmdStr += "SIZE " + m_width + " mm," + m_height + " mm\r\n";
            CmdStr += "GAP " + gap + " mm,0 mm\r\n";
            CmdStr += "SPEED 4\r\n";
            CmdStr += "REFERENCE 0,0\r\n";
            CmdStr += "DIRECTION 0,0\r\n";
            CmdStr += "SET PEEL OFF\r\n";
            CmdStr += "SET TEAR ON\r\n";
            CmdStr += "SET HEAD ON\r\n";
            CmdStr += "SET PRINTKEY OFF\r\n";
            CmdStr += "SET REPRINT ON\r\n";
            CmdStr += "SET RIBBON OFF\r\n";
            CmdStr += "SET KEY1 ON\r\n";
            CmdStr += "SET KEY2 ON\r\n";
            cmdList.Add(Encoding.Default.GetBytes(CmdStr));
            // The second chunk comes from text mode with IsOpen true, so it is the line "SET USB
            // ON".
            cmdList.Add(SetUSBfuntion(2, true));
            return cmdList;
        }
        /// <summary>
        /// 设置USB的打印状态，true为任何状态皆可打印，false为默认状态（卡纸时不可打印）
        /// </summary>
        /// <param name="cmdMode">1:二进制，2：文本模式</param>
        /// <param name="IsOpen"></param>
        /// <returns></returns>
        public static byte[] SetUSBfuntion(uint cmdMode, bool IsOpen)
        {
            // If cmdMode is neither 1 nor 2, this empty array is what gets returned.
            byte[] data = new byte[] { };
            if (cmdMode == 1)
            {
                if (IsOpen)
                {
                    // The two binary sequences are identical except for their last byte, which is
                    // the only thing IsOpen changes in mode 1.
                    data = new byte[] { 0x1F, 0x1B, 0x1F, 0x21, 0x55 };
                }
                else
                {
                    data = new byte[] { 0x1F, 0x1B, 0x1F, 0x21, 0x33 };
                }
            }
            else if (cmdMode == 2)
            {
                if (IsOpen)
                {
                    // Text mode encodes the setting as a CRLF-terminated command, like the other
                    // text builders in this class.
                    data = Encoding.Default.GetBytes("SET USB ON\r\n");
                }
                else
                {
                    data = Encoding.Default.GetBytes("SET USB OFF\r\n");
                }
            }
            return data;
        }
    }
}
