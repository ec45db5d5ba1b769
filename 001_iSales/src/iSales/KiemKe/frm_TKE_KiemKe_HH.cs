using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.KiemKe
{
    public partial class frm_TKE_KiemKe_HH : XtraForm
    {
        public static bool isopened = false;

        private bool rpt_preview = false;

        private string _XMLFile;

        public frm_TKE_KiemKe_HH(bool TKE = false)
        {
            InitializeComponent();
            rpt_preview = TKE;
            _XMLFile = uulti.GetTempalte(TKE ? "TKE_KiemKe_HH" : "BKE_KiemKe_HH");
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
                }
            }
            catch (Exception ex) { Alert.Stop("Lỗi tải danh sách cửa hàng!\n" + uulti.GetFullError(ex)); }
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue == null) return;
            string iFromDate = "", iToDate = "";
            func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
            txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
            txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
        }

        // The checked stores as "1,4"; no query when none is checked.
        private string TaoSQL()
        {
            string storeId = string.Join(",", Convert.ToString(chkl_cuaHang.EditValue).Split(',').Select(s => mFunctions.ToInt32(s.Trim())).Where(id => id > 0));
            return storeId.Length == 0 ? null : catsa_queries.rpt_tke_KiemKe(txt_tungay.DateTime, txt_denngay.DateTime, storeId);
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            lock (uulti.SynLock)
            {
                grid_ds.DataSource = null;
                string sqlQry = TaoSQL();
                if (sqlQry == null) return;
                try
                {
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                        grid_ds.DataSource = db.Database.SqlQuery<rpt_kiemke_ngay_Result>(sqlQry).ToList();
                    gridView1.ViewCaption = $"BẢNG KÊ KIỂM KÊ\nTừ ngày: {txt_tungay.DateTime:dd/MM/yyyy} đến ngày: {txt_denngay.DateTime:dd/MM/yyyy}";
                }
                catch (Exception ex) { Alert.Stop("Lỗi tải dữ liệu!\n" + uulti.GetFullError(ex)); }
            }
        }

        // The listing copy opens the stock-take of the double-clicked line.
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (rpt_preview || !(gridView1.GetFocusedRow() is rpt_kiemke_ngay_Result row) || row.inven_id == null) return;
            new frm_kiemke(row.inven_id.Value) { MdiParent = MdiParent, Text = row.order_num }.Show();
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
            isopened = false;
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
