/*
 * Shows each store's customer debt summary as a frm_bang_ke listing. Nap passes the period and a
 * store filter to rpt_cong_no_kh and turns a null result into an empty array, so the base form
 * clears the grid. DongCo clears isOpened.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BanHang
{
    public partial class frm_tke_congno_kh : BangKe.frm_bang_ke
    {
        public static bool isOpened = false;

        public frm_tke_congno_kh() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        private static string WhereStock(string ids)
        {
            // With ids "3,7" this gives "store_id in (3,7)". The base form never calls Nap with an
            // empty list.
            return "store_id in (" + ids + ")";
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return (IList)gowUltimate_queries.rpt_cong_no_kh(tu, den, WhereStock(ids))?.ToList() ?? new object[0];
        }
    }
}
