/*
 * Declares a public class with a parameterless constructor that performs no initialization.
 */
using libUsbContorl;
using System.Windows.Forms;
namespace PrintCmd
{
    public class BasePrintCmd
    {
        public BasePrintCmd()
        {
            
        }
    }
}
