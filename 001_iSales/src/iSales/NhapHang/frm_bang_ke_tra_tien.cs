/*
 * Produces the rows for the base list in a single query. Each payment detail is joined to its
 * supplier and its store, filtered by date and by Kho, and projected into PhieuCongNoChi, whose
 * property names match the columns set in the designer.
 */
using System;
using System.Collections;
using System.Data.Entity;
using System.Linq;
using BUSLayer;

namespace iSales.NhapHang
{
    /// <summary>
    /// The payment slips to the suppliers (tbl_prov_stock_paid_detail) of the checked stores.
    /// </summary>
    public partial class frm_bang_ke_tra_tien : BangKe.frm_bang_ke
    {
        public static bool isOpened = false;

        public frm_bang_ke_tra_tien() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // Both joins are inner joins, so a slip whose prov_id is null or has no matching
            // provider or store is left out. DiffDays compares whole days, so both tu and den are
            // inclusive whatever the time of day.
            return (from p in db.tbl_prov_stock_paid_detail
                    join v in db.tbl_provider on p.prov_id equals (int?)v.prov_id
                    join s in db.tbl_store on p.store_id equals s.store_id
                    where DbFunctions.DiffDays(tu, p.date_reg) >= 0 && DbFunctions.DiffDays(p.date_reg, den) >= 0 && Kho.Contains(p.store_id)
                    select new PhieuCongNoChi
                    {
                        // moneys is taken from paid, and per_code and provider come from the
                        // supplier's code and name.
                        order_num = p.order_num, date_reg = p.date_reg, note = p.note, per_code = v.prov_code, provider = v.prov_name,
                        recipient = p.recipient, person_paid = p.person_paid, debt_number = p.debt_number, moneys = p.paid, from_store_name = s.store_name
                    }).ToList();
        }
    }
}
