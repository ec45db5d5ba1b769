using System.Reflection;
using System.Runtime.Serialization;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class SqlHelperTests
    {
        [Fact]
        public void Restore_goes_on_when_the_backup_keeps_the_database_logical_name()
        {
            // What Restore asks before it runs the restore; equal names need no renaming.
            object helper = FormatterServices.GetUninitializedObject(typeof(DRASALIASqlHelper));
            var change = typeof(DRASALIASqlHelper).GetMethod("ChangeLogicName", BindingFlags.NonPublic | BindingFlags.Instance);

            Assert.True((bool)change.Invoke(helper, new object[] { "catsa_data", "catsa_data", "catsa_data" }));
        }
    }
}
