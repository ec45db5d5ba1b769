/*
 * Detailed stock in/out report on the base report form: Nap runs the SQL text built by
 * rpt_thong_ke_NXT_ngay for the chosen store ids and date range and returns its rows as
 * rpt_nxt_ngay.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.NXT
{
    public partial class frm_Bke_NXT_CT : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_Bke_NXT_CT() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            // Resets the static flag, which all instances of this form share.
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_nxt_ngay>(SelroVan.SQLQuries.rpt_thong_ke_NXT_ngay(ids, tu, den)).ToList();
        }
    }
}
