/*
 * Checks a remote XML feed for a newer program version and, if there is one, starts a separate
 * updater executable from the startup folder. CheckForUpdate downloads the feed and compares its
 * version with the one recorded in a local text file. When nothing usable is recorded, it compares
 * with the running product version. If the user answers Yes, the updater runs now and the app
 * exits; otherwise both steps are queued for the application's exit. Either way the new version is
 * written to the record first, so once saved that version no longer prompts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BUSLayer
{
    public static class UpdateManager
    {
        private static string updateXmlUrl = "http://update-server.example/pmcdgd_update.xml";

        /// <summary>
        /// Stores the last version the user was offered, as plain Version text.
        /// SaveLastUpdatedVersion writes it and GetLastUpdatedVersion reads it.
        /// </summary>
        private static string versionFile = Path.Combine(Application.StartupPath, "last_update.txt");
        private static string updaterExe = Path.Combine(Application.StartupPath, "MyUpdateApp.exe");

        public static void CheckForUpdate()
        {
            try
            {
                // Tải XML
                string xml;
                using (var client = new WebClient())
                    xml = client.DownloadString(updateXmlUrl);
                XDocument doc = XDocument.Parse(xml);
                string latestVersion = doc.Root.Element("version").Value;

                // Version compares each component as a number, so 1.2.10 counts as newer than
                // 1.2.9. Feed text that is not a valid version throws here and ends up in the
                // error box below.
                Version newVersion = new Version(latestVersion);
                Version savedVersion = GetLastUpdatedVersion();

                // Chỉ hỏi nếu phiên bản mới hơn lần có thao tác gần nhất
                if (newVersion > savedVersion)
                {
                    DialogResult result = MessageBox.Show(
                        "Có phiên bản mới " + newVersion?.ToString() + ".\nBạn có muốn cập nhật ngay không?",
                        "Cập nhật phần mềm",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        SaveLastUpdatedVersion(newVersion);
                        RunUpdater( newVersion.ToString());
                        Application.Exit();
                    }
                    else if (result == DialogResult.No || result == DialogResult.Cancel)
                    {
                        // No and Cancel are treated alike: nothing happens now, but saving the
                        // version and starting the updater run when the application exits.
                        Application.ApplicationExit += (s, e) =>
                        {
                            SaveLastUpdatedVersion(newVersion);
                            RunUpdater(newVersion.ToString());
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi kiểm tra cập nhật: " + ex.Message);
            }
        }

        private static bool CheckInternet()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private static Version GetLastUpdatedVersion()
        {
            try
            {
                if (File.Exists(versionFile))
                {
                    string text = File.ReadAllText(versionFile).Trim();
                    if (Version.TryParse(text, out Version v))
                        return v;
                }
            }
            catch { }
            // A missing file, a read error or text that is not a version all fall back to the
            // installed build's version.
            return new Version(Application.ProductVersion); // fallback: version hiện tại của app
        }


        private static void SaveLastUpdatedVersion(Version v)
        {
            try
            {
                // Write errors are ignored, so the same version may be offered again on the next
                // check.
                File.WriteAllText(versionFile, v.ToString());
            }
            catch { }
        }
        private static void RunUpdater(string newVersion)
        {
            if (File.Exists(updaterExe))
            {
                string mainAppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                string mainAppPath = Application.ExecutablePath;

                try
                {
                    // Each argument is quoted so that a path containing spaces reaches the updater
                    // as one argument.
                    string args = $"\"{mainAppName}\" \"{mainAppPath}\"";
                    Process.Start(updaterExe, args);
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Không thể chạy AutoUpdate.exe: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Không tìm thấy autoUpdate.exe", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
