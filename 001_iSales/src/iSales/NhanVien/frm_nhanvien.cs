/*
 * Keeps the employee list editable directly in the grid. Load starts timer1. Its first tick stops
 * the timer, loads ds through XemDS, and enables the buttons from the role entry with rule_id 4.
 * Luu saves either the trailing blank row (Thêm) or the focused row (Sửa). xoa deletes the focused
 * row only when no account, customer, inward, exward, chward or inventory row points to the
 * employee. After every successful save or delete, XemDS reloads ds from scratch.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NhanVien
{
    public partial class frm_nhanvien : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cleared only here, in FormClosing.
        /// </summary>
        public static Boolean isOpen = false;
        // The grid edits these rows in place; the last one is blank, typed into and saved by Thêm.
        private List<tbl_employee> ds = new List<tbl_employee>();
        public frm_nhanvien()
        {
            InitializeComponent();
        }
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // AsNoTracking leaves the rows detached, which is why Luu and xoa attach them
                    // to a fresh context through db.Entry.
                    ds = db.tbl_employee.AsNoTracking().OrderBy(x => x.emp_code).ToListAsync().Result;
                }
            }
            catch { ds = new List<tbl_employee>(); }
            // The blank row is appended even when loading fails, so ds always has at least one row
            // and ds[ds.Count - 1] in btn_them_Click is valid.
            ds.Add(new tbl_employee { visible = true });
            grid_ds.DataSource = ds;
        }
        private void Luu(tbl_employee m)
        {
            // Pushes the value still in the active cell editor into the row object. Without this,
            // the last typed cell would be missed by the check and the save.
            gridView1.PostEditor();
            if (string.IsNullOrWhiteSpace(m.emp_code) || string.IsNullOrWhiteSpace(m.emp_name))
            {
                Alert.Stop("Chưa nhập mã hoặc tên nhân viên!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The blank row has never been saved, so its Id is Guid.Empty and it is
                    // inserted. Loaded rows carry an Id and are updated, with every column marked
                    // modified.
                    db.Entry(m).State = m.Id == Guid.Empty ? EntityState.Added : EntityState.Modified;
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                // The reload turns the saved new row into a regular row and adds a fresh blank row
                // at the end.
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        private void xoa()
        {
            var m = gridView1.GetFocusedRow() as tbl_employee;
            // The trailing blank row has an empty Id, so it is refused here just like having no
            // selection.
            if (m == null || m.Id == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The employee is searched for in six tables, and any single match blocks the
                    // delete.
                    int? id = m.emp_id;
                    if (db.tbl_Account.Any(x => x.emp_id == id) || db.tbl_customers.Any(x => x.emp_id == id)
                        || db.tbl_inward.Any(x => x.emp_id == id) || db.tbl_exward.Any(x => x.emp_id == id)
                        || db.tbl_chward.Any(x => x.emp_id == id) || db.tbl_inventory.Any(x => x.emp_id == id))
                    {
                        Alert.Stop("Nhân viên đã được sử dụng, hãy bỏ chọn Theo dõi thay vì xóa!");
                        return;
                    }
                    // Attaches the detached row and deletes it by key.
                    db.Entry(m).State = EntityState.Deleted;
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        private void frm_nhanvien_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            // Loading happens on the first timer1 tick, 500 ms later, rather than inside Load.
            timer1.Enabled = true;
        }
        private void frm_nhanvien_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpen = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this body run only once.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // First throws if Role has no entry with rule_id 4.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 4);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            // Print and Excel share the readonly flag.
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            // Enabled is checked again because F2 reaches this handler directly, without a button
            // click.
            if (btn_them.Enabled)
                Luu(ds[ds.Count - 1]);
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var m = gridView1.GetFocusedRow() as tbl_employee;
                if (m == null || m.Id == Guid.Empty) Alert.Stop("chưa chọn đối tượng cần sửa!");
                else Luu(m);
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
        private void frm_nhanvien_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys arrive here even while the grid has
            // focus.
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
