/*
 * Shows one supplier's detailed debt for a date range. The first timer tick turns the timer off,
 * then fills the period list and the supplier list and restores the grid layout. Choosing a period
 * fills the from and to dates. Xem loads the detail rows into the grid and a per-store balance
 * summed into the bottom label. Function keys call the same handlers as the buttons. The grid
 * layout is saved on closing to the same template file it was restored from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.NhapHang
{
    public partial class frm_congno_nhacc_chitiet : XtraForm
    {
        /// <summary>
        /// Static, so every instance shares it; closing any instance sets it to false.
        /// </summary>
        public static bool isOpened = false;

        private string _XMLFile;

        public frm_congno_nhacc_chitiet()
        {
            InitializeComponent();
            // The one template name serves both the layout restore in timer1_Tick and the save in
            // frm_FormClosing.
            _XMLFile = uulti.GetTempalte("CongNo_NhaCC_ChiTiet");
        }

        /// <summary>
        /// Shortcuts call the handlers directly, and the base result is still returned, so the key
        /// is not marked handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
            case Keys.Escape: Close(); break;
            case Keys.F9: btn_xem_Click(uulti.SynLock, EventArgs.Empty); break;
            case Keys.F7: btn_in_Click(uulti.SynLock, EventArgs.Empty); break;
            case Keys.F8: btn_excel_Click(uulti.SynLock, EventArgs.Empty); break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes the loading below run once, on the first tick
            // after the designer enabled it.
            timer1.Enabled = false;
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            cmb_tuychon.Properties.DisplayMember = "Ten";
            cmb_tuychon.Properties.ValueMember = "STT";
            // Setting EditValue raises cmb_tuychon_EditValueChanged, which fills both date boxes
            // for option 2.
            cmb_tuychon.EditValue = 2;
            uulti.GridviewFont(gridView1);
            uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
            try
            {
                // If this fails, the supplier list stays empty and Xem returns before querying.
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    cmb_nhacc.Properties.DataSource = db.tbl_provider.OrderBy(x => x.prov_name).ToList();
                    cmb_nhacc.Properties.DisplayMember = "prov_name";
                    cmb_nhacc.Properties.ValueMember = "prov_id";
                }
            }
            catch (Exception ex) { Alert.Stop("Lỗi tải danh sách nhà cung cấp!\n" + uulti.GetFullError(ex)); }
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue == null) return;
            string iFromDate = "", iToDate = "";
            func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
            txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
            txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            lock (uulti.SynLock)
            {
                // The grid and label are cleared before the supplier check, so with no supplier
                // chosen the form shows nothing rather than the previous result.
                grid_ds.DataSource = null;
                lbl_tongket.Text = "";
                if (cmb_nhacc.EditValue == null) return;
                int prov_id = Convert.ToInt32(cmb_nhacc.EditValue);
                DateTime date = txt_tungay.DateTime, date2 = txt_denngay.DateTime;
                grid_ds.DataSource = gowUltimate_queries.rpt_cong_no_nhacc_trano_ct(date, date2, prov_id).ToList();
                // The label comes from a second query over the same dates and supplier. For
                // example, two store rows with amount_f 100,000 and null give a Nợ đầu kỳ of
                // 100,000.
                lbl_tongket.Text = TongKet(gowUltimate_queries.rpt_cong_no_ma_nha_cung_cap(date, date2, prov_id));
                gridView1.ViewCaption = $"CÔNG NỢ NHÀ CUNG CẤP: {cmb_nhacc.Text}\nTừ ngày: {date:dd/MM/yyyy} đến ngày: {date2:dd/MM/yyyy}";
            }
        }

        // Opening debt, arising, paid and remaining of the period, summed over the rows of the balance
        // (one per store); a missing amount counts as 0.
        private static string TongKet(IEnumerable<rpt_cong_no_nhacc> rows)
        {
            return string.Format("Nợ đầu kỳ: {0:#,0}    Phát sinh: {1:#,0}    Đã trả: {2:#,0}    Còn nợ: {3:#,0}",
                rows.Sum(x => x.amount_f ?? 0), rows.Sum(x => x.amount ?? 0), rows.Sum(x => x.paid ?? 0), rows.Sum(x => x.remain ?? 0));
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
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
