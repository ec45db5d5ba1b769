/*
 * Edits one stock-take through a grid bound to the model list, whose rows hold product, booked
 * quantity, counted quantity and difference. Loading runs on the first timer tick: NapDuLieu sets
 * rights and buttons and loads products, units and stores. It then either reads a saved count or
 * picks the first store, and that store change reads booked stock into tonKho and numbers a new
 * count. Cell edits fill unit and booked quantity from dshangHoa and tonKho and recompute the
 * difference. LuuDL writes header and lines in one transaction, and MoiPhieu reruns the load
 * through the timer for a fresh count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraGrid.Views.Base;

namespace iSales.KiemKe
{
    /// <summary>
    /// Stock-take of one store (tbl_inventory, tbl_invendetail): per product the booked quantity, the counted one and
    /// their difference, which the stock queries add as the adjustment (slg_cl).
    /// </summary>
    public partial class frm_kiemke : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        /// <summary>
        /// Zero while the count is unsaved. LuuDL sets it to the saved id, which Save and Delete
        /// then work on.
        /// </summary>
        int inven_id = 0;
        /// <summary>
        /// True for a saved count: the header keeps its number and the grid stays locked until Sửa.
        /// </summary>
        bool isedit = false;
        string _XMLFile = "";
        tbl_ruledETAIL _Role;
        /// <summary>
        /// Grid rows. CapNhat keeps one blank entry row in it, and ChiTiet filters that row out
        /// before checks and saving.
        /// </summary>
        List<Phieu_Kiem_Ke> model = new List<Phieu_Kiem_Ke>();
        /// <summary>
        /// Visible products, shared by both product lookups and used to find a line's unit.
        /// </summary>
        List<tbl_product> dshangHoa = new List<tbl_product>();
        /// <summary>
        /// Booked quantity per pro_id for the chosen store and day, filled by NapTon. A product
        /// missing here is booked as 0.
        /// </summary>
        Dictionary<int, decimal> tonKho = new Dictionary<int, decimal>();

        /// <summary>
        /// An Inven_ID above 0 opens that count for editing. Zero starts a new one.
        /// </summary>
        public frm_kiemke(int Inven_ID = 0)
        {
            InitializeComponent();
            inven_id = Inven_ID;
            isedit = inven_id > 0;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each shortcut goes through its click handler, which checks its button's Enabled
            // state, so a key does only what the button would allow.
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
            // Rule 22 holds this form's add, edit, delete and print rights.
            _Role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 22);
            btn_them.Enabled = _Role.C_add.Value;
            btn_sua.Enabled = isedit && _Role.C_edit.Value;
            btn_in.Enabled = isedit && _Role.@readonly.Value;
            // Save is on only for a new count; a loaded count must be unlocked with Sửa first.
            btn_luu.Enabled = !isedit;
            btn_xoa.Enabled = false;
            grid_ds.Enabled = !isedit;
            // Clearing and rebinding lets a reload after save or delete start with an empty grid.
            model.Clear();
            grid_ds.DataSource = model;
            dt_ngay.DateTime = DateTime.Now;
            txt_ghichu.Text = txt_nguoikk.Text = txt_soCT.Text = "";
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // pro_hidden != true keeps products whose flag is null as well as false.
                    dshangHoa = db.tbl_product.Where(x => x.pro_hidden != true).OrderBy(x => x.pro_code).ToList();
                    look_maHH.DataSource = dshangHoa;
                    look_tenHH.DataSource = dshangHoa;
                    look_dvt.DataSource = db.tbl_unit.ToList();
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    if (isedit) NapDL(db);
                    else
                    {
                        // Cleared first so that choosing the same store again still gives a new count its number.
                        cmb_kho.EditValue = null;
                        cmb_kho.EditValue = kho.Select(x => (int?)x.store_id).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu kiểm kê.\n\n({0})", uulti.GetFullError(ex))); }
            // Runs even after a failed load, so the grid still gets its entry row.
            CapNhat();
        }

        private void NapDL(iSales_Entities db)
        {
            // First throws when the id no longer exists, and NapDuLieu's catch reports it.
            var tl = db.tbl_inventory.First(x => x.inven_id == inven_id);
            // Setting the store raises cmb_kho_EditValueChanged, which refills tonKho but leaves
            // the saved number alone because isedit is true.
            cmb_kho.EditValue = tl.store_id;
            txt_soCT.Text = tl.order_num;
            dt_ngay.DateTime = tl.date_reg.Value;
            txt_nguoikk.Text = tl.person;
            txt_ghichu.Text = tl.note;
            // Saved quantities are taken as stored, not recomputed from current stock. The unit
            // comes from dshangHoa, so a product now hidden shows unit 0.
            foreach (var d in db.tbl_invendetail.Where(x => x.inven_id == inven_id).ToList())
                model.Add(new Phieu_Kiem_Ke { pro_id = d.pro_id.GetValueOrDefault(), unit_id = dshangHoa.FirstOrDefault(p => p.pro_id == d.pro_id)?.unit_id ?? 0, slg_tc = d.slg_ton.GetValueOrDefault(), slg_kk = d.slg_kk.GetValueOrDefault(), slg_cl = d.slg_cl.GetValueOrDefault(), ghi_chu = d.note });
        }

        /// <summary>
        /// The booked quantities of the chosen store at the count date (slg_tc of the daily stock query).
        /// </summary>
        private void NapTon()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                DateTime ngay = dt_ngay.DateTime.Date;
                // Uses the date part of dt_ngay and the following day as the bounds handed to the
                // query.
                string ssql = catsa_queries.rpt_nxt_ngay_wheresyntax(ngay, ngay.AddDays(1), cmb_kho.EditValue.ToString().ToInt32().ToString());
                // Rows are grouped per product and their slg_tc summed, so a product returned on
                // several rows gets one total. A null pro_id falls under key 0.
                tonKho = db.Database.SqlQuery<rpt_nxt_ngay_Result>(ssql).ToList().GroupBy(x => x.pro_id.GetValueOrDefault()).ToDictionary(g => g.Key, g => g.Sum(x => x.slg_tc.GetValueOrDefault()));
            }
        }

        /// <summary>
        /// Number "PKK-{store code}-yyMM####", one more than the counts registered this month for the store.
        /// </summary>
        private string SoCT()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ma = MaKho();
                // Counts this month's registered stock-take numbers for the store code, using the
                // current clock rather than dt_ngay. LuuDL adds one registration per new count.
                int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)C1Histories.C1Type.Chk_Stock, ma)).Count();
                // Three earlier counts for store code A give PKK-A-yyMM0004; the counter is padded
                // to at least four digits.
                return string.Format("PKK-{0}-{1:yy}{1:MM}{2:0000}", ma, DateTime.Now, n + 1);
            }
        }

        private string MaKho()
        {
            // Empty when no store row is selected.
            return (cmb_kho.GetSelectedDataRow() as tbl_store)?.store_code ?? "";
        }

        // The lines of the count: every row but the untouched entry row at the end.
        private List<Phieu_Kiem_Ke> ChiTiet()
        {
            return model.Where(x => x.pro_id > 0 || x.slg_kk != 0).ToList();
        }

        private void CapNhat()
        {
            // Adds a blank row only when none exists, so once the blank row is filled, the next
            // call appends a new one. The List raises no change events, hence the refresh.
            if (!model.Any(x => x.pro_id == 0 && x.slg_kk == 0))
                model.Add(new Phieu_Kiem_Ke());
            grid_ds.RefreshDataSource();
        }

        private bool DLRong()
        {
            string tb = null;
            // Checks run in order and stop at the first problem: a store is chosen, the number is
            // filled, and no other count uses the number. An edited count keeps its own number.
            if (Convert.ToString(cmb_kho.EditValue).ToInt32() == 0) tb = "Xin chọn kho!";
            else if (txt_soCT.Text == "") tb = "Xin điền số chứng từ";
            else
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                    if (db.tbl_inventory.Any(x => x.order_num == txt_soCT.Text && x.inven_id != inven_id)) tb = "Số chứng từ đã được sử dụng!";
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        /// <summary>
        /// True after a message when the count has no lines or a line has no product. A counted 0 is a count.
        /// </summary>
        private bool CTRong()
        {
            var ct = ChiTiet();
            // A row with a quantity but no product is the case the second message reports.
            string tb = ct.Count == 0 ? "Không có hàng hóa." : ct.Any(x => x.pro_id == 0) ? "Chưa chọn hàng hóa." : null;
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        private void GanPhieu(tbl_inventory tl)
        {
            // Serves both insert and update, so date_sys and emp_id are overwritten on each save
            // and record the last editor.
            tl.store_id = cmb_kho.EditValue.ToString().ToInt32();
            tl.order_num = txt_soCT.Text;
            tl.person = txt_nguoikk.Text;
            tl.date_reg = uulti.GetFullDate(dt_ngay.DateTime);
            tl.date_sys = DateTime.Now;
            tl.emp_id = AccLogin.emp_id;
            tl.note = txt_ghichu.Text;
        }

        // A surplus is booked in (slg_n), a shortage out (slg_x).
        private List<tbl_invendetail> DongPhieu(int id)
        {
            // A difference of -3 gives slg_n 0 and slg_x 3, and +2 gives slg_n 2 and slg_x 0.
            // Lines get new random ids on every save.
            return ChiTiet().Select(x => new tbl_invendetail { detail_id = Rand.NextIn32(), inven_id = id, pro_id = x.pro_id, slg_ton = x.slg_tc, slg_kk = x.slg_kk, slg_cl = x.slg_cl, slg_n = Math.Max(x.slg_cl, 0), slg_x = Math.Max(-x.slg_cl, 0), note = x.ghi_chu }).ToList();
        }

        private void LuuDL()
        {
            try
            {
                // The validation, including the number check, runs under the same lock on
                // uulti.SynLock as the write.
                lock (uulti.SynLock)
                {
                    if (DLRong() || CTRong()) return;
                    tbl_inventory tl;
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        db.Database.Connection.Open();
                        using (var scope = db.Database.BeginTransaction())
                        {
                            if (isedit)
                            {
                                tl = db.tbl_inventory.First(x => x.inven_id == inven_id);
                                // Editing replaces all lines of the count rather than matching old
                                // ones, inside the same transaction as the header update.
                                db.tbl_invendetail.RemoveRange(db.tbl_invendetail.Where(x => x.inven_id == inven_id));
                            }
                            else tl = db.tbl_inventory.Add(new tbl_inventory { inven_id = Rand.NextIn32() });
                            GanPhieu(tl);
                            db.tbl_invendetail.AddRange(DongPhieu(tl.inven_id.Value));
                            db.SaveChanges();
                            scope.Commit();
                        }
                    }
                    // Only a new count registers its number, after the commit, and this
                    // registration is what SoCT counts for the next number.
                    if (!isedit)
                    {
                        Invoice.getConnection(uulti.SqlConnString);
                        Invoice.Insert_tbl_typeInvoid(tl.order_num, DateTime.Now, (int)C1Histories.C1Type.Chk_Stock, AccLogin.Acc_Name, MaKho());
                    }
                    uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' {1} phiếu kiểm kê", AccLogin.Acc_Name, isedit ? "sửa" : "thêm mới"), AccLogin.emp_id, C1Histories.C1Type.Chk_Stock, tl.inven_id.Value);
                    // From here the form holds the saved count: Save and Delete are off and the
                    // grid is locked until Sửa re-enables them.
                    inven_id = tl.inven_id.Value;
                    isedit = true;
                    btn_luu.Enabled = btn_xoa.Enabled = grid_ds.Enabled = false;
                    btn_sua.Enabled = _Role.C_edit.Value;
                    btn_in.Enabled = _Role.@readonly.Value;
                    Alert.Okie("Đã lưu thành công!");
                }
            }
            catch (Exception ex)
            {
                string rp = uulti.GetFullError(ex);
                // An error containing "timeout" gets a retry notice instead of the raw error text.
                if (rp.Contains("timeout"))
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                else
                    Alert.Stop(rp);
            }
        }

        #region Event
        private void frm_kiemke_Load(object sender, EventArgs e)
        {
            // The layout file loaded here is written back on closing.
            _XMLFile = uulti.GetTempalte("PhieuKiemKe");
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            uulti.GridviewFont(gridView_ds);
            gridView_ds.OptionsView.ColumnAutoWidth = false;
        }

        private void frm_kiemke_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The tick disables the timer so the load runs once. MoiPhieu re-arms it at 10 ms for
            // the next count, while the first tick comes at the designer's 500 ms.
            timer1.Enabled = false;
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(100);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(NapDuLieu);
            f.SetCaption("Nạp dữ liệu...");
            f.Show();
        }

        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            // The store's booked quantities are read again; a new count takes the store's next number.
            try
            {
                // Null comes from the reset in NapDuLieu and is skipped.
                if (cmb_kho.EditValue == null) return;
                NapTon();
                if (!isedit) txt_soCT.Text = SoCT();
            }
            catch { }
        }

        private void gridView_ds_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var sl = gridView_ds.GetRow(e.RowHandle) as Phieu_Kiem_Ke;
            if (sl == null) return;
            // Both the code column and the name column are bound to pro_id, so a choice in either
            // one lands here.
            if (e.Column.FieldName == "pro_id")
            {
                var p = dshangHoa.FirstOrDefault(x => x.pro_id == sl.pro_id);
                if (p == null)
                {
                    Alert.Stop("Chưa chọn hàng hóa.");
                    return;
                }
                sl.unit_id = p.unit_id.GetValueOrDefault();
                // A product with no booked stock at the store gets 0.
                sl.slg_tc = tonKho.TryGetValue(sl.pro_id, out decimal ton) ? ton : 0;
            }
            // Booked 10 and counted 7 give a difference of -3.
            sl.slg_cl = sl.slg_kk - sl.slg_tc;
            // Once the blank row has a product or a quantity, this appends the next entry row.
            CapNhat();
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Formats only the slg_ columns (booked, counted, difference), and only for rows with
            // a data-source index.
            if (e.ListSourceRowIndex >= 0 && e.Column.FieldName.StartsWith("slg_")) uulti.format_money_Col(e, e.Column.FieldName);
        }

        private void grid_ds_KeyDown(object sender, KeyEventArgs e)
        {
            // Deleting the blank entry row makes CapNhat add a fresh one.
            if (e.KeyCode == Keys.Delete && gridView_ds.GetFocusedRow() is Phieu_Kiem_Ke sl && model.Remove(sl))
                CapNhat();
        }

        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled) MoiPhieu();
        }

        private void MoiPhieu()
        {
            // Resets to a new count and lets the timer rerun NapDuLieu, the same path the form
            // takes on opening.
            inven_id = 0;
            isedit = false;
            timer1.Interval = 10;
            timer1.Enabled = true;
        }

        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (!btn_sua.Enabled) return;
            btn_sua.Enabled = false;
            // Delete is offered only here, and only with the C_delete right.
            btn_luu.Enabled = grid_ds.Enabled = true;
            btn_xoa.Enabled = _Role.C_delete.Value;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (!btn_luu.Enabled) return;
            // LuuDL is handed to the loading form, which is shown modally.
            HeThong.frm_Loading_Save f = new HeThong.frm_Loading_Save(500);
            f._SaveData = new HeThong.frm_Loading_Save.SaveData(LuuDL);
            f.SetCaption("Lưu dữ liệu...");
            f.ShowDialog();
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // Only a saved count can be deleted, and only after the user confirms.
            if (!btn_xoa.Enabled || !isedit || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        var tl = db.tbl_inventory.First(x => x.inven_id == inven_id);
                        // Lines are removed before the header, in one transaction.
                        db.tbl_invendetail.RemoveRange(db.tbl_invendetail.Where(x => x.inven_id == inven_id));
                        db.tbl_inventory.Remove(tl);
                        db.SaveChanges();
                        scope.Commit();
                        uulti.RegLogs.RegInvoid(tl.date_reg.Value, tl.order_num, string.Format("Nhân viên '{0}' xóa phiếu kiểm kê", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.Chk_Stock, inven_id);
                    }
                }
                Alert.Okie("Đã xóa thành công!");
                // After deleting, the form reloads as a blank new count.
                MoiPhieu();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu kiểm kê\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (!btn_in.Enabled) return;
            // The print header carries the number, the store text and the date as dd/MM/yyyy.
            gridView_ds.ViewCaption = string.Format("PHIẾU KIỂM KÊ {0}\nKho: {1} - Ngày: {2:dd/MM/yyyy}", txt_soCT.Text, cmb_kho.Text, dt_ngay.DateTime);
            uulti.GridControlPrinter(grid_ds);
        }
        #endregion
    }
}
