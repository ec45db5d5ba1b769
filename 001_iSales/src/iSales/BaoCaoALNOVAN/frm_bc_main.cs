/*
 * Builds the stock movement summary per store and product, valued at cost. Nap runs the SQL from
 * SelroVan.SQLQuries for the period and stores. For each row it gets a cost price from
 * func.Lay_GiaVon for the end date's month and year, and GiaVon turns the row into an
 * rpt_xnt_ngay_giavon. DongCo does nothing, since this form keeps no open flag.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.BaoCaoALNOVAN
{
    public partial class frm_bc_main : BangKe.frm_bang_ke
    {
        public frm_bc_main() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // One cost lookup per row. A row without pro_id asks for product 0.
            return db.Database.SqlQuery<rpt_nxt_ngay>(TaoSQL(tu, den, ids)).ToList()
                .Select(r => GiaVon(r, func.Lay_GiaVon(uulti.EntityConnString, r.pro_id ?? 0, den.Month, den.Year))).ToList();
        }

        private static string TaoSQL(DateTime tu, DateTime den, string ids)
        {
            return SelroVan.SQLQuries.rpt_thong_ke_NXT_ngay_tienban_ps(ids, tu, den);
        }

        // A stock row valued at the product's cost price of the end date's month (tbl_sale_cost, 0
        // without a costing record): sales, credit, office and gift issues all count as goods out.
        private static rpt_xnt_ngay_giavon GiaVon(rpt_nxt_ngay r, decimal giavon)
        {
            // Null quantities count as 0, so a movement with no data shows 0.
            var x = new rpt_xnt_ngay_giavon
            {
                store_name = r.store_name, store_code = r.store_code, pro_code = r.pro_code, pro_name = r.pro_name, giavon = giavon,
                slgton = r.slg_dk ?? 0, slg_n = r.slg_n ?? 0, slg_n_tra = r.slg_nt ?? 0, slg_nc = r.slg_nx ?? 0,
                slg_x = (r.slg_x ?? 0) + (r.slg_xvp ?? 0) + (r.slg_xqt ?? 0) + (r.slg_xcn ?? 0),
                slg_x_tra = r.slg_xt ?? 0, slg_xc = r.slg_xch ?? 0, slg_tc = r.slg_tc ?? 0
            };
            // The one cost price values all eight amounts, e.g. opening stock 12 at cost 15000
            // gives ttien_dk 180000.
            x.ttien_dk = x.slgton * x.giavon;
            x.ttien_n = x.slg_n * x.giavon;
            x.ttien_n_tra = x.slg_n_tra * x.giavon;
            x.ttien_nc = x.slg_nc * x.giavon;
            x.ttien_x = x.slg_x * x.giavon;
            x.ttien_x_tra = x.slg_x_tra * x.giavon;
            x.ttien_xc = x.slg_xc * x.giavon;
            x.ttien_c = x.slg_tc * x.giavon;
            return x;
        }
    }
}
