/*
 * Round-trips iSalesConfig settings through a file. Each test runs in its own temporary directory,
 * which becomes the current directory, so the relative name cfg.config lands there and is deleted
 * afterwards. The second test checks that saving with another argument writes into the file the
 * object was built with.
 */
using System;
using System.IO;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class ConfigTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID suffix gives each test instance its own directory, because xUnit builds a new
        /// instance, and runs this constructor and Dispose, for every test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "isales_cfg_" + Guid.NewGuid().ToString("N"));

        public ConfigTests()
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
        public void SaveConfig_then_ReadConfig_gives_the_settings_back()
        {
            // The backslash in the server and the semicolon in the password must come back
            // unchanged.
            new iSalesConfig(@"srv\SQLEXPRESS", "catsa_data", "sa", "p@ss;word").SaveConfig("cfg.config");

            var read = new iSalesConfig("cfg.config");
            read.ReadConfig("cfg.config");

            Assert.Equal(@"srv\SQLEXPRESS", read.Server);
            Assert.Equal("catsa_data", read.Database);
            Assert.Equal("sa", read.UserID);
            Assert.Equal("p@ss;word", read.Password);
        }

        [Fact]
        public void SaveConfig_with_a_new_key_rewrites_the_file_the_object_was_built_with()
        {
            new iSalesConfig("srv", "catsa_data", "sa", "pw").SaveConfig("cfg.config");
            var cfg = new iSalesConfig("cfg.config");
            cfg.ReadConfig("cfg.config");

            Assert.True(cfg.SaveConfig("new key"));

            // No file named "new key" appears; cfg.config read with "new key" still yields "pw".
            Assert.False(iSalesConfig.GetFile("new key"));
            var read = new iSalesConfig("cfg.config");
            read.ReadConfig("new key");
            Assert.Equal("pw", read.Password);
        }
    }
}
