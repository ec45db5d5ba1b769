/*
 * Runs the customer debt-collection screen for one voucher. The voucher picked in cmb_debt feeds
 * the goods lookup and the voucher view, and its tbl_exward_detail lines fill and cap the rows of
 * the detail grid bound to the shared `model` list of PhieuXuatKho_CT. A row with detail_id 0
 * serves as the entry row, and ThemDL() adds one back whenever none is left. Discount percent and
 * discount amount are kept in step on leaving either box, and a timer keeps the totals current.
 * The `isedit` flag chooses whether saving inserts or updates, and delete is only allowed in edit
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BUSLayer;
using System.Data.Entity;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace iSales.BanHang
{
    public partial class frm_thuno_khach_hang : DevExpress.XtraEditors.XtraForm
    {
        #region Các Gridview
        /// <summary>
        /// Handles two grid columns. For pro_id, the product is looked up on the selected voucher
        /// and its quantity, VAT price and line total are copied onto the row. For sl_ton, the
        /// typed quantity is capped at the voucher quantity and gia_von = gia_vat * sl_ton -
        /// val_discount. Example: gia_vat 10,000, voucher amount 5, typed 8, discount 2,000 gives
        /// sl_ton 5 and gia_von 48,000.
        /// </summary>
        private void gridView_ds_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A new context is opened for each edit and disposed when the handler ends.
            using (iSales_Entities rt = uulti.iSalesUpdateContext())
            {
                var row = gridView_ds.GetRow(e.RowHandle);
                PhieuXuatKho_CT dr = row as PhieuXuatKho_CT;

                if (e.Column.FieldName == "pro_id")
                {
                    int ID = 0;
                    if (e.Value != null)
                        ID = BUSLayer.mFunctions.ToInt32(e.Value.ToString());
                    else
                        if (ID == 0)
                        return;

                    if (cmb_debt.EditValue == null) return;

                    int exID = BUSLayer.mFunctions.ToInt32(cmb_debt.EditValue.ToString());
                    if (exID == 0)
                        return;


                    // ToListAsync().Result blocks the UI thread until the query returns, and only
                    // the first matching line is used.
                    List<tbl_exward_detail> ls = rt.tbl_exward_detail.Where(x => x.pro_id == ID && x.exward_id == exID).ToListAsync().Result;
                    if (ls.Count() > 0)
                    {
                        tbl_exward_detail p = ls.FirstOrDefault();
                        dr.detail_id = p.pro_id;
                        dr.pro_id = p.pro_id.Value;
                        dr.amount = p.amount.Value;
                        dr.gia_vat = p.total;
                        // The line total is VAT price times voucher quantity, and moneys starts
                        // equal to it.
                        dr.thanhtien = dr.gia_vat * dr.amount;
                        dr.moneys = dr.thanhtien;

                        // When this product now appears once in the list, a fresh entry row is
                        // added, but only if no row with detail_id 0 is left.
                        var pu = model.Where(x => x.pro_id == p.pro_id);
                        if (pu.Count() == 1)
                        {
                            pu = model.Where(x => x.detail_id == 0);
                            if (pu.Count() == 0)
                                model.Add(ThemDL());
                        }
                    }
                }

                if (e.Column.FieldName == "sl_ton")
                {
                    decimal sl = 0;
                    if (e.Value != null)
                        sl = BUSLayer.mFunctions.ToDecimal(e.Value.ToString());

                    // The voucher line for the row's product sets the ceiling; if the product is
                    // not on the voucher, the edit is dropped and the grid is not refreshed.
                    int ID = mFunctions.ToInt32(cmb_debt.EditValue.ToString());
                    List<tbl_exward_detail> exwards = rt.tbl_exward_detail.Where(x => x.exward_id == ID && x.pro_id == dr.pro_id).ToListAsync().Result;

                    if (exwards.Count() > 0)
                    {
                        tbl_exward_detail dt = exwards.FirstOrDefault();
                        if (sl > dt.amount)
                            sl = dt.amount.Value;
                    }
                    else
                        return;

                    dr.sl_ton = sl;
                    decimal? s2 = dr.gia_vat * dr.sl_ton;
                    decimal? giavon = s2 - dr.val_discount;
                    dr.gia_von = giavon.Value;
                }

                // The grid is bound to the objects themselves, so it must be refreshed to show the
                // values set above.
                grid_ds.RefreshDataSource();
            }
        }

        /// <summary>
        /// Turns a discount percent into an amount on the current total, e.g. 5 on 2,000,000 gives
        /// 100,000. Any parse error is swallowed.
        /// </summary>
        private void txt_perDis_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal t1 = TongTien();
                // The percent is normalised through US_Money and ShowMoney before it is read back,
                // so the value shown and the value used agree.
                txt_perDis.Text = BUSLayer.mFunctions.ShowMoney(BUSLayer.mFunctions.ToDecimal(Extention.US_Money(txt_perDis.Text)));
                decimal per = BUSLayer.mFunctions.ToDecimal(Extention.US_Money(txt_perDis.Text));

                txt_giamgia.Text = BUSLayer.mFunctions.ShowMoney((t1 * per / 100).ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// The reverse of the percent handler: 100,000 on a total of 2,000,000 gives 5. With a
        /// total of zero the division throws after the amount has been reformatted, so the percent
        /// box stays as it was.
        /// </summary>
        private void txt_giamgia_Leave(object sender, EventArgs e)
        {
            try
            {

                decimal t1 = TongTien();
                txt_giamgia.Text = mFunctions.ShowMoney(Extention.US_Money(txt_giamgia.Text));
                decimal t2 = mFunctions.ToDecimal(Extention.US_Money(txt_giamgia.Text));

                txt_perDis.Text = mFunctions.ShowMoney(t2 * 100/ t1);
            }
            catch
            { }
        }

        /// <summary>
        /// Delete removes the first selected row, matched by its non-zero detail_id. For the entry
        /// row, First finds no match and throws, the empty catch swallows it, and nothing is
        /// removed.
        /// </summary>
        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (model.Count() > 0)
                    {
                        int[] selrow = gridView_ds.GetSelectedRows();
                        if (selrow.Length > 0)
                        {
                            var row = gridView_ds.GetRow(selrow[0]);
                            PhieuXuatKho_CT dr = row as PhieuXuatKho_CT;
                            PhieuXuatKho_CT d = model.First(x => x.detail_id == dr.detail_id && x.detail_id != 0);
                            model.Remove(d);
                            // Emptying the list re-enables both customer pickers and adds one
                            // entry row. Otherwise an entry row is re-added only if none is left.
                            if (model.Count() == 0)
                            {
                                cmb_makh.Enabled = true;
                                cmb_tenKH.Enabled = true;
                                model.Add(ThemDL());
                            }
                            else
                            {
                                var mm = model.Where(x => x.detail_id == 0);
                                if (mm.Count() == 0)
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
        #endregion


        /// <summary>
        /// Recomputes the totals on each tick: txt_ttien is TongTien() and txt_tongcong is that
        /// minus the discount, e.g. 2,000,000 - 100,000 = 1,900,000. Errors are swallowed, so later
        /// ticks still run.
        /// </summary>
        private void timer_tinhtong_Tick(object sender, EventArgs e)
        {
            try
            {
                decimal t1 = TongTien();
                txt_ttien.Text = mFunctions.ShowMoney(t1.ToString());

                decimal t2 = t1 - mFunctions.ToDecimal(Extention.US_Money(txt_giamgia.Text));
                txt_tongcong.Text = mFunctions.ShowMoney(t2.ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// The "Nap" button reloads the customer list for the store chosen in cmb_kho.
        /// </summary>
        private void cmb_makh_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Tag.ToString() == "Nap")
                {
                    int ma = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                    Ds_KhacHang(ma);
                }

            }
            catch
            { }
        }

        #region Hàm cập nhập thông tin khách hàng nhanh

        /// <summary>
        /// Called back by the new-customer dialog. It inserts the customer inside an explicit
        /// transaction, reloads the customers of its store, and selects the saved cus_id in both
        /// the code and name pickers.
        /// </summary>
        public void ThemMoiKH(tbl_customers model)
        {
            using (iSales_Entities rt = uulti.iSalesUpdateContext())
            {
                // The connection is opened before BeginTransaction so that the transaction and
                // SaveChanges use the same open connection.
                rt.Database.Connection.Open();
                using (System.Data.Entity.DbContextTransaction trans = rt.Database.BeginTransaction())
                {
                    try
                    {
                        rt.tbl_customers.Add(model);
                        rt.SaveChanges();
                        trans.Commit();
                        Alert.Okie("Lưu thành công!");
                        Ds_KhacHang(model.store_id.Value);
                        cmb_makh.EditValue = model.cus_id;
                        cmb_tenKH.EditValue=model.cus_id;
                    }
                    catch (Exception ex)
                    {
                        Alert.Stop("Lỗi thêm dữ liệu!\n" + uulti.GetFullError(ex));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The "Save" button opens the new-customer form and hands it ThemMoiKH as the delegate to
        /// call with the entered customer.
        /// </summary>
        private void buttonEdit1_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag.ToString() == "Save")
            {
                iSales.KHACHHANG.frm_kh_themmoi view = new iSales.KHACHHANG.frm_kh_themmoi();
                view._themmoi = new iSales.KHACHHANG.frm_kh_themmoi.ThemMoi(ThemMoiKH);
                view.ShowDialog();
            }
        }

        private void timer_DanhMuc_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off first, so the catalogue load in the modal loading window
            // runs only once.
            timer_DanhMuc.Enabled = false;
            iSales.HeThong.frm_Loading_Save view = new iSales.HeThong.frm_Loading_Save(100);
            view._SaveData = new iSales.HeThong.frm_Loading_Save.SaveData(Nap_Danh_Muc);
            view.SetCaption("Nạp danh mục...");
            view.ShowDialog();
        }

        private void btn_napDL_Click(object sender, EventArgs e)
        {
            // The manual reload also stops the timer, then runs NapDM in a non-modal loading
            // window via Show.
            timer_DanhMuc.Enabled = false;
            iSales.HeThong.frm_Loading_Save view = new iSales.HeThong.frm_Loading_Save(500);
            view._SaveData = new iSales.HeThong.frm_Loading_Save.SaveData(NapDM);
            view.SetCaption("Nạp danh mục...");
            view.Show();

        }

        /// <summary>
        /// Rows whose _select flag is set are painted red and all others white. Negative handles,
        /// which are not data rows, are skipped.
        /// </summary>
        private void gridView_ds_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    //chọn row detail thì set lại màu
                    var row = gridView_ds.GetRow(e.RowHandle);
                    PhieuXuatKho_CT d = row as PhieuXuatKho_CT;
                    if (d._select)
                        e.Appearance.BackColor = Color.Red;
                    else
                        e.Appearance.BackColor = Color.White;
                }
            }
            catch
            { }
        }
        #region Các nút ở dưới
        /// <summary>
        /// Picking a voucher loads its goods through DS_HH, then shows the voucher through XemPhieu
        /// while the wait notice is up.
        /// </summary>
        private void cmb_debt_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_debt.EditValue != null)
            {
                int m = mFunctions.ToInt32(cmb_debt.EditValue.ToString());

                DS_HH(m);

                Alert.Wait("Xin vui lòng chờ...");
                XemPhieu(m);
                Alert.SropWait();
            }
        }

        /// <summary>
        /// Editing only unlocks Save and locks the Edit button; nothing is reloaded.
        /// </summary>
        private void btn_sua_Click(object sender, EventArgs e)
        {
            btn_luu.Enabled = true;
            btn_sua.Enabled = false;
        }
        private void btn_luu_Click(object sender, EventArgs e)
        {
            try
            {
                // isedit chooses between inserting a new collection and updating the existing one,
                // and any exception is reported in one alert.
                if (!isedit)
                    LuuDL();
                else
                    CapNhatDL();
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi cập nhập phiếu thu nợ khách hàng!\n" + BUSLayer.NortaRa.Get_Exception(ex));
            }
        }

        /// <summary>
        /// Works only in edit mode, after a Yes answer, and when the list is not empty. It deletes
        /// every tbl_cus_stock_paid_detail row for Exward_id, then calls KhoaCT_No and closes the
        /// form.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (isedit)
                {
                    if (Alert.YesNo("Bạn có đồng ý xóa không?"))
                    {
                        if (model.Count() > 0)
                        {
                            // The {0} placeholder is sent to ExecuteSqlCommand as a parameter, not
                            // spliced into the text.
                            String t = "delete tbl_cus_stock_paid_detail where exwardID = {0}";
                            using (iSales_Entities rt = uulti.iSalesUpdateContext())
                            {
                                rt.Database.ExecuteSqlCommand(t, Exward_id);
                                Alert.Okie("Đã xoá thành công!");

                                KhoaCT_No(Exward_id);
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi xoá chứng từ thu nợ!\n" + uulti.GetFullError(ex));
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            try
            {
                int id = 0;
                // The report id comes from cmb_debt.Tag rather than EditValue; when Tag is null
                // nothing is printed.
                if (cmb_debt.Tag != null)
                {
                    id = mFunctions.ToInt32(cmb_debt.Tag.ToString());
                    BaoCaoBH.InBill.frm_rpt_in_bill view = new BaoCaoBH.InBill.frm_rpt_in_bill(id, true);
                    view.MdiParent = this.MdiParent;
                    view.Show();
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi in phiếu\n" + uulti.GetFullError(ex));
            }
        }
        #endregion




        /// <summary>
        /// Changing the store reloads its customers, and any error, such as an empty store value,
        /// is swallowed.
        /// </summary>
        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int ma = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                Ds_KhacHang(ma);
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
