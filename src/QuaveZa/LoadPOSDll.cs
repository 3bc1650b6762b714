using System;
using System.Runtime.InteropServices;

namespace QuaveZa
{
    /// <summary>
    /// Sends the bytes of a job raw to an installed printer through CUPS, the print system whose
    /// printers PrinterSettings.InstalledPrinters lists. POS_IntPtr is the connection to the CUPS
    /// server that OpenPrinter makes; the open printer and its job are kept in static state for
    /// POS_StartDoc, POS_WriteFile and POS_EndDoc.
    /// </summary>
    public class LoadPOSDll
    {
        private const string CUPS_FORMAT_RAW = "application/vnd.cups-raw";
        private const int HTTP_STATUS_CONTINUE = 100;
        private const int IPP_STATUS_OK = 0;
        public IntPtr POS_IntPtr;
        private static IntPtr http;
        private static string printerName;

        [DllImport("libcups.so.2")]
        private static extern IntPtr cupsServer();

        [DllImport("libcups.so.2")]
        private static extern int ippPort();

        [DllImport("libcups.so.2")]
        private static extern int cupsEncryption();

        [DllImport("libcups.so.2")]
        private static extern IntPtr httpConnect2(IntPtr host, int port, IntPtr addrlist, int family, int encryption, int blocking, int msec, IntPtr cancel);

        [DllImport("libcups.so.2")]
        private static extern void httpClose(IntPtr http);

        [DllImport("libcups.so.2")]
        private static extern IntPtr cupsGetNamedDest(IntPtr http, string name, string instance);

        [DllImport("libcups.so.2")]
        private static extern void cupsFreeDests(int num_dests, IntPtr dests);

        [DllImport("libcups.so.2")]
        private static extern int cupsCreateJob(IntPtr http, string name, string title, int num_options, IntPtr options);

        [DllImport("libcups.so.2")]
        private static extern int cupsStartDocument(IntPtr http, string name, int job_id, string docname, string format, int last_document);

        [DllImport("libcups.so.2")]
        private static extern int cupsWriteRequestData(IntPtr http, byte[] buffer, UIntPtr length);

        [DllImport("libcups.so.2")]
        private static extern int cupsFinishDocument(IntPtr http, string name);

        /// <summary>
        /// Connects to the CUPS server and checks that the printer exists there.
        /// </summary>
        public bool OpenPrinter(string name)
        {
            this.POS_IntPtr = httpConnect2(cupsServer(), ippPort(), IntPtr.Zero, 0, cupsEncryption(), 1, 30000, IntPtr.Zero);
            if (this.POS_IntPtr != IntPtr.Zero)
            {
                IntPtr dest = cupsGetNamedDest(this.POS_IntPtr, name, null);
                if (dest != IntPtr.Zero)
                {
                    cupsFreeDests(1, dest);
                    http = this.POS_IntPtr;
                    printerName = name;
                    return true;
                }
            }
            this.ClosePrinterPort();
            return false;
        }

        public bool ClosePrinterPort()
        {
            httpClose(this.POS_IntPtr);
            this.POS_IntPtr = IntPtr.Zero;
            http = IntPtr.Zero;
            return true;
        }

        /// <summary>
        /// Creates a job on the open printer and starts its one raw document.
        /// </summary>
        public static bool POS_StartDoc()
        {
            int jobId = cupsCreateJob(http, printerName, "QuaveZa", 0, IntPtr.Zero);
            return jobId > 0 && cupsStartDocument(http, printerName, jobId, "QuaveZa", CUPS_FORMAT_RAW, 1) == HTTP_STATUS_CONTINUE;
        }

        public static bool POS_EndDoc()
        {
            return cupsFinishDocument(http, printerName) == IPP_STATUS_OK;
        }

        /// <summary>
        /// Returns the number of bytes written, 0 on failure.
        /// </summary>
        public static int POS_WriteFile(IntPtr handle, byte[] data, uint length)
        {
            return cupsWriteRequestData(handle, data, (UIntPtr)length) == HTTP_STATUS_CONTINUE ? (int)length : 0;
        }
    }
}
