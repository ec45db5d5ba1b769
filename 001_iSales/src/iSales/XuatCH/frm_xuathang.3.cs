/*
 * Handles a goods-issue form that moves products from the store in cmb_chGiao to the store in
 * cmb_chNhan. The lines are kept in the shared list model of PhieuXuatKho_CT, which the grid
 * grid_ds shows. Grid edits and barcode scans add or change lines, and each change recalculates
 * thanhtien, val_discount and moneys from gia_vat, amount and per_discount, with the percentage
 * taken over 100. The shared fields inward_id and Saved decide whether printing, starting a new
 * voucher and applying can go ahead. Starting a new voucher and applying both end by setting
 * timer1 to fire after 10 ms.
 */
using BUSLayer;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.Entity;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using DevExpress.Utils;

namespace iSales.XuatCH
{
    public partial class frm_xuathang : DevExpress.XtraEditors.XtraForm
    {
        private void btn_in_Click(object sender, EventArgs e)
        {
            // The handler can also be called directly, so it checks the button's Enabled state
            // itself rather than relying on the click being blocked.
            if (btn_in.Enabled)
            {
                // inward_id stays 0 until a voucher is loaded or saved, so there is nothing to
                // print before that.
                if (inward_id > 0)
                {
                    // The report form gets the voucher id and the state of chk_xemIn. It is shown
                    // as a sibling MDI child under this form's own MDI parent.
                    frm_rpt_xuat_CH_k80 frm = new frm_rpt_xuat_CH_k80(inward_id, chk_xemIn.Checked);
                    frm.MdiParent = this.MdiParent;

                    frm.Show();
                }
            }
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled)
            {
                // An unsaved voucher is saved first. If that save fails, Saved stays false and the
                // form is left untouched, so no edits are lost.
                if (!Saved) btn_luu_Click(sender, e);
                if (Saved)
                {
                    // Resetting Saved to false and inward_id to 0 marks the next voucher as new.
                    // That turns off printing, editing and deleting until it is saved.
                    Saved = false;
                    chk_mavach.Checked = false;
                    btn_in.Enabled = false;
                    btn_luu.Enabled = true;
                    btn_sua.Enabled = false;
                    btn_xoa.Enabled = false;
                    inward_id = 0;

                    // A 10 ms interval makes the timer tick almost at once, after this handler has
                    // returned.
                    timer1.Interval = 10;
                    timer1.Enabled = true;
                }
            }
        }

