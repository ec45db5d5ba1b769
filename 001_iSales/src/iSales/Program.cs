using System;
using System.Windows.Forms;

namespace iSales
{
    static class Program
    {
        /// <summary>
        /// frm_main's constructor shows the log-in screen and waits for it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm_main());
        }
    }
}
