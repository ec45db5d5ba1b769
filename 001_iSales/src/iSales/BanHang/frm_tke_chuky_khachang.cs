/*
 * Finds, for each customer with a purchase cycle, the last sale at the checked stores and lists it
 * when the next purchase it points to falls in the chosen period, as a listing on the shared
 * frm_bang_ke form. On F9 the base form calls Nap with the period and the comma-joined store ids.
 * Nap runs sql_chuky as a raw Entity Framework query with those three values bound by ThamSo and
 * returns rpt_tke_chuky_kh rows. DongCo clears the static isOpened flag when the form closes.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using BUSLayer;

namespace iSales.BanHang
{
    public partial class frm_tke_chuky_khachang : BangKe.frm_bang_ke
    {
        public static bool isOpened = false;

        public frm_tke_chuky_khachang() : base(false)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        // The last sale of each customer who has a purchase cycle (time_aground days) at the checked
        // stores, when the next purchase it points to (date_f) falls in the period.
        private const string sql_chuky = @"select * from
(
    select i.*, c.cus_code, c.cus_name, c.addr cus_addr, c.phone cus_phone, c.cel_phone cus_tel, c.contact_name, c.time_aground,
           s.store_code, s.store_name, dateadd(d, c.time_aground, i.date_reg) date_f,
           row_number() over (partition by i.cus_id order by i.date_reg desc, i.exward_id desc) rn
    from tbl_exward i
        inner join tbl_customers c on i.cus_id = c.cus_id
        left join tbl_store s on i.store_id = s.store_id
    where i.restock = 0 and c.time_aground > 0
      and ',' + @stores + ',' like '%,' + cast(i.store_id as varchar(10)) + ',%'
) t
where t.rn = 1 and datediff(d, @tungay, t.date_f) >= 0 and datediff(d, t.date_f, @denngay) >= 0
order by t.date_f";

        /// <summary>
        /// Both dates go in with their time dropped, so the datediff day counts compare whole days.
        /// The store list goes in as given: for "3,7" the query compares ",3,7," with ",7," for
        /// store 7 and finds it.
        /// </summary>
        private static SqlParameter[] ThamSo(DateTime tu, DateTime den, string ids)
        {
            return new[] { new SqlParameter("@stores", ids), new SqlParameter("@tungay", tu.Date), new SqlParameter("@denngay", den.Date) };
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return db.Database.SqlQuery<rpt_tke_chuky_kh>(sql_chuky, ThamSo(tu, den, ids)).ToList();
        }
    }
}
