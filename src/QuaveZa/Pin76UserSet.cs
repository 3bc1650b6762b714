// PLACEHOLDER
using System.Windows.Forms;
namespace QuaveZa
{
    public class Pin76UserSet : PinGlobolSet
    {
        public TextBox tbBlackmark = new TextBox(), tbBegin = new TextBox();
        public ComboBox cbPrinterMod = new ComboBox();
        public CheckBox cbCutter = new CheckBox();
        public Pin76UserSet(int width, int height) { cbPrinterMod.Items.AddRange(PrintCmd.ReceiptPrintCmd.Str76Mods); }
    }
}
