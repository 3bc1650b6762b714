// PLACEHOLDER
using System.Windows.Forms;
namespace QuaveZa
{
    public class NVlogoSet : Form { }
}