        private void gridView_ds_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // thapphan is the divisor that turns per_discount into a fraction. For example,
            // gia_vat 50000 and amount 3 give thanhtien 150000; per_discount 10 then gives
            // val_discount 15000 and moneys 135000.
            int thapphan = 100;
            using (iSales_Entities context = uulti.iSalesUpdateContext())
            {
                var row = gridView_ds.GetRow(e.RowHandle);
                var sl = row as PhieuXuatKho_CT;
                // When DLRong(false) returns true, every line is dropped and the grid is left
                // holding only the row produced by ThemDL().
                var isInvalid = DLRong(false);
                if (isInvalid)//Xóa
                {
                    model.RemoveRange(0, model.Count());
                    if (model.Count() == 0)
                    {
                        model.Add(ThemDL());
                    }
                    grid_ds.RefreshDataSource();
                }
                else//Sửa
                {
                    if (e.Column.FieldName == "pro_id")
                    {
                        // A product is only filled in on a row whose detail_id is still 0. Rows
                        // that already have a product keep theirs.
                        if (sl.detail_id == 0)
                        {
                            int pro_id = 0;
                            if (e.Value != null)
                                pro_id = mFunctions.ToInt32(e.Value.ToString());
                            if (pro_id == 0)
                            {
                                // Returning here skips RefreshDataSource, so the grid is not
                                // redrawn for this edit.
                                Alert.Stop("Chưa chọn hàng hóa.");
                                return;
                            }
                            // The discount percentage comes from the receiving store's record
                            // (per_dis), not from the product.
                            int stock = mFunctions.ToInt32(cmb_chNhan.EditValue.ToString());

                            // .Result waits synchronously for the query, so the UI thread blocks
                            // until the database answers.
                            var p = context.tbl_product.Where(x => x.pro_id == pro_id).ToListAsync().Result;
                            if (p.Count() > 0)
                            {
                                var getDaily = context.tbl_store.FirstOrDefaultAsync(x => x.store_id == stock).Result;

                                var g = p.FirstOrDefault();
                                sl.unit_id = g.unit_id.Value;
                                sl.size_id = g.size_id.Value;

                                // Setting detail_id to the row handle plus one makes it non-zero.
                                // That marks the row as filled and protects it from the Delete key
                                // rule.
                                sl.detail_id = e.RowHandle + 1;
                                sl.pro_id = g.pro_id.Value;
                                sl.gia_vat = g.val_sale;
                                sl.thanhtien = 0;
                                sl.per_discount = getDaily.per_dis;
                                sl.val_discount = 0;

                                // After a product is chosen, another ThemDL() row is appended so
                                // the user can keep entering lines.
                                model.Add(ThemDL());
                            }
                        }
                    }

                    decimal amount;
                    if (e.Column.FieldName == "amount")
                    {
                        amount = 0;
                        if (e.Value != null)
                            amount = mFunctions.ToDecimal(e.Value.ToString());
                        // A missing value counts as 0, which sets thanhtien, val_discount and
                        // moneys all to 0.
                        sl.amount = amount;
                        sl.thanhtien = sl.gia_vat * sl.amount;

                        sl.val_discount = sl.per_discount * sl.thanhtien / thapphan;
                        sl.moneys = sl.thanhtien - sl.val_discount;
                    }



                    if (e.Column.FieldName == "gia_vat")
                    {
                        decimal gia_vat = 0;
                        gia_vat = 0;
                        if (e.Value != null)
                            gia_vat = mFunctions.ToDecimal(e.Value.ToString());
                        // Changing the price keeps the percentage and recalculates the discount
                        // amount from the new thanhtien.
                        sl.gia_vat = gia_vat;
                        sl.thanhtien = sl.gia_vat * sl.amount;
                        sl.val_discount = sl.per_discount * sl.thanhtien / thapphan;
                        sl.moneys = sl.thanhtien - sl.val_discount;
                    }


                    if (e.Column.FieldName == "per_discount")
                    {
                        decimal per_discount = 0;
                        per_discount = 0;
                        if (e.Value != null)
                            per_discount = mFunctions.ToDecimal(e.Value.ToString());
                        // The new percentage is applied to the current thanhtien to give
                        // val_discount and then moneys.
                        sl.per_discount = per_discount;
                        sl.thanhtien = sl.gia_vat * sl.amount;
                        sl.val_discount = sl.per_discount * sl.thanhtien / thapphan;
                        sl.moneys = sl.thanhtien - sl.val_discount;
                    }

                    if (e.Column.FieldName == "val_discount")
                    {
                        decimal val_discount = 0;
                        if (e.Value != null)
                            val_discount = mFunctions.ToDecimal(e.Value.ToString());
                        sl.val_discount = val_discount;
                        // Reverse of the percentage rule: 20000 off a thanhtien of 200000 gives
                        // per_discount 10. A thanhtien of 0 keeps the percentage as it was.
                        if (sl.thanhtien != 0) sl.per_discount = sl.val_discount * thapphan / sl.thanhtien;
                        sl.moneys = sl.thanhtien - sl.val_discount;
                    }

                    grid_ds.RefreshDataSource();
                }

            }
        }
        private void gridView_ds_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only rows backed by an item in the data source are formatted. Other rows keep the
            // grid's default text.
            if (e.ListSourceRowIndex >= 0)
            {
                if (e.Column.FieldName == "amount") uulti.format_money_Col(e, "amount");
                if (e.Column.FieldName == "gia_vat") uulti.format_money_Col(e, "gia_vat");
                if (e.Column.FieldName == "moneys") uulti.format_money_Col(e, "moneys");
                if (e.Column.FieldName == "thanhtien") uulti.format_money_Col(e, "thanhtien");
                // per_discount is the only column shown as a percentage; the others use the money
                // format.
                if (e.Column.FieldName == "per_discount") uulti.format_percent_Col(e, "per_discount");
                if (e.Column.FieldName == "val_discount") uulti.format_money_Col(e, "val_discount");
            }
        }

        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (model.Count() > 0)
                    {
                        // Only the first selected row is handled, even when several are selected.
                        int[] lst = gridView_ds.GetSelectedRows();
                        if (lst.Length != 0)
                        {
                            var rowHandles = gridView_ds.GetRow(lst[0]);
                            var row = rowHandles as PhieuXuatKho_CT;
                            // Removes the selected line. The blank row (detail_id 0) is never
                            // removed.
                            if (row.detail_id > 0)
                                model.Remove(row);

                            // If the list ends up empty, a ThemDL() row is added back so the grid
                            // always has a row to type into.
                            if (model.Count() == 0)
                            {
                                model.Add(ThemDL());
                            }

                            grid_ds.RefreshDataSource();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void txt_mavach_KeyDown(object sender, KeyEventArgs e)
        {
            int thapphan = 100;
            using (iSales_Entities context = uulti.iSalesUpdateContext())
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The quantity entered in txt_soLuong applies to every scan. A quantity of 0
                    // makes Enter do nothing, and focus does not move either.
                    decimal SL = mFunctions.ToDecimal(txt_soLuong.Text);
                    if (SL != 0)
                    {
                        if (txt_mavach.Text != "")
                        {
                            // Scans are only accepted when DLRong(false) returns false.
                            var isInvalid = DLRong(false);
                            if (!isInvalid)
                            {
                                int stock_id = mFunctions.ToInt32(cmb_chNhan.EditValue.ToString());
                                var getDaily = context.tbl_store.FirstOrDefaultAsync(x => x.store_id == stock_id).Result;

                                // Products are matched by exact barcode, and the first match is
                                // used. If nothing matches, the barcode text stays in the box.
                                var plp = context.tbl_product.Where(x => x.barcode == txt_mavach.Text).ToListAsync().Result;
                                if (plp.Count() > 0)
                                {
                                    var i = plp.FirstOrDefault();
                                    // On a new line, detail_id is set to the product id, and the
                                    // price and discount percentage come from the product and the
                                    // receiving store.
                                    PhieuXuatKho_CT item = new PhieuXuatKho_CT()
                                    {
                                        detail_id = i.pro_id,
                                        pro_id = i.pro_id.Value,
                                        unit_id = i.unit_id.Value,
                                        size_id = i.size_id.Value,
                                        amount = SL,
                                        gia_vat = i.val_sale.Value,
                                        thanhtien = SL * i.val_sale,
                                        per_discount = getDaily.per_dis
                                    };
                                    item.val_discount = item.per_discount * item.thanhtien / thapphan;
                                    item.moneys = item.thanhtien - item.val_discount;
                                    // A product that is already on the voucher is merged rather
                                    // than added again. For example, 2 on the line plus a scan of
                                    // 3 gives amount 5, priced with that line's own gia_vat and
                                    // per_discount.
                                    var getDetail = model.Where(x => x.pro_id == i.pro_id);
                                    if (getDetail.Count() > 0)
                                    {
                                        var plp_ = getDetail.FirstOrDefault();
                                        plp_.amount += item.amount;
                                        plp_.thanhtien = plp_.amount * plp_.gia_vat;
                                        plp_.val_discount = plp_.per_discount * plp_.thanhtien / thapphan;
                                        plp_.moneys = plp_.thanhtien - plp_.val_discount;
                                    }
                                    else
                                        model.Add(item);

                                    grid_ds.RefreshDataSource();
                                    // Clearing the box after a successful scan readies it for the
                                    // next barcode.
                                    txt_mavach.Text = "";
                                }
                            }
                        }
                        // Focus returns to the barcode box whether or not a product was found.
                        txt_mavach.Focus();
                    }
                }
            }
        }

        private void cmb_chGiao_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void cmb_chNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (cmb_chNhan.EditValue != null)
                {
                    // Debt is looked up between the delivering store and the receiving store. Any
                    // exception clears the text, so no other store's debt stays shown.
                    int ch_id = mFunctions.ToInt32(cmb_chGiao.EditValue.ToString());
                    int ch_benmua_id = mFunctions.ToInt32(cmb_chNhan.EditValue.ToString());
                    // CongNoCH gets the delivering store first and the receiving store second. Its
                    // result is shown formatted as money.
                    var congNo = CongNoCH(ch_id, ch_benmua_id);
                    txt_nocu.Text = mFunctions.ShowMoney(congNo.ToString());
                }
            }
            catch
            {
                txt_nocu.Text = "";
            }
        }


        private void btn_apdung_Click(object sender, EventArgs e)
        {
            // The user is asked to confirm before the Enabled check, so the prompt appears even
            // when the button is disabled.
            var acp = Alert.YesNo("Bạn có đông ý không?");
            if (acp)
            {
                if (btn_apdung.Enabled)
                {
                    using (iSales_Entities context = uulti.iSalesUpdateContext())
                    {
                        // The connection is opened before BeginTransaction, so the transaction and
                        // SaveChanges share the same open connection.
                        context.Database.Connection.Open();
                        using (var contextTransaction = context.Database.BeginTransaction())
                        {
                            // The record is looked up by chward_id equal to the current inward_id.
                            // With no match, the transaction is disposed without a commit and the
                            // timer is not started.
                            var x_ = context.tbl_chward.Where(x => x.chward_id == inward_id);
                            if (x_.Count() > 0)
                            {
                                // Only the apply flag is changed, and it is set from the state of
                                // CHK_APPLY.
                                x_.FirstOrDefault().apply = CHK_APPLY.Checked;

                                context.SaveChanges();
                                contextTransaction.Commit();

                                timer1.Interval = 10;
                                timer1.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        private void buttonEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A button tagged "add" reruns the same debt lookup as changing the receiving store,
            // which refreshes txt_nocu.
            if (e.Button.Tag.ToString() == "add")
                cmb_chNhan_EditValueChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are only released on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
