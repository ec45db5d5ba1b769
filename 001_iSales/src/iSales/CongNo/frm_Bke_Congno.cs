/*
 * Builds the debt balance between pairs of stores for the period. Nap fills the
 * rpt_candoicongno_cuahang resource with the two dates and a filter that keeps a pair when either
 * side is a checked store, runs it, and then adds both store names from tbl_store.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.CongNo
{
    /// <summary>
    /// The debt between pairs of stores over the period (opening, dispatched, returned, paid, closing).
    /// </summary>
    public partial class frm_Bke_Congno : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_Bke_Congno() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            string whereclause = string.Format("from_store_id in ({0}) or to_store_id in ({0})", ids);
            string ssql = string.Format(iSales.Properties.Resources.rpt_candoicongno_cuahang, tu, den, whereclause);
            var model = db.Database.SqlQuery<rpt_candoicongno>(ssql).ToList();
            // A lookup returns an empty sequence for an unknown id, so FirstOrDefault leaves that
            // name null instead of throwing.
            var ten = db.tbl_store.ToList().ToLookup(x => x.store_id, x => x.store_name);
            foreach (var x in model)
            {
                x.from_store_name = ten[x.from_store_id].FirstOrDefault();
                x.to_store_name = ten[x.to_store_id].FirstOrDefault();
            }
            return model;
        }
    }
}
