using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BanHang
{
    public partial class frm_Bke_BanHang : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public static bool Rpt_Opened = false;

        public frm_Bke_BanHang(bool TKE) : base(TKE)
        {
            InitializeComponent();
            Khoa = "exward_id";
            ChungTu = row => new frm_banhang(((rpt_xuatkho_vat_ngay_Result)row).exward_id.Value);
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
            return db.Database.SqlQuery<rpt_xuatkho_vat_ngay_Result>(SelroVan.SQLQuries.rpt_xuat_kho_vat_ngay(ids, tu, den)).ToList();
        }

        protected override IList NapChiTiet(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_xuat_kho_ngay>(SelroVan.SQLQuries.rpt_xuat_kho_ngay(ids, tu, den)).ToList();
        }
    }
}
