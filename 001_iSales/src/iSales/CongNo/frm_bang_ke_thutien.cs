/*
 * Lists the debt receipts between stores for the chosen days. It joins tbl_store twice to name the
 * store on each side and projects each receipt into a PhieuCongNoChi row, with the paid amount
 * shown as moneys.
 */
using System;
using System.Collections;
using System.Data.Entity;
using System.Linq;
using BUSLayer;

namespace iSales.CongNo
{
    /// <summary>
    /// The receipts of debt between the stores (tbl_stock_paid_detail) where a checked store is either side.
    /// </summary>
    public partial class frm_bang_ke_thutien : BangKe.frm_bang_ke
    {
        public static bool isOpened = false;

        public frm_bang_ke_thutien() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // DiffDays compares calendar days in the database, so both ends are inclusive whatever
            // their time; a receipt made in the morning of the tu day still counts when tu carries
            // an afternoon time. Both joins are inner joins, so a receipt whose store id has no
            // tbl_store row is left out.
            return (from p in db.tbl_stock_paid_detail
                    join f in db.tbl_store on p.from_store_id equals f.store_id
                    join t in db.tbl_store on p.to_store_id equals t.store_id
                    where DbFunctions.DiffDays(tu, p.date_reg) >= 0 && DbFunctions.DiffDays(p.date_reg, den) >= 0
                        && (Kho.Contains(p.from_store_id) || Kho.Contains(p.to_store_id))
                    select new PhieuCongNoChi
                    {
                        order_num = p.order_num, date_reg = p.date_reg, note = p.note, recipient = p.recipient, person_paid = p.person_paid,
                        debt_number = p.debt_number, moneys = p.paid, from_store_name = f.store_name, to_store_name = t.store_name
                    }).ToList();
        }
    }
}
