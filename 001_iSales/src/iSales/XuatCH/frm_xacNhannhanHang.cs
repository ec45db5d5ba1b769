/*
 * Lists transfer slips between the stores the user may see, so the receiving side can open one and
 * confirm it. On load it sets the button rights from rule 24, fills the period choice and the
 * store checklist, and restores the saved grid layout; choosing a period fills the two dates.
 * Viewing (button or F9) joins the checked store ids, runs the report query for the date range
 * and, while the unconfirmed box is ticked, drops rows already applied. Confirming opens the
 * focused row in frm_xuatTraHang or frm_xuathang, chosen by its restock flag. Closing saves the
 * layout and clears the static isopened flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.XuatCH
{
    /// <summary>
    /// Dispatches (frm_xuathang) and returns (frm_xuatTraHang) between the user's stores, for the receiving store
    /// to confirm: a row opens its slip in confirm mode.
    /// </summary>
    public partial class frm_xacNhannhanHang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by all instances; this form only resets it to false when closing.
        /// </summary>
        public static bool isopened = false;
        /// <summary>
        /// Path of the grid layout file, fetched on load and used again on closing to save the
        /// layout.
        /// </summary>
        string _XMLFile = "";

        public frm_xacNhannhanHang()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each shortcut calls its handler directly; the confirm, print and Excel handlers check
        /// their own button's Enabled state, so their key does nothing while the button is
        /// disabled. The key still goes on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F9) btn_xem_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F3) btn_xacnhan_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F8) btn_excel_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_xacNhannhanHang_Load(object sender, EventArgs e)
        {
            // Rule 24 gives the right to confirm receipt.
            var role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 24);
            // With no rule 24 row all three buttons stay disabled; only export is read with
            // GetValueOrDefault, so a null there counts as no right.
            btn_xacnhan.Enabled = role != null && role.C_edit.Value;
            btn_in.Enabled = role != null && role.@readonly.Value;
            btn_excel.Enabled = role != null && role.export.GetValueOrDefault();
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            // Setting the value raises cmb_tuychon_EditValueChanged, which fills the from and to
            // dates for period choice 2.
            cmb_tuychon.EditValue = 2;
            _XMLFile = uulti.GetTempalte("XacNhanNhanHang");
            uulti.GridviewFont(gridView1);
            uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The stores this login may see, the same query that fills the returning store
                    // list in frm_xuatTraHang; CheckAll ticks them all so a first view covers
                    // every store.
                    chkl_cuaHang.Properties.DataSource = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    chkl_cuaHang.CheckAll();
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp danh sách cửa hàng.\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void frm_xacNhannhanHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset so the form can be opened again; the layout is written back to the file read
            // on load.
            isopened = false;
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            // No period chosen leaves the dates as they are.
            if (cmb_tuychon.EditValue == null) return;
            string iFromDate = "", iToDate = "";
            func.ChonKeIn(cmb_tuychon.EditValue.ToString().ToInt32(), ref iFromDate, ref iToDate);
            txt_tungay.DateTime = iFromDate.FormatDate();
            txt_denngay.DateTime = iToDate.FormatDate();
        }

        // The checked stores as "3,7".
        private string GetStoreIdList()
        {
            // EditValue holds the checked ids joined by the separator char; each piece is trimmed
            // and parsed and only ids above 0 are kept, so "3, 7" becomes "3,7".
            var ids = Convert.ToString(chkl_cuaHang.EditValue).Split(chkl_cuaHang.Properties.SeparatorChar).Select(s => s.Trim().ToInt32()).Where(id => id > 0);
            return string.Join(",", ids);
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            string ids = GetStoreIdList();
            // No store id means the grid is emptied and no query runs.
            if (ids == "")
            {
                grid_ds.DataSource = null;
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // The query compares date_reg with the day's date, so the last day is included by asking up to the next one.
                    string ssql = catsa_queries.rpt_xacNhanhang(txt_tungay.DateTime.Date, txt_denngay.DateTime.Date.AddDays(1), ids);
                    // Filtered in memory after the query: while the box is ticked only rows whose
                    // apply is not true remain, so a null apply counts as unconfirmed.
                    grid_ds.DataSource = db.Database.SqlQuery<rpt_XacNhanHang_Result>(ssql).ToList().Where(x => !chk_chuaXacNhan.Checked || x.apply != true).ToList();
                }
                // The caption shows the chosen end date, not the next day passed to the query.
                gridView1.ViewCaption = string.Format("XÁC NHẬN NHẬN HÀNG\nTừ ngày: {0:dd/MM/yyyy} đến ngày: {1:dd/MM/yyyy}", txt_tungay.DateTime, txt_denngay.DateTime);
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }

        private void btn_xacnhan_Click(object sender, EventArgs e)
        {
            // Stops when the user lacks the confirm right or no row is focused; F3 and
            // double-click go through this same check.
            if (!btn_xacnhan.Enabled || !(gridView1.GetFocusedRow() is rpt_XacNhanHang_Result row)) return;
            // A return (restock) opens in the return screen, a dispatch in the dispatch screen.
            Form frm = row.restock == true ? (Form)new XuatTra.frm_xuatTraHang(row.chward_id, true) : new frm_xuathang(row.chward_id, true);
            // The slip opens as a child of this form's MDI parent, titled with its number; the
            // true second argument is the Apply (confirm) mode of frm_xuatTraHang.
            frm.MdiParent = MdiParent;
            frm.Text = row.order_num;
            frm.Show();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            btn_xacnhan_Click(sender, e);
        }

        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only cells bound to a data row get money formatting.
            if (e.ListSourceRowIndex >= 0) uulti.format_money_Col(e, "moneys");
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            // Checked again because F7 reaches here without the button.
            if (btn_in.Enabled) uulti.GridControlPrinter(grid_ds);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Checked again because F8 reaches here without the button.
            if (btn_excel.Enabled) uulti.ExportExcel(grid_ds);
        }
    }
}
