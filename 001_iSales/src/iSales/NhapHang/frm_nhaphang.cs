/*
 * Edits one goods-received slip held in memory and bound to the grid. A timer tick opens a loading
 * form that runs NapDuLieu: it loads the lookup lists, resets the form and, when inward_id names a
 * saved slip, reads that slip through NapDL. Grid edits and barcode scans change rows in place;
 * TinhDong recomputes each row, and CapNhat keeps a blank entry row and refreshes the total.
 * Saving validates the form, then writes the header and its lines in one transaction. A new slip
 * is also registered for numbering, and the form then switches to locked edit mode. inward_id,
 * isedit and the Enabled state of the buttons act together as the form's mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraGrid.Views.Base;
using iSales.Properties;

namespace iSales.NhapHang
{
    /// <summary>
    /// Goods received from a supplier into a store (tbl_inward, tbl_inward_detail). frm_xuathang was cloned from it.
    /// </summary>
    public partial class frm_nhaphang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so every instance shares it; closing any instance sets it to false.
        /// </summary>
        public static bool isOpened = false;
        /// <summary>
        /// Zero means the slip is not in the database yet. LuuDL sets it to the saved id, so a
        /// later save updates that slip instead of inserting another.
        /// </summary>
        int inward_id = 0;
        bool isedit = false;
        string _XMLFile = "";
        /// <summary>
        /// Read in NapDuLieu; btn_sua_Click and LuuDL use it afterwards to re-enable buttons.
        /// </summary>
        tbl_ruledETAIL _Role;
        /// <summary>
        /// The grid's data source: the slip lines plus one blank entry row, which ChiTiet filters
        /// out.
        /// </summary>
        List<PhieuXuatKho_CT> model = new List<PhieuXuatKho_CT>();
        /// <summary>
        /// Only products that are not hidden, so barcode scans and product cells cannot find a
        /// hidden product.
        /// </summary>
        List<tbl_product> dshangHoa = new List<tbl_product>();

        /// <summary>
        /// An Inward_ID above 0 opens that slip for editing. Zero starts a new slip.
        /// </summary>
        public frm_nhaphang(int Inward_ID = 0)
        {
            InitializeComponent();
            inward_id = Inward_ID;
            isedit = inward_id > 0;
        }

        /// <summary>
        /// Each handler below checks its own button's Enabled, so a shortcut obeys the same rights
        /// and mode as a click.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F2) btn_them_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F3) btn_sua_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void NapDuLieu()
        {
            // Rule 14 holds this form's add, edit, delete and print rights. A saved slip stays locked
            // until Sửa.
            _Role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 14);
            btn_them.Enabled = _Role.C_add.Value;
            // A new slip opens editable with only Lưu available; a loaded slip opens read-only.
            btn_sua.Enabled = isedit && _Role.C_edit.Value;
            btn_in.Enabled = isedit && _Role.@readonly.Value;
            btn_luu.Enabled = !isedit;
            btn_xoa.Enabled = false;
            grid_ds.Enabled = !isedit;
            // Emptied and rebound so that a reload after MoiPhieu starts with no lines; CapNhat
            // adds the entry row at the end.
            model.Clear();
            grid_ds.DataSource = model;
            dt_ngay.DateTime = DateTime.Now;
            txt_ghichu.Text = txt_ngGiao.Text = txt_ngNhan.Text = txt_soCT.Text = "";
            chk_mavach.Checked = Settings.Default.barcode_inward;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    dshangHoa = db.tbl_product.Where(x => x.pro_hidden != true).OrderBy(x => x.pro_code).ToList();
                    look_maHH.DataSource = dshangHoa;
                    look_tenHH.DataSource = dshangHoa;
                    look_dvt.DataSource = db.tbl_unit.ToList();
                    cmb_ncc.Properties.DataSource = db.tbl_provider.OrderBy(x => x.prov_name).ToList();
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    // Cleared first so that choosing the same store again still gives a new slip its number.
                    cmb_kho.EditValue = null;
                    // The cast makes an empty store list give null rather than 0.
                    cmb_kho.EditValue = kho.Select(x => (int?)x.store_id).FirstOrDefault();
                    // Runs after the defaults above, so the stored store, number, date and texts
                    // replace them, using the same context.
                    if (isedit) NapDL(db);
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu nhập hàng.\n\n({0})", uulti.GetFullError(ex))); }
            // Outside the try, so the entry row and total are set even when loading failed.
            CapNhat();
        }

        private void NapDL(iSales_Entities db)
        {
            // First throws when the id is not found, and NapDuLieu's catch reports it.
            var tl = db.tbl_inward.First(x => x.inward_id == inward_id);
            cmb_ncc.EditValue = tl.prov_id;
            cmb_kho.EditValue = tl.store_id;
            txt_soCT.Text = tl.order_num;
            dt_ngay.DateTime = tl.date_reg.Value;
            txt_ngGiao.Text = tl.per_delivery;
            txt_ngNhan.Text = tl.recipient;
            txt_ghichu.Text = tl.order_note;
            chk_congno.Checked = tl.debtor == true;
            // The stored total is the unit price, amount the quantity.
            foreach (var d in db.tbl_inward_detail.Where(x => x.inward_id == inward_id).ToList())
                model.Add(TinhDong(new PhieuXuatKho_CT { pro_id = d.pro_id.GetValueOrDefault(), unit_id = d.unit_id.GetValueOrDefault(), amount = d.amount.GetValueOrDefault(), gia_vat = d.total, per_discount = d.per_discount, ghi_chu = d.note_detail }));
        }

        /// <summary>
        /// Number "{store code}-PMHyyMM####", one more than the goods-in numbers registered this month for the store.
        /// </summary>
        private string SoCT()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ma = MaKho();
                // The count uses the current clock month, not dt_ngay, so a slip dated in another
                // month still takes this month's sequence.
                int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.Inward, ma)).Count();
                return string.Format("{0}-{1}", ma, func.TaoSoPhieuNhap(n));
            }
        }

        private string MaKho()
        {
            // Empty when no store row is selected.
            return (cmb_kho.GetSelectedDataRow() as tbl_store)?.store_code ?? "";
        }

        private void DatHH(PhieuXuatKho_CT sl, tbl_product p)
        {
            sl.pro_id = p.pro_id.GetValueOrDefault();
            sl.unit_id = p.unit_id.GetValueOrDefault();
            sl.size_id = p.size_id.GetValueOrDefault();
            // Only product, unit, size and import price change, so choosing another product keeps
            // the quantity already typed.
            sl.gia_vat = p.im_price;
        }

        /// <summary>
        /// Price 20,000, quantity 3 and 10 % discount give thanhtien 60,000, val_discount 6,000 and moneys 54,000.
        /// </summary>
        private static PhieuXuatKho_CT TinhDong(PhieuXuatKho_CT sl)
        {
            // A null price or discount counts as 0. The row is changed in place and returned, so
            // NapDL can add it in the same expression.
            sl.thanhtien = sl.gia_vat.GetValueOrDefault() * sl.amount;
            sl.val_discount = sl.per_discount.GetValueOrDefault() * sl.thanhtien / 100;
            sl.moneys = sl.thanhtien - sl.val_discount;
            return sl;
        }

        // The lines of the slip: every row but the untouched entry row at the end.
        private List<PhieuXuatKho_CT> ChiTiet()
        {
            // A row with a product but quantity 0 is kept, as is one with a quantity but no
            // product, so CTRong can reject either.
            return model.Where(x => x.pro_id > 0 || x.amount != 0).ToList();
        }

        private decimal TongTien()
        {
            return ChiTiet().Sum(x => x.moneys.GetValueOrDefault());
        }

        private void CapNhat()
        {
            // A blank row is appended only when none exists, so repeated calls never stack entry
            // rows.
            if (!model.Any(x => x.pro_id == 0 && x.amount == 0))
                model.Add(new PhieuXuatKho_CT());
            txt_tongcong.Text = TongTien().ShowMoney();
            // model is a plain List that raises no change events, so the grid must be told to
            // redraw.
            grid_ds.RefreshDataSource();
        }

        /// <summary>
        /// True after a message when the supplier, the store or the number is missing, or the number is taken.
        /// </summary>
        private bool DLRong()
        {
            string tb = null;
            // A null selection becomes an empty string before ToInt32.
            if (Convert.ToString(cmb_ncc.EditValue).ToInt32() == 0) tb = "Xin chọn nhà cung cấp!";
            else if (Convert.ToString(cmb_kho.EditValue).ToInt32() == 0) tb = "Xin chọn kho!";
            else if (txt_soCT.Text == "") tb = "Xin điền số chứng từ";
            else
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                    if (db.tbl_inward.Any(x => x.order_num == txt_soCT.Text && x.inward_id != inward_id)) tb = "Số chứng từ đã được sử dụng!";
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        /// <summary>
        /// True after a message when the slip has no lines, or a line has no product or a zero quantity.
        /// </summary>
        private bool CTRong()
        {
            var ct = ChiTiet();
            // The checks run in order and only the first failure is shown. One row with a product
            // and quantity 0 gives "Số lượng phải khác 0.".
            string tb = ct.Count == 0 ? "Không có hàng hóa." : ct.Any(x => x.pro_id == 0) ? "Chưa chọn hàng hóa." : ct.Any(x => x.amount == 0) ? "Số lượng phải khác 0." : null;
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        private void GanPhieu(tbl_inward tl)
        {
            tl.order_num = txt_soCT.Text;
            tl.date_reg = uulti.GetFullDate(dt_ngay.DateTime);
            tl.order_hidden = false;
            tl.prov_id = cmb_ncc.EditValue.ToString().ToInt32();
            tl.store_id = cmb_kho.EditValue.ToString().ToInt32();
            tl.emp_id = AccLogin.emp_id;
            tl.order_note = txt_ghichu.Text;
            tl.debtor = chk_congno.Checked;
            tl.per_vat = 0;
            // Both fields hold the sum of line moneys. per_vat is 0, so no tax is added.
            tl.total_bill = tl.moneys = TongTien();
            tl.recipient = txt_ngNhan.Text;
            tl.per_delivery = txt_ngGiao.Text;
            tl.restock = false;
        }

        private List<tbl_inward_detail> DongPhieu(int id)
        {
            // Each line gets a new random id. total holds the unit price, matching how NapDL reads
            // it back. unit_quanty is 1, so unit_amount equals amount.
            return ChiTiet().Select(x => new tbl_inward_detail { detail_id = Rand.NextIn32(), inward_id = id, pro_id = x.pro_id, amount = x.amount, total = x.gia_vat, per_discount = x.per_discount, val_discount = x.val_discount, unit_id = x.unit_id, unit_quanty = 1, unit_amount = x.amount, note_detail = x.ghi_chu }).ToList();
        }

        private void LuuDL()
        {
            try
            {
                lock (uulti.SynLock)
                {
                    // Validation runs before any database write, and returning here leaves the
                    // form as it was.
                    if (DLRong() || CTRong()) return;
                    tbl_inward tl;
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        db.Database.Connection.Open();
                        // Removing the old lines, writing the header and adding the new lines are
                        // committed together or not at all.
                        using (var scope = db.Database.BeginTransaction())
                        {
                            // Saving an existing slip replaces all of its lines with the grid's.
                            if (isedit)
                            {
                                tl = db.tbl_inward.First(x => x.inward_id == inward_id);
                                db.tbl_inward_detail.RemoveRange(db.tbl_inward_detail.Where(x => x.inward_id == inward_id));
                            }
                            else tl = db.tbl_inward.Add(new tbl_inward { inward_id = Rand.NextIn32() });
                            GanPhieu(tl);
                            db.tbl_inward_detail.AddRange(DongPhieu(tl.inward_id));
                            db.SaveChanges();
                            scope.Commit();
                        }
                    }
                    // Only new slips are registered, after the commit and outside the transaction.
                    // These registrations are what SoCT counts, so the store's next new slip gets
                    // the next number.
                    if (!isedit)
                    {
                        Invoice.getConnection(uulti.SqlConnString);
                        Invoice.Insert_tbl_typeInvoid(tl.order_num, DateTime.Now, (int)func.C1RegType.Inward, AccLogin.Acc_Name, MaKho());
                    }
                    uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' {1} phiếu nhập hàng", AccLogin.Acc_Name, isedit ? "sửa" : "thêm mới"), AccLogin.emp_id, C1Histories.C1Type.Imward, tl.inward_id);
                    // From here on the form treats the slip as saved, so another Lưu after Sửa
                    // updates this row.
                    inward_id = tl.inward_id;
                    isedit = true;
                    btn_luu.Enabled = btn_xoa.Enabled = grid_ds.Enabled = false;
                    btn_sua.Enabled = _Role.C_edit.Value;
                    btn_in.Enabled = _Role.@readonly.Value;
                    Alert.Okie("Đã lưu thành công!");
                    // Goes through btn_in_Click, which checks btn_in.Enabled as just set from the
                    // print right.
                    if (Alert.YesNo("Bạn có muốn in không?"))
                        btn_in_Click(uulti.SynLock, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                string rp = uulti.GetFullError(ex);
                // Any error text containing "timeout" gets the connection message; everything else
                // shows the full error.
                if (rp.Contains("timeout"))
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                else
                    Alert.Stop(rp);
            }
        }

        #region Event
        private void frm_nhaphang_Load(object sender, EventArgs e)
        {
            _XMLFile = uulti.GetTempalte("PhieuNhapHang");
            // Font and column width are applied after the restore, so they hold whatever layout
            // was saved.
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            uulti.GridviewFont(gridView_ds);
            gridView_ds.OptionsView.ColumnAutoWidth = false;
        }

        private void frm_nhaphang_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
            // NapDuLieu reads this setting back into chk_mavach on the next load.
            Settings.Default.barcode_inward = chk_mavach.Checked;
            Settings.Default.Save();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Loads through a non-modal loading form, while saving uses ShowDialog.
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(100);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(NapDuLieu);
            f.SetCaption("Nạp dữ liệu...");
            f.Show();
        }

        private void cmb_ncc_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_ncc.EditValue == null) return;
            var no = gowUltimate_queries.rpt_no_cu_nhacc(cmb_ncc.EditValue.ToString().ToInt32()).FirstOrDefault();
            // A supplier with no old-debt row shows 0.
            txt_nocu.Text = (no == null ? 0 : no.amount.GetValueOrDefault()).ShowMoney();
        }

        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            // A new slip takes the next number of the chosen store; without a connection it stays empty.
            try
            {
                // Skipped in edit mode, so a loaded slip keeps its stored number when NapDL sets
                // the store.
                if (!isedit && cmb_kho.EditValue != null) txt_soCT.Text = SoCT();
            }
            catch { }
        }

        private void chk_mavach_CheckStateChanged(object sender, EventArgs e)
        {
            txt_mavach.Visible = txt_soLuong.Visible = chk_mavach.Checked;
            if (chk_mavach.Checked) txt_mavach.Focus();
        }

        private void txt_mavach_KeyDown(object sender, KeyEventArgs e)
        {
            // Scans count only on Enter, and only while the grid is editable, that is, on a new
            // slip or after Sửa.
            if (e.KeyCode != Keys.Enter || !grid_ds.Enabled) return;
            // A scanned product already on the slip adds to its quantity.
            var p = dshangHoa.FirstOrDefault(x => x.barcode == txt_mavach.Text);
            decimal sl = txt_soLuong.Text.ToDecimal();
            // An unknown barcode or a zero quantity changes nothing; the text stays and focus
            // returns.
            if (p != null && sl != 0)
            {
                var dong = model.FirstOrDefault(x => x.pro_id == p.pro_id);
                if (dong == null)
                {
                    dong = new PhieuXuatKho_CT();
                    DatHH(dong, p);
                    // Inserted at index ChiTiet().Count, ahead of the blank entry row. With two
                    // lines and the blank row, it goes in at index 2.
                    model.Insert(ChiTiet().Count, dong);
                }
                // If the line already had quantity 5, a scan with quantity 2 makes it 7.
                dong.amount += sl;
                TinhDong(dong);
                CapNhat();
                txt_mavach.Text = "";
            }
            txt_mavach.Focus();
        }

        private void gridView_ds_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var sl = gridView_ds.GetRow(e.RowHandle) as PhieuXuatKho_CT;
            if (sl == null) return;
            // Only a product change copies the product's defaults; edits to other cells just
            // recompute the row.
            if (e.Column.FieldName == "pro_id")
            {
                var p = dshangHoa.FirstOrDefault(x => x.pro_id == sl.pro_id);
                if (p == null)
                {
                    Alert.Stop("Chưa chọn hàng hóa.");
                    // Returns before TinhDong, so the row and the total keep their earlier values.
                    return;
                }
                DatHH(sl, p);
            }
            TinhDong(sl);
            CapNhat();
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Rows with a negative index do not come from model and are left unformatted.
            if (e.ListSourceRowIndex < 0) return;
            if (e.Column.FieldName == "per_discount") uulti.format_percent_Col(e, "per_discount");
            else if (new[] { "amount", "gia_vat", "thanhtien", "val_discount", "moneys" }.Contains(e.Column.FieldName)) uulti.format_money_Col(e, e.Column.FieldName);
        }

        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            // Remove returns false for a row not in model. If the blank row is deleted, CapNhat
            // appends a new one.
            if (e.KeyCode == Keys.Delete && gridView_ds.GetFocusedRow() is PhieuXuatKho_CT sl && model.Remove(sl))
                CapNhat();
        }

        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled) MoiPhieu();
        }

        // The form is loaded again through timer1 for a new slip.
        private void MoiPhieu()
        {
            // Clears the id and mode, then reruns the load 10 ms later through timer1_Tick, which
            // turns the timer off again.
            inward_id = 0;
            isedit = false;
            timer1.Interval = 10;
            timer1.Enabled = true;
        }

        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (!btn_sua.Enabled) return;
            // Unlocks the grid and Lưu; Xóa needs the delete right as well.
            btn_sua.Enabled = false;
            btn_luu.Enabled = grid_ds.Enabled = true;
            btn_xoa.Enabled = _Role.C_delete.Value;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (!btn_luu.Enabled) return;
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(500);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(LuuDL);
            f.SetCaption("Lưu dữ liệu...");
            // Saving runs inside a modal loading form, which calls LuuDL.
            f.ShowDialog();
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // Delete works on a saved slip once Sửa has unlocked it.
            if (!btn_xoa.Enabled || !isedit || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // The header and all its lines are removed in one transaction. The log
                        // entry is written after the commit from the header already read.
                        var tl = db.tbl_inward.First(x => x.inward_id == inward_id);
                        db.tbl_inward_detail.RemoveRange(db.tbl_inward_detail.Where(x => x.inward_id == inward_id));
                        db.tbl_inward.Remove(tl);
                        db.SaveChanges();
                        scope.Commit();
                        uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' xóa phiếu nhập hàng", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.Imward, tl.inward_id);
                    }
                }
                Alert.Okie("Đã xóa thành công!");
                // After deletion the form reloads as a new, empty slip.
                MoiPhieu();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu nhập hàng\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (!btn_in.Enabled) return;
            // The caption set here carries the slip number, supplier and date onto the printout
            // and stays on the grid afterwards.
            gridView_ds.ViewCaption = string.Format("PHIẾU NHẬP HÀNG {0}\nNhà cung cấp: {1} - Ngày: {2:dd/MM/yyyy}", txt_soCT.Text, cmb_ncc.Text, dt_ngay.DateTime);
            uulti.GridControlPrinter(grid_ds);
        }
        #endregion
    }
}
