/*
 * Starts the Windows Forms message loop on an STA thread, with a new QuaveZa window as its main
 * form.
 */
using System;
using System.Windows.Forms;

namespace QuaveZa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new QuaveZa());
        }
    }
}
