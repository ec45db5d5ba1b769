/*
 * Creates, edits, deletes, prints and confirms one return slip (a tbl_chward row with restock) and
 * its lines. The constructor only records the slip id and mode; NapDuLieu runs when timer1 ticks,
 * through a loading dialog, reads the rights, fills the lookups and either loads the slip (NapDL)
 * or picks a returning store for a new one. Grid edits go through TinhDong and CapNhat, which
 * recompute the line and keep one blank entry row and the total current. Saving runs LuuDL in a
 * blocking dialog: it checks header and lines, then writes both in one transaction and registers
 * the number; confirm mode only toggles apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraGrid.Views.Base;

namespace iSales.XuatTra
{
    /// <summary>
    /// Goods a store returns to the warehouse: a tbl_chward slip with restock, the counterpart of frm_xuathang.
    /// The returning store is store_id_from, the receiving one store_id_to; the return counts in stock once the
    /// receiving side confirms it (apply).
    /// </summary>
    public partial class frm_xuatTraHang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static and shared; this form only resets it on closing.
        /// </summary>
        public static bool isOpened = false;
        /// <summary>
        /// Id of the slip shown; 0 for a new slip until its first save sets it.
        /// </summary>
        int chward_id = 0;
        /// <summary>
        /// True once the slip exists in the database; the form then stays in view mode until
        /// btn_sua.
        /// </summary>
        bool isedit = false;
        /// <summary>
        /// Confirm mode: lines read-only, no add or edit, and the apply box and button shown only
        /// to holders of the rule 24 edit right.
        /// </summary>
        bool CheckApply = false;
        string _XMLFile = "";
        /// <summary>
        /// The rule 18 row, read in NapDuLieu and used again after saving and for the delete right.
        /// </summary>
        tbl_ruledETAIL _Role;
        /// <summary>
        /// Rows bound to the grid: the slip's lines plus, outside confirm mode, one blank entry
        /// row.
        /// </summary>
        List<PhieuXuatKho_CT> model = new List<PhieuXuatKho_CT>();
        /// <summary>
        /// Visible products, used as the lookup source and to fill a line when its product changes.
        /// </summary>
        List<tbl_product> dshangHoa = new List<tbl_product>();
        List<tbl_store> dsCuaHang = new List<tbl_store>();

        /// <summary>
        /// A Chward_ID above 0 opens that slip; Apply opens it read-only for the receiving store to confirm.
        /// </summary>
        public frm_xuatTraHang(int Chward_ID = 0, bool Apply = false)
        {
            InitializeComponent();
            chward_id = Chward_ID;
            // Any id above 0 counts as an existing slip.
            isedit = chward_id > 0;
            CheckApply = Apply;
        }

        /// <summary>
        /// Escape closes first; the other keys call handlers that each check their own button, and
        /// the key still goes on to the base.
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
            // Rule 18 holds this form's rights; rule 24 the right to confirm receipt.
            _Role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 18);
            var roleApply = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 24);
            // C_add, C_edit and readonly of rule 18 are read with .Value, so the rule row and
            // these rights must be present for this login.
            btn_them.Enabled = _Role.C_add.Value && !CheckApply;
            btn_sua.Enabled = isedit && !CheckApply && _Role.C_edit.Value;
            btn_in.Enabled = isedit && _Role.@readonly.Value;
            // Saving starts enabled only for a new slip; an existing one needs btn_sua first.
            btn_luu.Enabled = !isedit;
            btn_xoa.Enabled = false;
            // An existing slip's grid is locked until btn_sua; in confirm mode it stays enabled
            // but not editable, so rows can still be browsed.
            grid_ds.Enabled = !isedit || CheckApply;
            gridView_ds.OptionsBehavior.Editable = !CheckApply;
            CHK_APPLY.Visible = btn_apdung.Visible = CheckApply && roleApply != null && roleApply.C_edit.Value;
            panel_top.Enabled = !CheckApply;
            model.Clear();
            // Emptied and rebound so a reload after btn_them starts with no lines.
            grid_ds.DataSource = model;
            dt_ngay.DateTime = DateTime.Now;
            txt_ghichu.Text = txt_ngGiao.Text = txt_ngNhan.Text = txt_soCT.Text = "";
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    dshangHoa = db.tbl_product.Where(x => x.pro_hidden != true).OrderBy(x => x.pro_code).ToList();
                    look_maHH.DataSource = dshangHoa;
                    look_tenHH.DataSource = dshangHoa;
                    look_dvt.DataSource = db.tbl_unit.ToList();
                    // Returning stores are only those this login may see; the receiving list holds
                    // every store.
                    dsCuaHang = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_chGiao.Properties.DataSource = dsCuaHang;
                    cmb_chNhan.Properties.DataSource = db.tbl_store.OrderBy(x => x.store_code).ToList();
                    if (isedit) NapDL(db);
                    else
                    {
                        // Cleared first so that choosing the same store again still gives a new slip its number.
                        cmb_chGiao.EditValue = null;
                        cmb_chGiao.EditValue = dsCuaHang.Select(x => (int?)x.store_id).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu trả hàng.\n\n({0})", uulti.GetFullError(ex))); }
            // Runs even when loading failed, so the blank entry row and total still appear.
            CapNhat();
        }

        private void NapDL(iSales_Entities db)
        {
            // First throws when the slip no longer exists; the exception reaches the catch in
            // NapDuLieu.
            var tl = db.tbl_chward.First(x => x.chward_id == chward_id);
            // Setting the stores raises their change handlers: cmb_chGiao's returns at once
            // because isedit is already true, so the stored receiving store and number are kept,
            // while cmb_chNhan's fetches the debt.
            cmb_chGiao.EditValue = tl.store_id_from;
            cmb_chNhan.EditValue = tl.store_id_to;
            txt_soCT.Text = tl.order_num;
            dt_ngay.DateTime = tl.date_reg.Value;
            txt_ngGiao.Text = tl.per_delivery;
            txt_ngNhan.Text = tl.recipient;
            txt_ghichu.Text = tl.note;
            CHK_APPLY.Checked = tl.apply == true;
            // A confirmed return can no longer be edited here.
            if (tl.apply == true && !CheckApply)
            {
                Alert.Okie("Đã xác nhận nhận hàng!");
                btn_sua.Enabled = false;
            }
            // Each stored line becomes a grid row whose amounts TinhDong recomputes from price,
            // quantity and discount percent rather than taking the stored val_dis.
            foreach (var d in db.tbl_chward_detail.Where(x => x.chward_id == chward_id).ToList())
                model.Add(TinhDong(new PhieuXuatKho_CT { pro_id = d.pro_id.GetValueOrDefault(), unit_id = d.unit_id.GetValueOrDefault(), amount = d.quanty.GetValueOrDefault(), gia_vat = d.amount, per_discount = d.per_dis, ghi_chu = d.note_detail }));
        }

        /// <summary>
        /// Number "PTH-{returning store code}-yyMM####", one more than the returns registered this month for the store.
        /// </summary>
        private string SoCT()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // With no returning store chosen the code part is empty.
                string ma = CuaHangTra()?.store_code ?? "";
                // Counts this month's register entries of return type for the store code; LuuDL
                // adds an entry for each new slip, so 4 entries for store CH01 give
                // PTH-CH01-yyMM0005.
                int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.ReturnSotck, ma)).Count();
                // The four-digit pad is a minimum, so the 10,000th slip of a month gets five
                // digits.
                return string.Format("PTH-{0}-{1:yy}{1:MM}{2:0000}", ma, DateTime.Now, n + 1);
            }
        }

        private tbl_store CuaHangTra()
        {
            // The store row behind cmb_chGiao, or null when none is chosen.
            return cmb_chGiao.GetSelectedDataRow() as tbl_store;
        }

        /// <summary>
        /// The returning store's debt to the receiving one (rpt_candoicongno_cuahang up to today), as frm_xuathang.CongNoCH.
        /// </summary>
        private decimal CongNoCH(int from_store_id, int to_store_id)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string whereclause = string.Format("from_store_id = {0} and to_store_id = {1}", from_store_id, to_store_id);
                // Both date slots of the resource query get the current moment; the where clause
                // narrows the balance to the one store pair.
                string ssql = string.Format(iSales.Properties.Resources.rpt_candoicongno_cuahang, DateTime.Now, DateTime.Now, whereclause);
                var no = db.Database.SqlQuery<rpt_candoicongno_Result>(ssql).FirstOrDefault();
                // No balance row gives 0.
                return no == null ? 0 : no.amt_tc.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Price 20,000, quantity 3 and 10 % discount give thanhtien 60,000, val_discount 6,000 and moneys 54,000.
        /// </summary>
        private static PhieuXuatKho_CT TinhDong(PhieuXuatKho_CT sl)
        {
            sl.thanhtien = sl.gia_vat.GetValueOrDefault() * sl.amount;
            // per_discount is a percent; a null price or discount counts as 0.
            sl.val_discount = sl.per_discount.GetValueOrDefault() * sl.thanhtien / 100;
            sl.moneys = sl.thanhtien - sl.val_discount;
            return sl;
        }

        // The lines of the slip: every row but the untouched entry row at the end.
        private List<PhieuXuatKho_CT> ChiTiet()
        {
            // A row counts as a line once it has a product or a non-zero quantity; the blank row
            // CapNhat appends has neither.
            return model.Where(x => x.pro_id > 0 || x.amount != 0).ToList();
        }

        private decimal TongTien()
        {
            // Null line totals count as 0.
            return ChiTiet().Sum(x => x.moneys.GetValueOrDefault());
        }

        private void CapNhat()
        {
            // A blank row is appended only when none exists, so filling the last blank row makes a
            // new one appear below it; confirm mode adds none.
            if (!CheckApply && !model.Any(x => x.pro_id == 0 && x.amount == 0))
                model.Add(new PhieuXuatKho_CT());
            txt_tongcong.Text = TongTien().ShowMoney();
            // Needed because model is a plain List, which raises no change events for the grid.
            grid_ds.RefreshDataSource();
        }

        private bool DLRong()
        {
            string tb = null;
            // A receiving store equal to the returning one is refused just as an empty one is.
            int tu = Convert.ToString(cmb_chGiao.EditValue).ToInt32(), den = Convert.ToString(cmb_chNhan.EditValue).ToInt32();
            if (tu == 0) tb = "Xin chọn cửa hàng trả!";
            else if (den == 0 || den == tu) tb = "Xin chọn kho nhận!";
            else if (txt_soCT.Text == "") tb = "Xin điền số chứng từ";
            else
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                    if (db.tbl_chward.Any(x => x.order_num == txt_soCT.Text && x.chward_id != chward_id)) tb = "Số chứng từ đã được sử dụng!";
            // Checks stop at the first failure; the number check excludes the slip's own id, so
            // saving an edited slip again passes.
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        /// <summary>
        /// True after a message when the slip has no lines, or a line has no product or a zero quantity.
        /// </summary>
        private bool CTRong()
        {
            var ct = ChiTiet();
            // Checked in this order, so only the first problem is reported.
            string tb = ct.Count == 0 ? "Không có hàng hóa." : ct.Any(x => x.pro_id == 0) ? "Chưa chọn hàng hóa." : ct.Any(x => x.amount == 0) ? "Số lượng phải khác 0." : null;
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        private void GanPhieu(tbl_chward tl)
        {
            tl.order_num = txt_soCT.Text;
            tl.date_reg = uulti.GetFullDate(dt_ngay.DateTime);
            tl.emp_id = AccLogin.emp_id;
            tl.order_hidden = false;
            tl.note = txt_ghichu.Text;
            tl.per_delivery = txt_ngGiao.Text;
            tl.recipient = txt_ngNhan.Text;
            tl.store_id_from = cmb_chGiao.EditValue.ToString().ToInt32();
            tl.store_id_to = cmb_chNhan.EditValue.ToString().ToInt32();
            // restock true is what makes frm_xacNhannhanHang open this slip in this form rather
            // than in frm_xuathang.
            tl.debtor = true;
            tl.restock = true;
            tl.type_move = (int)C1Histories.C1Type.Res_Stock;
            // Every save, an edit included, resets apply to false, so the receiving side must
            // confirm again.
            tl.apply = false;
            // The header total is the sum of the lines being saved.
            tl.moneys = TongTien();
        }

        private List<tbl_chward_detail> DongPhieu(int id)
        {
            // Lines get random ids; unit_quanty is always 1 and the price is the gia_vat shown in
            // the grid.
            return ChiTiet().Select(x => new tbl_chward_detail { detail_id = Rand.NextIn32(), chward_id = id, pro_id = x.pro_id, quanty = x.amount, amount = x.gia_vat, per_dis = x.per_discount, val_dis = x.val_discount, unit_id = x.unit_id, unit_quanty = 1, note_detail = x.ghi_chu }).ToList();
        }

        private void LuuDL()
        {
            try
            {
                // Saves in this process go one at a time through uulti.SynLock, with the checks
                // inside, so a number check and its insert are not interleaved with another save.
                lock (uulti.SynLock)
                {
                    // Returning here skips every write; the check has already shown its message.
                    if (DLRong() || CTRong()) return;
                    tbl_chward tl;
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        // Opened explicitly so the transaction and SaveChanges use the same
                        // connection.
                        db.Database.Connection.Open();
                        using (var scope = db.Database.BeginTransaction())
                        {
                            if (isedit)
                            {
                                tl = db.tbl_chward.First(x => x.chward_id == chward_id);
                                // On edit the old lines are deleted and all lines inserted again,
                                // so line ids change on every save.
                                db.tbl_chward_detail.RemoveRange(db.tbl_chward_detail.Where(x => x.chward_id == chward_id));
                            }
                            else tl = db.tbl_chward.Add(new tbl_chward { chward_id = Rand.NextIn32() });
                            GanPhieu(tl);
                            db.tbl_chward_detail.AddRange(DongPhieu(tl.chward_id));
                            db.SaveChanges();
                            // An exception before Commit leaves the transaction uncommitted, and
                            // it is rolled back when disposed.
                            scope.Commit();
                        }
                    }
                    // The number is registered only for a new slip and only after commit; SoCT
                    // counts these entries for the next number.
                    if (!isedit)
                    {
                        Invoice.getConnection(uulti.SqlConnString);
                        Invoice.Insert_tbl_typeInvoid(tl.order_num, DateTime.Now, (int)func.C1RegType.ReturnSotck, AccLogin.Acc_Name, CuaHangTra()?.store_code);
                    }
                    uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' {1} phiếu trả hàng", AccLogin.Acc_Name, isedit ? "sửa" : "thêm mới"), AccLogin.emp_id, C1Histories.C1Type.Res_Stock, tl.chward_id);
                    chward_id = tl.chward_id;
                    isedit = true;
                    // The saved slip is now shown in view mode: lines locked until btn_sua, which
                    // the rule 18 edit right enables.
                    btn_luu.Enabled = btn_xoa.Enabled = grid_ds.Enabled = false;
                    btn_sua.Enabled = _Role.C_edit.Value;
                    btn_in.Enabled = _Role.@readonly.Value;
                    Alert.Okie("Đã lưu thành công!");
                    // The print handler still checks the print right and that the slip has an id.
                    if (Alert.YesNo("Bạn có muốn in không?"))
                        btn_in_Click(uulti.SynLock, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                string rp = uulti.GetFullError(ex);
                // An error text containing "timeout" gets a connection message; any other shows
                // the full error.
                if (rp.Contains("timeout"))
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                else
                    Alert.Stop(rp);
            }
        }

        #region Event
        private void frm_xuatTraHang_Load(object sender, EventArgs e)
        {
            _XMLFile = uulti.GetTempalte("PhieuTraHang");
            // The layout read here is written back on closing.
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            uulti.GridviewFont(gridView_ds);
            gridView_ds.OptionsView.ColumnAutoWidth = false;
        }

        private void frm_xuatTraHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset so the form can be opened again, then the grid layout is saved.
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each start of the timer loads only once.
            timer1.Enabled = false;
            // Show does not block, unlike the ShowDialog used for saving.
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(100);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(NapDuLieu);
            f.SetCaption("Nạp dữ liệu...");
            f.Show();
        }

        private void cmb_chGiao_EditValueChanged(object sender, EventArgs e)
        {
            // The warehouse that receives defaults to the first other store; the number follows the returning store.
            try
            {
                // Only a new slip reacts; a loaded slip keeps its stored receiving store and
                // number.
                if (isedit || cmb_chGiao.EditValue == null) return;
                // Takes the first store of the receiving list that is not the returning one: with
                // stores 1, 2 and 3 listed and 1 returning, 2 is chosen.
                var kho = (cmb_chNhan.Properties.DataSource as List<tbl_store>)?.FirstOrDefault(x => x.store_id != CuaHangTra()?.store_id);
                if (kho != null) cmb_chNhan.EditValue = kho.store_id;
                // The number changes with the returning store, because both its code and its count
                // depend on the store.
                txt_soCT.Text = SoCT();
            }
            catch { }
        }

        private void cmb_chNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The receiving store goes in as from_store_id and the returning store as
                // to_store_id.
                if (cmb_chGiao.EditValue != null && cmb_chNhan.EditValue != null)
                    txt_nocu.Text = CongNoCH(cmb_chNhan.EditValue.ToString().ToInt32(), cmb_chGiao.EditValue.ToString().ToInt32()).ShowMoney();
            }
            catch { }
        }

        private void gridView_ds_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var sl = gridView_ds.GetRow(e.RowHandle) as PhieuXuatKho_CT;
            // Rows that are not slip lines are ignored.
            if (sl == null) return;
            if (e.Column.FieldName == "pro_id")
            {
                // Only visible products are matched; a product not in that list leaves the row
                // uncomputed after the message.
                var p = dshangHoa.FirstOrDefault(x => x.pro_id == sl.pro_id);
                if (p == null)
                {
                    Alert.Stop("Chưa chọn hàng hóa.");
                    return;
                }
                // The returning store is credited at the sale price less its own discount.
                sl.unit_id = p.unit_id.GetValueOrDefault();
                sl.size_id = p.size_id.GetValueOrDefault();
                sl.gia_vat = p.val_sale;
                // With no returning store chosen the discount stays null, which TinhDong counts as
                // 0.
                sl.per_discount = CuaHangTra()?.per_dis;
            }
            // Any edited cell recomputes the row and the total; CapNhat also adds a blank row once
            // this one is filled.
            TinhDong(sl);
            CapNhat();
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex < 0) return;
            // The discount shows as a percent; quantity and the money columns use money
            // formatting.
            if (e.Column.FieldName == "per_discount") uulti.format_percent_Col(e, "per_discount");
            else if (new[] { "amount", "gia_vat", "thanhtien", "val_discount", "moneys" }.Contains(e.Column.FieldName)) uulti.format_money_Col(e, e.Column.FieldName);
        }

        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the focused row only when it is in model; CapNhat then puts back a
            // blank row if the removed row was the blank one.
            if (e.KeyCode == Keys.Delete && gridView_ds.GetFocusedRow() is PhieuXuatKho_CT sl && model.Remove(sl))
                CapNhat();
        }

        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled) MoiPhieu();
        }

        private void MoiPhieu()
        {
            // Clearing the id and isedit and starting the timer makes the next tick reload the
            // form through NapDuLieu as a new slip.
            chward_id = 0;
            isedit = false;
            timer1.Interval = 10;
            timer1.Enabled = true;
        }

        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (!btn_sua.Enabled) return;
            btn_sua.Enabled = false;
            btn_luu.Enabled = grid_ds.Enabled = true;
            // Edit mode unlocks saving and the grid; deleting follows the rule 18 delete right.
            btn_xoa.Enabled = _Role.C_delete.Value;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (!btn_luu.Enabled) return;
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(500);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(LuuDL);
            f.SetCaption("Lưu dữ liệu...");
            // ShowDialog blocks until LuuDL ends.
            f.ShowDialog();
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // Needs a saved slip, the delete right through btn_xoa, and the user's yes.
            if (!btn_xoa.Enabled || !isedit || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        var tl = db.tbl_chward.First(x => x.chward_id == chward_id);
                        // Only a return not yet confirmed can be deleted.
                        if (tl.apply == true)
                        {
                            Alert.Stop("Phiếu đã xác nhận nhập hàng!");
                            // Returning inside the using blocks disposes the uncommitted
                            // transaction, so nothing changes.
                            return;
                        }
                        // Lines are removed before the header, in the same transaction.
                        db.tbl_chward_detail.RemoveRange(db.tbl_chward_detail.Where(x => x.chward_id == chward_id));
                        db.tbl_chward.Remove(tl);
                        db.SaveChanges();
                        scope.Commit();
                        uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' xóa phiếu trả hàng", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.Res_Stock, tl.chward_id);
                    }
                }
                Alert.Okie("Đã xóa thành công!");
                // In confirm mode the form closes; otherwise it reloads as a new blank slip.
                if (CheckApply) Close();
                else MoiPhieu();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu trả hàng\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            // Only a saved slip with an id can be printed.
            if (!btn_in.Enabled || chward_id <= 0) return;
            // The print form gets this slip's id and the state of chk_xemIn.
            XuatCH.frm_rpt_xuat_CH_k80 frm = new XuatCH.frm_rpt_xuat_CH_k80(chward_id, chk_xemIn.Checked);
            frm.MdiParent = MdiParent;
            frm.Show();
        }

        private void btn_apdung_Click(object sender, EventArgs e)
        {
            // The receiving store confirms (or withdraws) the receipt; only then does the return count in stock.
            if (!btn_apdung.Visible || !Alert.YesNo("Bạn có đông ý không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // Only the apply flag is written, taken from the box: ticking confirms,
                        // unticking withdraws; the rest of the slip is left as it is.
                        db.tbl_chward.First(x => x.chward_id == chward_id).apply = CHK_APPLY.Checked;
                        db.SaveChanges();
                        scope.Commit();
                    }
                }
                Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }
        #endregion
    }
}
