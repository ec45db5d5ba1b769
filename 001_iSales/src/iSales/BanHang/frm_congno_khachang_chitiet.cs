using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.BanHang
{
    public partial class frm_congno_khachang_chitiet : XtraForm
    {
        public static bool isOpened = false;

        private string _XMLFile;

        public frm_congno_khachang_chitiet()
        {
            InitializeComponent();
            _XMLFile = uulti.GetTempalte("CongNo_KH_ChiTiet");
        }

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
            timer1.Enabled = false;
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            cmb_tuychon.Properties.DisplayMember = "Ten";
            cmb_tuychon.Properties.ValueMember = "STT";
            cmb_tuychon.EditValue = 2;
            uulti.GridviewFont(gridView1);
            uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    chkl_cuaHang.Properties.DataSource = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    chkl_cuaHang.Properties.DisplayMember = "store_name";
                    chkl_cuaHang.Properties.ValueMember = "store_id";
                    chkl_cuaHang.CheckAll();
                    cmb_khachhang.Properties.DataSource = db.tbl_customers.OrderBy(x => x.cus_name).ToList();
                    cmb_khachhang.Properties.DisplayMember = "cus_name";
                    cmb_khachhang.Properties.ValueMember = "cus_id";
                }
            }
            catch (Exception ex) { Alert.Stop("Lỗi tải danh sách cửa hàng, khách hàng!\n" + uulti.GetFullError(ex)); }
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue == null) return;
            string iFromDate = "", iToDate = "";
            func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
            txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
            txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
        }

        // The checked stores as the predicate "store_id in (1,4)"; null when none is checked.
        private string WhereStock()
        {
            string storeId = string.Join(",", Convert.ToString(chkl_cuaHang.EditValue).Split(',').Select(s => mFunctions.ToInt32(s.Trim())).Where(id => id > 0));
            return storeId.Length == 0 ? null : "store_id in (" + storeId + ")";
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            lock (uulti.SynLock)
            {
                grid_ds.DataSource = null;
                lbl_tongket.Text = "";
                string where = WhereStock();
                if (where == null || cmb_khachhang.EditValue == null) return;
                int cus_id = Convert.ToInt32(cmb_khachhang.EditValue);
                DateTime date = txt_tungay.DateTime, date2 = txt_denngay.DateTime;
                grid_ds.DataSource = gowUltimate_queries.rpt_cong_no_kh_thuno_ct(date, date2, cus_id, where, "s." + where).ToList();
                lbl_tongket.Text = TongKet(gowUltimate_queries.rpt_cong_no_ma_kh(date, date2, cus_id, where, "s." + where));
                gridView1.ViewCaption = $"CÔNG NỢ KHÁCH HÀNG: {cmb_khachhang.Text}\nTừ ngày: {date:dd/MM/yyyy} đến ngày: {date2:dd/MM/yyyy}";
            }
        }

        // Opening debt, arising, paid and remaining of the period, summed over the rows of the balance
        // (one per store); a missing amount counts as 0.
        private static string TongKet(IEnumerable<rpt_cong_no_khach_hang> rows)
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
