/*
 * Drives the document forms through reflection. Each test opens a form, waits for its load-failure
 * box, then sets private fields and grid cells. It calls private methods: GanPhieu fills a header
 * entity, DongPhieu returns detail rows, and CTRong or DLRong validate. The test asserts on the
 * resulting values and on the last recorded box text. The closer timer is what makes validation
 * messages observable: it closes each message box as it opens and keeps its text in boxes. Mapped
 * checks last that the built entities are accepted by the EF6 context as additions; nothing is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace iSales.Tests
{
    /// <summary>
    /// The stock and debt document screens, opened as frm_main opens them. No SQL Server runs here, so each
    /// screen's loading ends in its own error message; the rules and rows are then taken from a document
    /// entered on the screen.
    /// </summary>
    public class DocumentScreensTests : IDisposable
    {
        /// <summary>
        /// Static and instance, public and private, so the helpers reach the forms' private
        /// controls, lists and methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Texts in the order the boxes were closed; tests read boxes.Last() for the message of
        /// their latest action.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        readonly Form main = new Form { IsMdiContainer = true };
        /// <summary>
        /// A Windows Forms timer ticks from this thread's message loop, so it also fires inside the
        /// modal loop of a message box and during Pump's DoEvents, every 50 ms.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };

        public DocumentScreensTests()
        {
            // Set in the constructor, so Role holds before any screen of the test is created: rule
            // ids 1 to 60, each with all four flags true.
            uulti.Role = Enumerable.Range(1, 60).Select(i => new tbl_ruledETAIL { rule_id = i, C_add = true, C_edit = true, C_delete = true, @readonly = true }).ToList();
            // Message boxes of this thread are closed as they open (a Yes/No one answers no); their texts are kept.
            closer.Tick += (s, e) =>
            {
                // The boxes are a form type found by name among OpenForms. ToList copies the list
                // first, because closing a box changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired).ToList())
                {
                    // The text is read from the private msgbox_text field before Close disposes
                    // the box.
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Close();
                }
            };
            // The MDI host must be shown before children are attached and shown in it.
            main.Show();
        }

        public void Dispose()
        {
            // Closing the MDI parent also closes any screen a test left open.
            main.Close();
            closer.Dispose();
        }

        static object Get(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        void Pump(Func<bool> done)
        {
            // Pumps messages every 20 ms until done() holds or 60 seconds pass. It does not fail
            // on timeout; the caller's assertion does.
            for (var until = DateTime.Now.AddSeconds(60); !done() && DateTime.Now < until; Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Shows the screen (as an MDI child unless it is a dialog) and waits for its loading to report that the
        /// database could not be reached.
        /// </summary>
        T Open<T>(T form, string loadError) where T : Form
        {
            // A form that already has an Owner is shown as an owned dialog; any other form becomes
            // an MDI child.
            if (form.Owner == null) form.MdiParent = main;
            form.Show();
            // Only the prefix is compared, so anything appended after loadError is ignored.
            Pump(() => boxes.Any(b => b.StartsWith(loadError)));
            Assert.Contains(boxes, b => b.StartsWith(loadError));
            // All direct child controls must have handles, i.e. the screen was built even though
            // loading failed.
            Assert.True(form.Visible && form.Controls.Cast<Control>().All(c => c.IsHandleCreated));
            // Emptied so a later boxes.Last() can only be a message caused by the test itself.
            boxes.Clear();
            return form;
        }

        /// <summary>
        /// The rows are entities of the EF6 model: a context takes them as rows to insert.
        /// </summary>
        static void Mapped(params object[] rows)
        {
            // The context is disposed without SaveChanges, so only the change tracker is checked.
            using (var db = uulti.iSalesUpdateContext())
            {
                // The non-generic Set takes the runtime type; EF6 throws if that type is not an
                // entity of the model.
                foreach (var row in rows) db.Set(row.GetType()).Add(row);
                Assert.Equal(rows.Length, db.ChangeTracker.Entries().Count(e => e.State == EntityState.Added));
            }
        }

        [Fact]
        public void Goods_in_totals_its_lines_refuses_a_line_without_product_and_builds_the_inward_rows()
        {
            var f = Open(new iSales.NhapHang.frm_nhaphang(0), "Có lỗi xãy ra trong khi nạp phiếu nhập hàng");
            // Replaces the product list so that pro_id 5 in the grid resolves to this product
            // without a database.
            Set(f, "dshangHoa", new List<tbl_product> { new tbl_product { pro_id = 5, unit_id = 2, size_id = 1, im_price = 20000m } });
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "pro_id", 5);
            view.SetRowCellValue(0, "amount", 3m);
            view.SetRowCellValue(0, "per_discount", 10m);
            // 3 × im_price 20,000 = 60,000, less 10 % (6,000) gives 54,000.
            Assert.Equal(54000m, Call(f, "TongTien"));

            ((GridLookUpEdit)Get(f, "cmb_ncc")).EditValue = 7;
            ((GridLookUpEdit)Get(f, "cmb_kho")).EditValue = 3;
            ((TextEdit)Get(f, "txt_soCT")).Text = "CH01-PMH25010001";
            ((CheckEdit)Get(f, "chk_congno")).Checked = true;
            // GanPhieu copies the header controls into tl: supplier 7, store 3, the document
            // number, debtor from chk_congno, moneys equal to the 54,000 total, and restock false.
            var tl = new tbl_inward { inward_id = 11 };
            Call(f, "GanPhieu", tl);
            var ct = (List<tbl_inward_detail>)Call(f, "DongPhieu", 11);
            Assert.Equal(new object[] { 7, 3, "CH01-PMH25010001", true, 54000m, false }, new object[] { tl.prov_id, tl.store_id, tl.order_num, tl.debtor, tl.moneys, tl.restock });
            var d = Assert.Single(ct);
            // total holds the unit price 20,000 and val_discount the 6,000 discount; unit_id 2
            // comes from the product.
            Assert.Equal(new object[] { 11, 5, 3m, 20000m, 10m, 6000m, 2 }, new object[] { d.inward_id, d.pro_id, d.amount, d.total, d.per_discount, d.val_discount, d.unit_id });
            Mapped(tl, d);

            // Row 1 has a quantity but no product, so CTRong reports the document as invalid and
            // shows its message.
            view.SetRowCellValue(1, "amount", 2m);
            Assert.True((bool)Call(f, "CTRong"));
            Assert.Equal("Chưa chọn hàng hóa.", boxes.Last());
            f.Close();
            // Closing the screen clears its static isOpened flag.
            Assert.False(iSales.NhapHang.frm_nhaphang.isOpened);
        }

        [Fact]
        public void Goods_in_lines_raise_CellValueChanged_for_a_typed_value_only_and_not_when_the_screen_is_activated()
        {
            var f = Open(new iSales.NhapHang.frm_nhaphang(0), "Có lỗi xãy ra trong khi nạp phiếu nhập hàng");
            var view = (GridView)Get(f, "gridView_ds");
            var changed = new List<string>();
            view.CellValueChanged += (s, e) => changed.Add(e.Column.FieldName + "=" + e.Value);
            var grid = (Control)Get(f, "grid_ds");
            // The editable cells are a DataGridView two control levels inside grid_ds.
            var cells = grid.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<DataGridView>().Single();
            grid.Focus();
            // Focusing the grid puts the current cell into edit mode; the test waits for that
            // before activating.
            Pump(() => cells.IsCurrentCellInEditMode);
            f.Activate();
            ((Control)Get(f, "txt_ghichu")).Focus();
            Application.DoEvents();
            // Activating the form and moving focus away while a cell is in edit mode must raise no
            // CellValueChanged and no message.
            Assert.Empty(changed);
            Assert.Empty(boxes);

            cells.CurrentCell = cells.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "amount");
            cells.BeginEdit(true);
            cells.EditingControl.Text = "3";
            cells.EndEdit();
            // Typing 3 into the amount cell and ending the edit raises exactly one event, for
            // amount.
            Assert.Equal(new[] { "amount=3" }, changed);
            f.Close();
        }

        [Fact]
        public void Return_credits_the_returning_store_refuses_a_zero_quantity_and_builds_an_unconfirmed_restock_slip()
        {
            var f = Open(new iSales.XuatTra.frm_xuatTraHang(0, false), "Có lỗi xãy ra trong khi nạp phiếu trả hàng");
            Set(f, "dshangHoa", new List<tbl_product> { new tbl_product { pro_id = 5, unit_id = 2, size_id = 1, val_sale = 30000m } });
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "pro_id", 5);
            view.SetRowCellValue(0, "amount", 2m);
            ((GridLookUpEdit)Get(f, "cmb_chGiao")).EditValue = 4;
            ((GridLookUpEdit)Get(f, "cmb_chNhan")).EditValue = 1;
            var tl = new tbl_chward { chward_id = 21 };
            Call(f, "GanPhieu", tl);
            var d = Assert.Single((List<tbl_chward_detail>)Call(f, "DongPhieu", 21));
            // moneys is 2 × val_sale 30,000 = 60,000; the slip goes from store 4 to store 1, is
            // marked restock and debtor, and is not applied.
            Assert.Equal(new object[] { 4, 1, true, true, false, 60000m, 11 }, new object[] { tl.store_id_from, tl.store_id_to, tl.restock, tl.debtor, tl.apply, tl.moneys, tl.type_move });
            Assert.Equal(new object[] { 21, 5, 2m, 30000m }, new object[] { d.chward_id, d.pro_id, d.quanty, d.amount });
            Mapped(tl, d);

            // Row 1 has a product but no quantity, which CTRong refuses.
            view.SetRowCellValue(1, "pro_id", 5);
            Assert.True((bool)Call(f, "CTRong"));
            Assert.Equal("Số lượng phải khác 0.", boxes.Last());
        }

        [Fact]
        public void Confirmation_list_opens_a_return_in_the_return_screen_in_confirm_mode()
        {
            var f = Open(new iSales.XuatCH.frm_xacNhannhanHang(), "Có lỗi xãy ra trong khi nạp danh sách cửa hàng");
            ((DevExpress.XtraGrid.GridControl)Get(f, "grid_ds")).DataSource = new List<rpt_XacNhanHang_Result> { new rpt_XacNhanHang_Result { chward_id = 77, restock = true, order_num = "PTH-CH04-25010001" } };
            // The button is invoked directly with a null sender; the test expects it to open one
            // return screen as an MDI child.
            Call(f, "btn_xacnhan_Click", null, EventArgs.Empty);
            var tra = main.MdiChildren.OfType<iSales.XuatTra.frm_xuatTraHang>().Single();
            // The row's chward_id 77 and its order number reach the return screen, and CheckApply
            // is set.
            Assert.Equal(new object[] { 77, true, "PTH-CH04-25010001" }, new[] { Get(tra, "chward_id"), Get(tra, "CheckApply"), tra.Text });
            // The return screen's own loading also ends in a box; the test waits for it before
            // closing the list.
            Pump(() => boxes.Any());
            f.Close();
            Assert.False(iSales.XuatCH.frm_xacNhannhanHang.isopened);
        }

        [Fact]
        public void Stock_take_books_the_difference_between_counted_and_booked_stock()
        {
            var f = Open(new iSales.KiemKe.frm_kiemke(0), "Có lỗi xãy ra trong khi nạp phiếu kiểm kê");
            // With no lines at all, CTRong already refuses the document.
            Assert.True((bool)Call(f, "CTRong"));
            Assert.Equal("Không có hàng hóa.", boxes.Last());
            Set(f, "dshangHoa", new List<tbl_product> { new tbl_product { pro_id = 5, unit_id = 2 } });
            // Booked stock: 10 units of product 5 in tonKho.
            Set(f, "tonKho", new Dictionary<int, decimal> { { 5, 10m } });
            var view = (GridView)Get(f, "gridView_ds");
            view.SetRowCellValue(0, "pro_id", 5);
            view.SetRowCellValue(0, "slg_kk", 7m);
            ((GridLookUpEdit)Get(f, "cmb_kho")).EditValue = 3;
            var tl = new tbl_inventory { inven_id = 31 };
            Call(f, "GanPhieu", tl);
            var d = Assert.Single((List<tbl_invendetail>)Call(f, "DongPhieu", 31));
            // Counted 7 against booked 10 gives slg_cl −3, which is booked as 3 going out (slg_x)
            // and 0 coming in (slg_n).
            Assert.Equal(new object[] { 31, 5, 10m, 7m, -3m, 0m, 3m }, new object[] { d.inven_id, d.pro_id, d.slg_ton, d.slg_kk, d.slg_cl, d.slg_n, d.slg_x });
            Assert.Equal(3, tl.store_id);
            Mapped(tl, d);
        }

        [Fact]
        public void Payments_leave_the_debt_less_the_payment_and_refuse_no_amount()
        {
            // Runs the same payment flow on both payment screens. parties reorders each entity's
            // own column names into one common order: from, to, old debt, paid, remaining,
            // paid_id, number.
            void Pay<T>(Form f, string from, string to, T row, Func<T, object[]> parties) where T : class
            {
                Set(f, "noCu", 1500000m);
                ((GridLookUpEdit)Get(f, from)).EditValue = 1;
                ((GridLookUpEdit)Get(f, to)).EditValue = 4;
                ((TextEdit)Get(f, "txt_soCT")).Text = "P-1";
                var sotien = (TextEdit)Get(f, "txt_sotien");
                sotien.Text = "400000";
                // ConLai is the old debt noCu minus txt_sotien: 1,500,000 − 400,000 = 1,100,000.
                Assert.Equal(1100000m, Call(f, "ConLai"));
                Call(f, "GanPhieu", row);
                // paid_id is expected to equal the detail_id 41 the row was created with.
                Assert.Equal(new object[] { 1, 4, 1500000m, 400000m, 1100000m, 41, "P-1" }, parties(row));
                Mapped(row);
                sotien.Text = "0";
                // An amount of 0 makes DLRong report the form as invalid.
                Assert.True((bool)Call(f, "DLRong"));
                Assert.Equal("Số tiền phải lớn hơn 0.", boxes.Last());
                f.Close();
            }
            // For frm_thuno, cmb_chGiao fills from_store_id and cmb_chNhan fills to_store_id.
            Pay(Open(new iSales.CongNo.frm_thuno(0, main), "Có lỗi xãy ra trong khi nạp phiếu thu nợ"), "cmb_chGiao", "cmb_chNhan", new tbl_stock_paid_detail { detail_id = 41 },
                r => new object[] { r.from_store_id, r.to_store_id, r.amount, r.paid, r.curr_debt, r.paid_id, r.order_num });
            // For frm_tra_no, cmb_kho fills store_id and cmb_ncc fills prov_id.
            Pay(Open(new iSales.NhapHang.frm_tra_no(0, main), "Có lỗi xãy ra trong khi nạp phiếu trả nợ"), "cmb_kho", "cmb_ncc", new tbl_prov_stock_paid_detail { detail_id = 41 },
                r => new object[] { r.store_id, r.prov_id, r.amount, r.paid, r.curr_debt, r.paid_id, r.order_num });
        }

        [Fact]
        public void Opening_debts_keep_the_amounts_that_are_not_zero()
        {
            const string load = "Có lỗi xãy ra trong khi nạp công nợ đầu kỳ";
            var ch = Open(new iSales.CuaHang.NoDK.frm_congno_dk(), load);
            Set(ch, "model", new List<rpt_candoicongno> { new rpt_candoicongno { from_store_id = 1, to_store_id = 4, amount_f = 2500000m }, new rpt_candoicongno { from_store_id = 1, to_store_id = 5, amount_f = 0 } });
            // Of the two store pairs, 1→5 has amount 0 and is dropped; 1→4 keeps 2,500,000.
            var no = Assert.Single((List<tbl_stockDebt>)Call(ch, "DongPhieu"));
            Assert.Equal(new object[] { 1, 4, 2500000m }, new object[] { no.from_store_id, no.to_store_id, no.amount_f });

            var kh = Open(new iSales.KHACHHANG.NoDK.frm_congno_dk_kh(), load);
            Set(kh, "model", new List<rpt_cong_no_dk_khachhang> { new rpt_cong_no_dk_khachhang { cus_id = 8, amount = 0 }, new rpt_cong_no_dk_khachhang { cus_id = 9, amount = -300000m } });
            // A negative amount counts as not zero and is kept. The store id 3 and the debt code
            // are passed in and copied into each row.
            var nkh = Assert.Single((List<tbl_debt_cus>)Call(kh, "DongPhieu", 3, "NDK-CH03-25010001"));
            Assert.Equal(new object[] { 9, 3, -300000m, "NDK-CH03-25010001" }, new object[] { nkh.cus_id, nkh.store_id, nkh.amount_f, nkh.debt_code });

            var ncc = Open(new iSales.NhaCC.NoDK.frm_congno_dk_nhacc(), load);
            Set(ncc, "model", new List<rpt_cong_no_dk_nhacc> { new rpt_cong_no_dk_nhacc { prov_id = 6, amount = 700000m } });
            var nncc = Assert.Single((List<tbl_debt_prov>)Call(ncc, "DongPhieu", "NDK-NCC-25010001"));
            Assert.Equal(new object[] { 6, 700000m, "NDK-NCC-25010001" }, new object[] { nncc.prov_id, nncc.amount_f, nncc.debt_code });
            // The three entity types go through one context, so all of them belong to the same
            // model.
            Mapped(no, nkh, nncc);
        }
    }
}
