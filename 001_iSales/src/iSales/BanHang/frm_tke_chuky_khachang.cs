using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.BanHang
{
    public partial class frm_tke_chuky_khachang : XtraForm
    {
        public static bool isOpened = false;

        private string _XMLFile;

        public frm_tke_chuky_khachang()
        {
            InitializeComponent();
            _XMLFile = uulti.GetTempalte("TKE_ChuKy_KH");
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

        // The last sale of each customer who has a purchase cycle (time_aground days) at the checked
        // stores, when the next purchase it points to (date_f) falls in the period.
        private const string sql_chuky = @"select * from
(
    select i.*, c.cus_code, c.cus_name, c.addr cus_addr, c.phone cus_phone, c.cel_phone cus_tel, c.contact_name, c.time_aground,
           s.store_code, s.store_name, dateadd(d, c.time_aground, i.date_reg) date_f,
           row_number() over (partition by i.cus_id order by i.date_reg desc, i.exward_id desc) rn
    from tbl_exward i
        inner join tbl_customers c on i.cus_id = c.cus_id
        left join tbl_store s on i.store_id = s.store_id
    where i.restock = 0 and c.time_aground > 0
      and ',' + @stores + ',' like '%,' + cast(i.store_id as varchar(10)) + ',%'
) t
where t.rn = 1 and datediff(d, @tungay, t.date_f) >= 0 and datediff(d, t.date_f, @denngay) >= 0
order by t.date_f";

        // The checked stores ("1,4") and the period; null when no store is checked.
        private SqlParameter[] ThamSo()
        {
            string storeId = string.Join(",", Convert.ToString(chkl_cuaHang.EditValue).Split(',').Select(s => mFunctions.ToInt32(s.Trim())).Where(id => id > 0));
            if (storeId.Length == 0) return null;
            return new[] { new SqlParameter("@stores", storeId), new SqlParameter("@tungay", txt_tungay.DateTime.Date), new SqlParameter("@denngay", txt_denngay.DateTime.Date) };
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            lock (uulti.SynLock)
            {
                grid_ds.DataSource = null;
                SqlParameter[] thamSo = ThamSo();
                if (thamSo == null) return;
                try
                {
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                        grid_ds.DataSource = db.Database.SqlQuery<rpt_tke_chuky_kh>(sql_chuky, thamSo).ToList();
                    gridView1.ViewCaption = $"CHU KỲ MUA HÀNG\nTừ ngày: {txt_tungay.DateTime:dd/MM/yyyy} đến ngày: {txt_denngay.DateTime:dd/MM/yyyy}";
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
            isOpened = false;
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }
    }
}
