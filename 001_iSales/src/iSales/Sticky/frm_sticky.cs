/*
 * Edits one sticky note stored as a tbl_sticky row, holding its owning employee, its title and an
 * RTF body. The constructor picks between a new note (ID 0) and an existing one. The real setup
 * runs on the first timer1 tick: it reads two role rows, sets the button states, fills the
 * employee list and, when editing, loads the note. Saving inserts or updates inside a transaction
 * and then switches the form into edit mode, so later saves update the same row. Deleting removes
 * the row and closes the form, and the toolbar layout is kept per logged-in employee in an XML
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.Sticky
{
    public partial class frm_sticky : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True once the form is bound to an existing row, either from a positive ID or after the
        /// first successful insert; it chooses update over insert, keeps the delete button visible
        /// and turns on loading of the stored note.
        /// </summary>
        private bool isedit = false;
        private bool saved = true;
        /// <summary>
        /// note_id of the row being edited; it stays 0 for a new note until the insert returns the
        /// database-generated key.
        /// </summary>
        private int sticky_id = 0;
        /// <summary>
        /// Filled in Load and written back on closing, so the toolbar layout survives between
        /// sessions for the same employee.
        /// </summary>
        private string XML_File = "";
        private System.ComponentModel.IContainer components = null;
        public frm_sticky(int ID = 0)
        {
            InitializeComponent();
            sticky_id = ID;
            // Any ID of zero or less leaves the form in new-note mode.
            if(sticky_id > 0) isedit = true;
        }

        #region -- Function --
        void Ds_NhanVien()
        {
            using (var ctx = uulti.iSalesUpdateContext())
            {
                string strSql = "Select * From tbl_employee";
                List<object> parameters = new List<object>();
                // _Role_admin must already be set, and timer1_Tick does this before calling NapDM;
                // when its readonly flag is false, the list is narrowed to the logged-in employee,
                // otherwise every employee is listed.
                if (_Role_admin.@readonly.Value == false)
                {
                    strSql += " Where emp_id = @emp_id";
                    // A null emp_id is sent as DBNull so that the named parameter still exists for
                    // the query.
                    parameters.Add(new SqlParameter("@emp_id", (object)AccLogin.emp_id ?? DBNull.Value));
                }
                strSql += " Order By emp_name";
                List<tbl_employee> dsNhanVien = ctx.Database.SqlQuery<tbl_employee>(strSql, parameters.ToArray()).ToList();
                cmb_nv.Properties.DataSource = dsNhanVien;
                cmb_nv.Properties.DisplayMember = "emp_name";
                cmb_nv.Properties.ValueMember = "emp_id";
                // Preselects the logged-in employee; when editing, NapDL later replaces this with
                // the note's stored emp_id.
                cmb_nv.EditValue = AccLogin.emp_id;
            }
        }
        #endregion

        private void frm_sticky_Load(object sender, EventArgs e)
        {
            XML_File = uulti.GetTempalte(string.Format("toolbar_ghi_chu_{0}", AccLogin.emp_id));
            // Default title stamped with the current time, which the stored title replaces when an
            // existing note is loaded.
            txt_tieude.Text = string.Format("Ghi chú mới {0:dd-MM-yyyy HH:mm:ss}", DateTime.Now);
            if (System.IO.File.Exists(XML_File)) barManager1.RestoreLayoutFromXml(XML_File);
        }

        private void NapDM()
        {
            // The loader is handed to frm_Loading_Save as its SaveData delegate and the dialog is
            // shown modally, so NapDM returns only once that dialog has closed.
            iSales.HeThong.frm_Loading_Save loadingSave = new iSales.HeThong.frm_Loading_Save(50);
            loadingSave._SaveData = new iSales.HeThong.frm_Loading_Save.SaveData(Ds_NhanVien);
            loadingSave.SetCaption("Nạp danh mục...");
            loadingSave.ShowDialog();
        }
        void NapDuLieu()
        {
            iSales.HeThong.frm_Loading_Save loadingSave = new iSales.HeThong.frm_Loading_Save(50);
            loadingSave._SaveData = new iSales.HeThong.frm_Loading_Save.SaveData(NapDL);
            loadingSave.SetCaption("Nạp dữ liệu...");
            loadingSave.ShowDialog();
        }
        void NapDL()
        {
            try
            {
                using (var ctx = uulti.iSalesUpdateContext())
                {
                    var query = ctx.tbl_sticky.Where(x => x.note_id == sticky_id);
                    // If there is no row with sticky_id, the form closes instead of leaving an
                    // empty editor in edit mode.
                    if (query.Count() > 0)
                    {
                        tbl_sticky stk = query.FirstOrDefault();
                        cmb_nv.EditValue = stk.emp_id;
                        txt_tieude.Text = stk.title;
                        // Mở RTF nguyên liệu
                        richEdit_note.RtfText = stk.note;
                    }
                    else this.Close();
                }
            }
            catch (Exception ex)
            {
                // The note is not shown, so it cannot be saved over with what is left on screen.
                Alert.Stop("Lỗi nạp ghi chú!\n" + uulti.GetFullError(ex));
                this.Close();
            }
        }
        #region -- Function --
        void Lu_Du_lieu()
        {
            {
                if (btn_luu.Enabled)
                {
                    using (var ctx = uulti.iSalesUpdateContext())
                    {
                        ctx.Database.Connection.Open();
                        // An uncommitted transaction is rolled back when it is disposed, so any
                        // exception before Commit leaves the database unchanged.
                        using (var transaction = ctx.Database.BeginTransaction())
                        {
                            try
                            {
                                tbl_sticky sticky = null;
                                if (isedit == false)
                                {
                                    sticky = new tbl_sticky();
                                    // date_sys is set only at creation, while date_reg below is
                                    // refreshed on every save.
                                    sticky.date_sys = DateTime.Now;
                                }
                                else sticky = ctx.tbl_sticky.Where(x => x.note_id == sticky_id).First();
                                sticky.date_reg = DateTime.Now;
                                // Lưu ghi chú sang database
                                sticky.note = richEdit_note.RtfText;
                                // A null EditValue makes ToString throw, and in edit mode First
                                // throws when the row is gone; both cases end in the catch that
                                // asks the user to choose an employee or check the note.
                                sticky.emp_id = mFunctions.ToInt32(cmb_nv.EditValue.ToString());
                                sticky.title = txt_tieude.Text;

                                if (isedit == false) ctx.tbl_sticky.Add(sticky);
                                ctx.SaveChanges();
                                // Read after SaveChanges because the key is only known once the
                                // insert has run.
                                if (isedit == false) sticky_id = sticky.note_id.Value;
                                transaction.Commit();
                                // From here on, a second save updates this same row instead of
                                // inserting a duplicate.
                                isedit = true;
                                Alert.Okie("Đã lưu thành công!");
                                saved = true;

                                if (_xemGhiChu != null) _xemGhiChu();
                            }
                            catch
                            {
                                Alert.Stop("Xin chọn nhân viên hoặc kiểm tra nội dung ghi chú.");
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void btn_luu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btn_luu.Enabled)
            {
                iSales.HeThong.frm_Loading_Save loadingSave = new iSales.HeThong.frm_Loading_Save(50);
                loadingSave._SaveData = new iSales.HeThong.frm_Loading_Save.SaveData(Lu_Du_lieu);
                loadingSave.SetCaption("Lưu dữ liệu...");
                loadingSave.ShowDialog();
            }
        }

        tbl_ruledETAIL _Role = null, _Role_admin = null;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this setup run once, so later ticks do not repeat
            // the role checks and reloads.
            timer1.Enabled = false;
            try
            {
                // First throws when no role row has rule_id 47; the catch treats that as having no
                // rights to notes and closes the form.
                _Role = uulti.Role.Where(x => x.rule_id.GetValueOrDefault() == 47).First();
                btn_luu.Enabled = _Role.C_add.Value;
                btn_xoa.Enabled = _Role.C_delete.Value;
                // A new note has nothing to delete, so the delete button is both disabled and
                // hidden.
                if (isedit == false)
                {
                    btn_xoa.Enabled = false;
                    btn_xoa.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
            catch
            {
                Alert.Stop("Bạn chưa phân quyền ghi chú.");
                this.Close();
                return;
            }
            try
            {
                // The row with rule_id 46 is required as well, because Ds_NhanVien reads its
                // readonly flag to decide which employees to list.
                _Role_admin = uulti.Role.Where(x => x.rule_id.GetValueOrDefault() == 46).First();
                btn_luu.Enabled = _Role.C_add.Value;
            }
            catch
            {
                Alert.Stop("Bạn chưa phân quyền xem hết ghi chú.");
                this.Close();
                return;
            }
            // The order matters: the roles must be loaded before NapDM, and NapDuLieu runs after
            // it so the loaded emp_id overrides the default selection.
            NapDM();
            if (isedit)
            {
                NapDuLieu();
                // In edit mode, the edit permission replaces the add permission for saving and
                // also locks the editor when the permission is missing.
                this.btn_luu.Enabled = this._Role.C_edit.Value;
                richEdit_note.ReadOnly = !this._Role.C_edit.Value;
            }
        }

        private void frm_sticky_FormClosing(object sender, FormClosingEventArgs e)
        {
            barManager1.SaveLayoutToXml(XML_File);
        }

        private void btn_xoa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btn_xoa.Enabled)
            {
                try
                {
                    if (Alert.YesNo("Bạn có đồng ý xóa không?"))
                    {
                        if (isedit)
                        {
                            using (var ctx = uulti.iSalesUpdateContext())
                            {
                                ctx.Database.Connection.Open();
                                using (var transaction = ctx.Database.BeginTransaction())
                                {
                                    // If the row no longer exists, nothing is removed, the
                                    // transaction is never committed and the form stays open.
                                    var query = ctx.tbl_sticky.Where(x => x.note_id == sticky_id);
                                    if (query.Count() > 0)
                                    {
                                        tbl_sticky stk = query.FirstOrDefault();
                                        ctx.tbl_sticky.Remove(stk);

                                        ctx.SaveChanges();
                                        transaction.Commit();
                                        if (isedit) this.Close();
                                        else
                                        {
                                            timer1.Interval = 10;
                                            timer1.Enabled = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Alert.Stop("Lỗi xoá ghi chú!\n" + uulti.GetFullError(ex));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form frees its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
