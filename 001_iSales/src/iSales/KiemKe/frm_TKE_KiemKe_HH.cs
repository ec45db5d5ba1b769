/*
 * Feeds stock-take rows over a date range to the base listing form. The Nap override runs the SQL
 * text that TaoSQL gets from catsa_queries.rpt_tke_KiemKe and maps the results to
 * rpt_kiemke_ngay_Result. DongCo clears the static isopened flag.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.KiemKe
{
    public partial class frm_TKE_KiemKe_HH : BangKe.frm_bang_ke
    {
        public static bool isopened = false;

        public frm_TKE_KiemKe_HH(bool TKE = false) : base(TKE)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_kiemke_ngay_Result>(TaoSQL(tu, den, ids)).ToList();
        }

        private static string TaoSQL(DateTime tu, DateTime den, string ids)
        {
            return catsa_queries.rpt_tke_KiemKe(tu, den, ids);
        }

        // The listing copy opens the stock-take of the double-clicked line.
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A row without an inven_id has no saved count to open, so the click does nothing.
            if (TKE || !(gridView1.GetFocusedRow() is rpt_kiemke_ngay_Result row) || row.inven_id == null) return;
            new frm_kiemke(row.inven_id.Value) { MdiParent = MdiParent, Text = row.order_num }.Show();
        }
    }
}
