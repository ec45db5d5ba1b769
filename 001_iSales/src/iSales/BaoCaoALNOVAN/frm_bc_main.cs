using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.BaoCaoALNOVAN
{
    public partial class frm_bc_main : XtraForm
    {
        private string _XMLFile;

        public frm_bc_main()
        {
            InitializeComponent();
            _XMLFile = uulti.GetTempalte("BC_TongHop");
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
            return storeId.Length == 0 ? null : SelroVan.SQLQuries.rpt_thong_ke_NXT_ngay_tienban_ps(storeId, txt_tungay.DateTime, txt_denngay.DateTime);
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
                        grid_ds.DataSource = db.Database.SqlQuery<rpt_nxt_ngay>(sqlQry).ToList().Select(GiaVon).ToList();
                    gridView1.ViewCaption = $"BÁO CÁO TỔNG HỢP\nTừ ngày: {txt_tungay.DateTime:dd/MM/yyyy} đến ngày: {txt_denngay.DateTime:dd/MM/yyyy}";
                }
                catch (Exception ex) { Alert.Stop("Lỗi tải dữ liệu!\n" + uulti.GetFullError(ex)); }
            }
        }

        // A stock row valued at the product's price (amt_sale): sales, credit, office and gift
        // issues all count as goods out.
        private static rpt_xnt_ngay_giavon GiaVon(rpt_nxt_ngay r)
        {
            var x = new rpt_xnt_ngay_giavon
            {
                store_name = r.store_name, store_code = r.store_code, pro_code = r.pro_code, pro_name = r.pro_name, giavon = r.amt_sale ?? 0,
                slgton = r.slg_dk ?? 0, slg_n = r.slg_n ?? 0, slg_n_tra = r.slg_nt ?? 0, slg_nc = r.slg_nx ?? 0,
                slg_x = (r.slg_x ?? 0) + (r.slg_xvp ?? 0) + (r.slg_xqt ?? 0) + (r.slg_xcn ?? 0),
                slg_x_tra = r.slg_xt ?? 0, slg_xc = r.slg_xch ?? 0, slg_tc = r.slg_tc ?? 0
            };
            x.ttien_dk = x.slgton * x.giavon;
            x.ttien_n = x.slg_n * x.giavon;
            x.ttien_n_tra = x.slg_n_tra * x.giavon;
            x.ttien_nc = x.slg_nc * x.giavon;
            x.ttien_x = x.slg_x * x.giavon;
            x.ttien_x_tra = x.slg_x_tra * x.giavon;
            x.ttien_xc = x.slg_xc * x.giavon;
            x.ttien_c = x.slg_tc * x.giavon;
            return x;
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
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
