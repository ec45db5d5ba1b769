using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BUSLayer;
using iSales.HeThong;
using Xunit;

namespace iSales.Tests
{
    public class StartTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "isales_start_" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Login_takes_the_active_account_whose_stored_hash_matches_the_password()
        {
            // user_pss as Create_Admin stores it: EncryptPwd("123456"), MD5 of the MD5 hex.
            var accounts = new[]
            {
                new tbl_Account { user_code = "admin", user_pss = "F59BD65F7EDAFB087A81D4DCA06C4910", users_state = true, acc_id = 7 },
                new tbl_Account { user_code = "khoa", user_pss = "F59BD65F7EDAFB087A81D4DCA06C4910", users_state = false, acc_id = 8 },
            }.AsQueryable();

            Assert.Equal(7, frm_welcome.TimTaiKhoan(accounts, "admin", "123456").acc_id);
            Assert.Null(frm_welcome.TimTaiKhoan(accounts, "admin", "12345"));
            Assert.Null(frm_welcome.TimTaiKhoan(accounts, "admin", ""));
            Assert.Null(frm_welcome.TimTaiKhoan(accounts, "khoa", "123456"));
        }

        [Fact]
        public void The_settings_writer_saves_what_ReadConfig_reads_back()
        {
            Assert.True(SetupData.WWriteConfig(@"srv\SQLEXPRESS", "catsa_data", "sa", "p@ss"));
            Assert.True(SetupData.ReadConfig());
            Assert.Equal(new[] { @"srv\SQLEXPRESS", "catsa_data", "sa", "p@ss" }, new[] { MySQL.Server, MySQL.Database, MySQL.UserID, MySQL.Password });
        }

        [Fact]
        public void The_licence_dialog_refuses_a_made_up_licence_and_the_program_stays_the_trial_version()
        {
            string madeUp = Path.Combine(dir, "nhan", "iSales.licx");
            Directory.CreateDirectory(Path.GetDirectoryName(madeUp));
            File.WriteAllText(madeUp, "0000-1111-2222-3333");
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var shown = new List<string>();
            int step = 0;
            using (var form = new frm_banquyen())
            using (var timer = new Timer { Interval = 100 })
            {
                form.Show();
                // Message boxes are read and closed. Mono's open-file dialog is answered like a user: the folder, then the file.
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", Any);
                        if (text != null) { shown.Add((string)text.GetValue(box)); box.Close(); continue; }
                        object dialog = box.GetType().GetField("owner", Any).GetValue(box);
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = step++ == 0 ? Path.GetDirectoryName(madeUp) : madeUp;
                        box.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick);
                    }
                };
                timer.Start();
                typeof(frm_banquyen).GetMethod("btn_dangky_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            frm_welcome.BanQuyen();

            Assert.StartsWith("Giấy phép không hợp lệ!", Assert.Single(shown));
            Assert.Equal("Phiên bản dùng thử", MyInfo.UseStatus);
            Assert.False(MyInfo.RealRpt);
        }
    }
}
