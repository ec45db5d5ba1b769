using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BanHang
{
    public partial class frm_BKE_BanHang_HH : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public static bool Rpt_Opened = false;

        public frm_BKE_BanHang_HH(bool TKE) : base(TKE)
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
            return db.Database.SqlQuery<rpt_xuat_kho_ngay>(SelroVan.SQLQuries.rpt_xuat_kho_ngay(ids, tu, den)).ToList();
        }
    }
}
