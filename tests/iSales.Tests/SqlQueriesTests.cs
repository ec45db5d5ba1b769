/*
 * Checks by substring search the SQL text that the report builders of SQLQuries and
 * ALNOVAN_2018_Olap return, with no database involved. Each test passes a store list and a date
 * range, then looks for the store filter, for the dates written as yyyy-MM-dd inside datediff or
 * dateadd, and for fragments that must be gone. The culture test swaps the thread's current
 * culture and puts it back in finally, so other tests keep theirs.
 */
using System;
using System.Globalization;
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
            // Both datediff bounds count whole days and accept zero, so a row dated 5 or 31 March
            // 2024 falls inside the range.
            Assert.Contains("datediff(d,'2024-03-05',date_reg) >=0", sql);
            Assert.Contains("datediff(d,date_reg,'2024-03-31') >=0", sql);
            Assert.Contains("restock = 1", sql);
        }

        [Fact]
        public void Stock_reports_count_every_customer_return_and_the_whole_last_day()
        {
            DateTime from = new DateTime(2024, 3, 5), to = new DateTime(2024, 3, 31);
            foreach (string sql in new[] { SQLQuries.rpt_ton_kho_ngay("1", from, to), SQLQuries.Old_rpt_thong_ke_NXT_ngay("1", from, to), SQLQuries.rpt_thong_ke_NXT_ngay("1", from, to) })
                Assert.DoesNotContain("debtor = 0 and restock = 1", sql);
            string nxt = SQLQuries.rpt_thong_ke_NXT_ngay("1", from, to);
            Assert.DoesNotContain("<= '2024-03-31'", nxt);
            // Ending at "before 1 April" instead of "<= 31 March" keeps rows stamped later on 31
            // March, such as at 18:00.
            Assert.Contains("date_reg < dateadd(d,1,'2024-03-31')", nxt);
            Assert.Contains("c.date_reg < dateadd(d,1,'2024-03-31')", SQLQuries.rpt_xacNhan_hang(from, to, "1"));
        }

        [Fact]
        public void Daily_sales_variant_numbers_lines_by_an_alias_of_its_cte()
        {
            string sql = SQLQuries.PLd_rpt_xuat_kho_ngay("1", new DateTime(2024, 3, 5), new DateTime(2024, 3, 31));
            Assert.Contains("PARTITION BY i.detail_id ORDER BY i.detail_id", sql);
            Assert.DoesNotContain("d.detail_id", sql);
        }

        [Fact]
        public void Credit_books_report_writes_dates_as_iso_under_a_day_first_culture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                string sql = SelroVan.ALNOVAN_2018_Olap.rpt_baocao_congno_sl_sach_tonghop("1", new DateTime(2024, 3, 5), new DateTime(2024, 3, 31));
                Assert.Contains("datediff(d,'2024-03-05',d.date_reg) >= 0", sql);
                Assert.Contains("datediff(d,d.date_reg, '2024-03-31') >= 0", sql);
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }
    }
}
