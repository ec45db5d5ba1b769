/*
 * Shows every customer in an editable grid, with four lookup editors turning group, location,
 * store and employee IDs into names, and lets the user save the focused row, add customers through
 * frm_kh_themmoi, delete them, print the grid or export it to Excel. Loading starts on the first
 * timer tick after Load. That tick also enables each button from the role entry with rule_id 20.
 * Every database call opens its own context from uulti.iSalesUpdateContext, and the loaded rows
 * are untracked. Luu and xoa therefore attach the grid's row object by setting its entry state. A
 * successful write reloads the whole list through XemDS.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.KHACHHANG
{
    public partial class frm_kh : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cleared when the form closes; nothing in this class sets it to true.
        /// </summary>
        public static Boolean isOpened = false;
        // The grid edits these rows in place; Thêm adds through frm_kh_themmoi.
        private List<tbl_customers> ds = new List<tbl_customers>();
        public frm_kh()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The lookup sources are filled before the customer list, so ID columns can show names
        /// when the grid binds. On any exception the grid gets an empty list rather than null.
        /// </summary>
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    rep_nhom.DataSource = db.tbl_group_customer.AsNoTracking().ToList();
                    rep_kv.DataSource = db.tbl_CusLocation.AsNoTracking().ToList();
                    rep_kho.DataSource = db.tbl_store.AsNoTracking().ToList();
                    rep_nv.DataSource = db.tbl_employee.AsNoTracking().ToList();
                    ds = db.tbl_customers.AsNoTracking().OrderBy(x => x.cus_code).ToListAsync().Result;
                }
            }
            catch { ds = new List<tbl_customers>(); }
            grid_ds.DataSource = ds;
        }
        private void Luu(tbl_customers m)
        {
            // Commits a value still held in an open cell editor into m, so the last typed cell is
            // included in the check and the save.
            gridView1.PostEditor();
            if (string.IsNullOrWhiteSpace(m.cus_code) || string.IsNullOrWhiteSpace(m.cus_name))
            {
                Alert.Stop("Chưa nhập mã hoặc tên khách hàng!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Copies the location name whose localID matches the row. With no match, the
                    // old cus_region is kept.
                    m.cus_region = db.tbl_CusLocation.Where(x => x.localID == m.localID).Select(x => x.localName).FirstOrDefault() ?? m.cus_region;
                    // Marking the detached row Modified attaches it, so SaveChanges updates all of
                    // its columns.
                    db.Entry(m).State = EntityState.Modified;
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                // XemDS replaces ds with fresh rows, so unsaved edits on other rows are lost.
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        /// <summary>
        /// Passed to frm_kh_themmoi as its _themmoi delegate. It runs no field checks of its own
        /// before inserting.
        /// </summary>
        public void ThemMoi(tbl_customers model)
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.tbl_customers.Add(model);
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi thêm dữ liệu!\n" + ex.Message); }
        }
        private void xoa()
        {
            var m = gridView1.GetFocusedRow() as tbl_customers;
            // A row whose Id is Guid.Empty counts as no selection.
            if (m == null || m.Id == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    int? id = m.cus_id;
                    // Deletion is refused while cus_id appears in any of these three tables.
                    if (db.tbl_exward.Any(x => x.cus_id == id) || db.tbl_debt_cus.Any(x => x.cus_id == id)
                        || db.tbl_cus_paid_detail.Any(x => x.cus_id == id))
                    {
                        Alert.Stop("Khách hàng đã được lưu chứng từ!");
                        return;
                    }
                    db.Entry(m).State = EntityState.Deleted;
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        private void frm_kh_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            // With Interval 500, XemDS runs about half a second after Load returns.
            timer1.Enabled = true;
        }
        private void frm_kh_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so the load and role setup run only once.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // Each role flag enables one button, and the read flag enables both print and export.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 20);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            // The Enabled checks matter because frm_kh_KeyDown calls these handlers directly, even
            // while a button is disabled.
            if (btn_them.Enabled)
            {
                var view = new frm_kh_themmoi();
                view._themmoi = ThemMoi;
                view.ShowDialog();
            }
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var m = gridView1.GetFocusedRow() as tbl_customers;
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
        private void frm_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives these keys before the focused control because KeyPreview is set.
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            // F6 checks Enabled itself and calls xoa without the Alert.YesNo prompt used by the
            // button.
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
