/*
 * Exercises start-up steps without a database: the login lookup over an in-memory account list, a
 * round trip of the connection settings, refusal of a made-up licence file, and an SSH reconnect
 * against a local listener. The constructor gives each test a fresh temporary folder as the
 * current directory, and Dispose restores the previous one before deleting the folder, so anything
 * written relative to the current directory stays with one test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using BUSLayer;
using iSales.HeThong;
using Xunit;

namespace iSales.Tests
{
    public class StartTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// A new GUID per instance keeps the folders of separate tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "isales_start_" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // The old directory is restored first, since a folder that is still the current
            // directory may fail to delete.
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

            // Only the active account with a matching hash is returned: wrong or empty passwords
            // give null, and the inactive khoa account gives null even with the right password.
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
            // All four values written must come back unchanged, including the backslash of the
            // instance name.
            Assert.Equal(new[] { @"srv\SQLEXPRESS", "catsa_data", "sa", "p@ss" }, new[] { MySQL.Server, MySQL.Database, MySQL.UserID, MySQL.Password });
        }

        [Fact]
        public void A_made_up_licence_is_refused_at_registration_and_the_program_stays_the_trial_version()
        {
            // What frm_banquyen's Đăng ký does with the file its open dialog returns.
            string madeUp = Path.Combine(dir, "nhan", "iSales.licx");
            Directory.CreateDirectory(Path.GetDirectoryName(madeUp));
            File.WriteAllText(madeUp, "0000-1111-2222-3333");

            // Copy_MyInfo must refuse the file, and after BanQuyen runs the status must still be
            // the trial one with RealRpt false.
            Assert.False(uti.Copy_MyInfo(Properties.Resources.pro_hash, madeUp, Environment.CurrentDirectory));
            frm_welcome.BanQuyen();

            Assert.Equal("Phiên bản dùng thử", MyInfo.UseStatus);
            Assert.False(MyInfo.RealRpt);
        }

        [Fact]
        public void A_failed_SSH_reconnect_leaves_the_tunnel_trying_again()
        {
            // An SSH server that hangs up at once; the keep-alive monitor reconnects this way when it finds the tunnel down.
            // It waits rather than awaits, so the tests after it stay on the thread their windows run on.
            var server = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint for the
            // config.
            server.Start();
            var tunnel = new SshTunnelManager();
            var config = new SshConfig { UseSsh = true, SshHost = "127.0.0.1", SshPort = ((IPEndPoint)server.LocalEndpoint).Port, SshUser = "u", SshPassword = "p", LocalPort = 1, RemoteHost = "127.0.0.1", RemotePort = 1433 };
            try
            {
                var reconnect = Task.Run(() => typeof(SshTunnelManager).GetMethod("TryReconnect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tunnel, new object[] { config }));
                // The first connection is closed at once, so this reconnect attempt fails.
                server.AcceptTcpClient().Close();
                reconnect.Wait();
                var again = server.AcceptTcpClientAsync();
                // A second connection within ten seconds shows the tunnel kept trying after the
                // failure.
                Assert.True(again.Wait(TimeSpan.FromSeconds(10)));
                again.Result.Close();
            }
            finally
            {
                tunnel.Disconnect();
                server.Stop();
            }
        }
    }
}
