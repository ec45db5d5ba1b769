namespace BUSLayer
{
    using Microsoft.Win32;
    using System;
    using System.Windows.Forms;

    public class registry
    {
        private const string firstrun = "firstrun";
        private const string path = "path";
        private string ocmpany = "TalroRo";
        private string osft = "catsaR1";

        /// <summary>
        /// The two arguments pick the key SOFTWARE\{company}\{soft} under the current user, which
        /// with the defaults is SOFTWARE\TalroRo\catsaR1.
        /// </summary>
        public registry(string company = "TalroRo", string soft = "catsaR1")
        {
            this.ocmpany = company;
            this.osft = soft;
        }

        /// <summary>
        /// Reads the firstrun value: "0" gives OK, any other value gives None, and a missing key or
        /// value ends in the catch as Abort.
        /// </summary>
        public DialogResult FirstRun()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(@"SOFTWARE\{0}\{1}", this.ocmpany, this.osft)))
                {
                    if (key.GetValue("firstrun").ToString() == "0")
                    {
                        return DialogResult.OK;
                    }
                }
            }
            catch
            {
                return DialogResult.Abort;
            }
            return DialogResult.None;
        }

        public bool SaveConfig(string _path)
        {
            try
            {
                // Opens the key for writing without creating it, so a missing key returns false.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(@"SOFTWARE\{0}\{1}", this.ocmpany, this.osft), true);
                if (key != null)
                {
                    // Writing "1" makes a later FirstRun return None instead of OK.
                    key.SetValue("firstrun", "1", RegistryValueKind.String);
                    // This stores the given folder as the installation path.
                    key.SetValue("path", _path, RegistryValueKind.String);
                    key.Close();
                    return true;
                }
            }
            catch
            {
            }
            // Any exception while writing also lands here and returns false.
            return false;
        }
    }
}
