/*
 * Opens report listing screens as the main window's ribbon would, presses their view button for
 * fixed dates and stores, and inspects the SQL they send. An EF6 interceptor registered once
 * stands in for SQL Server while a Call is current: opening succeeds without a server,
 * transactions are skipped, and each reader command is recorded with its parameters, then answered
 * by the Call's Reply or refused. Reply builders supply result rows for the cost and master-detail
 * tests. Other tests check the open flags of a screen's two copies and the customer import's
 * rejection of an unknown store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace iSales.Tests
{
    public class ListingScreensTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// DbInterception is global to the AppDomain; the static constructor adds the interceptor
        /// once, and it acts only while Sent.Now has a value.
        /// </summary>
        static ListingScreensTests() { DbInterception.Add(new Sent()); }

        /// <summary>
        /// Open holds the connections this call pretended to open; Sql collects each command's text
        /// plus its parameters.
        /// </summary>
        internal sealed class Call { public HashSet<DbConnection> Open = new HashSet<DbConnection>(); public List<string> Sql = new List<string>(); public Func<DbCommand, DbDataReader> Reply; }

        // No SQL Server here: during a call, opening the connection and its transaction is only announced,
        // and each command is kept and answered by Reply, or refused.
        internal sealed class Sent : DatabaseLogFormatter
        {
            /// <summary>
            /// AsyncLocal keeps the current Call with the flow that set it, so EF work on other
            /// threads or flows is not intercepted.
            /// </summary>
            internal static readonly AsyncLocal<Call> Now = new AsyncLocal<Call>();
            /// <summary>
            /// The log writer discards everything; the class is used only for its interception
            /// overrides.
            /// </summary>
            public Sent() : base(_ => { }) { }
            public override void Opening(DbConnection c, DbConnectionInterceptionContext i)
            {
                if (Now.Value == null) return;
                // The real Open is skipped. OnStateChange is then raised by hand so listeners see
                // Closed→Open as after a real open.
                i.SuppressExecution();
                Now.Value.Open.Add(c);
                typeof(DbConnection).GetMethod("OnStateChange", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(c, new object[] { new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open) });
            }
            public override void StateGetting(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i)
            {
                // The real connection stays closed, so State is reported as Open for connections
                // in the set.
                if (Now.Value?.Open.Contains(c) == true) i.Result = ConnectionState.Open;
            }
            public override void BeginningTransaction(DbConnection c, BeginTransactionInterceptionContext i)
            {
                // Setting Result skips the real BeginTransaction, and EF receives no transaction.
                if (Now.Value != null) i.Result = null;
            }
            public override void ReaderExecuting(DbCommand c, DbCommandInterceptionContext<DbDataReader> i)
            {
                if (Now.Value == null) return;
                // Each parameter adds a line "\nname=value", with dates as yyyy-MM-dd, e.g.
                // "[dbo].[rpt_xuatcuahang]\nfromdate=2024-03-05\ntodate=2024-03-31".
                Now.Value.Sql.Add(c.CommandText + string.Concat(c.Parameters.Cast<DbParameter>()
                    .Select(p => $"\n{p.ParameterName}={(p.Value is DateTime d ? d.ToString("yyyy-MM-dd") : p.Value)}")));
                // The command is recorded before it is refused, so its SQL is checked even when
                // the screen's loading then fails.
                if (Now.Value.Reply == null) throw new NotSupportedException("no server");
                i.Result = Now.Value.Reply(c);
            }
        }

        // The flag the ribbon sets for a copy: the listing's, or the statistics copy's (spelled as frm_main spells it).
        static FieldInfo Flag(Type t, bool tke)
        {
            // GetField without flags finds public fields only; ?? takes whichever spelling the
            // type declares.
            return tke ? t.GetField("Rpt_Opened") ?? t.GetField("rpt_Opened") : t.GetField("isopened") ?? t.GetField("isOpened");
        }

        /// <summary>
        /// Fields are looked up on BangKe.frm_bang_ke, so every form passed in must be of that type
        /// or derive from it.
        /// </summary>
        static T Get<T>(Form frm, string name) { return (T)typeof(BangKe.frm_bang_ke).GetField(name, Any).GetValue(frm); }

        // Opens the screen as the ribbon does (a child of the main window, its flag set) and checks that the
        // filter panel and the grid are drawn.
        static Form Open(Form main, string type, bool? tke)
        {
            Type t = typeof(uulti).Assembly.GetType(type, true);
            // With tke null the parameterless constructor is used; otherwise the constructor
            // taking one bool.
            var frm = (Form)Activator.CreateInstance(t, tke == null ? new object[0] : new object[] { tke.Value });
            frm.MdiParent = main;
            Flag(t, tke == true).SetValue(null, true);
            // Its deferred setup would ask the server for the store list: the tests check the stores themselves.
            Get<System.Windows.Forms.Timer>(frm, "timer1").Enabled = false;
            frm.Show();
            // The filter panel is the drop-down of popupContainerEdit1.
            var filter = Get<PopupContainerEdit>(frm, "popupContainerEdit1");
            // Showing the popup lays out the filter controls, so their sizes can be checked.
            filter.ShowPopup();
            Application.DoEvents();
            foreach (var name in new[] { "popupContainerEdit1", "layoutControl1", "chkl_cuaHang", "grid_ds" })
            {
                var c = Get<Control>(frm, name);
                // The message names the screen and control that failed.
                Assert.True(c.Visible && c.Width > 0 && c.Height > 0, type + "." + name);
            }
            filter.ClosePopup();
            return frm;
        }

        // F9 for 5 to 31 March 2024 and the stores 41 and 42.
        static Call Xem(Form frm, Func<DbCommand, DbDataReader> reply = null)
        {
            Get<DateEdit>(frm, "txt_tungay").DateTime = new DateTime(2024, 3, 5);
            Get<DateEdit>(frm, "txt_denngay").DateTime = new DateTime(2024, 3, 31);
            // Both stores are checked through the edit value as the text "41; 42".
            Get<CheckedComboBoxEdit>(frm, "chkl_cuaHang").EditValue = "41; 42";
            // Set only around the click; finally clears it, so later EF use on this flow reaches
            // the real provider.
            var call = Sent.Now.Value = new Call { Reply = reply };
            try { typeof(BangKe.frm_bang_ke).GetMethod("btn_xem_Click", Any).Invoke(frm, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException) { }
            finally { Sent.Now.Value = null; }
            return call;
        }

        static object[] S(string type, bool? tke, params string[] sent) => new object[] { type, tke, sent };

        /// <summary>
        /// Each fragment must appear in the first command sent. Procedure screens send the dates as
        /// parameters, inline-SQL screens write them as literals next to "in (41,42)", and LINQ
        /// screens send p__linq__ parameters.
        /// </summary>
        public static IEnumerable<object[]> Screens() => new[]
        {
            S("iSales.XuatCH.frm_Bke_XuatHang", null, "[dbo].[rpt_xuatcuahang]\nfromdate=2024-03-05\ntodate=2024-03-31"),
            S("iSales.XuatTra.frm_Bke_XuatTraHang", null, "[dbo].[rpt_xuatTraCuaHang]\nfromdate=2024-03-05\ntodate=2024-03-31"),
            S("iSales.NhapHang.frm_Bke_NhapHang", false, "[dbo].[rpt_nhapkho_vat_ngay]\ntu_ngay=2024-03-05\nden_ngay=2024-03-31"),
            S("iSales.NhapHang.frm_BKE_NhapHang_HH", false, "[dbo].[rpt_nhapkho_ngay]\ntu_ngay=2024-03-05\nden_ngay=2024-03-31"),
            S("iSales.BanHang.frm_Bke_BanHang", false, "i.store_id in (41,42)", "datediff(d,'2024-03-05',date_reg) >=0", "datediff(d,date_reg,'2024-03-31') >=0", "restock = 0 --phieu ban hang"),
            S("iSales.BanHang.frm_BKE_BanHang_HH", false, "where restock  = 0", "datediff(d,'2024-03-05',date_reg) >=0", "datediff(d,date_reg,'2024-03-31') >=0 and s.store_id in (41,42)"),
            S("iSales.CongNo.frm_bang_ke_thutien", null, "[dbo].[tbl_stock_paid_detail]", "[from_store_id] IN (41, 42)", "[to_store_id] IN (41, 42)",
                "(DATEDIFF (day, @p__linq__0, [Filter1].[date_reg])) >= 0", "(DATEDIFF (day, [Filter1].[date_reg], @p__linq__1)) >= 0", "\np__linq__0=2024-03-05\np__linq__1=2024-03-31"),
            S("iSales.BanHang.frm_bang_ke_thu_tien", null, "d.date_reg >= '2024-03-05'", "datediff(day, d.date_reg, '2024-03-31') >= 0", "d.store_id IN (41,42)"),
            S("iSales.NhapHang.frm_bang_ke_tra_tien", null, "[dbo].[tbl_prov_stock_paid_detail]", "[store_id] IN (41, 42)",
                "(DATEDIFF (day, @p__linq__0, [Filter1].[date_reg])) >= 0", "(DATEDIFF (day, [Filter1].[date_reg], @p__linq__1)) >= 0", "\np__linq__0=2024-03-05\np__linq__1=2024-03-31"),
            S("iSales.NXT.frm_Bke_NXT_CT", null, "date_reg < '2024-03-05'", "date_reg < dateadd(d,1,'2024-03-31')", "e.store_id in (41,42)"),
            S("iSales.CongNo.frm_Bke_Congno", null, "datediff(d, c.date_reg, '2024-03-05') > 0", "datediff(d, p.date_reg, '2024-03-31') >= 0",
                "where (from_store_id in (41,42) or to_store_id in (41,42))"),
        };

        [Theory, MemberData(nameof(Screens))]
        public void Listing_sends_its_query_for_the_dates_and_the_checked_stores(string type, bool? tke, string[] sent)
        {
            using (var main = new Form { IsMdiContainer = true, Width = 1100, Height = 700 })
            {
                main.Show();
                var frm = Open(main, type, tke);
                // Only the first recorded command is checked.
                string sql = Xem(frm).Sql.FirstOrDefault();
                Assert.NotNull(sql);
                foreach (var s in sent) Assert.Contains(s, sql);
                frm.Close();
            }
        }

        // The rows of a result class, with the values given and a new Id; every other column null.
        static DbDataReader Rows(Type result, params object[] rows)
        {
            var table = new DataTable();
            // DataTable columns cannot be Nullable<T>, so the underlying type is used.
            foreach (var p in result.GetProperties()) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var r in rows)
            {
                var row = table.Rows.Add();
                // Assumes the result class has an Id property; any other property not given stays
                // null.
                row["Id"] = Guid.NewGuid();
                // Values are copied by property name from the anonymous objects.
                foreach (var p in r.GetType().GetProperties()) row[p.Name] = p.GetValue(r);
            }
            return table.CreateDataReader();
        }

        [Fact]
        public void Summary_report_takes_the_cost_price_of_the_end_dates_month_and_not_the_sale_price()
        {
            using (var main = new Form { IsMdiContainer = true, Width = 1100, Height = 700 })
            {
                main.Show();
                // Opened directly rather than through Open, with its timer disabled the same way
                // before Show.
                var frm = new BaoCaoALNOVAN.frm_bc_main { MdiParent = main };
                Get<System.Windows.Forms.Timer>(frm, "timer1").Enabled = false;
                frm.Show();
                var call = Xem(frm, c =>
                {
                    var table = new DataTable();
                    // The report's row (sale price 10,000), then the costing record of March 2024 (cost 6,500 for product 7).
                    if (c.CommandText.Contains("gia_von"))
                    {
                        foreach (var p in typeof(rpt_nxt_ngay).GetProperties()) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                        // Value-type columns start at their default rather than null; the row
                        // values are then set.
                        var row = table.Rows.Add(table.Columns.Cast<DataColumn>().Select(d => d.DataType.IsValueType ? Activator.CreateInstance(d.DataType) : null).ToArray());
                        row["pro_id"] = 7; row["store_id"] = 41; row["amt_sale"] = 10000m; row["slg_x"] = 2m; row["slg_tc"] = 3m;
                    }
                    else if (c.CommandText.Contains("COUNT(1)")) { table.Columns.Add("C1", typeof(int)); table.Rows.Add(1); }
                    else
                    {
                        // Values known by column name. The costing record is product 7, dated 1
                        // March 2024, cost 6,500; any other column is null.
                        var known = new Dictionary<string, object> { ["cost_id"] = 5, ["pro_id"] = 7, ["Id"] = Guid.NewGuid(), ["date_reg"] = new DateTime(2024, 3, 1), ["amount"] = 6500m, ["C1"] = 1m };
                        // Column names come from the "AS [name]" aliases before FROM, so the
                        // reader's columns match the generated SELECT.
                        var cols = System.Text.RegularExpressions.Regex.Matches(c.CommandText.Substring(0, c.CommandText.IndexOf("FROM")), @"AS \[(\w+)\]").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToList();
                        foreach (var n in cols) table.Columns.Add(n, known.TryGetValue(n, out var v) ? v.GetType() : typeof(string));
                        table.Rows.Add(cols.Select(n => known.TryGetValue(n, out var v) ? v : DBNull.Value).ToArray());
                    }
                    return table.CreateDataReader();
                });
                var x = (rpt_xnt_ngay_giavon)((IList)Get<DevExpress.XtraGrid.GridControl>(frm, "grid_ds").DataSource)[0];

                // The cost query is parameterised by the end date's month (3) and year (2024).
                Assert.Contains(call.Sql, q => q.Contains("FROM [dbo].[tbl_sale_cost]") && q.EndsWith("\np__linq__0=3\np__linq__1=2024"));
                Assert.Equal(6500m, x.giavon);
                // ttien_x is cost 6,500 × slg_x 2 = 13,000, not the sale amount of 10,000.
                Assert.Equal(13000m, x.ttien_x);
                frm.Close();
            }
        }

        [Fact]
        public void Procedure_rows_are_kept_for_the_checked_stores_and_a_voucher_shows_its_own_lines()
        {
            using (var main = new Form { IsMdiContainer = true, Width = 1100, Height = 700 })
            {
                main.Show();
                var frm = Open(main, "iSales.NhapHang.frm_Bke_NhapHang", false);
                // The query containing "vat" gets three vouchers, one of them in store 60; any
                // other query gets lines for vouchers 1 and 2.
                var call = Xem(frm, c => c.CommandText.Contains("vat")
                    ? Rows(typeof(rpt_nhapkho_vat_ngay_Result), new { inward_id = 1, store_id = 41 }, new { inward_id = 2, store_id = 60 }, new { inward_id = 3, store_id = 42 })
                    : Rows(typeof(rpt_nhapkho_ngay_Result), new { inward_id = 1, pro_name = "A" }, new { inward_id = 2, pro_name = "B" }, new { inward_id = 1, pro_name = "C" }));

                // Two commands: the voucher list and the lines.
                Assert.Equal(2, call.Sql.Count);
                var shown = (IList)Get<DevExpress.XtraGrid.GridControl>(frm, "grid_ds").DataSource;
                // Store 60 is not checked, so voucher 2 is dropped.
                Assert.Equal(new[] { 1, 3 }, shown.Cast<rpt_nhapkho_vat_ngay_Result>().Select(r => r.inward_id));
                var lines = Get<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridView_ct");
                // The detail view shows only the lines of voucher 1 (A and C); B belongs to
                // voucher 2.
                Assert.Equal(new object[] { "A", "C" }, Enumerable.Range(0, lines.RowCount).Select(i => lines.GetRowCellValue(i, "pro_name")));
                frm.Close();
            }
        }

        [Theory]
        [InlineData("iSales.NhapHang.frm_Bke_NhapHang")]
        [InlineData("iSales.NhapHang.frm_BKE_NhapHang_HH")]
        [InlineData("iSales.BanHang.frm_Bke_BanHang")]
        [InlineData("iSales.BanHang.frm_BKE_BanHang_HH")]
        public void Statistics_and_listing_copies_are_open_together_and_each_clears_its_own_flag(string type)
        {
            Type t = typeof(uulti).Assembly.GetType(type, true);
            using (var main = new Form { IsMdiContainer = true, Width = 1100, Height = 700 })
            {
                main.Show();
                var listing = Open(main, type, false);
                // Both copies are open at once, each constructed with its own bool.
                var statistics = Open(main, type, true);
                Assert.StartsWith("Bảng kê", listing.Text);
                Assert.StartsWith("Thống kê", statistics.Text);
                statistics.Close();
                // Closing the statistics copy clears only its own flag; the listing flag stays set
                // until the listing closes.
                Assert.False((bool)Flag(t, true).GetValue(null));
                Assert.True((bool)Flag(t, false).GetValue(null));
                listing.Close();
                Assert.False((bool)Flag(t, false).GetValue(null));
            }
        }

        [Fact]
        public void Customer_import_rejects_a_row_whose_store_is_unknown()
        {
            var rows = new DataTable();
            for (int i = 0; i < 12; i++) rows.Columns.Add("c" + i);
            rows.Columns.Add("DevNum");
            // One customer row whose store name matches no store; DevNum 3 is the row number the
            // import reports.
            rows.Rows.Add("KH01", "Khách", "", "", "", "", "", "0", "Nhóm", "Không có", "", "Khu", "3");
            var import = new ImportContext();
            int error = 0;
            iSales_Entities db = uulti.iSalesUpdate();
            // The server knows one employee, group and location, no customer KH01 and no store of that name.
            SalesScreensTests.Db(() => import.SaveData(ref db, DefColumns.Customer, ref error, rows),
                new tbl_employee { emp_id = 1 }, new tbl_group_customer { grp_cus_id = 1, grp_cus_name = "Nhóm" }, new tbl_CusLocation { localID = 1, localName = "Khu" });

            Assert.Equal(1, error);
            // NumberError takes the row number from DevNum, not from the row's position in the
            // table.
            Assert.Equal(new[] { 3 }, import.NumberError);
            Assert.Equal(new[] { "Dòng 3, cửa hàng không tồn tại!" }, import.SomeError);
        }
    }
}
