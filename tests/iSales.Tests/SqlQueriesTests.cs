using System;
using SelroVan;
using Xunit;

namespace iSales.Tests
{
    public class SqlQueriesTests
    {
        [Fact]
        public void Customer_returns_query_carries_the_stores_and_dates()
        {
            string sql = SQLQuries.rpt_khach_tra_theo_ngay("1,4", new DateTime(2024, 3, 5), new DateTime(2024, 3, 31));

            Assert.Contains("i.store_id in (1,4)", sql);
            Assert.Contains("datediff(d,'2024-03-05',date_reg) >=0", sql);
            Assert.Contains("datediff(d,date_reg,'2024-03-31') >=0", sql);
            Assert.Contains("restock = 1", sql);
        }
    }
}
