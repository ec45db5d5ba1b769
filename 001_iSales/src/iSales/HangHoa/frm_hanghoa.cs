/*
 * Shows the product list in an editable grid and saves, deletes, prints or exports rows, opening a
 * new database context for each operation. A timer started on Load runs once to fill the lookup
 * editors and the list, then enables each button from the current user's permission rule 11. XemDS
 * rebuilds the list after every successful save or delete, so the grid always ends with one blank
 * row. Thêm saves that last row and Sửa saves the focused one, both through Luu, which chooses
 * insert or update by whether Id is still Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.HangHoa
{
    public partial class frm_hanghoa : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reset to false when the form closes; nothing in this class sets it to true.
        /// </summary>
        public static Boolean isOpened = false;
        // The grid edits these rows in place; the last one is blank, typed into and saved by Thêm.
        private List<tbl_product> ds = new List<tbl_product>();
        public frm_hanghoa()
        {
            InitializeComponent();
        }
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    rep_nhom.DataSource = db.tbl_cluster_product.AsNoTracking().ToList();
                    rep_dvt.DataSource = db.tbl_unit.AsNoTracking().ToList();
                    rep_size.DataSource = db.tbl_mSize.AsNoTracking().ToList();
                    rep_doituong.DataSource = db.tbl_ObjectBook.AsNoTracking().ToList();
                    rep_nguon.DataSource = db.tbl_SourceBook.AsNoTracking().ToList();
                    ds = db.tbl_product.AsNoTracking().OrderBy(x => x.pro_code).ToListAsync().Result;
                }
            }
            catch { ds = new List<tbl_product>(); }
            // Appended after every reload, so ds.Count is at least one and ds[ds.Count - 1] in
            // btn_them_Click stays in range.
            ds.Add(new tbl_product { pro_hidden = false, group_id = 0 });
            grid_ds.DataSource = ds;
        }
        private void Luu(tbl_product m)
        {
            // Commits the value still in the active cell editor to the row object; otherwise the
            // last typed field would be missing from both the check and the save.
            gridView1.PostEditor();
            if (string.IsNullOrWhiteSpace(m.barcode) || string.IsNullOrWhiteSpace(m.pro_name))
            {
                Alert.Stop("Chưa nhập mã vạch hoặc tên sách!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The row was read with AsNoTracking and is attached to this fresh context. An
                    // Id of Guid.Empty, as the blank row from XemDS has, makes it an insert; any
                    // other row overwrites its stored version.
                    db.Entry(m).State = m.Id == Guid.Empty ? EntityState.Added : EntityState.Modified;
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        private void xoa()
        {
            var m = gridView1.GetFocusedRow() as tbl_product;
            if (m == null || m.Id == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    int? id = m.pro_id;
                    // Refuses the delete when pro_id appears in any of the four detail tables,
                    // leaving Ngừng kinh doanh as the only option.
                    if (db.tbl_inward_detail.Any(x => x.pro_id == id) || db.tbl_exward_detail.Any(x => x.pro_id == id)
                        || db.tbl_chward_detail.Any(x => x.pro_id == id) || db.tbl_exim_detail.Any(x => x.pro_id == id))
                    {
                        Alert.Stop("Sách đã được lưu chứng từ, hãy chọn Ngừng kinh doanh thay vì xóa!");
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
        private void frm_hanghoa_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            timer1.Enabled = true;
        }
        private void frm_hanghoa_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the 500 ms tick loads data only once, after Load has returned.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // The buttons stay disabled until this point; print and export both follow the
            // readonly flag of rule 11.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 11);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            // Checked here because the key handler calls this method directly, regardless of the
            // button's state.
            if (btn_them.Enabled)
                Luu(ds[ds.Count - 1]);
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var m = gridView1.GetFocusedRow() as tbl_product;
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
        private void frm_hanghoa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            // F6 calls xoa without the YesNo confirmation that the button asks for.
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
