using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BanHang
{
    /// <summary>
    /// The receipts of debt from the customers (tbl_cus_stock_paid_detail), one row per invoice paid.
    /// </summary>
    public partial class frm_bang_ke_thu_tien : BangKe.frm_bang_ke
    {
        public static bool isOpened = false;

        public frm_bang_ke_thu_tien() : base(false)
        {
            InitializeComponent();
            ChungTu = row => new frm_thuno_khach_hang(((rpt_cong_no_thu_tien)row).exwardID.Value);
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return gowUltimate_queries.rpt_cong_no_phieu_thu_tien_theophieuxuat(tu, den, ids).ToList();
        }
    }
}
