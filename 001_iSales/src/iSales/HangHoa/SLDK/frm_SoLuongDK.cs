/*
 * Records opening stock per store. The timer's single tick loads the product, unit and store
 * lookups and enables the buttons from role rule 32. Choosing a store fills ds with that store's
 * saved detail lines plus unsaved lines for the books returned by rpt_hanghoaThemDK. Thêm saves
 * the typed unsaved lines under one new tbl_exim header. Sửa and Xóa attach the focused saved line
 * to a new context as Modified or Deleted. Every successful save calls XemDS again.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.HangHoa.SLDK
{
    public partial class frm_SoLuongDK : DevExpress.XtraEditors.XtraForm
    {
        public static Boolean isOpened = false;
        // The opening quantities of the chosen store, then one unsaved line (no Id yet) for each
        // book it has not declared; Thêm saves those lines whose quantity was typed.
        private List<tbl_exim_detail> ds = new List<tbl_exim_detail>();
        public frm_SoLuongDK()
        {
            InitializeComponent();
        }
        private void NapCuaHang()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The same product list backs both lookups, so the two pro_id columns show the
                    // code and the name of one product.
                    var sp = db.tbl_product.AsNoTracking().ToList();
                    rep_ma.DataSource = sp;
                    rep_ten.DataSource = sp;
                    rep_dvt.DataSource = db.tbl_unit.AsNoTracking().ToList();
                    // Stores come from raw SQL depending on the account flags. store_id becomes
                    // cbo_kho.EditValue, which XemDS and Them read.
                    cbo_kho.Properties.DataSource = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cbo_kho.Properties.DisplayMember = "store_name";
                    cbo_kho.Properties.ValueMember = "store_id";
                }
            }
            catch { }
        }
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    int kho = Convert.ToInt32(cbo_kho.EditValue);
                    // Takes detail lines under every tbl_exim header of the store. AsNoTracking
                    // leaves them detached, which Sua_Xoa relies on when it attaches one.
                    ds = (from d in db.tbl_exim_detail.AsNoTracking()
                          join e in db.tbl_exim on d.exim_id equals e.exim_id
                          where e.store_id == kho
                          select d).ToListAsync().Result;
                    // Each added line has no Id set (Guid.Empty), unit_quanty 1, amount from
                    // im_price and quanty 0. Them uses Guid.Empty to tell these lines apart.
                    ds.AddRange(db.Database.SqlQuery<tbl_product>(catsa_queries.rpt_hanghoaThemDK(kho)).ToList()
                        .Select(p => new tbl_exim_detail { pro_id = p.pro_id, unit_id = p.unit_id, unit_quanty = 1, amount = p.im_price, quanty = 0 }));
                }
            }
            catch { ds = new List<tbl_exim_detail>(); }
            // Sits after the try, so a failed load shows an empty grid.
            grid_ds.DataSource = ds;
        }
        private void Them()
        {
            // Commits the cell being edited into its row object; without it a quantity still in
            // the editor would be missed.
            gridView1.PostEditor();
            // Example: new lines with quanty 5, 0 and null give one line to save, the 5.
            var moi = ds.Where(x => x.Id == Guid.Empty && x.quanty.GetValueOrDefault() != 0).ToList();
            if (cbo_kho.EditValue == null || moi.Count == 0)
            {
                Alert.Stop("Chưa chọn cửa hàng hoặc chưa nhập số lượng!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    var phieu = new tbl_exim
                    {
                        exim_id = Rand.NextIn32(),
                        exim_code = func.TaoSoPhieuTonDau(db.tbl_exim.Count()),
                        date_reg = DateTime.Now,
                        employee = AccLogin.Acc_Name,
                        note = "Khai báo tồn đầu",
                        store_id = Convert.ToInt32(cbo_kho.EditValue)
                    };
                    db.tbl_exim.Add(phieu);
                    foreach (var d in moi)
                    {
                        // Each line takes the header's id before being added, and one SaveChanges
                        // writes the header and its lines together.
                        d.exim_id = phieu.exim_id;
                        db.tbl_exim_detail.Add(d);
                    }
                    db.SaveChanges();
                    uulti.RegLogs.RegInvoid(phieu.date_reg.Value, phieu.exim_code, string.Format("Nhân viên '{0}' khai báo tồn đầu", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.TON_DAU, phieu.exim_id);
                }
                Alert.Okie("Lưu thành công!");
                // Reloads so the grid shows what was stored.
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        private void Sua_Xoa(EntityState state)
        {
            gridView1.PostEditor();
            var m = gridView1.GetFocusedRow() as tbl_exim_detail;
            // Unsaved lines are refused because they have no database row to update or delete.
            if (m == null || m.Id == Guid.Empty)
            {
                Alert.Stop("Chưa chọn dòng đã lưu!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Attaching with Modified writes every column of the line as edited in the
                    // grid.
                    db.Entry(m).State = state;
                    db.SaveChanges();
                }
                Alert.Okie(state == EntityState.Deleted ? "Đã xóa thành công!" : "Lưu thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        private void cbo_kho_EditValueChanged(object sender, EventArgs e)
        {
            if (cbo_kho.EditValue != null)
                XemDS();
        }
        private void frm_SoLuongDK_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            timer1.Enabled = true;
        }
        private void frm_SoLuongDK_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            NapCuaHang();
            this.Cursor = Cursors.Default;
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 32);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            // Print and export both follow the readonly flag.
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled)
                Them();
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
                Sua_Xoa(EntityState.Modified);
        }
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            if (btn_xoa.Enabled && Alert.YesNo("Bạn có đồng ý xóa không?"))
                Sua_Xoa(EntityState.Deleted);
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled)
                uulti.GridControlPrinter(grid_ds);
        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled)
                uulti.ExportExcel(grid_ds);
        }
        private void frm_SoLuongDK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            // F6 deletes the focused saved line after checking only btn_xoa.Enabled, without the
            // YesNo prompt that the button shows.
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) Sua_Xoa(EntityState.Deleted);
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
