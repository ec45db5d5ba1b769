/*
 * Lists the books sold in the period for the checked stores, one row per sale line, grouped by
 * store in the grid; Nap passes the store ids and both dates to
 * SelroVan.SQLQuries.rpt_xuat_kho_ngay and maps the raw SQL result onto rpt_xuat_kho_ngay rows.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BaoCaoBH.SLDaBan
{
    public partial class frm_SL_Sach_Da_Ban_CT : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_SL_Sach_Da_Ban_CT() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_xuat_kho_ngay>(TaoSQL(tu, den, ids)).ToList();
        }

        private static string TaoSQL(DateTime tu, DateTime den, string ids)
        {
            return SelroVan.SQLQuries.rpt_xuat_kho_ngay(ids, tu, den);
        }
    }
}
