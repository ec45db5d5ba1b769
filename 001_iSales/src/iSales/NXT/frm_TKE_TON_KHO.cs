/*
 * Stock-on-hand report on the base report form, with the same row type as the detailed report. Nap
 * passes the date range and store ids to TaoSQL, runs the SQL text it returns, and lists the rows
 * as rpt_nxt_ngay.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.NXT
{
    public partial class frm_TKE_TON_KHO : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_TKE_TON_KHO() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_nxt_ngay>(TaoSQL(tu, den, ids)).ToList();
        }

        /// <summary>
        /// The query builder takes its arguments in a different order: ids first, then from and to.
        /// </summary>
        private static string TaoSQL(DateTime tu, DateTime den, string ids)
        {
            return SelroVan.SQLQuries.rpt_ton_kho_ngay(ids, tu, den);
        }
    }
}
