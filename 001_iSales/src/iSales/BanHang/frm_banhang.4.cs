/*
 * Drives a sales form: it prints a bill, a debt slip or a warranty slip for the current Exward_id,
 * and it keeps the item grid non-empty when rows are deleted. A timer recomputes the totals, and
 * each new total is copied into the amount paid and the change. It also reloads the customer
 * lookups when the store changes or a customer is quick-added through a dialog callback. Product
 * lookups are filtered as the user types by setting a grid view's internal filter through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BUSLayer;
using iSales.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace iSales.BanHang
{
    public partial class frm_banhang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs only while btn_in is enabled and Exward_id is positive. It passes the preview
        /// checkbox, false, and a sale type that uulti.TypeSell derives from rdo_congno's value
        /// parsed as an int. The report opens as a non-modal MDI child of this form's parent.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled == true)
            {
                if (Exward_id > 0)
                {
                    iSales.BaoCaoBH.InBill.frm_rpt_in_bill frm = new iSales.BaoCaoBH.InBill.frm_rpt_in_bill(Exward_id, chk_xemtruoc.Checked, false, uulti.TypeSell(((RadioGroup)rdo_congno).EditValue.ToString().ToInt32()));
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
            }
        }
        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception raised while deleting is swallowed, so a failed delete leaves the grid
            // as it was without a message.
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (model.Count() > 0)
                    {
                        int[] selectedRowHandles = gridView_ds.GetSelectedRows();
                        if (selectedRowHandles.Length > 0)
                        {
                            object selectedRow = gridView_ds.GetRow(selectedRowHandles[0]);
                            var data = selectedRow as PhieuXuatKho_CT;
                            // The selected row is removed unless its detail_id is 0, so the blank
                            // row stays. Only the first selected row is deleted.
                            var xx = model.FirstOrDefault(x => x == data && x.detail_id != 0);
                            if (xx != null) model.Remove(xx);
                            // Emptying the list re-enables both customer combos and adds a fresh
                            // ThemDL row, so the grid is never left without rows.
                            if (model.Count() == 0)
                            {
                                cmb_makh.Enabled = true;
                                cmb_tenKH.Enabled = true;
                                model.Add(ThemDL());
                            }
                            else
                            {
                                // If rows remain but none has detail_id 0, a blank ThemDL row is
                                // appended so one entry row is always available.
                                var mm = model.Where(x => x.detail_id == 0);
                                if (mm.Count() == 0) model.Add(ThemDL());
                            }
                            grid_ds.RefreshDataSource();
                        }
                    }
                }
            }
            catch { }
        }
        private void txt_khaschtra_Leave(object sender, EventArgs e)
        {
            txt_khaschtra.EditValue = txt_khaschtra.EditValue;
            // The change is paid minus total, for example 500000 paid on a 450000 total gives
            // 50000; it turns negative when the customer pays less.
            txt_tirnthoi.EditValue = mFunctions.ToDecimal(txt_khaschtra.EditValue.ToString()) - mFunctions.ToDecimal(txt_tongcong.EditValue.ToString());
        }
        private void timer_tinhtong_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick rebuilds the subtotal from TongTien and subtracts the discount, so
                // 1000 with 100 off gives 900. Errors such as an unparsable discount are swallowed
                // until the next tick.
                decimal thanhtien = TongTien();
                txt_ttien.EditValue = thanhtien;
                decimal thanhtoan = thanhtien - mFunctions.ToDecimal(txt_giamgia.EditValue.ToString());
                txt_tongcong.EditValue = thanhtoan;
            }
            catch { }
        }
        private void txt_tongcong_EditValueChanged(object sender, EventArgs e)
        {
            // Whenever the total changes, paid is reset to the total, so the change shows zero
            // until the user edits paid. Both texts pass through US_Money before parsing, and the
            // result is formatted with ShowMoney.
            txt_khaschtra.Text = txt_tongcong.Text;
            txt_tirnthoi.Text = (BUSLayer.mFunctions.ToDecimal(txt_khaschtra.Text.US_Money()) - BUSLayer.mFunctions.ToDecimal(txt_tongcong.Text.US_Money())).ToString().ShowMoney();
        }
        private void cmb_makh_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The "Nap" button reloads the customer list for the selected store; a store id of
            // zero or below skips the reload.
            if (e.Button.Tag.ToString() == "Nap")
            {
                int kho = cmb_kho.EditValue.ToString().ToInt32();
                if (kho > 0) Ds_KhacHang(kho);
            }
        }
        /// <summary>
        /// Callback passed to the quick-add dialog. It inserts the customer inside a transaction
        /// while holding uulti.SynLock.
        /// </summary>
        public void ThemMoiKH(tbl_customers model)
        {
            lock (uulti.SynLock)
            {
                try
                {
                    using (var db = uulti.iSalesUpdateContext())
                    {
                        // The connection is opened explicitly before BeginTransaction starts the
                        // transaction on it.
                        db.Database.Connection.Open();
                        using (var context = db.Database.BeginTransaction())
                        {
                            db.tbl_customers.Add(model);
                            db.SaveChanges();
                            context.Commit();
                        }
                        BUSLayer.Alert.Okie("Lưu thành công!");
                        newCus = true;
                        var store = cmb_kho.EditValue.ToString().ToInt32();
                        // The store's customers are reloaded before selection, so both lookups
                        // contain the new cus_id when it is assigned.
                        Ds_KhacHang(store);
                        cmb_makh.EditValue = model.cus_id;
                        cmb_tenKH.EditValue = model.cus_id;
                    }
                }
                catch (Exception ex)
                {
                    // On failure the full error is shown and nothing is rethrown; newCus, the
                    // reload and the selection steps are all skipped.
                    BUSLayer.Alert.Stop("Lỗi thêm dữ liệu!" + "\n" + uulti.GetFullError(ex));
                }
            }
        }
        private void buttonEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag.ToString() == "Save")
            {
                // The dialog is modal and receives ThemMoiKH as its save delegate.
                iSales.KHACHHANG.frm_kh_themNhanh frm = new iSales.KHACHHANG.frm_kh_themNhanh() { _themmoi = new KHACHHANG.frm_kh_themNhanh.ThemMoi(ThemMoiKH) };
                frm.ShowDialog();
            }
        }
        private void txt_soCT_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag.ToString() == "Nap")
            {
                SoChungTu();
            }
        }

        private void chk_xemtruoc_Properties_CheckStateChanged(object sender, EventArgs e)
        {
            // Only updates the in-memory setting; nothing here persists it.
            Settings.Default.view_bill_printer = chk_xemtruoc.Checked;
        }        

        private void timer_DanhMuc_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so the category load runs once, inside a modal
            // loading dialog that calls Nap_Danh_Muc.
            timer_DanhMuc.Enabled = false;
            iSales.HeThong.frm_Loading_Save frm = new HeThong.frm_Loading_Save(100) { _SaveData = new HeThong.frm_Loading_Save.SaveData(Nap_Danh_Muc) };
            frm.SetCaption("Nạp danh mục...");
            frm.ShowDialog();
        }

        private void btn_napDL_Click(object sender, EventArgs e)
        {
            timer_DanhMuc.Enabled = false;
            // The manual reload calls NapDM instead, with 500 in place of 100, and shows the
            // loading form non-modally.
            iSales.HeThong.frm_Loading_Save frm = new HeThong.frm_Loading_Save(500) { _SaveData = new HeThong.frm_Loading_Save.SaveData(NapDM) };
            frm.SetCaption("Nạp danh mục...");
            frm.Show();
        }
        private void btn_inbao_hanh_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled == true)
            {
                if (Exward_id > 0)
                {
                    // The warranty slip uses frm_rpt_inhoadon_k80 with true as its third argument
                    // and is retitled before showing.
                    var frm = new frm_rpt_inhoadon_k80(Exward_id, chk_xemtruoc.Checked, true);
                    frm.MdiParent = this.MdiParent;
                    frm.Text = "Phiếu bảo hành";
                    frm.Show();
                }
            }
        }

        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A store change regenerates the voucher number and then reloads that store's
                // customers; any error is swallowed.
                SoChungTu();
                int kho = cmb_kho.EditValue.ToString().ToInt32();
                if (kho > 0) Ds_KhacHang(kho);
            }
            catch
            {
            }
        }

        private void gridView_ds_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // Negative handles are skipped because they are not data rows; rows flagged
                // _select are painted red and all others white.
                if (e.RowHandle >= 0)
                {

                    object row = gridView_ds.GetRow(e.RowHandle);
                    var data = row as PhieuXuatKho_CT;
                    if (data._select) e.Appearance.BackColor = System.Drawing.Color.Red;
                    else e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {
            }
        }

        private void btn_inphieuNo_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled == true)
            {
                if (Exward_id > 0)
                {
                    // The debt slip reuses the bill report, passing only Exward_id.
                    iSales.BaoCaoBH.InBill.frm_rpt_in_bill frm = new iSales.BaoCaoBH.InBill.frm_rpt_in_bill(Exward_id);
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
            }
        }

        private void FilterLookup(object sender)
        {
            var edit = (sender as GridLookUpEdit);
            var view = (edit.Properties as RepositoryItemGridLookUpEdit).View;

            // The view's extraFilter field is found by name among instance fields, public or not,
            // so this depends on that member existing.
            var extraFilter = view.GetType().GetField(
                "extraFilter",
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);


            // "%text%" with Like matches the typed text anywhere in pro_name; for example, typing
            // "ao" matches "Ao thun" and "Quan bao".
            BinaryOperator filterAssessmentName = new BinaryOperator("pro_name", "%" + edit.AutoSearchText + "%", BinaryOperatorType.Like);


            // An Or group with one operand reduces to that single condition; it is stored as a
            // criteria string.
            var criteria = new GroupOperator(GroupOperatorType.Or, filterAssessmentName).ToString();

            extraFilter.SetValue(view, criteria);
            // The non-public ApplyColumnsFilterEx is invoked so the new extraFilter takes effect
            // on the dropdown rows.
            var method = view.GetType().GetMethod("ApplyColumnsFilterEx", BindingFlags.Instance | BindingFlags.NonPublic);

            method.Invoke(view, null);
        }
        private void look_tenHH_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // BeginInvoke defers filtering until the changing event returns, so it runs after the
            // editor has handled the keystroke.
            base.BeginInvoke((MethodInvoker)(() =>
            {
                FilterLookup(sender);
            }));
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
