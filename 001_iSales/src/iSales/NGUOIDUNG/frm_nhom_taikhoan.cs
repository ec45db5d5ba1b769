/*
 * Lets the user edit rights groups in the left grid and, for the focused group, one row of add,
 * edit, delete, view and export flags per rule in the right grid. A timer tick after Load runs
 * XemDS, which loads rules and groups, appends a blank group row and calls XemQuyen; XemQuyen
 * builds quyen from the group's stored rows or all-false defaults. Luu saves a group and then
 * every row of quyen in one transaction and reloads, while xoa refuses groups that still have
 * accounts. Buttons and F-keys follow the current user's flags on the uulti.Role entry with
 * rule_id 5.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NGUOIDUNG
{
    public partial class frm_nhom_taikhoan : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so shared by every instance of the form; FormClosing sets it back to false.
        /// </summary>
        public static Boolean isOpen = false;
        // The groups, edited in the left grid; the last one is blank, typed into and saved by Thêm.
        private List<tbl_grpRule> ds = new List<tbl_grpRule>();
        /// <summary>
        /// Ordered by G_ID then rule_id; this order sets the row order of quyen, and the list is
        /// the lookup source for the rule column.
        /// </summary>
        private List<tbl_rule> rules = new List<tbl_rule>();
        // The rights of quyenCua, one row per rule; a row without Id is not saved yet.
        private List<tbl_ruleApply> quyen = new List<tbl_ruleApply>();
        /// <summary>
        /// The group whose rights quyen holds; Luu compares it with the group being saved.
        /// </summary>
        private tbl_grpRule quyenCua;
        public frm_nhom_taikhoan()
        {
            InitializeComponent();
        }
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Rules load before groups because XemQuyen, called at the end, builds one row
                    // per rule.
                    rules = db.tbl_rule.AsNoTracking().OrderBy(x => x.G_ID).ThenBy(x => x.rule_id).ToList();
                    rep_quyen.DataSource = rules;
                    // Result blocks until the query finishes; on any failure the catch leaves an
                    // empty list, so only the blank row shows.
                    ds = db.tbl_grpRule.AsNoTracking().OrderBy(x => x.grp_name).ToListAsync().Result;
                }
            }
            catch { ds = new List<tbl_grpRule>(); }
            // Added even after a failure, so ds is never empty and ds[ds.Count - 1] in
            // btn_them_Click always exists.
            ds.Add(new tbl_grpRule { visible = true });
            grid_ds.DataSource = ds;
            XemQuyen(gridView1.GetFocusedRow() as tbl_grpRule);
        }
        private void XemQuyen(tbl_grpRule g)
        {
            quyenCua = g;
            var co = new List<tbl_ruleApply>();
            try
            {
                // A group with no grp_id has no stored rights, so every rule gets a default row.
                if (g != null && g.grp_id != null)
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                        co = db.tbl_ruleApply.AsNoTracking().Where(x => x.grp_id == g.grp_id).ToList();
            }
            catch { }
            // Example: rules 1, 2, 3 with stored rows for 1 and 3 give the stored rows for 1 and 3
            // plus a new all-false row for 2, which has an empty Id.
            quyen = rules.Select(r => co.FirstOrDefault(x => x.rule_id == r.rule_id)
                ?? new tbl_ruleApply { rule_id = r.rule_id, C_add = false, C_edit = false, C_delete = false, @readonly = false, export = false }).ToList();
            grid_quyen.DataSource = quyen;
        }
        private void Luu(tbl_grpRule g)
        {
            // Commits any cell still being edited into the bound objects before they are read.
            gridView1.PostEditor();
            gridView2.PostEditor();
            if (string.IsNullOrWhiteSpace(g.grp_name))
            {
                Alert.Stop("Chưa nhập tên nhóm!");
                return;
            }
            // Replaces quyen with g's rights, so edits made in the right grid while another group
            // was focused are not saved with g.
            if (quyenCua != g)
                XemQuyen(g);
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Opened once so both SaveChanges calls run on the same connection inside the
                    // transaction.
                    db.Database.Connection.Open();
                    using (var t = db.Database.BeginTransaction())
                    {
                        // An empty Id marks a group never saved, so it is inserted; otherwise
                        // updated.
                        db.Entry(g).State = g.Id == Guid.Empty ? EntityState.Added : EntityState.Modified;
                        // A new group gets its grp_id here, before its rights point to it.
                        db.SaveChanges();
                        foreach (var q in quyen)
                        {
                            // Every row is written, untouched defaults too, so after a save each
                            // rule has a stored row for the group.
                            q.grp_id = g.grp_id;
                            db.Entry(q).State = q.Id == Guid.Empty ? EntityState.Added : EntityState.Modified;
                        }
                        db.SaveChanges();
                        // If either SaveChanges throws, Commit is skipped and the catch shows the
                        // message.
                        t.Commit();
                    }
                }
                Alert.Okie("Lưu thành công!");
                // Reloading brings the new Ids from the database and a fresh blank row.
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        private void xoa()
        {
            var g = gridView1.GetFocusedRow() as tbl_grpRule;
            // The blank row has an empty Id, so it counts as nothing selected.
            if (g == null || g.Id == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    int? id = g.grp_id;
                    if (db.tbl_Account.Any(x => x.grp_id == id))
                    {
                        Alert.Stop("Nhóm đã có tài khoản!");
                        return;
                    }
                    // The group's rights and the group itself go in the same SaveChanges.
                    db.tbl_ruleApply.RemoveRange(db.tbl_ruleApply.Where(x => x.grp_id == id));
                    db.Entry(g).State = EntityState.Deleted;
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            XemQuyen(gridView1.GetFocusedRow() as tbl_grpRule);
        }
        private void frm_nhom_taikhoan_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            uulti.GridviewFont(gridView2);
            timer1.Enabled = true;
        }
        private void frm_nhom_taikhoan_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpen = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the load runs only once.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // First throws when Role has no entry with rule_id 5, and the catch-less handler lets
            // that propagate.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 5);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            // Checked here because F2 calls this handler directly, bypassing the disabled button.
            if (btn_them.Enabled)
                Luu(ds[ds.Count - 1]);
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var g = gridView1.GetFocusedRow() as tbl_grpRule;
                if (g == null || g.Id == Guid.Empty) Alert.Stop("chưa chọn đối tượng cần sửa!");
                else Luu(g);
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
                uulti.GridControlPrinter(grid_quyen);
        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled)
                uulti.ExportExcel(grid_quyen);
        }
        private void frm_nhom_taikhoan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            // F6 calls xoa directly, without the YesNo prompt that btn_xoa_Click asks.
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
