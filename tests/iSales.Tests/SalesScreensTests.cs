/*
 * Tests the totals, discounts and line handling of the sales, debt, dispatch and return screens.
 * xUnit creates a new instance for each test, so each test gets its own MDI container, and Dispose
 * closes it. Open shares one list of lines between the screen's model field and its grid, so an
 * edit made through the GridView lands on the very objects the asserts read. Db answers the
 * screens' queries with given entities through the ListingScreensTests.Sent hook and returns the
 * SQL they sent. Get and Call reach private fields and handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace iSales.Tests
{
    /// <summary>
    /// The sales, debt-collection, dispatch and customer-return screens, opened as their callers open them. Their
    /// catalogue timers are left unrun (no SQL Server here); the rules are driven through the screens' own handlers.
    /// </summary>
    public class SalesScreensTests : IDisposable
    {
        /// <summary>
        /// Covers public and private instance members for Get and Call.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Form main = new Form { IsMdiContainer = true };

        public SalesScreensTests() { main.Show(); }

        public void Dispose() { main.Close(); }

        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

        static TextEdit Text(Form f, string name) { return (TextEdit)Get(f, name); }

        /// <summary>Shows the screen as an MDI child (raising its open flag, as frm_main does) over the given lines, as its Init binds them.</summary>
        T Open<T>(T f, List<PhieuXuatKho_CT> lines) where T : Form
        {
            // GetField(name) finds public static fields, so SetValue gets a null target. The ?.
            // skips screens that have no isOpened field.
            f.GetType().GetField("isOpened")?.SetValue(null, true);
            f.MdiParent = main;
            f.Show();
            // Confirms the screen is shown and its grid has a window handle before the lines are
            // bound.
            Assert.True(f.Visible && ((Control)Get(f, "grid_ds")).IsHandleCreated);
            // model and DataSource get the same list instance, so edits in the grid and the
            // handlers' reads of model work on the same line objects.
            f.GetType().GetField("model", Any).SetValue(f, lines);
            ((DevExpress.XtraGrid.GridControl)Get(f, "grid_ds")).DataSource = lines;
            return f;
        }

        /// <summary>
        /// Runs the call with no server: each query is answered with the given entities of the table it reads (its
        /// selected columns, or all of them for the program's own SQL), and a count with their number. Returns the queries.
        /// </summary>
        internal static List<string> Db(Action call, params object[] rows)
        {
            // Forces ListingScreensTests' static constructor to run first, because Db can be
            // called before any test of that class has touched its Sent hook.
            RuntimeHelpers.RunClassConstructor(typeof(ListingScreensTests).TypeHandle);
            // Sent.Now.Value holds the Call whose Reply answers each command. Its Sql list
            // collects the command texts that are returned at the end.
            var now = ListingScreensTests.Sent.Now.Value = new ListingScreensTests.Call { Reply = c =>
            {
                // all is the alias letter when the program's own SQL selects "x.*". For example,
                // "SELECT p.* FROM tbl_product p" gives "p".
                string sql = c.CommandText, all = Regex.Match(sql, @"SELECT (?:DISTINCT )?(\w)\.\*").Groups[1].Value;
                // With an alias, the table is the tbl_ name followed by that alias. Otherwise it
                // is the first FROM table, as in EF's "FROM [dbo].[tbl_exward] AS [Extent1]". The
                // type name is matched without regard to case.
                var type = typeof(tbl_product).Assembly.GetType("BUSLayer." + Regex.Match(sql, all != "" ? @"(tbl_\w+) " + all + @"\b" : @"(?i)FROM \[?(?:dbo\]\.\[)?(tbl_\w+)").Groups[1].Value, true);
                var mine = rows.Where(r => r.GetType() == type).ToList();
                var table = new DataTable();
                // A COUNT(1) query is answered with one int row holding the number of matching
                // entities.
                if (sql.Contains("COUNT(1)")) { table.Columns.Add("C1", typeof(int)); table.Rows.Add(mine.Count); return table.CreateDataReader(); }
                // The selected columns are the "AS [name]" aliases before FROM, as in EF's SQL.
                // The "x.*" case has none, so every property is used instead.
                var names = Regex.Matches(sql.Substring(0, sql.IndexOf("FROM", StringComparison.OrdinalIgnoreCase)), @"AS \[(\w+)\]").Cast<Match>().Select(m => type.GetProperty(m.Groups[1].Value)).ToList();
                var props = names.Count > 0 ? names : type.GetProperties().ToList();
                // DataTable columns cannot be Nullable<T>, so the underlying type is used, and a
                // null value becomes DBNull.
                foreach (var p in props) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                foreach (var r in mine) table.Rows.Add(props.Select(p => p.GetValue(r) ?? DBNull.Value).ToArray());
                return table.CreateDataReader();
            } };
            // The hook is cleared even when the call throws, so a later test does not inherit this
            // reply.
            try { call(); } finally { ListingScreensTests.Sent.Now.Value = null; }
            return now.Sql;
        }

        [Fact]
        public void Sale_line_is_quantity_times_price_less_its_discount_and_the_change_is_paid_less_the_total()
        {
            // 3 × 50000 = 150000. A 10% discount is 15000, which leaves 135000.
            var line = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 50000m, per_discount = 10m, val_discount = 0 };
            var f = Open(new iSales.BanHang.frm_banhang(0), new List<PhieuXuatKho_CT> { line, new PhieuXuatKho_CT { detail_id = 0 } });
            ((GridView)Get(f, "gridView_ds")).SetRowCellValue(0, "amount", 3m);
            Assert.Equal(new decimal?[] { 150000m, 15000m, 135000m }, new[] { line.thanhtien, line.val_discount, line.moneys });

            // The slip discount of 5000 comes off 135000, giving a total of 130000.
            Text(f, "txt_giamgia").EditValue = 5000m;
            Call(f, "timer_tinhtong_Tick", null, EventArgs.Empty);
            Assert.Equal(new object[] { 135000m, 130000m }, new[] { Text(f, "txt_ttien").EditValue, Text(f, "txt_tongcong").EditValue });
            Text(f, "txt_khaschtra").EditValue = 200000m;
            Call(f, "txt_khaschtra_Leave", null, EventArgs.Empty);
            // 200000 paid less the 130000 total gives 70000 change.
            Assert.Equal(70000m, Text(f, "txt_tirnthoi").EditValue);
            f.Close();
            Assert.False(iSales.BanHang.frm_banhang.isOpened);
        }

        [Fact]
        public void Debt_payment_collects_what_is_paid_on_the_lines_less_the_discount()
        {
            var culture = CultureInfo.CurrentCulture;
            // en-US fixes how "10" is parsed and how ShowMoney formats amounts, whatever the
            // machine's culture.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var f = Open(new iSales.BanHang.frm_thuno_khach_hang(0), new List<PhieuXuatKho_CT> {
                    new PhieuXuatKho_CT { detail_id = 1, gia_von = 600000m, val_discount = 0 },
                    new PhieuXuatKho_CT { detail_id = 2, gia_von = 300000m, val_discount = 0 },
                    new PhieuXuatKho_CT { detail_id = 0, gia_von = 999m, val_discount = 0 } });
                Text(f, "txt_perDis").Text = "10";
                Call(f, "txt_perDis_Leave", null, EventArgs.Empty);
                Call(f, "timer_tinhtong_Tick", null, EventArgs.Empty);
                Assert.Equal(new[] { "90000", "900000", "810000" }.Select(m => m.ShowMoney()), new[] { "txt_giamgia", "txt_ttien", "txt_tongcong" }.Select(n => Text(f, n).Text));
                f.Close();
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void Dispatch_line_takes_the_store_discount_percent_or_amount_and_the_slip_totals_its_lines()
        {
            // Line a: 4 × 20000 = 80000, and 5% of that is 4000, leaving 76000. Line b: a 20000
            // discount amount on 100000 is back-computed as 20%, leaving 80000.
            var a = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 20000m, per_discount = 5m };
            var b = new PhieuXuatKho_CT { detail_id = 2, pro_id = 6, gia_vat = 10000m, amount = 10m, thanhtien = 100000m, per_discount = 0m };
            var f = Open(new iSales.XuatCH.frm_xuathang(0, false), new List<PhieuXuatKho_CT> { a, b });
            ((GridLookUpEdit)Get(f, "cmb_chGiao")).EditValue = 1;
            ((GridLookUpEdit)Get(f, "cmb_chNhan")).EditValue = 4;
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "amount", 4m);
            view.SetRowCellValue(1, "val_discount", 20000m);
            Assert.Equal(new decimal?[] { 80000m, 4000m, 76000m, 20m, 80000m }, new[] { a.thanhtien, a.val_discount, a.moneys, b.per_discount, b.moneys });
            // TongTien sums the line amounts: 76000 + 80000 = 156000.
            Assert.Equal(156000m, Call(f, "TongTien"));
            f.Close();
            Assert.False(iSales.XuatCH.frm_xuathang.isOpened);
        }

        [Fact]
        public void Dispatch_takes_a_discount_amount_on_a_line_without_quantity_and_deletes_the_selected_line()
        {
            var a = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 20000m, amount = 2m, thanhtien = 40000m, per_discount = 0m };
            // Line b has no quantity, so its value is 0.
            var b = new PhieuXuatKho_CT { detail_id = 2, pro_id = 5, gia_vat = 20000m, amount = 0m, thanhtien = 0m, per_discount = 5m };
            var f = Open(new iSales.XuatCH.frm_xuathang(0, false), new List<PhieuXuatKho_CT> { a, b, new PhieuXuatKho_CT { detail_id = 0 } });
            ((GridLookUpEdit)Get(f, "cmb_chGiao")).EditValue = 1;
            ((GridLookUpEdit)Get(f, "cmb_chNhan")).EditValue = 4;
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(1, "val_discount", 5000m);
            // The typed amount is kept and the percent stays at 5, since a 0 value cannot yield a
            // percent.
            Assert.Equal(new decimal?[] { 5000m, 5m }, new[] { b.val_discount, b.per_discount });
            view.ClearSelection();
            view.SelectRow(1);
            // Delete removes only the selected line b, leaving a and the empty row.
            Call(f, "grid_ds_KeyDown", null, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { a }, ((List<PhieuXuatKho_CT>)Get(f, "model")).Where(x => x.detail_id > 0));
            f.Close();
        }

        [Fact]
        public void Return_reduces_what_the_customer_owes_by_the_value_of_the_goods_returned()
        {
            var f = Open(new iSales.KhachTraHang.frm_khachTrahang(0), new List<PhieuXuatKho_CT> { new PhieuXuatKho_CT { detail_id = 0 } });
            // dshangHoa is the product list the line lookup uses. It supplies the price of 45000
            // for product 5.
            f.GetType().GetField("dshangHoa", Any).SetValue(f, new List<tbl_product> { new tbl_product { pro_id = 5, unit_id = 2, size_id = 1, val_per = 45000m } });
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "pro_id", 5);
            view.SetRowCellValue(0, "amount", 2m);
            Text(f, "txt_giamgia").EditValue = 10000m;
            Text(f, "txt_khaschtra").EditValue = 500000m;
            Call(f, "timer_tinhtong_Tick", null, EventArgs.Empty);
            // 2 × 45000 = 90000. Less the 10000 discount that leaves 80000, and 500000 less 80000
            // gives 420000.
            Assert.Equal(new object[] { 90000m, 80000m, 420000m }, new[] { "txt_ttien", "txt_tongcong", "txt_tirnthoi" }.Select(n => Text(f, n).EditValue));
            // After the empty row gets its product, the model grows to two lines.
            Assert.Equal(2, ((List<PhieuXuatKho_CT>)Get(f, "model")).Count);
            f.Close();
            Assert.False(iSales.KhachTraHang.frm_khachTrahang.isOpened);
        }

        [Fact]
        public void Dispatch_slip_print_form_frees_its_report_when_it_closes()
        {
            var f = new iSales.XuatCH.frm_rpt_xuat_CH_k80(7001, true) { MdiParent = main };
            ((Timer)Get(f, "timer1")).Enabled = false;
            f.Show();
            Call(f, "InitReport");
            bool freed = false;
            ((System.ComponentModel.Component)Get(f, "rpt_xuat_cuahang")).Disposed += (s, e) => freed = true;
            f.Close();
            Assert.True(freed);
        }

        [Fact]
        public void Scanned_gifts_go_on_the_products_gift_line_and_sales_on_its_sold_line()
        {
            // The gift line of product 7 is marked _select and already holds 1 gift.
            var gift = new PhieuXuatKho_CT { detail_id = 7, pro_id = 7, gia_vat = 10000m, _select = true, gifamt = 1m, thanhtien = 0m, per_discount = 0m, val_discount = 0m };
            var model = new List<PhieuXuatKho_CT> { gift, new PhieuXuatKho_CT { detail_id = 0 } };
            var f = Open(new iSales.BanHang.frm_banhang(0), model);
            var product = new tbl_product { pro_id = 7, unit_id = 1, size_id = 1, val_per = 10000m, barcode = "8930007" };
            // The product is scanned twice with quantity 2, first as a sale and then as a gift. Db
            // answers each barcode lookup with the product.
            foreach (var asGift in new[] { false, true })
            {
                ((CheckEdit)Get(f, "chk_gif")).Checked = asGift;
                Text(f, "txt_soLuong").Text = "2";
                Text(f, "txt_mavach").Text = product.barcode;
                Db(() => Call(f, "txt_mavach_KeyDown", null, new KeyEventArgs(Keys.Enter)), product);
            }
            var sold = model.Single(x => x.pro_id == 7 && !x._select);
            // The gift line gets 1 + 2 = 3 gifts and keeps amount and value at 0. A new sold line
            // gets 2 × 10000 = 20000.
            Assert.Equal(new decimal?[] { 0m, 3m, 0m, 2m, 20000m }, new decimal?[] { gift.amount, gift.gifamt, gift.thanhtien, sold.amount, sold.thanhtien });
            // A discount typed on the gift line, which is worth 0, leaves its percent at 0.
            ((GridView)Get(f, "gridView_ds")).SetRowCellValue(model.IndexOf(gift), "val_discount", 0m);
            Assert.Equal(0m, gift.per_discount);
            // Delete on the sold line removes that line, not the gift line of the same product.
            var view = (GridView)Get(f, "gridView_ds");
            view.ClearSelection();
            view.SelectRow(model.IndexOf(sold));
            Call(f, "grid_ds_KeyDown", null, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { gift }, model.Where(x => x.detail_id > 0));
            f.Close();
        }

        [Fact]
        public void Reopened_sale_without_debtor_flag_or_gift_and_office_quantities_shows_its_lines()
        {
            var f = Open(new iSales.BanHang.frm_banhang(5), new List<PhieuXuatKho_CT>());
            // Reopens slip 5. The slip, its detail line and the product answer the queries
            // XemPhieu sends.
            Db(() => Call(f, "XemPhieu", 5),
                new tbl_exward { exward_id = 5, order_num = "X-CH01-250100000001", date_reg = new DateTime(2025, 1, 6), per_dis = 0m },
                new tbl_exward_detail { detail_id = 1, exward_id = 5, pro_id = 7, amount = 2m, total = 10000m, val_discount = 0m },
                new tbl_product { pro_id = 7, size_id = 1 });
            var line = Assert.Single((List<PhieuXuatKho_CT>)Get(f, "model"));
            // Gift, office and select values missing from the database come out as 0 and false.
            // The line is worth 2 × 10000 = 20000.
            Assert.Equal(new object[] { 2m, 0m, false, 0m, 20000m }, new object[] { line.amount, line.gifamt, line._select, line.officeAmt, line.moneys });
            // The slip's debtor flag is not set, so the debt-print button stays hidden.
            Assert.False(((Control)Get(f, "btn_inphieuNo")).Visible);
            f.Close();
        }

        [Fact]
        public void Debt_receipt_of_one_line_is_updated_and_a_failed_lock_write_reaches_the_caller()
        {
            var f = Open(new iSales.BanHang.frm_thuno_khach_hang(0), new List<PhieuXuatKho_CT>());
            var rows = new object[] {
                new tbl_customers { cus_id = 3, cus_code = "KH01" },
                new tbl_exward { exward_id = 5, cus_id = 3, date_reg = new DateTime(2025, 1, 6), per_dis = 0m, moneys = 20000m, debtor = true, debtLocked = false },
                new tbl_exward_detail { detail_id = 1, exward_id = 5, pro_id = 7, amount = 2m, total = 10000m, val_discount = 0m },
                new tbl_product { pro_id = 7 },
                new tbl_cus_stock_paid_detail { exwardID = 5, pro_id = 7, cus_id = 3, paid = 20000m, amount = 2m } };
            var customer = (GridLookUpEdit)Get(f, "cmb_tenKH");
            Db(() =>
            {
                // Setting the customer and then the debt slip runs their change handlers. Their
                // queries are answered from rows inside Db.
                customer.Properties.DataSource = rows.Take(1).ToList();
                customer.Properties.ValueMember = "cus_id";
                customer.EditValue = 3;
                ((GridLookUpEdit)Get(f, "cmb_debt")).EditValue = 5;
            }, rows);
            Assert.Single((List<PhieuXuatKho_CT>)Get(f, "model"));
            // Updating the opened receipt goes on to the database (none here), and so does its lock, whose failure is not dropped.
            Assert.Throws<TargetInvocationException>(() => Call(f, "CapNhatDL"));
            // Even with Db answering queries, the lock write of KhoaCT_No fails. ThrowsAny accepts
            // any exception type.
            Assert.ThrowsAny<Exception>(() => Db(() => Call(f, "KhoaCT_No", 5), rows));
            f.Close();
        }
    }
}
