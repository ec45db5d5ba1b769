/*
 * Fills the base bang-ke form with the rows of rpt_nhapkho_ngay for the date range, keeping only
 * rows whose stock_id is in Kho. The TKE flag passed to the base decides which static flag DongCo
 * clears.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.NhapHang
{
    public partial class frm_BKE_NhapHang_HH : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public static bool Rpt_Opened = false;

        public frm_BKE_NhapHang_HH(bool TKE) : base(TKE)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            if (TKE)
                Rpt_Opened = false;
            else
                isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.rpt_nhapkho_ngay(tu, den).Where(x => Kho.Contains(x.stock_id)).ToList();
        }
    }
}
