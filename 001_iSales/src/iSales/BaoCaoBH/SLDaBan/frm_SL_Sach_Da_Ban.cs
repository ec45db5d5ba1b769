/*
 * Lists per store the books sold, given away, issued to the office and sold on credit, as a
 * frm_bang_ke listing. Nap runs rpt_baocao_sach_daban from SelroVan.ALNOVAN_2018_Olap for the
 * store ids and period. TKE picks the statistics copy, and DongCo clears isopened.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BaoCaoBH.SLDaBan
{
    public partial class frm_SL_Sach_Da_Ban : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_SL_Sach_Da_Ban(bool TKE = false) : base(TKE)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_baocao_sach_daban>(TaoSQL(tu, den, ids)).ToList();
        }

        private static string TaoSQL(DateTime tu, DateTime den, string ids)
        {
            return SelroVan.ALNOVAN_2018_Olap.rpt_baocao_sach_daban(ids, tu, den);
        }
    }
}
