using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NhomHH
{
    public partial class frm_nhomhanghoa : DevExpress.XtraEditors.XtraForm
    {
        public static Boolean isOpened = false;
        // The grid edits these rows in place; the last one is blank, typed into and saved by Thêm.
        private List<tbl_cluster_product> ds = new List<tbl_cluster_product>();
        public frm_nhomhanghoa()
        {
            InitializeComponent();
        }
        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    ds = db.tbl_cluster_product.AsNoTracking().OrderBy(x => x.clus_code).ToListAsync().Result;
                }
            }
            catch { ds = new List<tbl_cluster_product>(); }
            ds.Add(new tbl_cluster_product());
            grid_ds.DataSource = ds;
        }
        private void Luu(tbl_cluster_product m)
        {
            gridView1.PostEditor();
            if (string.IsNullOrWhiteSpace(m.clus_code) || string.IsNullOrWhiteSpace(m.clus_name))
            {
                Alert.Stop("Chưa nhập mã hoặc tên nhóm!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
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
            var m = gridView1.GetFocusedRow() as tbl_cluster_product;
            if (m == null || m.Id == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    int? id = m.clus_id;
                    if (db.tbl_product.Any(x => x.clus_id == id))
                    {
                        Alert.Stop("Nhóm đã có sách!");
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
        private void frm_nhomhanghoa_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            timer1.Enabled = true;
        }
        private void frm_nhomhanghoa_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 16);
            btn_them.Enabled = role.C_add.Value;
            btn_sua.Enabled = role.C_edit.Value;
            btn_xoa.Enabled = role.C_delete.Value;
            btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled)
                Luu(ds[ds.Count - 1]);
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                var m = gridView1.GetFocusedRow() as tbl_cluster_product;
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
        private void frm_nhomhanghoa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            if (e.KeyCode == Keys.F6 && btn_xoa.Enabled) xoa();
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
