/*
 * Shows the supplier list in a grid and lets the user add, edit, delete, print or export it, with
 * each action gated by the current user's role. The timer, enabled in the designer, fires once
 * after load and switches itself off. It then fills the grid through XemDS and only after that
 * enables the buttons from the role entry, so every action stays disabled until that first tick. A
 * row click stores the chosen supplier's prov_id in _id, which edit and delete read. The add and
 * edit dialogs receive ThemMoi and SuaNhacCC as callbacks that reload the grid after a change.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using System.Data;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;

namespace iSales.NhaCC
{
    public partial class frm_nha_cung_cap : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; FormClosing sets it back
        /// to false.
        /// </summary>
        public static Boolean isOpened = false;       
        /// <summary>
        /// prov_id of the last clicked row; 0 means nothing is selected, and edit and delete check
        /// this before acting.
        /// </summary>
        private int _id = 0;
        public frm_nha_cung_cap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the Excel button and the F8 key.
        /// </summary>
        private void xuatExcel()
        {
            uulti.ExportExcel(grid_ds);
        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled)
                xuatExcel();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled)
                uulti.GridControlPrinter(grid_ds);
        }
        private void XemDS()
        {
            
            // On any failure the grid is bound to an empty list and the full error text is shown,
            // so no earlier rows stay visible.
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    DbSet<tbl_provider> tblProvs = db.tbl_provider;
                    DbSet<tbl_group_provider> tblGroupProvs = db.tbl_group_provider;

                    // Inner join on grp_prov_id: a supplier whose group id has no row in
                    // tbl_group_provider is left out of the list. Calling .Result blocks the UI
                    // thread until the query finishes.
                    List<nhacungcap> list = db.tbl_provider
                    .Join(db.tbl_group_provider, 
                          c => c.grp_prov_id, 
                          p => p.grp_prov_id, 
                          (c, p) => new { c, p})
                    .Select(x => new nhacungcap {
                        prov_code = x.c.prov_code,
                        prov_name = x.c.prov_name,
                        addr = x.c.addr,
                        tax_code = x.c.tax_code,
                        phone = x.c.phone,
                        name_contact = x.c.name_contact,
                        cell_phone = x.c.cell_phone,
                        email = x.c.email,
                        post_name = x.c.post_name,
                        fax = x.c.fax,
                        nhom_cc = x.p.grp_prov_name,
                        grp_prov_id = x.p.grp_prov_id.Value,
                        prov_id = x.c.prov_id,
                    })
                    .ToListAsync().Result;

                    // The designer columns bind by field name (prov_code, prov_name, nhom_cc,
                    // ...), so renaming a nhacungcap property empties its column.
                    grid_ds.DataSource = list;
                }             
            }
            catch (Exception ex) { grid_ds.DataSource = new List<nhacungcap>(); Alert.Stop("Lỗi nạp dữ liệu!\n" + uulti.GetFullError(ex)); }            
        }
        /// <summary>
        /// The first timer tick does the data load and the permission setup, not this handler.
        /// </summary>
        private void frm_nha_cung_cap_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            timer1.Enabled = true;
        }        
        private void frm_nha_cung_cap_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }
        /// <summary>
        /// Add-dialog callback: inserts the model as given, saves, then reloads through XemDS. On
        /// failure only the top-level exception message is shown, unlike XemDS, which uses
        /// GetFullError.
        /// </summary>
        public void ThemMoi(tbl_provider model)
        {
            try
            {
                using(iSales_Entities db = uulti.iSalesUpdateContext()) { 
                    db.tbl_provider.Add(model);
                    db.SaveChanges();
                    Alert.Okie("Lưu thành công!");
                    XemDS();
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi thêm dữ liệu!\n" + ex.Message);
            }
        }
        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled)
            {
                var view = new frm_nha_cung_cap_themmoi();
                // ThemMoi is passed as a delegate; saving and reloading happen only if the dialog
                // invokes it.
                view._themmoi = ThemMoi;
                view.ShowDialog();
            }
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Only the last clicked row is used. A row that is not a supplier clears the
            // selection.
            try { var x = gridView1.GetRow(e.RowHandle); _id = ((nhacungcap)x).prov_id; } catch { _id = 0; }
        }
        /// <summary>
        /// Single throws when no supplier, or more than one, has this id, so callers must pass an
        /// existing id.
        /// </summary>
        private string get_name(int id)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext()) { 
                tbl_provider p = db.tbl_provider.Single(x => x.prov_id == id);
                string name = p.prov_name;
                return name;
            }
        }
        /// <summary>
        /// Requires _id &gt; 0 and does nothing if the supplier is already gone. It refuses when
        /// any tbl_inward row references the supplier; otherwise it removes, saves and reloads.
        /// </summary>
        private void xoa()
        {
            
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                if (_id > 0)
                {
                    int id = _id;
                    var q = from x in db.tbl_provider where x.prov_id == id  select x;
                    try
                    {
                        if (q.Count() > 0)
                        {
                            int check = (from x in db.tbl_inward where x.prov_id == id  select x).Count();
                            if (check > 0)
                                Alert.Stop("Nhà cung cấp đã được lưu chứng từ!");
                            else
                            {
                                db.tbl_provider.Remove(q.FirstOrDefault());
                                db.SaveChanges();
                                Alert.Okie("Đã xóa thành công!");
                                XemDS();
                            }
                            
                        }
                    }
                    catch (Exception ex) { Alert.Stop(ex.Message); }
                    // Cleared after every attempt, so a further delete or edit needs a new row
                    // click.
                    _id = 0; 
                }
                else Alert.Stop("Chưa chọn đối tượng muốn xóa!");
            }
        }
        /// <summary>
        /// Edit-dialog callback: the grid is reloaded only when the dialog reports true.
        /// </summary>
        public void SuaNhacCC(bool model)
        {
            if (model)
                XemDS();
        }
        private void btn_sua_Click(object sender, EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                if (_id != 0)
                {
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        // Checks that the supplier still exists, so one deleted since the last
                        // reload gives a message instead of opening the dialog.
                        var getPr = db.tbl_provider.Where(x => x.prov_id == _id);
                        if (getPr.Count() > 0)
                        {
                            frm_nha_cung_cap_sua view = new frm_nha_cung_cap_sua();
                            view.Id = _id;
                            view._suanhacc = SuaNhacCC;
                            view.ShowDialog();
                        }
                        else
                            Alert.Stop("Nhà cung cấp không tồn tại!");
                    }
                    
                }
                else
                {
                    Alert.Stop("chưa chọn đối tượng cần sửa!");
                }
            }
        }

        /// <summary>
        /// Disabling the timer first makes this body run once, even though the timer repeats every
        /// 500 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            using(iSales_Entities db = uulti.iSalesUpdateContext())
            {
                this.Cursor = Cursors.WaitCursor;
                XemDS();
                this.Cursor = Cursors.Default;
                // First throws if uulti.Role has no entry with rule_id 13; printing and Excel both
                // follow the same readonly flag.
                tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 13);

                btn_them.Enabled = role.C_add.Value;
                btn_sua.Enabled = role.C_edit.Value;
                btn_xoa.Enabled = role.C_delete.Value;
                btn_in.Enabled = btn_excel.Enabled = role.@readonly.Value;
            }
        }
        /// <summary>
        /// KeyPreview, set in the designer, lets the form receive these keys before the focused
        /// control. F3 goes through btn_sua_Click, which ignores its sender. F6 calls xoa directly,
        /// without the Yes/No prompt that btn_xoa_Click shows.
        /// </summary>
        private void frm_nha_cung_cap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F2)
            {
                if (btn_them.Enabled)
                {
                    frm_nha_cung_cap_themmoi view = new frm_nha_cung_cap_themmoi();
                    view._themmoi = ThemMoi;
                    view.ShowDialog();
                }
            }
            if (e.KeyCode == Keys.F3)
            {
                btn_sua_Click(uulti.SynLock, new EventArgs());
            }
            if (e.KeyCode == Keys.F6)
            {
                if (btn_xoa.Enabled)
                    xoa();
            }
            if (e.KeyCode == Keys.F8)
            {
                if (btn_excel.Enabled)
                    xuatExcel();
            }
            if (e.KeyCode == Keys.F7)
            {
                if (btn_in.Enabled)
                    uulti.GridControlPrinter(grid_ds);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            if (btn_xoa.Enabled)
            {
                // Deletion runs only after the user answers yes.
                if (Alert.YesNo("Bạn có đồng ý xóa không?"))
                    xoa();
            }
            
        }
    }
}
