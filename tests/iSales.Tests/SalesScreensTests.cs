using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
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
            f.GetType().GetField("isOpened")?.SetValue(null, true);
            f.MdiParent = main;
            f.Show();
            Assert.True(f.Visible && ((Control)Get(f, "grid_ds")).IsHandleCreated);
            f.GetType().GetField("model", Any).SetValue(f, lines);
            ((DevExpress.XtraGrid.GridControl)Get(f, "grid_ds")).DataSource = lines;
            return f;
        }

        [Fact]
        public void Sale_line_is_quantity_times_price_less_its_discount_and_the_change_is_paid_less_the_total()
        {
            var line = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 50000m, per_discount = 10m, val_discount = 0 };
            var f = Open(new iSales.BanHang.frm_banhang(0), new List<PhieuXuatKho_CT> { line, new PhieuXuatKho_CT { detail_id = 0 } });
            ((GridView)Get(f, "gridView_ds")).SetRowCellValue(0, "amount", 3m);
            Assert.Equal(new decimal?[] { 150000m, 15000m, 135000m }, new[] { line.thanhtien, line.val_discount, line.moneys });

            Text(f, "txt_giamgia").EditValue = 5000m;
            Call(f, "timer_tinhtong_Tick", null, EventArgs.Empty);
            Assert.Equal(new object[] { 135000m, 130000m }, new[] { Text(f, "txt_ttien").EditValue, Text(f, "txt_tongcong").EditValue });
            Text(f, "txt_khaschtra").EditValue = 200000m;
            Call(f, "txt_khaschtra_Leave", null, EventArgs.Empty);
            Assert.Equal(70000m, Text(f, "txt_tirnthoi").EditValue);
            f.Close();
            Assert.False(iSales.BanHang.frm_banhang.isOpened);
        }

        [Fact]
        public void Debt_payment_collects_what_is_paid_on_the_lines_less_the_discount()
        {
            var culture = CultureInfo.CurrentCulture;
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
            var a = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 20000m, per_discount = 5m };
            var b = new PhieuXuatKho_CT { detail_id = 2, pro_id = 6, gia_vat = 10000m, amount = 10m, thanhtien = 100000m, per_discount = 0m };
            var f = Open(new iSales.XuatCH.frm_xuathang(0, false), new List<PhieuXuatKho_CT> { a, b });
            ((GridLookUpEdit)Get(f, "cmb_chGiao")).EditValue = 1;
            ((GridLookUpEdit)Get(f, "cmb_chNhan")).EditValue = 4;
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "amount", 4m);
            view.SetRowCellValue(1, "val_discount", 20000m);
            Assert.Equal(new decimal?[] { 80000m, 4000m, 76000m, 20m, 80000m }, new[] { a.thanhtien, a.val_discount, a.moneys, b.per_discount, b.moneys });
            Assert.Equal(156000m, Call(f, "TongTien"));
            f.Close();
            Assert.False(iSales.XuatCH.frm_xuathang.isOpened);
        }

        [Fact]
        public void Dispatch_takes_a_discount_amount_on_a_line_without_quantity_and_deletes_the_selected_line()
        {
            var a = new PhieuXuatKho_CT { detail_id = 1, pro_id = 5, gia_vat = 20000m, amount = 2m, thanhtien = 40000m, per_discount = 0m };
            var b = new PhieuXuatKho_CT { detail_id = 2, pro_id = 5, gia_vat = 20000m, amount = 0m, thanhtien = 0m, per_discount = 5m };
            var f = Open(new iSales.XuatCH.frm_xuathang(0, false), new List<PhieuXuatKho_CT> { a, b, new PhieuXuatKho_CT { detail_id = 0 } });
            ((GridLookUpEdit)Get(f, "cmb_chGiao")).EditValue = 1;
            ((GridLookUpEdit)Get(f, "cmb_chNhan")).EditValue = 4;
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(1, "val_discount", 5000m);
            Assert.Equal(new decimal?[] { 5000m, 5m }, new[] { b.val_discount, b.per_discount });
            view.ClearSelection();
            view.SelectRow(1);
            Call(f, "grid_ds_KeyDown", null, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { a }, ((List<PhieuXuatKho_CT>)Get(f, "model")).Where(x => x.detail_id > 0));
            f.Close();
        }

        [Fact]
        public void Return_reduces_what_the_customer_owes_by_the_value_of_the_goods_returned()
        {
            var f = Open(new iSales.KhachTraHang.frm_khachTrahang(0), new List<PhieuXuatKho_CT> { new PhieuXuatKho_CT { detail_id = 0 } });
            f.GetType().GetField("dshangHoa", Any).SetValue(f, new List<tbl_product> { new tbl_product { pro_id = 5, unit_id = 2, size_id = 1, val_per = 45000m } });
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "pro_id", 5);
            view.SetRowCellValue(0, "amount", 2m);
            Text(f, "txt_giamgia").EditValue = 10000m;
            Text(f, "txt_khaschtra").EditValue = 500000m;
            Call(f, "timer_tinhtong_Tick", null, EventArgs.Empty);
            Assert.Equal(new object[] { 90000m, 80000m, 420000m }, new[] { "txt_ttien", "txt_tongcong", "txt_tirnthoi" }.Select(n => Text(f, n).EditValue));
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
    }
}
