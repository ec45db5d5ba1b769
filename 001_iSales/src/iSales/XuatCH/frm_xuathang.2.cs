/*
 * Loads, checks, saves and deletes a slip that moves goods from store_id_from to store_id_to: one
 * tbl_chward header plus its tbl_chward_detail lines. NapDL fills the header controls and the
 * shared model list of grid rows. TongTien, ThemMoi and SuaPhieu read those rows, counting only
 * rows whose detail_id is above zero. Saving runs btn_luu_Click, then frm_Loading_Save, then LuuDL
 * under uulti.SynLock, then DLRong, then SuaPhieu or ThemMoi depending on isedit. btn_sua.Enabled
 * works as a lock flag: while it is set, LuuDL returns early and btn_xoa does nothing. inward_id
 * holds the current slip id, which ThemMoi sets and SuaPhieu, XoaPhieu and DLRong read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using iSales.HeThong;
using iSales.Properties;
using iSales.XuatCH;
using DevExpress.XtraBars;

namespace iSales.XuatCH
{
    public partial class frm_xuathang : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Fills the form from the slip whose chward_id is ID and sets the buttons for viewing it.
        /// An unknown ID changes nothing. A slip with no detail lines fills the header only, and
        /// model and the buttons stay as they were. A null date_reg or apply makes .Value throw,
        /// and the catch shows that as the load error.
        /// </summary>
        private void NapDL(int ID)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                try
                {
                    List<tbl_chward> cw = db.tbl_chward.Where(x => x.chward_id == ID).ToList();
                    if (cw.Count() > 0)
                    {
                        // The old-debt row is shown only when the slip exists, so new slips never
                        // show it.
                        layoutControlItem_noCu.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        tbl_chward _item = cw.FirstOrDefault();
                        cmb_chGiao.EditValue = _item.store_id_from;
                        txt_ghichu.Text = _item.note;
                        txt_ngGiao.Text = _item.per_delivery;
                        txt_ngNhan.Text = _item.recipient;
                        txt_soCT.Text = _item.order_num;
                        dt_ngay.DateTime = _item.date_reg.Value;
                        CHK_APPLY.Checked = _item.apply.Value;
                        cmb_chNhan.EditValue = _item.store_id_to;

                        List<tbl_chward_detail> cwd_lst = db.tbl_chward_detail.Where(x => x.chward_id == _item.chward_id).ToListAsync().Result;
                        if (cwd_lst.Count() > 0)
                        {
                            // The grid rows are cleared only once stored lines are found, so a
                            // slip with no lines keeps whatever rows model already held.
                            model.RemoveRange(0, model.Count());
                            foreach (tbl_chward_detail cwd in cwd_lst)
                            {
                                // A line whose product no longer exists in tbl_product is skipped,
                                // so it vanishes from the grid and a later SuaPhieu drops it from
                                // the database.
                                tbl_product pRow = db.tbl_product.FirstOrDefault(x => x.pro_id == cwd.pro_id);
                                if (pRow != null)
                                {
                                    // Worked example: amount 50000, quanty 3, val_dis 10000 gives
                                    // thanhtien 150000 and moneys 140000. TongTien later sums this
                                    // moneys value. The stored detail_id is kept here, and because
                                    // it is above zero the row counts as real.
                                    model.Add(new PhieuXuatKho_CT() { detail_id = cwd.detail_id, amount = cwd.quanty.Value, gia_vat = cwd.amount, thanhtien = cwd.amount * cwd.quanty, per_discount = cwd.per_dis, val_discount = cwd.val_dis, moneys = (cwd.amount * cwd.quanty) - cwd.val_dis, pro_id = (cwd.pro_id.Value), unit_id = pRow.unit_id.Value, size_id = pRow.size_id.Value, ghi_chu = cwd.note_detail });
                                }
                            }

                            if (_item.apply.Value)
                            {
                                btn_sua.Enabled = false;
                                btn_in.Enabled = true;
                            }

                            // The loaded slip opens locked: grid and save are off and btn_sua is
                            // on. This unconditional enable runs after the apply branch above, so
                            // until btn_sua_Click clears it, LuuDL returns early and btn_xoa_Click
                            // does nothing.
                            grid_ds.Enabled = false;
                            btn_luu.Enabled = false;
                            btn_them.Enabled = false;
                            btn_them.Visible = false;
                            btn_xoa.Enabled = false;
                            btn_sua.Enabled = true;

                            // With CheckApply the form becomes a read-only view: both input
                            // layouts and the header fields are disabled, and the grid stays
                            // scrollable but not editable.
                            if (CheckApply)
                            {
                                layoutControlItem_button.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                layoutControlItem_Lũuacnhan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                layoutControlItem_apply.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                layoutControlItem_barcode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                                layoutControl2.Enabled = false;
                                layoutControl3.Enabled = false;
                                txt_soCT.Enabled = false;
                                dt_ngay.Enabled = false;
                                txt_nocu.Enabled = false;
                                grid_ds.Enabled = true;
                                gridView_ds.OptionsBehavior.ReadOnly = true;
                                gridView_ds.OptionsBehavior.Editable = false;
                                btn_sua.Enabled = false;
                            }
                            else
                            {
                                // In the normal view an applied slip reports that it was received,
                                // hides btn_sua and freezes both store combos through
                                // HienThiCH(false). That leaves it with no way into edit mode.
                                if (_item.apply.Value)
                                {
                                    Alert.Okie("Đã xác nhận nhận hàng!");
                                    btn_sua.Enabled = false;
                                    btn_sua.Visible = false;
                                    HienThiCH(false);
                                }
                            }
                        }

                    }
                }
                catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu nhập hàng.\n\n({0})", BUSLayer.NortaRa.Get_Exception(ex))); }
            }
        }

        /// <summary>
        /// Total of the slip: the sum of moneys over rows with detail_id above zero, where a null
        /// moneys adds nothing. An empty grid, or one holding only the detail_id 0 row, gives 0,
        /// and ThemMoi and SuaPhieu reject a 0 total.
        /// </summary>
        private decimal TongTien()
        {
            decimal tt = 0;
            var ctl = model.Where(x => x.detail_id > 0);
            if (ctl.Count() > 0)
            {
                foreach (var item in ctl)
                {
                    if (item.moneys.HasValue)
                        tt += item.moneys.Value;
                }
            }
            return tt;
        }

        /// <summary>
        /// Returns true when input is missing or invalid. It shows one alert for the first problem
        /// found and focuses that control. The checks run in order: sending store, receiving store,
        /// then, only when CheckAll is set, a non-empty and unused order number.
        /// </summary>
        private bool DLRong(bool CheckAll = true)
        {
            bool ret = false;
            string tb = "";

            tb = "Xin chọn kho!";
            // Both a null selection and a value that mFunctions.ToInt32 turns into 0 count as no
            // store chosen. For example, EditValue "0" shows the store alert and returns true.
            if (cmb_chGiao.EditValue == null)
            {
                ret = true;
                Alert.Stop(tb);
            }
            else if (mFunctions.ToInt32(cmb_chGiao.EditValue.ToString()) == 0)
            {
                ret = true;
                Alert.Stop(tb);
            }

            if (ret)
            {
                cmb_chGiao.Focus();
                return ret;
            }
            else
            {
                tb = "Xin chọn đại lý!";
                if (cmb_chNhan.EditValue == null)
                {
                    ret = true;
                    Alert.Stop(tb);
                }
                else if (mFunctions.ToInt32(cmb_chNhan.EditValue.ToString()) == 0)
                {
                    ret = true;
                    Alert.Stop(tb);
                }

                if (ret)
                {
                    cmb_chNhan.Focus();
                    return ret;
                }
                else
                {
                    if (CheckAll)
                    {
                        tb = "Xin điền người nhận";
                        tb = "Xin điền người giao";

                        tb = "Xin điền số chứng từ";
                        // Only an exactly empty string is rejected, so an order number made of
                        // spaces passes this check.
                        if (txt_soCT.Text == "")
                        {
                            ret = true;
                            Alert.Stop(tb);
                        }
                        else
                        {
                            using (iSales_Entities db = uulti.iSalesUpdateContext())
                            {
                                tb = "Số chứng từ đã được sử dụng!";
                                IEnumerable<tbl_chward> ctl;
                                // In edit mode the slip's own row (chward_id == inward_id) is left
                                // out, so re-saving an unchanged order number does not count as a
                                // duplicate.
                                if (isedit)
                                    ctl = db.tbl_chward.Where(x => x.order_num == txt_soCT.Text && x.chward_id != inward_id).ToListAsync().Result;
                                else
                                    ctl = db.tbl_chward.Where(x => x.order_num == txt_soCT.Text).ToListAsync().Result;

                                if (ctl.Count() > 0)
                                {
                                    ret = true;
                                    Alert.Stop(tb);
                                    txt_soCT.Focus();
                                    if (ret) return ret;
                                }
                            }
                        }
                    }

                }
            }

            return ret;
        }

        /// <summary>
        /// Inserts a new slip built from the controls and the real grid rows, inside one
        /// transaction. An exception here propagates to LuuDL's catch, and the transaction is then
        /// disposed without Commit.
        /// </summary>
        private void ThemMoi()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // The connection is opened by hand before BeginTransaction so that the queries and
                // SaveChanges in this using block share the connection the transaction runs on.
                db.Database.Connection.Open();
                using (var scope = db.Database.BeginTransaction())
                {
                    tbl_chward tl = new tbl_chward();
                    // The header id and each detail id come from Rand.NextIn32 rather than from
                    // the database.
                    tl.chward_id = Rand.NextIn32();
                    tl.moneys = TongTien();
                    // The date picker's text is reformatted as dd/MM/yyyy before uulti.GetFullDate
                    // turns it into the stored date_reg.
                    tl.date_reg = uulti.GetFullDate(mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy"));
                    tl.emp_id = AccLogin.emp_id;
                    tl.order_hidden = false;
                    tl.note = txt_ghichu.Text;
                    tl.order_num = txt_soCT.Text;
                    tl.per_delivery = txt_ngGiao.Text;
                    tl.debtor = true;
                    tl.store_id_from = mFunctions.ToInt32(cmb_chGiao.EditValue.ToString());
                    tl.recipient = txt_ngNhan.Text;
                    tl.restock = false;
                    tl.store_id_to = mFunctions.ToInt32(cmb_chNhan.EditValue.ToString());
                    tl.type_move = 10;
                    tl.apply = false;

                    // A 0 total stops the save before anything is added, and the thrown message
                    // reaches the user through LuuDL's catch.
                    if (tl.moneys != 0)
                    {
                        db.tbl_chward.Add(tl);
                        var ctl = model.Where(x => x.detail_id > 0);
                        foreach (var item in ctl)
                            db.tbl_chward_detail.Add(new tbl_chward_detail() { detail_id = Rand.NextIn32(), quanty = item.amount, chward_id = tl.chward_id, note_detail = item.ghi_chu, per_dis = item.per_discount, val_dis = item.val_discount, pro_id = item.pro_id, amount = item.gia_vat, unit_id = item.unit_id, unit_quanty = item.unit_id });
                        db.SaveChanges();
                    }
                    else
                        throw new Exception("Tổng tiền phiếu bằng 0.\nDữ liệu chưa được lưu.");
                   
                    scope.Commit();
                    Alert.Okie("Đã lưu thành công!");
                    Saved = true;
                    btn_in.Enabled = true;
                    btn_luu.Enabled = false;
                    btn_sua.Enabled = true;
                    btn_xoa.Enabled = false;
                    // Storing the new id lets a later SuaPhieu or XoaPhieu act on this slip. The
                    // button states mirror a freshly loaded slip: locked, printable, not
                    // deletable.
                    inward_id = tl.chward_id;
                    // The history entry is written after Commit, so a failed save leaves no log
                    // line.
                    uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' thêm mới phiếu xuất kho", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.Expt_Stock, tl.chward_id);
                }
            }
        }

        /// <summary>
        /// Rewrites the header of slip inward_id from the controls inside one transaction, keeping
        /// its apply flag. If no row matches, tl is null and the first assignment throws into
        /// LuuDL's catch.
        /// </summary>
        private void SuaPhieu()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                db.Database.Connection.Open();
                using (var scope = db.Database.BeginTransaction())
                {
                    tbl_chward tl = db.tbl_chward.FirstOrDefaultAsync(x => x.chward_id == inward_id).Result;
                    tl.moneys = TongTien();
                    tl.date_reg = uulti.GetFullDate(mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy"));
                    tl.emp_id = AccLogin.emp_id;
                    tl.order_hidden = false;
                    tl.note = txt_ghichu.Text;
                    tl.order_num = txt_soCT.Text;
                    tl.per_delivery = txt_ngGiao.Text;
                    tl.debtor = true;
                    tl.store_id_from = mFunctions.ToInt32(cmb_chGiao.EditValue.ToString());
                    tl.recipient = txt_ngNhan.Text;
                    tl.restock = false;
                    tl.store_id_to = mFunctions.ToInt32(cmb_chNhan.EditValue.ToString());
                    tl.type_move = 10;

                    if(tl.moneys != 0)
                    {
                        // Saving replaces every stored line for this slip with the grid rows. New
                        // lines get fresh random ids, so the detail_id values loaded by NapDL are
                        // not kept. A zero total saves nothing: LuuDL shows the error.
                        var ctl = db.tbl_chward_detail.Where(x => x.chward_id == inward_id).ToListAsync().Result;
                        if (ctl.Count() > 0)
                            foreach (var ctr in ctl)
                                db.tbl_chward_detail.Remove(ctr);

                        var ctr_ = model.Where(x => x.detail_id > 0);
                        foreach (var item in ctr_)
                            db.tbl_chward_detail.Add(new tbl_chward_detail() { detail_id = Rand.NextIn32(), quanty = item.amount, chward_id = tl.chward_id, note_detail = item.ghi_chu, per_dis = item.per_discount, val_dis = item.val_discount, pro_id = item.pro_id, amount = item.gia_vat, unit_id = item.unit_id, unit_quanty = item.unit_id });
                        db.SaveChanges();
                    }
                    else
                        throw new Exception("Tổng tiền phiếu bằng 0.\nDữ liệu chưa được lưu.");
                   
                    scope.Commit();
                    Alert.Okie("Đã lưu thành công!");
                    Saved = true;
                    btn_in.Enabled = true;
                    btn_luu.Enabled = false;
                    btn_sua.Enabled = true;
                    btn_xoa.Enabled = false;
                    inward_id = tl.chward_id;
                    uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' sửa phiếu xuất kho", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.Expt_Stock, tl.chward_id);
                }
            }
        }

        /// <summary>
        /// The save routine run by frm_Loading_Save. Holding uulti.SynLock keeps two saves from
        /// overlapping. It saves only when DLRong finds nothing missing, at least one real row
        /// exists and the slip has been unlocked through btn_sua.
        /// </summary>
        private void LuuDL()
        {
            try
            {
                lock (uulti.SynLock)
                {
                    bool rp = DLRong();
                    if (!rp)
                    {
                        int sct = model.Where(x => x.detail_id > 0).Count();
                        if (sct > 0)
                        {
                            // A slip still locked for viewing returns silently, with no message
                            // and no save.
                            if (btn_sua.Enabled == true)
                                return;

                            // The print prompt below appears only if the save returned normally.
                            // An exception from SuaPhieu or ThemMoi jumps straight to the catch.
                            if (isedit)
                                SuaPhieu();
                            else
                                ThemMoi();
                            if (Alert.YesNo("Bạn có muốn in không?"))
                                btn_in_Click(uulti.SynLock, new EventArgs());
                        }
                        else
                            Alert.Stop("Không có hàng hóa.");
                    }
                }
            }
            catch (Exception ex)
            {
                // uulti.GetFullError(ex) gives the error text used for the timeout test. A
                // connection timeout gets a fixed retry message. Any other error, such as the
                // zero-total exception, shows its own message.
                string rp = uulti.GetFullError(ex);
                if (rp.Contains("timeout"))
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                else
                    Alert.Stop(ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables both store combos together. The default re-enables them, and NapDL
        /// passes false for an applied slip.
        /// </summary>
        private void HienThiCH(bool Enable = true)
        {
            cmb_chGiao.Enabled = Enable;
            cmb_chNhan.Enabled = Enable;
        }

        /// <summary>
        /// Deletes the current slip after the user confirms, all in one transaction. Nothing
        /// happens when inward_id is 0 or less, and an applied slip is refused with a message. Any
        /// failure, including a missing header row, is shown as the delete error.
        /// </summary>
        private void XoaPhieu()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                try
                {
                    bool rp = Alert.YesNo("Bạn có đồng ý xóa không?");
                    if (rp)
                    {
                        db.Database.Connection.Open();
                        using (var scope = db.Database.BeginTransaction())
                        {
                            if (inward_id > 0)
                            {
                                var ctr = db.tbl_chward.FirstOrDefaultAsync(x => x.chward_id == inward_id).Result;
                                if (ctr.apply.Value == false)
                                {
                                    // All detail lines are marked for removal before the header,
                                    // and the single SaveChanges below sends both in the same
                                    // transaction.
                                    var cwd_lst = db.tbl_chward_detail.Where(x => x.chward_id == inward_id);
                                    foreach (var _item in cwd_lst)
                                        db.tbl_chward_detail.Remove(_item);

                                    // This history entry is written before SaveChanges and uses
                                    // the slip's stored emp_id, not the logged-in employee's.
                                    uulti.RegLogs.RegInvoid(ctr.date_reg.Value, ctr.order_num, string.Format("Nhân viên '{0}' xóa phiếu xuất Kho", AccLogin.Acc_Name), ctr.emp_id.Value, C1Histories.C1Type.Expt_Stock, ctr.chward_id);
                                    db.tbl_chward.Remove(ctr);

                                    db.SaveChanges();
                                    scope.Commit();
                                    Alert.Okie("Đã xóa thành công!");
                                    // After a delete, an edit window closes. A new-slip window
                                    // instead starts timer1, which reloads through NapDuLieu.
                                    if (isedit) this.Close();
                                    else
                                    {
                                        timer1.Interval = 10;
                                        timer1.Enabled = true;
                                    }
                                }
                                else
                                    Alert.Stop("Phiếu đã xác nhận nhập hàng!");
                            }
                        }
                    }
                }
                catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu xuất Kho\n\n({0})", uulti.GetFullError(ex))); }
            }
        }
        #region Envent
        /// <summary>
        /// Restores the grid layout saved in the PhieuXuatCuaHang template, applies the shared grid
        /// font and turns off column auto-width so the restored column widths are kept.
        /// </summary>
        private void frm_nhaphang_Load(object sender, EventArgs e)
        {
            _XMLFile = uulti.GetTempalte("PhieuXuatCuaHang");
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            uulti.GridviewFont(gridView_ds);
            gridView_ds.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// Saves the grid layout to the same template file that Load reads. It also stores the
        /// barcode checkbox in Settings.barcode_inward, then calls Save and Reload so the setting
        /// is persisted.
        /// </summary>
        private void frm_nhaphang_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
            Properties.Settings.Default.barcode_inward = chk_mavach.Checked;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Acts as a one-shot delay: the timer turns itself off first so NapDuLieu runs once per
        /// start. It is started with a 10 ms interval after a delete and after btn_sua opens the
        /// saved slip in a new window.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(100);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(NapDuLieu);
            f.SetCaption("Nạp dữ liệu...");
            f.Show();
        }

        /// <summary>
        /// Switches between barcode entry and manual grid entry. Barcode mode shows the barcode and
        /// quantity fields and removes one detail_id 0 row. Manual mode hides the fields and makes
        /// sure a detail_id 0 row from ThemDL exists.
        /// </summary>
        private void chk_mavach_CheckStateChanged(object sender, EventArgs e)
        {
            if (chk_mavach.Checked)
            {
                layoutControlItem_barcode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_soluong.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Only the first detail_id 0 row is removed. These rows never count in TongTien or
                // in the saves, because those read only rows with detail_id above zero.
                var ctl = model.Where(x => x.detail_id == 0);
                if (ctl.Count() > 0)
                    model.Remove(ctl.FirstOrDefault());
                txt_mavach.Focus();
            }
            else
            {
                layoutControlItem_barcode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_soluong.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (model.Count() == 0)
                    model.Add(ThemDL());
                else
                {
                    var ctl = model.Where(x => x.detail_id == 0);
                    if (ctl.Count() == 0)
                        model.Add(ThemDL());
                }
                cmb_chNhan.Focus();
            }
            
            grid_ds.RefreshDataSource();
        }

        /// <summary>
        /// In edit mode this unlocks the slip: grid, save, print and delete are enabled and btn_sua
        /// is turned off. With btn_sua off, LuuDL and btn_xoa_Click can proceed.
        /// </summary>
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (isedit)
            {
                if (btn_sua.Enabled)
                {
                    btn_in.Enabled = true;
                    btn_luu.Enabled = true;
                    btn_xoa.Enabled = true;
                    grid_ds.Enabled = true;
                    btn_sua.Enabled = false;
                    grid_ds.Enabled = true;
                }
            }
            else
            {
                // In a new-slip window that has been saved, the slip opens in another frm_xuathang
                // under the same MDI parent, using the id ThemMoi stored. timer1 then reloads this
                // window.
                if (btn_sua.Enabled && Saved)
                {
                    frm_xuathang f = new frm_xuathang(inward_id, false);
                    f.Text = txt_soCT.Text;
                    f.MdiParent = MdiParent;
                    f.Show();

                    timer1.Interval = 10;
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs LuuDL inside a modal frm_Loading_Save, so this form waits until the save routine
        /// finishes.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (btn_luu.Enabled)
            {
                HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(500);
                f._SaveData = new HeThong.frm_Loading_Save.SaveData(LuuDL);
                f.SetCaption("Lưu dữ liệu...");
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes only when the delete button is on and btn_sua is off, which is the unlocked
        /// state set by btn_sua_Click.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            if (btn_xoa.Enabled)
            {
                if (!btn_sua.Enabled)
                    XoaPhieu();
            }
        }
        #endregion
    }
}
