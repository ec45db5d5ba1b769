/*
 * Runs customer and supplier debt reports against the database and returns typed row lists. Each
 * method opens a context from uulti.iSalesUpdateContext and builds SQL, mostly by filling a
 * resource template with string.Format. It runs the SQL through Database.SqlQuery, which maps
 * result columns to properties of the row type by name. The async query is blocked on with
 * .Result, so the list is fully loaded before the context is disposed. An empty result becomes a
 * new empty list. Some methods swallow errors and also return an empty list, while most rethrow
 * them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace BUSLayer
{
    public class gowUltimate_queries
    {
        /// <summary>
        /// Opening debt for one supplier. Any error is swallowed, so an empty list means either no
        /// rows or a failed query.
        /// </summary>
        public static IEnumerable<rpt_no_cu_nhacc> rpt_no_cu_nhacc(int prov_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    // .Result waits for the query to finish, so every row is in memory before the
                    // using block disposes the context. A failure surfaces as an
                    // AggregateException, which the catch below absorbs.
                    var result = context.Database.SqlQuery<rpt_no_cu_nhacc>(string.Format(iSales.Properties.Resources.rpt_no_cu_nhacc, prov_id)).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { }

            return new List<rpt_no_cu_nhacc>();
        }

        /// <summary>
        /// Like rpt_no_cu_nhacc, but ID also fills the payment-voucher template as {1}. Errors are
        /// swallowed in the same way.
        /// </summary>
        public static IEnumerable<rpt_no_cu_nhacc> rpt_no_cu_nhacc_phieu_chi(int prov_id, int ID)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var result = context.Database.SqlQuery<rpt_no_cu_nhacc>(string.Format(iSales.Properties.Resources.rpt_no_cu_nhacc_phieu_chi, prov_id, ID)).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { }

            return new List<rpt_no_cu_nhacc>();
        }

        /// <summary>
        /// Opening debt for one customer in one store; cus_id fills {0} and store_id fills {1}.
        /// Errors are swallowed, so callers cannot tell a failure from an empty result.
        /// </summary>
        public static IEnumerable<rpt_no_cu_khach_hang> rpt_no_cu_khach_hang(int cus_id, int store_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var result = context.Database.SqlQuery<rpt_no_cu_khach_hang>(string.Format(iSales.Properties.Resources.rpt_no_cu_khachhang, cus_id, store_id)).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { }

            return new List<rpt_no_cu_khach_hang>();
        }

        /// <summary>
        /// Customer opening debt for a receipt voucher. The arguments fill {0}, {1} and {2} in the
        /// order cus_id, ID, stock_id. Errors are swallowed.
        /// </summary>
        public static IEnumerable<rpt_no_cu_khach_hang> rpt_no_cu_khach_hang_phieuthu(int cus_id, int ID, int stock_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var result = context.Database.SqlQuery<rpt_no_cu_khach_hang>(string.Format(iSales.Properties.Resources.rpt_no_cu_khach_hang_phieu_thu, cus_id, ID, stock_id)).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { }

            return new List<rpt_no_cu_khach_hang>();
        }

        /// <summary>
        /// Same arguments and placeholder order as the receipt version, but with the sales-voucher
        /// template. Unlike the methods above, errors are rethrown to the caller.
        /// </summary>
        public static IEnumerable<rpt_no_cu_khach_hang> rpt_no_cu_khach_hang_phieu_ban_hang(int cus_id, int ID, int stock_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var result = context.Database.SqlQuery<rpt_no_cu_khach_hang>(string.Format(iSales.Properties.Resources.rpt_no_cu_khach_hang_phieu_BH, cus_id, ID, stock_id)).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_no_cu_khach_hang>();
        }

        /// <summary>
        /// Customer debt summary over a date range. where_stock is a boolean condition inserted as
        /// {2}, and the default store_id &gt; 0 applies no store restriction beyond positive ids.
        /// </summary>
        public static IEnumerable<rpt_cong_no_khach_hang> rpt_cong_no_kh(DateTime from, DateTime todate, string where_stock = "store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_khac_hang, from, todate, where_stock);

                    var result = context.Database.SqlQuery<rpt_cong_no_khach_hang>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_khach_hang>();
        }

        /// <summary>
        /// Restricts the summary to one customer. The filter is appended after the formatted
        /// template, so it only works if the template's final statement exposes the customers table
        /// as alias c.
        /// </summary>
        public static IEnumerable<rpt_cong_no_khach_hang> rpt_cong_no_kh(string cus_id, DateTime from, DateTime todate, string where_stock = "store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    // The appended text has no braces, so string.Format leaves it alone. The
                    // customer id travels as a SqlParameter, not as formatted text.
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_khac_hang + " where c.cus_id=@cus_id", from, todate, where_stock);

                    var result = context.Database.SqlQuery<rpt_cong_no_khach_hang>(_sql, new SqlParameter("@cus_id", cus_id)).ToListAsync().Result;

                    if (result.Count() > 0) return result;

                }
            }
            catch { throw; }

            return new List<rpt_cong_no_khach_hang>();
        }

        /// <summary>
        /// Customer debt summary that leaves out one sales voucher: exward_id is dropped both from
        /// sales totals and from payments tied to it. Dates and where_stock reach the query through
        /// string.Format after exward_id has been concatenated in.
        /// </summary>
        public static IEnumerable<rpt_cong_no_khach_hang> rpt_cong_no_cu_kh_loaitruphieu(int exward_id, DateTime from, DateTime todate, string where_stock = "store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    // Per store and customer, amount_f is the opening balance before the from day.
                    // It adds the tbl_debt_cus opening amounts and debtor sales, then subtracts
                    // payments. amount and paid cover sales and payments from the from day through
                    // todate inclusive. remain is amount_f plus amount minus paid; for example 500
                    // opening, 300 sold and 200 paid gives 600. Joining headers to detail rows
                    // repeats a header once per line, and distinct i.* collapses those repeats so
                    // each voucher's moneys counts once. datediff(d,date_reg,from) > 0 selects
                    // days strictly before from.
                    string _sql = @"select amount_f,t2.amount,paid,(amount_f+t2.amount)-paid as remain, grp_cus_name,c.*,store_code,store_name
                                from 
                                (	
	                                select store_id,cus_id,sum(amount_f) amount_f,sum(amount) amount,sum(paid) paid
	                                from
	                                (		
		                                select store_id,cus_id,(sum(total) - sum(paid)) amount_f,0 amount,0 paid
		                                from
		                                (	
			                                select store_id,cus_id,sum(total) total,sum(paid) paid
			                                from
			                                (		
				                                select store_id,cus_id,amount_f total,0 paid from tbl_debt_cus Where ({2})
				                                union all	
				                                select	store_id,cus_id,sum(moneys) total,0 paid
				                                from
				                                (	
						                                select distinct i.*
						                                from tbl_exward i
							                                inner join tbl_exward_detail d
								                                on i.exward_id = d.exward_id
						                                where debtor = 1 and i.exward_id <> " + exward_id + @" and datediff(d,date_reg,'{0:yyyy-MM-dd}') > 0 and ({2})
				                                )t
				                                group by store_id,cus_id
			                                )d1
			                                group by store_id,cus_id
		                                union all
			                                select store_id,cus_id,0 total,sum(paid) paid
			                                from
			                                (	
				                                select *
				                                from tbl_cus_stock_paid_detail
								                where exwardID <> " + exward_id + @" and datediff(d,date_reg,'{0:yyyy-MM-dd}') > 0 and ({2})
			                                )t
			                                group by store_id,cus_id
		                                )t
		                                group by store_id,cus_id
	                                union all
		                                select store_id,cus_id,0 amount_f ,sum(total) amount, sum(paid) paid
		                                from
		                                (	
			                                select	store_id,cus_id,sum(moneys) total,0 paid
			                                from
			                                (	
				                                select distinct i.*
				                                from tbl_exward i
					                                inner join tbl_exward_detail d
						                                on i.exward_id = d.exward_id
				                                where debtor = 1 and i.exward_id <> " + exward_id + @" and datediff(d,'{0:yyyy-MM-dd}',date_reg) >= 0 and datediff(d,date_reg,'{1:yyyy-MM-dd}') >= 0
							                                and ({2})
			                                )t
			                                group by store_id,cus_id
		                                union all
			                                select store_id,cus_id,0 total,sum(paid) paid
			                                from
			                                (	
				                                select *
				                                from tbl_cus_stock_paid_detail
								                where exwardID <> " + exward_id + @" and datediff(d,'{0:yyyy-MM-dd}',date_reg) >= 0 and datediff(d,date_reg,'{1:yyyy-MM-dd}') >= 0
					                                and ({2})
			                                )t
			                                group by store_id,cus_id
		                                )t
		                                group by store_id,cus_id
	                                )t1
	                                group by store_id,cus_id
                                )t2
	                                inner join tbl_customers c
		                                on t2.cus_id = c.cus_id
	                                inner join tbl_group_customer g
		                                on c.grp_cus_id = g.grp_cus_id
	                                inner join tbl_store s
		                                on t2.store_id = s.store_id";
                    // {0} and {1} become yyyy-MM-dd day strings, and {2} is where_stock. The
                    // condition is inserted several times and must therefore be valid in each
                    // subquery, including the tbl_exward and detail join.
                    string _sql1 = string.Format(_sql, from, todate, where_stock);


                    var result = context.Database.SqlQuery<rpt_cong_no_khach_hang>(_sql1).ToListAsync().Result;

                    if (result.Count() > 0) return result.ToList();
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_khach_hang>();
        }

        /// <summary>
        /// Customer debt summary with an extra exclusion date, exDate, which fills {3} of the
        /// resource template after from, todate and where_stock.
        /// </summary>
        public static IEnumerable<rpt_cong_no_khach_hang> rpt_cong_no_kh_loaitrungay(DateTime from, DateTime todate, DateTime exDate, string where_stock = "store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_khach_hang_Loaitrungay, from, todate, where_stock, exDate);

                    var result = context.Database.SqlQuery<rpt_cong_no_khach_hang>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result.ToList();
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_khach_hang>();
        }


        /// <summary>
        /// Receipts within a date range. The list comes back whether or not it has rows, and errors
        /// are rethrown.
        /// </summary>
        public static IEnumerable<rpt_cong_no_thu_tien> rpt_cong_no_phieu_thu_tien(DateTime from, DateTime todate, string where_stock = "store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_phieu_thu_tien, from, todate, where_stock);

                    var result = context.Database.SqlQuery<rpt_cong_no_thu_tien>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result.ToList();

                    return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_thu_tien>();
        }

        /// <summary>
        /// Receipts within a date range, each with the amount of its linked sales voucher. Here
        /// where_stock is a subquery that lists store ids and is placed inside IN (...), not a
        /// boolean condition like in the other methods. A caller must pass a SELECT of store ids or
        /// a comma-separated id list.
        /// </summary>
        public static IEnumerable<rpt_cong_no_thu_tien> rpt_cong_no_phieu_thu_tien_theophieuxuat(DateTime from, DateTime todate, string where_stock = "select store_id from tbl_store where store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    // The from bound compares date_reg with midnight of the from day, and datediff
                    // on day boundaries makes todate inclusive for the whole day. LEFT JOINs keep
                    // a payment row even when its voucher, customer or store has no match, and
                    // those columns come back as nulls. Rows with paid equal to 0 are left out.
                    string _sql = @"SELECT 
                                            d.detail_id,
                                            d.store_id,
                                            d.order_num,
                                            d.recipient,
                                            d.person_paid,
                                            d.debt_number,
                                            d.note,
                                            d.date_reg,
                                            d.paid,
                                            d.cus_id,
                                            c.cus_code,
                                            c.cus_name,
                                            c.addr,
                                            s.store_code,
                                            s.store_name,
                                            g.grp_cus_name,
                                            exwardID,
                                            e.moneys
                                        FROM tbl_cus_stock_paid_detail AS d
                                        LEFT JOIN tbl_exward AS e
                                            ON d.exwardID = e.exward_id
                                        LEFT JOIN tbl_customers AS c
                                            ON d.cus_id = c.cus_id
                                        LEFT JOIN tbl_store AS s
                                            ON d.store_id = s.store_id
                                        LEFT JOIN tbl_group_customer AS g
                                            ON c.grp_cus_id = g.grp_cus_id
                                        WHERE 
                                            d.date_reg >= '" + string.Format("{0:yyyy-MM-dd}", from) + @"'
                                            AND datediff(day, d.date_reg, '" + string.Format("{0:yyyy-MM-dd}", todate) + @"') >= 0
                                            AND d.store_id IN (" + where_stock.Trim() + @")
                                            AND d.paid <> 0;
                                        ";

                    // The text is not passed through string.Format, so braces in where_stock or in
                    // the dates are never treated as placeholders.
                    var result = context.Database.SqlQuery<rpt_cong_no_thu_tien>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_thu_tien>();
        }



        /// <summary>
        /// Debt for a single customer. Two store filters are needed: stock_syntax is unqualified
        /// for subqueries ({3}), and stock_filter uses alias s for the outer store join ({4}).
        /// cus_id fills {2}.
        /// </summary>
        public static IEnumerable<rpt_cong_no_khach_hang> rpt_cong_no_ma_kh(DateTime from, DateTime todate, int cus_id, string stock_syntax = "store_id >0", string stock_filter = "s.store_id > 0")
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_ma_khach_hang, from, todate, cus_id, stock_syntax, stock_filter);

                    var result = context.Database.SqlQuery<rpt_cong_no_khach_hang>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_khach_hang>();
        }

        /// <summary>
        /// Debt summary for all suppliers between from and todate, which fill {0} and {1}. Errors
        /// are rethrown.
        /// </summary>
        public static IEnumerable<rpt_cong_no_nhacc> rpt_cong_no_nha_cung_cap(DateTime from, DateTime todate)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_nhacc, from, todate);

                    var result = context.Database.SqlQuery<rpt_cong_no_nhacc>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_nhacc>();
        }

        /// <summary>
        /// The supplier summary restricted to one supplier, with prov_id as {2}.
        /// </summary>
        public static IEnumerable<rpt_cong_no_nhacc> rpt_cong_no_ma_nha_cung_cap(DateTime from, DateTime todate, int prov_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_ma_nhacc, from, todate, prov_id);

                    var result = context.Database.SqlQuery<rpt_cong_no_nhacc>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_nhacc>();
        }

        /// <summary>
        /// Line-by-line customer debt collection. Neither filter string has a default, so callers
        /// must pass conditions valid at their positions {3} and {4}.
        /// </summary>
        public static IEnumerable<rpt_cong_no_kh_ct> rpt_cong_no_kh_thuno_ct(DateTime from, DateTime todate, int cus_id, string whereSyntax, string whereFilter)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_congno_KH_thuno_chitiet, from, todate, cus_id, whereSyntax, whereFilter);

                    var result2 = context.Database.SqlQuery<rpt_cong_no_kh_ct>(_sql).ToListAsync().Result;

                    if (result2.Count() > 0) return result2;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_kh_ct>();
        }

        /// <summary>
        /// Line-by-line supplier debt payment for one supplier, with the same date and id order as
        /// rpt_cong_no_ma_nha_cung_cap.
        /// </summary>
        public static IEnumerable<rpt_cong_no_nhacc_ct> rpt_cong_no_nhacc_trano_ct(DateTime from, DateTime todate, int prov_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_congno_nhacc_trano_chitiet, from, todate, prov_id);

                    var result2 = context.Database.SqlQuery<rpt_cong_no_nhacc_ct>(_sql).ToListAsync().Result;

                    if (result2.Count() > 0) return result2;
                }
            }
            catch { throw; }

            return new List<rpt_cong_no_nhacc_ct>();
        }

        /// <summary>
        /// Opening customer debt balances for a store; stock_id is the only placeholder.
        /// </summary>
        public static IEnumerable<rpt_cong_no_dk_khachhang> rpt_cong_no_dk_khachhang(int stock_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = string.Format(iSales.Properties.Resources.rpt_cong_no_dk_khach_hang, stock_id);

                    var result = context.Database.SqlQuery<rpt_cong_no_dk_khachhang>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch
            {
                throw;
            }

            return new List<rpt_cong_no_dk_khachhang>();
        }

        /// <summary>
        /// Customer picker list for opening debt. It goes through the context's own
        /// rpt_chon_kh_no_dk method instead of SQL text, and it runs synchronously through ToList.
        /// </summary>
        public static IEnumerable<rpt_chon_kh_no_dk_Result> rpt_chon_kh_no_dk(int stock_id)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {

                    var result = context.rpt_chon_kh_no_dk(stock_id).ToList();

                    if (result.Count() > 0) return result;
                }
            }
            catch
            {
                throw;
            }

            return new List<rpt_chon_kh_no_dk_Result>();
        }

        /// <summary>
        /// Opening supplier debt balances. The resource text runs as-is with no formatting, and
        /// errors are swallowed, so a failure returns an empty list.
        /// </summary>
        public static IEnumerable<rpt_cong_no_dk_nhacc> rpt_cong_no_dk_nhacc()
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    string _sql = iSales.Properties.Resources.rpt_cong_no_dk_nhacc;

                    var result = context.Database.SqlQuery<rpt_cong_no_dk_nhacc>(_sql).ToListAsync().Result;

                    if (result.Count() > 0) return result;
                }
            }
            catch { }

            return new List<rpt_cong_no_dk_nhacc>();
        }

        /// <summary>
        /// Supplier picker list for opening debt, taken from the context's rpt_chon_nhacc_no_dk
        /// method. Errors are swallowed, so an empty list may also mean the call failed.
        /// </summary>
        public static IEnumerable<rpt_chon_nhacc_no_dk_Result> rpt_chon_nhacc_no_dk()
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var result = context.rpt_chon_nhacc_no_dk().ToList(); 

                    if (result.Count() > 0) return result.ToList();
                }
            }
            catch { }

            return new List<rpt_chon_nhacc_no_dk_Result>();
        }
    }
}
