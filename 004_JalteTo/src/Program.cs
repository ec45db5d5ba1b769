/*
 * Entry point of the WinForms app. It initializes application configuration, loads sync settings
 * through SyncHelper.ReadConfig, then uses the first command-line argument to choose which single
 * form to run, or runs frm_main when no argument is given.
 */
using System;
using System.Windows.Forms;

namespace JalteTo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] arg)
        {
            ApplicationConfiguration.Initialize();
            // This runs before any form is created because several forms read SyncHelper members
            // in their constructors.
            SyncHelper.ReadConfig();
            if (arg.Length != 0)
            {
                // Only arg[0] is examined and the match is exact and case-sensitive, so
                // "tranc-sync" opens frm_syncTranc and "Tranc-Sync" falls to default.
                switch (arg[0])
                {
                    case "down-cate":
                        Application.Run(new JalteTo.frm_download_cate());
                        return;
                    case "sync-products":
                        Application.Run(new frm_uploadproducts());
                        return;
          
                    case "get-products":
                        Application.Run(new frm_getProducts());
                        return;
                    case "tranc-sync":
                        Application.Run(new frm_syncTranc());
                        return;
                    case "objects-sync":
                        Application.Run(new frm_objectsTable());
                        return;
                    // An unknown argument shows a message box and exits without opening any form.
                    default:
                        MessageBox.Show("OK");
                        Application.Exit();
                        return;
                }
            }
            Application.Run(new frm_main());
        }
    }
}
