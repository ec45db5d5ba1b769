using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace iSales.DanhMuc
{
    /// <summary>
    /// What the catalogues that edit one table in the grid share: load, save, delete, rights, keys,
    /// print and Excel. A catalogue gives its rule id, its columns and captions (Cot), its ordering
    /// (Xep), its save check (Thieu), its used-row check (DaDung) and its open flag (DongCo).
    /// </summary>
    public abstract partial class frm_danh_muc<T> : XtraForm where T : class, new()
    {
        // Each of these tables has the Guid key Id; Guid.Empty is a row not saved yet.
        private static readonly Func<T, Guid> Ma = (Func<T, Guid>)Delegate.CreateDelegate(typeof(Func<T, Guid>), typeof(T).GetProperty("Id").GetGetMethod());

        private readonly int rule_id;

        // The grid edits these rows in place; the last one is blank, typed into and saved by Thêm.
        private List<T> ds = new List<T>();

        protected frm_danh_muc(int rule_id)
        {
            InitializeComponent();
            this.rule_id = rule_id;
        }

        protected abstract void DongCo();

        protected abstract IQueryable<T> Xep(IQueryable<T> q);

        /// <summary>The message when the row may not be saved as typed, else null.</summary>
        protected abstract string Thieu(T m);

        /// <summary>The message when the row is in use and may not be deleted, else null.</summary>
        protected virtual string DaDung(iSales_Entities db, T m)
        {
            return null;
        }

        /// <summary>The blank row appended last.</summary>
        protected virtual T DongMoi()
        {
            return new T();
        }

        /// <summary>Runs in the save's context before the row is attached.</summary>
        protected virtual void TruocLuu(iSales_Entities db, T m)
        {
        }

        /// <summary>Adds a shown column named as its field; with check it is edited by a check box.</summary>
        protected GridColumn Cot(string field, string caption, int width, bool check = false)
        {
            GridColumn col = gridView1.Columns.AddVisible(field, caption);
            col.Name = field;
            col.Width = width;
            if (check)
                col.ColumnEdit = rep_check;
            return col;
        }

        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    ds = Xep(db.Set<T>().AsNoTracking()).ToListAsync().Result;
                }
            }
            catch { ds = new List<T>(); }
            ds.Add(DongMoi());
            grid_ds.DataSource = ds;
        }

        protected void Luu(T m)
        {
            gridView1.PostEditor();
            string thieu = Thieu(m);
            if (thieu != null)
            {
                Alert.Stop(thieu);
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    TruocLuu(db, m);
                    db.Entry(m).State = Ma(m) == Guid.Empty ? EntityState.Added : EntityState.Modified;
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                XemDS();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }

        private void xoa()
        {
            var m = gridView1.GetFocusedRow() as T;
            if (m == null || Ma(m) == Guid.Empty) { Alert.Stop("Chưa chọn đối tượng muốn xóa!"); return; }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    string daDung = DaDung(db, m);
                    if (daDung != null)
                    {
                        Alert.Stop(daDung);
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

        private void frm_danh_muc_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            timer1.Enabled = true;
        }

        private void frm_danh_muc_FormClosing(object sender, FormClosingEventArgs e)
        {
            DongCo();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == rule_id);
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
                var m = gridView1.GetFocusedRow() as T;
                if (m == null || Ma(m) == Guid.Empty) Alert.Stop("chưa chọn đối tượng cần sửa!");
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

        private void frm_danh_muc_KeyDown(object sender, KeyEventArgs e)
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
