/*
 * Gives the base bang-ke form two lists for a date range. Nap returns the voucher rows of
 * rpt_nhapkho_vat_ngay for the stores in Kho, and NapChiTiet returns the rows of rpt_nhapkho_ngay.
 * The constructor sets Khoa and ChungTu after InitializeComponent.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.NhapHang
{
    public partial class frm_Bke_NhapHang : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public static bool rpt_Opened = false;

        public frm_Bke_NhapHang(bool TKE) : base(TKE)
        {
            InitializeComponent();
            Khoa = "inward_id";
            // The cast means ChungTu only fits rows produced by Nap. It opens frm_nhaphang for the
            // row's inward_id.
            ChungTu = row => new frm_nhaphang(((rpt_nhapkho_vat_ngay_Result)row).inward_id);
        }

        protected override void DongCo()
        {
            if (TKE)
                rpt_Opened = false;
            else
                isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // The procedures take only the dates: the checked stores are kept here.
            return db.rpt_nhapkho_vat_ngay(tu, den).Where(x => Kho.Contains(x.store_id)).ToList();
        }

        protected override IList NapChiTiet(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.rpt_nhapkho_ngay(tu, den).ToList();
        }
    }
}
