/*
 * Tests the sync tool. ReadConfig takes the whole of SQLConnect.txt in the current directory as
 * its connection string and returns false when the file is missing. A document-sync form whose web
 * requests cannot connect must end with its failure status and an upload error in its text box.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalteTo;
using Xunit;

// ReadConfig reads the current directory, which ConfigTests changes too: no two test classes at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iSales.Tests
{
    public class JalteToTests
    {
        [Fact]
        public void ReadConfig_takes_SQLConnect_txt_as_the_connection_string()
        {
            // A fresh directory guarantees that SQLConnect.txt is absent for the first assertion.
            string oldDir = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "jalteto_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.False(SyncHelper.ReadConfig());
                File.WriteAllText("SQLConnect.txt", "Server=srv;Database=catsa_data;uid=sa;pwd=x");
                Assert.True(SyncHelper.ReadConfig());
                // The string is kept in a private static field, read back by reflection.
                var field = typeof(SyncHelper).GetField("clientConnectionString", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal("Server=srv;Database=catsa_data;uid=sa;pwd=x", field.GetValue(null));
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void A_document_sync_that_cannot_reach_the_server_ends_with_the_failure_text()
        {
            // Every request goes through a proxy on a closed 127.0.0.1 port, so the server's own address is never asked.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the OS pick a free port; stopping the listener leaves nothing on it, so
            // connections through the proxy are refused.
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var oldProxy = WebRequest.DefaultWebProxy;
            var oldContext = SynchronizationContext.Current;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // Continuations posted to this context run on this thread when the DoEvents loop below
            // pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var form = new frm_syncTranc())
                {
                    form.Show();
                    var status = (Label)typeof(frm_syncTranc).GetField("lblStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Pumps messages while the status still starts with "Xin", for at most 30
                    // seconds.
                    for (var until = DateTime.Now.AddSeconds(30); status.Text.StartsWith("Xin") && DateTime.Now < until; Thread.Sleep(20))
                        Application.DoEvents();

                    Assert.Equal("Lỗi: Đồng bộ chứng từ thất bại", status.Text);
                    Assert.Contains("❌ Lỗi upload: ", form.Controls.OfType<TextBox>().Single().Text);
                }
            }
            finally
            {
                // The proxy and the synchronization context are process- and thread-wide, so both
                // are put back even when the test fails.
                WebRequest.DefaultWebProxy = oldProxy;
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }
    }
}
