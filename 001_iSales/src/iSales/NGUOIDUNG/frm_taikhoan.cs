/*
 * Lists user accounts in a grid and lets the user add, edit, delete, print or export them, with
 * buttons enabled by the signed-in user's rights. Loading runs once from the first timer tick.
 * XemDS fills the lookups and the grid from a fresh context. Add and edit open frm_taikhoan_sua in
 * administrator mode and pass SuaTK, which reloads the grid after a save. Shortcut keys reach the
 * same handlers, so each handler rechecks its button's Enabled state.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NGUOIDUNG
{
    public partial class frm_taikhoan : DevExpress.XtraEditors.XtraForm
    {
        public static Boolean isOpened = false;
        public frm_taikhoan()
        {
            InitializeComponent();
        }
        private void XemDS()
        {
            // Rows are read with AsNoTracking, so the grid holds detached copies. On any failure
            // the grid shows an empty list instead of the old rows.
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    rep_nv.DataSource = db.tbl_employee.AsNoTracking().ToList();
                    rep_nhom.DataSource = db.tbl_grpRule.AsNoTracking().ToList();
                    grid_ds.DataSource = db.tbl_Account.AsNoTracking().OrderBy(x => x.user_code).ToListAsync().Result;
                }
            }
            catch { grid_ds.DataSource = new List<tbl_Account>(); }
        }
        public void SuaTK(bool ok)
        {
            // Reloads only when the dialog reports a successful save.
            if (ok)
                XemDS();
        }
        private void MoTK(int acc_id)
        {
            var view = new frm_taikhoan_sua(false) { acc_id = acc_id, sua_thong_tin = SuaTK };
            // ShowDialog blocks until the dialog closes, and by then SuaTK has already reloaded
            // the grid if the dialog saved.
            view.ShowDialog();
        }
        private void xoa()
        {
            var m = gridView1.GetFocusedRow() as tbl_Account;
            if (m == null) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            // The administrator and the signed-in account are kept, so someone can always log in.
            if (m.user_code == "admin" || m.acc_id == AccLogin.Acc_ID) { Alert.Stop("Không thể xóa tài khoản này!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Rights rows keyed by this account's acc_id go in the same SaveChanges as the
                    // account.
                    db.tbl_ruledETAIL.RemoveRange(db.tbl_ruledETAIL.Where(x => x.emp_id == m.acc_id));
                    // m is a detached grid row, so setting its state attaches it and marks it for
                    // deletion.
                    db.Entry(m).State = EntityState.Deleted;
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        private void frm_taikhoan_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            // The data load and rights setup run on the first tick, after Load returns.
            timer1.Enabled = true;
        }
        private void frm_taikhoan_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this tick run only once.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // First throws when uulti.Role has no entry with rule_id 9, and each .Value throws
            // when its flag is null.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 9);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            // Print and Excel export share the readonly flag.
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            // The check matters because F2 calls this handler even when the button is disabled.
            if (btn_them.Enabled)
                MoTK(0);
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var m = gridView1.GetFocusedRow() as tbl_Account;
                if (m == null) Alert.Stop("chưa chọn đối tượng cần sửa!");
                else MoTK(m.acc_id.GetValueOrDefault());
            }
        }
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            if (btn_xoa.Enabled && Alert.YesNo("Bạn có đồng ý xóa không?"))
                xoa();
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
        private void frm_taikhoan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            // F6 calls xoa directly, so it deletes without the YesNo prompt that the button shows.
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
