/*
 * Fills a grid with each supplier's opening debt, new debt, payments and remaining debt for a
 * chosen date range, grouped by supplier group with group and footer sums. A one-shot timer loads
 * the period choices after the form opens, and picking a choice fills the two date boxes. The view
 * button queries with those dates, and print and Excel work on whatever the grid shows. The grid
 * layout is restored from a template file at start and saved back to it on close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.NhapHang
{
    public partial class frm_tke_congno_nhacc : XtraForm
    {
        /// <summary>
        /// Cleared on close.
        /// </summary>
        public static bool isOpened = false;

        private string _XMLFile;

        public frm_tke_congno_nhacc()
        {
            InitializeComponent();
            _XMLFile = uulti.GetTempalte("TKE_CongNo_NhaCC");
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
            case Keys.Escape: Close(); break;
            // Shortcuts call the button handlers directly with uulti.SynLock as the sender; the
            // key still goes on to the base handler afterwards.
            case Keys.F9: btn_xem_Click(uulti.SynLock, EventArgs.Empty); break;
            case Keys.F7: btn_in_Click(uulti.SynLock, EventArgs.Empty); break;
            case Keys.F8: btn_excel_Click(uulti.SynLock, EventArgs.Empty); break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs once: the timer turns itself off before loading, so later ticks do nothing.
            timer1.Enabled = false;
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            cmb_tuychon.Properties.DisplayMember = "Ten";
            cmb_tuychon.Properties.ValueMember = "STT";
            // Selecting option 2 raises cmb_tuychon_EditValueChanged, which fills both date boxes
            // before the user first clicks view.
            cmb_tuychon.EditValue = 2;
            uulti.GridviewFont(gridView1);
            uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue == null) return;
            string iFromDate = "", iToDate = "";
            // func.ChonKeIn turns the chosen option number into from/to date strings, which are
            // parsed back into the date editors.
            func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
            txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
            txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            // Holds uulti.SynLock while querying, so this load never runs at the same time as
            // other code that locks the same object.
            lock (uulti.SynLock)
            {
                grid_ds.DataSource = gowUltimate_queries.rpt_cong_no_nha_cung_cap(txt_tungay.DateTime, txt_denngay.DateTime).ToList();
                gridView1.ViewCaption = $"TỔNG HỢP CÔNG NỢ NHÀ CUNG CẤP\nTừ ngày: {txt_tungay.DateTime:dd/MM/yyyy} đến ngày: {txt_denngay.DateTime:dd/MM/yyyy}";
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            uulti.GridControlPrinter(grid_ds);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            uulti.ExportExcel(grid_ds);
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            // Writes the layout to the same template file that the timer restored it from.
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
