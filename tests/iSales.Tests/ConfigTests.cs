using System;
using System.IO;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class ConfigTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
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
            new iSalesConfig(@"srv\SQLEXPRESS", "catsa_data", "sa", "p@ss;word").SaveConfig("cfg.config");

            var read = new iSalesConfig("cfg.config");
            read.ReadConfig("cfg.config");

            Assert.Equal(@"srv\SQLEXPRESS", read.Server);
            Assert.Equal("catsa_data", read.Database);
            Assert.Equal("sa", read.UserID);
            Assert.Equal("p@ss;word", read.Password);
        }
    }
}
