using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
            string oldDir = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "jalteto_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.False(SyncHelper.ReadConfig());
                File.WriteAllText("SQLConnect.txt", "Server=srv;Database=catsa_data;uid=sa;pwd=x");
                Assert.True(SyncHelper.ReadConfig());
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
        public void Each_mode_syncs_its_own_tables()
        {
            // objects-sync: the tables iSales' btn_syncCusProv stamps before it starts JalteTo
            Assert.Equal(new[] { "tbl_provider", "tbl_CusLocation", "tbl_customers", "tbl_group_customer", "tbl_group_provider" }, SyncHelper.cdgdobject);
            // get-products/sync-products and objects-sync take catalogue tables (down-cate's); tranc-sync none of them
            Assert.Empty(SyncHelper.productsToSync.Except(SyncHelper.tablesToSync));
            Assert.Empty(SyncHelper.cdgdobject.Except(SyncHelper.tablesToSync));
            Assert.Empty(SyncHelper.trancToSync.Intersect(SyncHelper.tablesToSync));
        }

        [Fact]
        public async System.Threading.Tasks.Task Upload_to_an_unreachable_server_gives_the_failure_message_and_no_counts()
        {
            // Every request goes through a proxy on a closed 127.0.0.1 port, so the server's own address is never asked.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var oldProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try
            {
                var result = await SyncHelper.UploadDataAsync(SyncHelper.trancToSync, "tranc-sync", "tranc_sync");

                Assert.Equal((0L, 0L), result);
                Assert.StartsWith("❌ Lỗi upload: ", SyncHelper.msg);
            }
            finally
            {
                WebRequest.DefaultWebProxy = oldProxy;
            }
        }
    }
}
