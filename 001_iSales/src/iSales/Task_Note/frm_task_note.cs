/*
 * Shows and saves one rich-text task note per logged-in employee, with the employee's own toolbar
 * layout. A single timer tick drives the load: it checks permission rule 48, finds the employee's
 * note, then reloads the editor through a loading dialog. Saving also goes through that dialog and
 * inserts or updates the note inside a transaction. The sticky_id and isedit fields carry the
 * note's identity between loading and saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BUSLayer;
using System.IO;
using iSales.HeThong;
using DevExpress.XtraSplashScreen;
using System.Data.Entity;

namespace iSales.Task_Note
{
    public partial class frm_task_note : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; closing any instance clears it.
        /// </summary>
        public static bool isOpênd = false;
        private bool isedit = false;
        private bool saved = true;
        private int sticky_id = 0;
        private string XML_File = "";
        private tbl_ruledETAIL _Role = null;

        /// <summary>
        /// An ID above zero marks edit mode at once, but NapDM may later replace sticky_id with the
        /// employee's stored note.
        /// </summary>
        public frm_task_note(int ID = 0)
        {
            InitializeComponent();
            sticky_id = ID;
            if (sticky_id > 0) isedit = true;
        }

        private void frm_sticky_Load(object sender, EventArgs e)
        {
            // The employee id is part of the file name, so each employee gets their own toolbar
            // arrangement, restored only once it has been saved.
            XML_File = uulti.GetTempalte(string.Format("toolbar_nhatky_cong_viec_{0}", (Object)AccLogin.emp_id));
            if (File.Exists(XML_File))
                barManager1.RestoreLayoutFromXml(XML_File);
        }
        private void NapDM()
        {
            using (iSales_Entities con = uulti.iSalesUpdateContext())
            {
                // Each employee keeps their own note; with none stored, isedit stays false and the
                // next save inserts a new row.
                var lstbl_taskNote = con.tbl_taskNote.Where(x => x.emp_id == AccLogin.emp_id);
                // If several rows match, FirstOrDefault picks one without any ordering.
                if (lstbl_taskNote.Count() > 0)
                {
                    isedit = true;
                    saved = true;
                    sticky_id = lstbl_taskNote.FirstOrDefault().note_id.Value;
                }
            }

        }
        private void NapDuLieu()
        {
            frm_Loading_Save l = new frm_Loading_Save(50);
            // NapDL runs as the dialog's work delegate, and ShowDialog blocks until that dialog
            // closes.
            l._SaveData = new frm_Loading_Save.SaveData(NapDL);
            l.SetCaption("Nạp dữ liệu...");
            l.ShowDialog();
        }
        private void NapDL()
        {
            using (iSales_Entities con = uulti.iSalesUpdateContext())
            {
                try
                {

                    this.richEdit_note.Text = "";
                    // If no row has this id, for example a constructor ID with no note behind it,
                    // the else branch closes the form.
                    var phieubao = con.tbl_taskNote.Where(x => x.note_id == this.sticky_id);
                    if (phieubao.Count() > 0)
                    {
                        var item = phieubao.FirstOrDefault();
                        richEdit_note.RtfText = item.note;
                    }
                    else
                        this.Close();
                }
                catch (Exception ex)
                {
                    // The editor was cleared, so the form closes rather than let a save store it empty.
                    Alert.Stop("Lỗi nạp nhật ký công việc!\n" + uulti.GetFullError(ex));
                    this.Close();
                }

            }
        }
        private void Lu_Du_lieu()
        {
            // timer1_Tick sets Enabled from the role flags, so this check also enforces the add
            // and edit rights.
            if (this.btn_luu.Enabled)
            {
                using (iSales_Entities con = uulti.iSalesUpdateContext())
                {
                    con.Database.Connection.Open();
                    using (var transaction = con.Database.BeginTransaction())
                    {
                        try
                        {

                            tbl_taskNote tk = null;
                            if (!isedit)
                            {
                                tk = new tbl_taskNote();
                                // date_sys is set only on insert, while date_reg is refreshed on
                                // every save.
                                tk.date_sys = DateTime.Now;
                            }
                            else
                                tk = con.tbl_taskNote.Where(x => x.note_id == this.sticky_id).First();
                            tk.date_reg = DateTime.Now;
                            tk.note = richEdit_note.RtfText;
                            tk.emp_id = AccLogin.emp_id;
                            if (!isedit)
                                con.tbl_taskNote.Add(tk);
                            con.SaveChanges();
                            if (!isedit)
                                this.sticky_id = tk.note_id.Value;
                            transaction.Commit();
                            // After the first insert, later saves update this same row instead of
                            // adding another.
                            isedit = true;
                            Alert.Okie("Đã lưu thành công!");
                            saved = true;
                        }
                        catch (Exception ex)
                        {

                            // The transaction is never committed here, so it is rolled back when
                            // the using block disposes it.
                            Alert.Stop("Xin kiểm tra nội dung công việc.");
                        }
                    }
                }
            }
        }

        private void btn_luu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frm_Loading_Save l = new frm_Loading_Save(50);
            l._SaveData = new frm_Loading_Save.SaveData(Lu_Du_lieu);
            l.SetCaption("Lưu dữ liệu...");
            l.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off on the first tick, so the load sequence runs once each
            // time it is enabled.
            timer1.Enabled = false;
            try
            {
                // If rule 48 is missing, First throws; if C_add is null, .Value throws. Either way
                // the form closes.
                this._Role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 48);
                this.btn_luu.Enabled = _Role.C_add.Value;
            }
            catch (Exception ex)
            {
                Alert.Stop("Bạn chưa phân quyền ghi chú.");
                this.Close();
                return;
            }
            NapDM();
            if (isedit)
            {
                NapDuLieu();
                // For an existing note, the save right switches from C_add to C_edit, and without
                // edit rights the editor is read-only.
                this.btn_luu.Enabled = _Role.C_edit.Value;
                this.richEdit_note.ReadOnly = !_Role.C_edit.Value;
            }
        }

        private void frm_task_note_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpênd = false;
            // The layout is written on every close to the same path that the Load handler reads.
            barManager1.SaveLayoutToXml(XML_File);
        }

        private void btn_nap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reloading reruns the whole tick sequence, so permissions are checked again and any
            // unsaved editor text is replaced.
            timer1.Interval = 10;
            timer1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
