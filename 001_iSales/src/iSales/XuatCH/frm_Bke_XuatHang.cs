/*
 * Lists transfer vouchers between stores over a date range, with item lines as the detail level.
 * chward_id is the key, and a row opens frm_xuathang for that voucher, in a mode that depends on
 * whether it is applied. DongCo clears isopened.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.XuatCH
{
    public partial class frm_Bke_XuatHang : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_Bke_XuatHang() : base(false)
        {
            InitializeComponent();
            Khoa = "chward_id";
            ChungTu = row => new frm_xuathang(((rpt_xuatcuahang_Result)row).chward_id, ((rpt_xuatcuahang_Result)row).apply == true);
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // The procedure takes only the dates: the vouchers from or to a checked store are kept here.
            return db.rpt_xuatcuahang(tu, den).Where(x => Kho.Contains(x.store_id_from) || Kho.Contains(x.store_id_to)).ToList();
        }

        protected override IList NapChiTiet(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // The item lines are filtered only by date, not by the checked stores.
            return db.rpt_xuatcuahang_hanghoa(tu, den).ToList();
        }
    }
}
