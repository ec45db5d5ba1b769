/*
 * Checks several statistics report screens by reaching their private members through reflection.
 * Each screen test opens the form as an MDI child in the vi-VN culture, with a fixed period and
 * two checked stores. It then either asks the form's SQL builder for its query or presses F9 with
 * no store checked. Two more tests call static helpers directly: the cost-price valuation of a
 * summary row and the customer debt total text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace iSales.Tests
{
    public class StatisticsScreensTests
    {
        /// <summary>
        /// Matches only non-public members, both instance and static, so a public method or field
        /// is never found by these helpers.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A derived type's lookup does not return a private field declared on its base, so the
        /// direct base is tried next. Null comes back when neither declares the field, which lets
        /// the store check below skip screens without one.
        /// </summary>
        static object Get(object o, string field) { return (o.GetType().GetField(field, Any) ?? o.GetType().BaseType.GetField(field, Any))?.GetValue(o); }

        static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

        /// <summary>
        /// GetStoreIdList is private to frm_bang_ke, so it is looked up on that type and invoked on
        /// the screen.
        /// </summary>
        static string Kho(Form form) { return (string)typeof(BangKe.frm_bang_ke).GetMethod("GetStoreIdList", Any).Invoke(form, null); }

        // What the screen builds for its period and checked stores on F9.
        static object Query(Form form, string method)
        {
            return Call(form, method, ((DateEdit)Get(form, "txt_tungay")).DateTime, ((DateEdit)Get(form, "txt_denngay")).DateTime, Kho(form));
        }

        // Opens the screen as its ribbon handler does (an MDI child, built with false where it takes a bool),
        // in the vi-VN culture, and sets the period 05/03/2024 - 31/03/2024 and the stores 1 and 4.
        static void WithScreen(Type type, Action<Form> test)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("vi-VN");
            using (var parent = new Form { IsMdiContainer = true })
            {
                parent.Show();
                ConstructorInfo ctor = type.GetConstructors()[0];
                // Every constructor parameter is given false, so the first constructor must take
                // only bools or nothing.
                var form = (Form)ctor.Invoke(ctor.GetParameters().Select(p => (object)false).ToArray());
                form.MdiParent = parent;
                form.Show();
                ((DateEdit)Get(form, "txt_tungay")).DateTime = new DateTime(2024, 3, 5);
                ((DateEdit)Get(form, "txt_denngay")).DateTime = new DateTime(2024, 3, 31);
                // Screens without a chkl_cuaHang field keep their own store list.
                if (Get(form, "chkl_cuaHang") is CheckedComboBoxEdit stores)
                {
                    stores.Properties.DataSource = new List<tbl_store> { new tbl_store { store_id = 1, store_name = "CH 1" }, new tbl_store { store_id = 4, store_name = "CH 4" } };
                    stores.Properties.DisplayMember = "store_name";
                    stores.Properties.ValueMember = "store_id";
                    // Checking both entries selects stores 1 and 4, which the query must show as
                    // (1,4).
                    stores.CheckAll();
                }
                // The culture is restored even when an assertion throws; the parent form and its
                // child are disposed afterwards by the using block.
                try { test(form); }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
            }
        }

        /// <summary>
        /// Each row pairs a screen with a column found only in its own query, so a screen returning
        /// another screen's SQL fails.
        /// </summary>
        [Theory]
        [InlineData(typeof(NXT.frm_TKE_TON_KHO), "p1.pro_name")]
        [InlineData(typeof(BaoCaoALNOVAN.frm_bc_main), "gia_von")]
        [InlineData(typeof(BaoCaoBH.SLDaBan.frm_SL_Sach_Da_Ban), "debtAmt")]
        [InlineData(typeof(BaoCaoBH.SLDaBan.frm_SL_Sach_Da_Ban_CT), "note_detail")]
        [InlineData(typeof(BaoCaoBH.CNO_SachBan.frm_SL_Sach_No_Da_Ban), "tbl_cus_stock_paid_detail")]
        [InlineData(typeof(BaoCaoBH.DoanhThu.frm_doanh_thu_Sach_Da_Ban), "StatePay")]
        public void Stock_and_book_statistics_query_the_checked_stores_over_the_period(Type screen, string ownColumn)
        {
            WithScreen(screen, form =>
            {
                string sql = (string)Query(form, "TaoSQL");

                Assert.Contains(ownColumn, sql);
                Assert.Contains("(1,4)", sql);
                // The dates must appear as yyyy-MM-dd even though the vi-VN culture writes them
                // day first.
                Assert.Contains("'2024-03-05'", sql);
                Assert.Contains("'2024-03-31'", sql);
            });
        }

        [Fact]
        public void F9_with_no_store_checked_asks_nothing_and_clears_the_earlier_result()
        {
            WithScreen(typeof(NXT.frm_TKE_TON_KHO), form =>
            {
                var grid = (DevExpress.XtraGrid.GridControl)Get(form, "grid_ds");
                grid.DataSource = new List<rpt_nxt_ngay> { new rpt_nxt_ngay() };
                ((CheckedComboBoxEdit)Get(form, "chkl_cuaHang")).EditValue = "";

                // The click handler is private to frm_bang_ke; the sender is null because the
                // handler is invoked directly.
                typeof(BangKe.frm_bang_ke).GetMethod("btn_xem_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });

                // A cleared grid shows the earlier row was dropped.
                Assert.Null(grid.DataSource);
            });
        }

        [Fact]
        public void Summary_report_values_goods_in_out_and_in_stock_at_the_cost_price()
        {
            var row = new rpt_nxt_ngay { amt_sale = 99000, slg_dk = 2, slg_n = 5, slg_nt = 1, slg_nx = 3, slg_x = 4, slg_xvp = 1, slg_xcn = 2, slg_xt = 1, slg_xch = 1, slg_tc = 3 };

            // At a cost price of 10,000 each amount is a count times the price: 2 opening units
            // give 20,000, 5 received give 50,000, 1 returned gives 10,000 and 7 issued give
            // 70,000.
            var x = (rpt_xnt_ngay_giavon)typeof(BaoCaoALNOVAN.frm_bc_main).GetMethod("GiaVon", Any).Invoke(null, new object[] { row, 10000m });

            Assert.Equal(7, x.slg_x);
            Assert.Equal(70000, x.ttien_x);
            Assert.Equal(20000, x.ttien_dk);
            Assert.Equal(50000, x.ttien_n);
            Assert.Equal(10000, x.ttien_n_tra);
            Assert.Equal(30000, x.ttien_nc);
            Assert.Equal(30000, x.ttien_c);
        }

        [Fact]
        public void Customer_debt_detail_totals_the_stores_counting_a_missing_amount_as_zero()
        {
            var rows = new[]
            {
                new rpt_cong_no_khach_hang { amount_f = 100000, amount = 50000, remain = 150000 },
                new rpt_cong_no_khach_hang { amount = 20000, paid = 20000, remain = 0 }
            };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture gives comma thousands separators in the expected text.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                string text = (string)typeof(BanHang.frm_congno_khachang_chitiet).GetMethod("TongKet", Any).Invoke(null, new object[] { rows });

                // The opening total is 100,000 plus nothing, incurred is 50,000 + 20,000, paid is
                // nothing plus 20,000 and remaining is 150,000 + 0.
                Assert.Equal("Nợ đầu kỳ: 100,000    Phát sinh: 70,000    Đã trả: 20,000    Còn nợ: 150,000", text);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
