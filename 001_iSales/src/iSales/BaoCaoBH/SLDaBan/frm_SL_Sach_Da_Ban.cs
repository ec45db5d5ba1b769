using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.BaoCaoBH.SLDaBan
{
    public partial class frm_SL_Sach_Da_Ban : XtraForm
    {
        public static bool isopened = false;

        private string _XMLFile;

        public frm_SL_Sach_Da_Ban(bool TKE = false)
        {
            InitializeComponent();
            _XMLFile = uulti.GetTempalte(TKE ? "TKE_SL_Sach_Da_Ban" : "BC_SL_Sach_Da_Ban");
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
            return storeId.Length == 0 ? null : SelroVan.ALNOVAN_2018_Olap.rpt_baocao_sach_daban(storeId, txt_tungay.DateTime, txt_denngay.DateTime);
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
                        grid_ds.DataSource = db.Database.SqlQuery<rpt_baocao_sach_daban>(sqlQry).ToList();
                    gridView1.ViewCaption = $"SỐ LƯỢNG SÁCH ĐÃ BÁN\nTừ ngày: {txt_tungay.DateTime:dd/MM/yyyy} đến ngày: {txt_denngay.DateTime:dd/MM/yyyy}";
                }
                catch (Exception ex) { Alert.Stop("Lỗi tải dữ liệu!\n" + uulti.GetFullError(ex)); }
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
            isopened = false;
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
