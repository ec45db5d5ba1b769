/*
 * Validates a sales slip and saves it, as a tbl_exward header plus tbl_exward_detail lines built
 * from the form controls and the in-memory model list. It either inserts a new slip or rewrites
 * the existing one identified by Exward_id. Both save paths take uulti.SynLock, run DLRong first,
 * and write the header and lines inside one database transaction. After the commit they set Saved
 * and Exward_id and switch the buttons to printing and editing. Init resets the form, applies role
 * permissions and binds model to the grid; it runs from timer1_Tick, which Nap_Danh_Muc arms after
 * the lookup lists are loaded.
 */
using BUSLayer;
using iSales.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using MappingContext;
using Timer = System.Windows.Forms.Timer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace iSales.BanHang
{
    public partial class frm_banhang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns true when input is missing or invalid, so callers go on only on false. Checks
        /// run in order: store, then customer, then (with CheckAll) document number present and
        /// unused. It returns at the first failure, so the user sees exactly one stop alert and the
        /// failing control gets focus.
        /// </summary>
        private bool DLRong(bool CheckAll = true)
        {
            // The context is used only by the document-number uniqueness query below.
            using (var dbDataContext = BUSLayer.uulti.iSalesUpdateContext())
            {
                bool kq = false;
                string err = "";
                err = "Xin chọn cửa hàng!";
                // A null EditValue and one that converts to 0 both count as no store chosen, so a
                // cleared lookup holding "0" is rejected the same as an empty one.
                if (cmb_kho.EditValue == null)
                {
                    kq = true;
                    Alert.Stop(err);
                }
                else if (mFunctions.ToInt32(cmb_kho.EditValue.ToString()) == 0)
                {
                    kq = true;
                    Alert.Stop(err);
                }
                cmb_kho.Focus();
                // Returning here means the customer check is not reached until a valid store is
                // chosen.
                if (kq) { cmb_kho.Focus(); return kq; }

                err = "Xin chọn khách hàng!";
                if (cmb_makh.EditValue == null)
                {
                    kq = true;
                    Alert.Stop(err);
                }
                else if (mFunctions.ToInt32(cmb_makh.EditValue.ToString()) == 0)
                {
                    kq = true;
                    Alert.Stop(err);
                }
                cmb_makh.Focus();
                if (kq) { cmb_makh.Focus(); return kq; }

                // With CheckAll false only store and customer are required; the document number is
                // neither checked for emptiness nor for duplicates.
                if (CheckAll)
                {
                    err = "Xin điền số chứng từ";
                    if (txt_soCT.Text == "")
                    {
                        kq = true;
                        Alert.Stop(err);
                    }
                    else
                    {
                        err = "Số chứng từ đã được sử dụng!";
                        IEnumerable<tbl_exward> listcheck;
                        // When editing, the slip's own row (Exward_id) is excluded so saving it
                        // again under an unchanged number is not a clash; on insert any row with
                        // the same order_num counts. Matching is on the exact text in txt_soCT.
                        if (isedit) listcheck = dbDataContext.tbl_exward.Where(x => x.order_num == txt_soCT.Text && x.exward_id != Exward_id).ToListAsync().Result;
                        else listcheck = dbDataContext.tbl_exward.Where(x => x.order_num == txt_soCT.Text).ToListAsync().Result;
                        if (listcheck.Count() > 0)
                        {
                            kq = true;
                            Alert.Stop(err);
                            txt_soCT.Focus(); if (kq) { return kq; }
                        }
                    }
                }
                return kq;
            }
        }

        /// <summary>
        /// Inserts a new slip. The lock on uulti.SynLock serializes this with the load, timer and
        /// key handlers that take the same object. Because C# locks are re-entrant on one thread,
        /// this also works when it is reached from a handler that already holds the lock.
        /// </summary>
        private void LuuPhieu()
        {
            lock (BUSLayer.uulti.SynLock)
            {
                bool kq = DLRong(true);
                if (kq == false)
                {
                    using (var dbDataContext = BUSLayer.uulti.iSalesUpdateContext())
                    {
                        // Opening the connection explicitly keeps it open for the context's
                        // lifetime, so both SaveChanges calls below run on the connection that
                        // owns transaction1.
                        dbDataContext.Database.Connection.Open();
                        using (var transaction1 = dbDataContext.Database.BeginTransaction())
                        {
                            // Only grid rows with a positive detail_id are saved. If none qualify,
                            // nothing is written and a stop alert is shown instead.
                            var hanghoa = model.Where(x => x.detail_id > 0);
                            if (hanghoa.Count() > 0)
                            {
                                // The key comes from Rand.NextIn32 rather than from the database.
                                // totals and val_ck come from TongTien and TongCK, amt is their
                                // sum, and moneys is totals less the discount value in
                                // txt_giamgia. For example, totals 1,000,000 with discount 50,000
                                // gives moneys 950,000.
                                tbl_exward exward = new tbl_exward
                                {
                                    exward_id = Rand.NextIn32(),
                                    bought = 0,

                                    order_hidden = false,
                                    type_outward = 2,
                                    cus_id = mFunctions.ToInt32(cmb_makh.EditValue.ToString()),
                                    store_id = mFunctions.ToInt32(cmb_kho.EditValue.ToString()),
                                    emp_id = mFunctions.ToInt32(cmb_nv.EditValue.ToString()),
                                    order_num = txt_soCT.Text,
                                    date_reg = BUSLayer.uulti.GetFullDate(mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy")),
                                    note = txt_ghichu.Text,
                                    per_vat = 0,
                                    nLine = 0,

                                    tel_status = 1,
                                    recipient = "",
                                    via_card = false,
                                    per_dis = mFunctions.ToDecimal(txt_perDis.EditValue.ToString()),
                                    val_dis = mFunctions.ToDecimal(txt_giamgia.EditValue.ToString()),
                                    totals = TongTien(),
                                    val_ck = TongCK(),
                                    amt = (TongTien() + TongCK()),
                                    moneys = TongTien() - mFunctions.ToDecimal(txt_giamgia.EditValue.ToString()),
                                    cus_paid = mFunctions.ToDecimal(txt_khaschtra.EditValue.ToString()),
                                    restock = false,
                                    debtor = BUSLayer.uulti.TypeSell(mFunctions.ToInt32(rdo_congno.EditValue.ToString())),
                                    debtLocked = false
                                };
                                // Points use the first tbl_perPoint row with apply set: point =
                                // moneys * cus_point / that row's moneys. For example, 950,000
                                // with a rule of 1 point per 100,000 gives 9.5. With no applied
                                // rule, point is 0.
                                var dd = dbDataContext.tbl_perPoint.Where(x => x.apply == true);
                                if (dd.Count() > 0)
                                {
                                    var pp = dd.FirstOrDefault();
                                    exward.point = exward.moneys * pp.cus_point / pp.moneys;
                                }
                                else
                                {
                                    exward.point = 0;
                                }
                                dbDataContext.tbl_exward.Add(exward);
                                // The header is saved first so the detail rows can reference its
                                // exward_id; nothing is visible to others until the commit.
                                dbDataContext.SaveChanges();

                                int i = 1;
                                foreach (var itemc in hanghoa)
                                {
                                    tbl_exward_detail exward_dt = new tbl_exward_detail
                                    {
                                        detail_id = Rand.NextIn32(),
                                        amount = itemc.amount,
                                        total = itemc.gia_vat,
                                        val_discount = itemc.val_discount,
                                        per_discount = itemc.per_discount,
                                        pro_id = itemc.pro_id,
                                        unit_id = itemc.unit_id,
                                        exward_id = exward.exward_id,
                                        note_detail = itemc.ghi_chu,
                                        freeGif = itemc._select,
                                        debtAmt = 0,
                                        isOffice = false,
                                        officeAmt = 0,
                                        unit_quanty = i,
                                        freeAmt = itemc.gifamt
                                    };
                                    i++;
                                    // A null debtor counts as false; for debt slips the full
                                    // quantity is copied into debtAmt.
                                    if (exward.debtor ?? false) exward_dt.debtAmt = exward_dt.amount;
                                    var mode_sell = mFunctions.ToInt32(rdo_congno.EditValue.ToString());
                                    // Sell mode 2 moves the quantity into officeAmt and zeroes
                                    // amount. debtAmt was set just before, so on a debt slip in
                                    // mode 2 it keeps the original quantity, e.g. amount 5 becomes
                                    // amount 0, officeAmt 5, debtAmt 5.
                                    if (mode_sell == 2)
                                    {
                                        exward_dt.isOffice = true;
                                        exward_dt.officeAmt = exward_dt.amount;
                                        exward_dt.amount = 0;
                                    }

                                    dbDataContext.tbl_exward_detail.Add(exward_dt);
                                }
                                dbDataContext.SaveChanges();

                                // The commit comes after both SaveChanges calls. An exception
                                // earlier leaves the transaction uncommitted when it is disposed,
                                // so header and lines are discarded together.
                                transaction1.Commit();

                                // The invoice-type record is written after the commit through its
                                // own connection string, outside transaction1, so a failure here
                                // does not undo the saved slip.
                                Invoice.getConnection(BUSLayer.uulti.SqlConnString);
                                Invoice.Insert_tbl_typeInvoid(txt_soCT.Text, DateTime.Now, 5, cmb_nv.Text,
                                    dbDataContext.tbl_store.First(x => x.store_id == exward.store_id.Value).store_code);
                                // Recording Saved and Exward_id lets a later edit target this
                                // slip; save and delete are turned off while print and edit are
                                // turned on.
                                Saved = true;
                                Exward_id = exward.exward_id;
                                btn_in.Enabled = true;
                                btn_luu.Enabled = false;
                                btn_sua.Enabled = true;
                                btn_xoa.Enabled = false;
                                
                                // The debt-slip print button appears only for slips saved as
                                // debtor.
                                if (exward.debtor ?? false)
                                {
                                    btn_inphieuNo.Visible = true;
                                    btn_inphieuNo.Enabled = true;
                                }
                                // Adds a history entry for the new slip under the logged-in
                                // employee's id.
                                BUSLayer.uulti.RegLogs.RegInvoid(exward.date_reg.Value, exward.order_num,
                         string.Format("Nhân viên '{0}' thêm mới phiếu bán hàng", cmb_nv.Text),
                         BUSLayer.AccLogin.emp_id,
                         C1Histories.C1Type.Outward, exward.exward_id);
                            }
                            else
                            {
                                Alert.Stop("Không tìm thấy hàng hóa đã mua.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the slip Exward_id. Header fields are updated in place, every existing detail
        /// row is deleted, and the lines are re-inserted from model. It uses the same lock,
        /// validation, point rule and single transaction as LuuPhieu.
        /// </summary>
        private void SuaPhieuBH()
        {
            lock (BUSLayer.uulti.SynLock)
            {
                bool kq = DLRong(true);
                if (kq == false)
                {
                    using (var dbDataContext = BUSLayer.uulti.iSalesUpdateContext())
                    {
                        dbDataContext.Database.Connection.Open();
                        using (var transaction1 = dbDataContext.Database.BeginTransaction())
                        {
                            var hanghoa = model.Where(x => x.detail_id > 0);
                            if (hanghoa.Count() > 0)
                            {
                                // The header is looked up by Exward_id, which must already hold
                                // the slip being edited.
                                var pn = dbDataContext.tbl_exward.FirstOrDefault(x => x.exward_id == Exward_id);
                                pn.bought = 0;
                                pn.cus_id = mFunctions.ToInt32(cmb_makh.EditValue.ToString());
                                pn.store_id = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                                pn.emp_id = mFunctions.ToInt32(cmb_nv.EditValue.ToString());
                                pn.order_num = txt_soCT.Text;
                                pn.date_reg = BUSLayer.uulti.GetFullDate(mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy"));
                                pn.note = txt_ghichu.Text;
                                pn.per_vat = 0;
                                pn.per_dis = mFunctions.ToDecimal(txt_perDis.EditValue.ToString());
                                pn.val_dis = mFunctions.ToDecimal(txt_giamgia.EditValue.ToString());
                                pn.totals = TongTien();
                                pn.val_ck = TongCK();
                                // amt and moneys are derived from the totals and discount just
                                // assigned, using the same formulas as on insert.
                                pn.amt = (pn.totals + pn.val_ck);
                                pn.moneys = pn.totals - pn.val_dis;
                                pn.cus_paid = mFunctions.ToDecimal(txt_khaschtra.Text);
                                pn.restock = false;
                                pn.debtor = BUSLayer.uulti.TypeSell(mFunctions.ToInt32(rdo_congno.EditValue.ToString()));
                                var dd = dbDataContext.tbl_perPoint.Where(x => x.apply == true);
                                if (dd.Count() > 0)
                                {
                                    var pp = dd.FirstOrDefault();
                                    pn.point = pn.moneys * pp.cus_point / pp.moneys;
                                }
                                else
                                {
                                    pn.point = 0;
                                }

                                dbDataContext.SaveChanges();
                                // All old lines are removed and new ones added with fresh
                                // detail_id values and unit_quanty numbered from 1. The removals
                                // and additions are written together by the SaveChanges after the
                                // loop.
                                var details = dbDataContext.tbl_exward_detail.Where(x => x.exward_id == pn.exward_id);
                                foreach (var item in details) dbDataContext.tbl_exward_detail.Remove(item);
                                int i = 1;
                                foreach (var itemc in hanghoa)
                                {
                                    tbl_exward_detail exward_dt = new tbl_exward_detail
                                    {
                                        detail_id = Rand.NextIn32(),
                                        amount = itemc.amount,
                                        total = itemc.gia_vat,
                                        val_discount = itemc.val_discount,
                                        per_discount = itemc.per_discount,
                                        pro_id = itemc.pro_id,
                                        unit_id = itemc.unit_id,
                                        exward_id = pn.exward_id,
                                        note_detail = itemc.ghi_chu,
                                        freeGif = itemc._select,
                                        debtAmt = 0,
                                        isOffice = false,
                                        officeAmt = 0,
                                        unit_quanty = i,
                                        freeAmt = itemc.gifamt
                                    };
                                    i++;
                                    // Debt and sell-mode handling per line matches the insert
                                    // path: debtAmt copies the quantity first, then mode 2 moves
                                    // it to officeAmt.
                                    if (pn.debtor ?? false) exward_dt.debtAmt = exward_dt.amount;
                                    var mode_sell = mFunctions.ToInt32(rdo_congno.EditValue.ToString());
                                    if (mode_sell == 2)
                                    {
                                        exward_dt.isOffice = true;
                                        exward_dt.officeAmt = exward_dt.amount;
                                        exward_dt.amount = 0;
                                    }

                                    dbDataContext.tbl_exward_detail.Add(exward_dt);
                                }
                                dbDataContext.SaveChanges();

                                transaction1.Commit();
                                // Unlike the insert path, no invoice-type record is written after
                                // an edit.
                                Saved = true;
                                Exward_id = pn.exward_id;
                                btn_in.Enabled = true;
                                btn_luu.Enabled = false;
                                btn_sua.Enabled = true;
                                btn_xoa.Enabled = false;                                
                                if (pn.debtor ?? false)
                                {
                                    btn_inphieuNo.Visible = true;
                                    btn_inphieuNo.Enabled = true;
                                }
                                BUSLayer.uulti.RegLogs.RegInvoid(pn.date_reg.Value, pn.order_num,
                                 string.Format("Nhân viên '{0}' sửa phiếu bán hàng", cmb_nv.Text),
                                 BUSLayer.AccLogin.emp_id,
                                 C1Histories.C1Type.Outward, pn.exward_id);
                            }
                            else
                            {
                                Alert.Stop("Không tìm thấy hàng hóa đã mua.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Esc closes the form, and F2, F3, F5 and F6 call the add, edit, save and delete handlers
        /// with the SynLock object as sender. The base result is still returned, so the keys are
        /// not marked as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) base.Close();
            if (keyData == Keys.F2) btn_them_Click(uulti.SynLock,new EventArgs());
            if (keyData == Keys.F3) btn_sua_Click(uulti.SynLock,new EventArgs());
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock,new EventArgs());
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock,new EventArgs());
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Restores the grid layout from the "form_ban_le" template file. The sell method defaults
        /// to 1 when ConfigApp.def_sell_menthod is true, otherwise 0.
        /// </summary>
        private void frm_banhang_Load(object sender, EventArgs e)
        {
            lock (BUSLayer.uulti.SynLock)
            {
                _XMLFile = uulti.GetTempalte("form_ban_le");
                gridView_ds.OptionsView.ColumnAutoWidth = false;
                uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
                rdo_congno.EditValue = BUSLayer.ConfigApp.def_sell_menthod ? 1 : 0;
                // officeAmt is hidden after the layout restore, so a saved layout cannot make it
                // visible.
                gridView_ds.Columns["officeAmt"].Visible = false;
            }
        }

        /// <summary>
        /// Clears isOpened, writes the grid layout back to the file it was restored from, and
        /// persists then reloads the user settings.
        /// </summary>
        private void frm_banhang_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
            Settings.Default.Save();
            Settings.Default.Reload();
        }

        /// <summary>
        /// Loads the lookup lists and then arms timer1, whose tick runs Init.
        /// </summary>
        private void Nap_Danh_Muc()
        {
            NapDM();
            timer1.Enabled = true;
        }
        private void NapDM()
        {
            DS_HH();
            Ds_khohang();
            Ds_NhanVien();
            DS_Size();
        }
        /// <summary>
        /// A document number is generated by SoCT only when a store is selected; otherwise the box
        /// is cleared, which DLRong rejects on save.
        /// </summary>
        private void SoChungTu()
        {
            if (cmb_kho.EditValue != null)
                txt_soCT.Text = SoCT();
            else txt_soCT.Text = "";
        }
        private void Init()
        {
            using (var dbDataContext = BUSLayer.uulti.iSalesUpdateContext())
            {
                // A new model list replaces any rows from a previous slip.
                model = new List<PhieuXuatKho_CT>();
                btn_sua.Enabled = false;
                btn_xoa.Enabled = false;
                btn_in.Enabled = false;
                cmb_tenKH.Enabled = true;
                cmb_makh.Enabled = true;

                btn_luu.Enabled = true;
                chk_xemtruoc.Checked = Settings.Default.view_bill_printer;
                txt_diem.Text = "0";
                txt_doanhso.Text = "0";
                txt_perDis.Text = "0";
                txt_tongcong.Text = "0";
                txt_giamgia.Text = "0";
                txt_ttien.Text = "0";
                txt_khaschtra.Text = "0";
                txt_tirnthoi.Text = "0";
                // New slips get the current date and a freshly generated number; in edit mode the
                // date and number are left alone.
                if (!isedit)
                {
                    dt_ngay.DateTime = DateTime.Now;
                    SoChungTu();
                }
                txt_mavach.Focus();

                // The role entry with rule_id 21 decides the buttons: in edit mode only editing
                // can be enabled, otherwise only saving.
                var a_exp = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 21);
                if (a_exp != null)
                {
                    if (isedit)
                    {
                        btn_sua.Enabled = (a_exp.C_edit.Value);
                        btn_luu.Enabled = false;
                    }
                    else
                    {
                        btn_sua.Enabled = false;
                        btn_luu.Enabled = (a_exp.C_add.Value);
                    }
                }

                // The role entry with rule_id 58 controls editing of the gia_vat price column,
                // which is fully locked when that entry is missing. Any exception in this block,
                // such as a null permission flag, shows an alert instead.
                try
                {
                    var b_exp = uulti.Role.FirstOrDefault(x => x.rule_id == 58);
                    if (b_exp != null)
                    {
                        gridView_ds.Columns["gia_vat"].OptionsColumn.ReadOnly = !(b_exp.C_add.Value);
                        gridView_ds.Columns["gia_vat"].OptionsColumn.AllowEdit = (b_exp.C_edit.Value);
                        gridView_ds.Columns["gia_vat"].OptionsColumn.AllowFocus = (b_exp.C_add.Value);
                    }
                    else
                    {
                        gridView_ds.Columns["gia_vat"].OptionsColumn.ReadOnly = true;
                        gridView_ds.Columns["gia_vat"].OptionsColumn.AllowEdit = false;
                        gridView_ds.Columns["gia_vat"].OptionsColumn.AllowFocus = false;
                    }
                }
                catch
                {
                    Alert.Stop("Bạn chưa khai báo quyền chỉnh sửa đơn giá bán!");
                }

                // This second pass overrides the earlier false values for delete and print, so
                // when rule 21 exists those buttons follow its flags even on a new slip.
                if (a_exp != null)
                {
                    btn_them.Enabled = a_exp.C_add.Value;
                    btn_xoa.Enabled = a_exp.C_delete.Value;
                    btn_in.Enabled = a_exp.@readonly.Value;
                }

                var a_pxk = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 20);

                // The role entry with rule_id 20 decides whether the add-customer button is
                // visible.
                if (a_pxk != null) btn_themKH.Visible = a_pxk.C_add.Value;

                // XemPhieu runs before the row from ThemDL is added, and the grid is bound to
                // model only after both.
                if (isedit) XemPhieu(Exward_id);
                model.Add(ThemDL());
                grid_ds.DataSource = model;
                grid_ds.RefreshDataSource();
                
                // Starts the timer used for recalculating the totals once the grid is bound.
                timer_tinhtong.Enabled = true;               
            }
        }

        /// <summary>
        /// Holds SynLock while Init runs, so it does not interleave with the save paths.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lock (BUSLayer.uulti.SynLock)
            {
                // The timer is disabled first, so Init runs only once each time Nap_Danh_Muc arms
                // it.
                timer1.Enabled = false;
                Init();
            }
        }

        /// <summary>
        /// Removes the first row whose detail_id matches id; nothing happens when none matches, and
        /// with duplicate ids only one row is removed.
        /// </summary>
        private void XoaDong(int id)
        {
            if (model.Count() > 0)
            {
                var edit = model.Where(x => x.detail_id == id);
                if (edit.Count() > 0)
                    model.Remove(edit.FirstOrDefault());
            }
        }
    }
}
