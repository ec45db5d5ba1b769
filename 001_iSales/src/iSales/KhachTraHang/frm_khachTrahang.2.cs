/*
 * Drives the customer return slip: keys and buttons gated by rule 65, start-up on two timers, grid
 * editing with a blank entry row, a totals timer, and save and delete in database transactions.
 * Start-up runs Load, then timer_DanhMuc to fill the catalogues, then timer1 to run Init. Init and
 * the line editing depend on those catalogues being filled first. The handlers share model (the
 * lines), isedit and Exward_id (which slip is open) and Saved. After a save, the buttons switch
 * from add to edit, and btn_them starts a fresh slip by running Init again through timer1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace iSales.KhachTraHang
{
    /// <summary>
    /// The customer's return slip, kept as frm_banhang keeps a sale: a tbl_exward with restock set, whose
    /// goods go back into stock.
    /// </summary>
    public partial class frm_khachTrahang : DevExpress.XtraEditors.XtraForm
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each shortcut calls its button handler directly. The handlers check their own
            // button's Enabled flag, so shortcuts obey the same role rules as clicks. Base
            // processing still runs afterwards.
            if (keyData == Keys.Escape) base.Close();
            if (keyData == Keys.F2) btn_them_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F3) btn_sua_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock, new EventArgs());
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_khachTrahang_Load(object sender, EventArgs e)
        {
            _XMLFile = uulti.GetTempalte("form_khach_tra_hang");
            // Auto width is turned off before the saved layout is restored, so columns keep their
            // stored widths instead of being stretched to fit.
            gridView_ds.OptionsView.ColumnAutoWidth = false;
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
        }

        private void frm_khachTrahang_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            // The layout goes back to the same template file it was read from on Load.
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }

        private void timer_DanhMuc_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire once per start.
            timer_DanhMuc.Enabled = false;
            var frm = new HeThong.frm_Loading_Save(100) { _SaveData = new HeThong.frm_Loading_Save.SaveData(Nap_Danh_Muc) };
            frm.SetCaption("Nạp danh mục...");
            // The catalogue load runs through frm_Loading_Save, shown as a modal dialog.
            frm.ShowDialog();
        }

        private void Nap_Danh_Muc()
        {
            try
            {
                // The lists load in this order, and a failure stops the rest for that run.
                DS_HH();
                Ds_khohang();
                Ds_NhanVien();
                DS_Size();
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi nạp danh mục!\n" + uulti.GetFullError(ex));
            }
            // timer1 is enabled even after a failure, so Init still runs with whatever catalogues
            // did load.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Init();
        }

        private void Init()
        {
            // A fresh line list replaces any previous one on every Init, including when btn_them
            // starts a new slip.
            model = new List<PhieuXuatKho_CT>();
            btn_sua.Enabled = false;
            btn_xoa.Enabled = false;
            btn_luu.Enabled = true;
            txt_perDis.Text = "0";
            txt_giamgia.Text = "0";
            txt_ttien.Text = "0";
            txt_tongcong.Text = "0";
            // Only a new slip gets today's date and a new number. An edited slip keeps the values
            // XemPhieu shows.
            if (!isedit)
            {
                dt_ngay.DateTime = DateTime.Now;
                SoChungTu();
            }
            // Rule 65 (KHACHTRA) governs the return slip.
            var role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 65);
            // With no rule 65 entry, the defaults above stay: save on, edit and delete off, and
            // btn_them unchanged. With an entry, save is allowed only for a new slip and edit only
            // for an open one.
            if (role != null)
            {
                btn_them.Enabled = role.C_add.Value;
                btn_xoa.Enabled = role.C_delete.Value;
                btn_sua.Enabled = isedit && role.C_edit.Value;
                btn_luu.Enabled = !isedit && role.C_add.Value;
            }
            if (isedit) XemPhieu(Exward_id);
            // The blank row from ThemDL is added after XemPhieu runs. It is the entry row, which
            // the grid code recognises by detail_id 0.
            model.Add(ThemDL());
            grid_ds.DataSource = model;
            grid_ds.RefreshDataSource();
            // Totals are recomputed on every tick from here on, not when a cell changes.
            timer_tinhtong.Enabled = true;
        }

        private void SoChungTu()
        {
            // With no store selected the number is left blank.
            txt_soCT.Text = cmb_kho.EditValue != null ? SoCT() : "";
        }

        private void txt_soCT_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button tagged "Nap" renumbers the slip.
            if (e.Button.Tag.ToString() == "Nap") SoChungTu();
        }

        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                SoChungTu();
                // A cleared store makes EditValue.ToString throw. The empty catch then leaves the
                // customer list as it was, after the number was already blanked.
                int kho = cmb_kho.EditValue.ToString().ToInt32();
                if (kho > 0) Ds_KhacHang(kho);
            }
            catch
            {
            }
        }

        private void cmb_tenKH_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tenKH.EditValue != null)
                cmb_makh.EditValue = mFunctions.ToInt32(cmb_tenKH.EditValue.ToString());
        }

        /// <summary>
        /// Shows what the customer owes at this shop before the return (txt_khaschtra); the totals timer sets
        /// against it the value of the goods returned.
        /// </summary>
        private void cmb_makh_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_makh.EditValue == null) return;
            int ID = mFunctions.ToInt32(cmb_makh.EditValue.ToString());
            cmb_tenKH.EditValue = ID;
            int kho = cmb_kho.EditValue == null ? 0 : mFunctions.ToInt32(cmb_kho.EditValue.ToString());
            // kho is 0 when no store is picked. For example, debt rows of 300,000 and 200,000 give
            // 500,000, with null amounts counted as 0.
            txt_khaschtra.EditValue = gowUltimate_queries.rpt_no_cu_khach_hang(ID, kho).Sum(x => x.amount.GetValueOrDefault());
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Negative indexes are not data rows, so they keep their default text.
            if (e.ListSourceRowIndex < 0) return;
            if (e.Column.FieldName == "per_discount") uulti.format_percent_Col(e, "per_discount");
            else if (new[] { "amount", "gia_vat", "thanhtien", "val_discount", "moneys" }.Contains(e.Column.FieldName)) uulti.format_money_Col(e, e.Column.FieldName);
        }

        /// <summary>
        /// A picked product fills its line from the catalogue with the quantity of txt_soLuong; the line is
        /// quantity × price less the discount, given as a percent or as an amount.
        /// </summary>
        private void gridView_ds_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var row = gridView_ds.GetRow(e.RowHandle) as PhieuXuatKho_CT;
            if (row == null) return;
            decimal val = e.Value == null ? 0 : mFunctions.ToDecimal(e.Value.ToString());
            if (e.Column.FieldName == "pro_id")
            {
                // An id not in the catalogue returns early and leaves the row untouched.
                var item = dshangHoa == null ? null : dshangHoa.FirstOrDefault(x => x.pro_id == (int)val);
                if (item == null) return;
                // Giving the entry row a nonzero id turns it into a real line. Picking another
                // product on an existing line keeps that line's id.
                if (row.detail_id == 0) row.detail_id = RecoreID++;
                row.pro_id = item.pro_id.Value;
                row.unit_id = item.unit_id.Value;
                row.size_id = item.size_id.Value;
                row.amount = mFunctions.ToDecimal(txt_soLuong.Text);
                row.gia_vat = item.val_per;
                row.per_discount = 0;
                // A new blank entry row is appended only when no row with id 0 is left.
                if (!model.Any(x => x.detail_id == 0)) model.Add(ThemDL());
            }
            if (e.Column.FieldName == "amount") row.amount = val;
            if (e.Column.FieldName == "gia_vat") row.gia_vat = val;
            if (e.Column.FieldName == "per_discount") row.per_discount = val;
            // The line total is recomputed before the discount so the percent applies to the new
            // total. Example: quantity 2 × price 50,000 = 100,000; at 10% the discount is 10,000
            // and moneys is 90,000.
            row.thanhtien = row.gia_vat * row.amount;
            if (e.Column.FieldName == "val_discount")
            {
                row.val_discount = val;
                // Typing an amount recomputes the percent: 15,000 on 100,000 gives 15. When the
                // line total is 0, the old percent is kept.
                if (row.thanhtien != 0) row.per_discount = val * 100 / row.thanhtien;
            }
            else row.val_discount = row.per_discount * row.thanhtien / 100;
            row.moneys = row.thanhtien - row.val_discount;
            grid_ds.RefreshDataSource();
        }

        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || model == null) return;
            var data = gridView_ds.GetFocusedRow() as PhieuXuatKho_CT;
            // The entry row can't be deleted, and one is added back if it was missing.
            if (data != null && data.detail_id != 0) model.Remove(data);
            if (!model.Any(x => x.detail_id == 0)) model.Add(ThemDL());
            grid_ds.RefreshDataSource();
        }

        private void txt_perDis_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal money = TongTien();
                txt_perDis.Text = mFunctions.ShowMoney(mFunctions.ToDecimal(txt_perDis.Text.US_Money()));
                decimal its = mFunctions.ToDecimal(txt_perDis.Text.US_Money());
                // Example: total 200,000 at 5 gives a discount of 10,000.
                txt_giamgia.Text = mFunctions.ShowMoney((money * its / 100).ToString());
            }
            catch
            {
            }
        }

        private void txt_giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal money = TongTien();
                txt_giamgia.Text = mFunctions.ShowMoney(txt_giamgia.Text.US_Money());
                decimal its = mFunctions.ToDecimal(txt_giamgia.Text.US_Money());
                // The reverse: 10,000 on 200,000 gives 5. A zero total makes the division throw,
                // and the empty catch leaves the percent unchanged.
                txt_perDis.Text = mFunctions.ShowMoney(its * 100 / money);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The return's value is the lines less the slip discount; what the customer still owes (txt_tirnthoi)
        /// is the debt before the return less that value.
        /// </summary>
        private void timer_tinhtong_Tick(object sender, EventArgs e)
        {
            try
            {
                decimal thanhtien = TongTien();
                txt_ttien.EditValue = thanhtien;
                decimal tongcong = thanhtien - mFunctions.ToDecimal(txt_giamgia.EditValue.ToString());
                txt_tongcong.EditValue = tongcong;
                txt_tirnthoi.EditValue = mFunctions.ToDecimal(Convert.ToString(txt_khaschtra.EditValue)) - tongcong;
            }
            catch { }
        }

        /// <summary>
        /// Saves the slip (new or edited) with its lines in one transaction; a new slip's number is then
        /// registered as invoice type 8 (Cus_ReturnSotck), which SoCT counts.
        /// </summary>
        private bool LuuPhieu()
        {
            // Saves are serialised with any other code that locks uulti.SynLock.
            lock (uulti.SynLock)
            {
                // Saving stops when DLRong(true) returns true.
                if (DLRong(true)) return false;
                // Only real lines are saved; the entry row with id 0 is left out.
                var hanghoa = model.Where(x => x.detail_id > 0).ToList();
                if (hanghoa.Count == 0) { Alert.Stop("Không tìm thấy hàng hóa trả."); return false; }
                using (var db = uulti.iSalesUpdateContext())
                {
                    // The connection is opened explicitly before the transaction is begun on it.
                    db.Database.Connection.Open();
                    using (var transaction = db.Database.BeginTransaction())
                    {
                        // An edited slip is loaded by its id. A new one gets a random id and fixed
                        // defaults for the fields this form never shows.
                        tbl_exward exward = isedit ? db.tbl_exward.First(x => x.exward_id == Exward_id)
                            : new tbl_exward { exward_id = Rand.NextIn32(), bought = 0, order_hidden = false, per_vat = 0, nLine = 0, tel_status = 1, recipient = "", via_card = false, debtLocked = false };
                        exward.type_outward = 3;
                        exward.cus_id = mFunctions.ToInt32(cmb_makh.EditValue.ToString());
                        exward.store_id = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                        exward.emp_id = mFunctions.ToInt32(cmb_nv.EditValue.ToString());
                        exward.order_num = txt_soCT.Text;
                        exward.date_reg = uulti.GetFullDate(mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy"));
                        exward.note = txt_ghichu.Text;
                        exward.per_dis = mFunctions.ToDecimal(txt_perDis.Text.US_Money());
                        exward.val_dis = mFunctions.ToDecimal(txt_giamgia.Text.US_Money());
                        exward.totals = TongTien();
                        exward.val_ck = TongCK();
                        // amt is the line total plus TongCK, and moneys is the line total less the
                        // slip discount.
                        exward.amt = exward.totals + exward.val_ck;
                        exward.moneys = exward.totals - exward.val_dis;
                        exward.cus_paid = 0;
                        exward.point = 0;
                        exward.restock = true;
                        exward.debtor = false;
                        if (isedit)
                            foreach (var item in db.tbl_exward_detail.Where(x => x.exward_id == exward.exward_id).ToList()) db.tbl_exward_detail.Remove(item);
                        else
                            db.tbl_exward.Add(exward);
                        // This first save stores the header and the deletions before the new lines
                        // are added.
                        db.SaveChanges();
                        int i = 1;
                        foreach (var itemc in hanghoa)
                            db.tbl_exward_detail.Add(new tbl_exward_detail
                            {
                                detail_id = Rand.NextIn32(),
                                exward_id = exward.exward_id,
                                pro_id = itemc.pro_id,
                                unit_id = itemc.unit_id,
                                amount = itemc.amount,
                                total = itemc.gia_vat,
                                per_discount = itemc.per_discount,
                                val_discount = itemc.val_discount,
                                note_detail = itemc.ghi_chu,
                                freeGif = false,
                                freeAmt = 0,
                                debtAmt = 0,
                                isOffice = false,
                                officeAmt = 0,
                                unit_quanty = i++
                            });
                        db.SaveChanges();
                        transaction.Commit();
                        if (!isedit)
                        {
                            // Registration and logging happen after Commit, outside the
                            // transaction. Only a new slip registers its number.
                            Invoice.getConnection(uulti.SqlConnString);
                            Invoice.Insert_tbl_typeInvoid(txt_soCT.Text, DateTime.Now, 8, cmb_nv.Text, db.tbl_store.First(x => x.store_id == exward.store_id.Value).store_code);
                        }
                        uulti.RegLogs.RegInvoid(exward.date_reg.Value, exward.order_num,
                            string.Format("Nhân viên '{0}' {1} phiếu khách trả hàng", cmb_nv.Text, isedit ? "sửa" : "thêm mới"),
                            AccLogin.emp_id, C1Histories.C1Type.ReturnStock_Cus, exward.exward_id);
                        // Only after everything succeeds do Saved and Exward_id change, and the
                        // buttons switch to edit mode.
                        Saved = true;
                        Exward_id = exward.exward_id;
                        btn_luu.Enabled = false;
                        btn_sua.Enabled = true;
                        btn_xoa.Enabled = false;
                        return true;
                    }
                }
            }
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            try
            {
                // A disabled save button also blocks the F5 shortcut.
                if (btn_luu.Enabled && LuuPhieu())
                    Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex)
            {
                // An error whose full text mentions "timeout" gets a connection message; any other
                // error shows its own message.
                if (uulti.GetFullError(ex).Contains("timeout"))
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                else
                    Alert.Stop(ex.Message);
            }
        }

        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (!btn_sua.Enabled) return;
            // In edit mode this only unlocks editing on the current form.
            if (isedit)
            {
                btn_sua.Enabled = false;
                btn_xoa.Enabled = true;
                btn_luu.Enabled = true;
                grid_ds.Enabled = true;
                timer_tinhtong.Enabled = true;
            }
            else if (Saved && Exward_id > 0)
            {
                // A slip saved as new is reopened in a second form built for that id, under the
                // same MDI parent, and this form closes.
                var f = new frm_khachTrahang(Exward_id) { MdiParent = MdiParent, Text = txt_soCT.Text };
                f.Show();
                Close();
            }
        }

        private void btn_them_Click(object sender, EventArgs e)
        {
            if (!btn_them.Enabled) return;
            // An unsaved slip is saved first. If that save fails, Saved stays false and nothing is
            // reset.
            if (!Saved) btn_luu_Click(sender, e);
            if (Saved)
            {
                Saved = false;
                isedit = false;
                Exward_id = 0;
                cmb_makh.EditValue = null;
                cmb_tenKH.EditValue = null;
                // A 10 ms interval makes timer1 run Init almost at once, and isedit is false so a
                // new date and number are given.
                timer1.Interval = 10;
                timer1.Enabled = true;
            }
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // Delete needs a slip that has been saved. The shortcut key passes through the same
            // guard.
            if (!btn_xoa.Enabled || !Saved || Exward_id <= 0) return;
            if (!Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (var db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var transaction = db.Database.BeginTransaction())
                    {
                        var exw = db.tbl_exward.FirstOrDefault(x => x.exward_id == Exward_id);
                        // A slip already gone returns silently; the transaction is disposed
                        // uncommitted.
                        if (exw == null) return;
                        // Detail rows are removed before their header, and both are removed in one
                        // SaveChanges.
                        foreach (var item in db.tbl_exward_detail.Where(x => x.exward_id == Exward_id).ToList()) db.tbl_exward_detail.Remove(item);
                        db.tbl_exward.Remove(exw);
                        db.SaveChanges();
                        transaction.Commit();
                    }
                }
                Alert.Okie("Đã xóa thành công!");
                // A form opened on an existing slip closes; a new-slip form resets to a blank slip
                // through timer1.
                if (isedit) Close();
                else
                {
                    Saved = false;
                    Exward_id = 0;
                    timer1.Interval = 10;
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi xóa phiếu khách trả hàng!\n" + uulti.GetFullError(ex));
            }
        }
    }
}
