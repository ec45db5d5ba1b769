/*
 * Lists sticky notes whose date falls in a chosen period and lets the user add, open, delete,
 * print or export them. Load only starts a one-shot timer; its first tick reads two permission
 * rows into _Role and _Role_admin, sets the buttons and date range, and then fills the grid
 * through XemDS. Every later refresh reuses XemDS, including the note editor opened by MoGhiChu.
 * Until that tick runs, _Role_admin is null and XemDS must not be called.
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
    public partial class frm_stick_list : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cleared when the form closes.
        /// </summary>
        public static bool isopened = false;
        /// <summary>
        /// _Role decides which buttons are enabled; _Role_admin decides whether XemDS shows all
        /// notes or only the user's own. Both stay null until the first timer tick.
        /// </summary>
        tbl_ruledETAIL _Role = null, _Role_admin = null;
        public frm_stick_list()
        {
            InitializeComponent();
        }

        private void frm_stick_list_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            // Defers permission loading and the first query to timer1_Tick, so the form appears
            // before the database work starts.
            timer1.Enabled = true;
        }

        private void frm_stick_list_FormClosing(object sender, FormClosingEventArgs e)
        {
            isopened = false;
        }

        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The date window is half-open. For example, from 1 Mar to 31 Mar gives
                    // date_reg >= 1 Mar 00:00 and < 1 Apr 00:00, so the whole last day is
                    // included.
                    string sql = "Select s.*, e.emp_name From tbl_sticky s Left Join tbl_employee e On e.emp_id = s.emp_id"
                        + " Where s.date_reg >= @tu And s.date_reg < @den";
                    List<SqlParameter> parameters = new List<SqlParameter>
                    {
                        new SqlParameter("@tu", txt_tungay.DateTime.Date),
                        new SqlParameter("@den", txt_denngay.DateTime.Date.AddDays(1))
                    };
                    // Without the view-all right only the user's own notes are listed.
                    if (_Role_admin.@readonly.Value == false)
                    {
                        sql += " And s.emp_id = @emp_id";
                        parameters.Add(new SqlParameter("@emp_id", AccLogin.emp_id));
                    }
                    sql += " Order By s.date_reg Desc";
                    // Any failure in building or running the query leaves an empty grid rather
                    // than the old rows.
                    grid_ds.DataSource = db.Database.SqlQuery<rpt_thongke_ghichu>(sql, parameters.ToArray()).ToListAsync().Result;
                }
            }
            catch { grid_ds.DataSource = new List<rpt_thongke_ghichu>(); }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this body run once.
            timer1.Enabled = false;
            try
            {
                // First throws when either rule row is missing, which sends control to the catch
                // below. There the form is closed before any button or list is set up.
                _Role = uulti.Role.Where(x => x.rule_id.GetValueOrDefault() == 47).First();
                _Role_admin = uulti.Role.Where(x => x.rule_id.GetValueOrDefault() == 46).First();
            }
            catch
            {
                Alert.Stop("Bạn chưa phân quyền ghi chú.");
                this.Close();
                return;
            }
            btn_them.Enabled = _Role.C_add.Value;
            btn_xoa.Enabled = _Role.C_delete.Value;
            btn_in.Enabled = btn_excel.Enabled = _Role.@readonly.Value;
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            cmb_tuychon.Properties.DisplayMember = "Ten";
            cmb_tuychon.Properties.ValueMember = "STT";
            // Setting EditValue raises cmb_tuychon_EditValueChanged, which fills both date boxes.
            // This must happen before XemDS so the first query uses the month range.
            cmb_tuychon.EditValue = (int)func.TypeFilterRpt.Month;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue != null)
            {
                string iFromDate = "";
                string iToDate = "";
                // ChonKeIn turns the chosen option into from and to date strings, which FormatDate
                // then parses into the editors.
                func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
                txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
                txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
            }
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            // XemDS dereferences _Role_admin, so this does nothing until permissions are loaded.
            if (_Role_admin != null) XemDS();
        }

        /// <summary>
        /// note_id 0 opens a blank note. This form's XemDS is handed to the editor through
        /// _xemGhiChu.
        /// </summary>
        private void MoGhiChu(int note_id)
        {
            frm_sticky frm = new frm_sticky(note_id);
            frm._xemGhiChu = XemDS;
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void btn_them_Click(object sender, EventArgs e)
        {
            if (btn_them.Enabled) MoGhiChu(0);
        }

        private void btn_sua_Click(object sender, EventArgs e)
        {
            rpt_thongke_ghichu row = gridView1.GetFocusedRow() as rpt_thongke_ghichu;
            if (row == null) Alert.Stop("Chưa chọn ghi chú!");
            else MoGhiChu(row.note_id.GetValueOrDefault());
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            rpt_thongke_ghichu row = gridView1.GetFocusedRow() as rpt_thongke_ghichu;
            // The Enabled check also covers the F6 key path, so the delete permission holds for
            // keyboard use too.
            if (!btn_xoa.Enabled || row == null || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    tbl_sticky stk = db.tbl_sticky.FirstOrDefault(x => x.note_id == row.note_id);
                    if (stk != null)
                    {
                        db.tbl_sticky.Remove(stk);
                        db.SaveChanges();
                        Alert.Okie("Đã xóa thành công!");
                    }
                }
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
            // The list is reloaded whether the delete succeeded, found no row, or failed.
            XemDS();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled) uulti.GridControlPrinter(grid_ds);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled) uulti.ExportExcel(grid_ds);
        }

        private void frm_stick_list_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key goes through the matching click handler, so the same permission checks
            // apply as for the buttons.
            if (e.KeyCode == Keys.F2) btn_them_Click(sender, e);
            if (e.KeyCode == Keys.F3) btn_sua_Click(sender, e);
            if (e.KeyCode == Keys.F6) btn_xoa_Click(sender, e);
            if (e.KeyCode == Keys.F7) btn_in_Click(sender, e);
            if (e.KeyCode == Keys.F8) btn_excel_Click(sender, e);
            if (e.KeyCode == Keys.F9) btn_xem_Click(sender, e);
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
