/*
 * Builds T-SQL text for three store reports over export slips (tbl_exward with tbl_exward_detail)
 * and customer payment lines (tbl_cus_stock_paid_detail). Each method only returns the string, and
 * the caller runs it. All three take the same inputs: str_stock is placed verbatim inside
 * "store_id in (...)", so it must already be a comma-separated list such as "1,2,3". Both dates
 * are formatted as yyyy-MM-dd, so their time of day is dropped. The methods share no state and can
 * be called in any order.
 */
using System;
using System.Linq;

namespace SelroVan
{
    /// <summary>
    /// Holds no fields; each member is a static method that returns query text.
    /// </summary>
    public class ALNOVAN_2018_Olap
    {
        /// <summary>
        /// Returns one row per store and product with sales quantities split by kind. amount,
        /// freeAmt and officeAmt come from slips with debtor = 0, debtAmt comes from slips with
        /// debtor = 1, and slips with restock other than 0 are left out. Each union arm writes 0
        /// into the other arm's columns, so the sums keep them apart: store 5, product 10 with a
        /// cash line of 3 and a debt line of 2 gives amount 3 and debtAmt 2.
        /// </summary>
        public static string rpt_baocao_sach_daban(string str_stock, DateTime fromDate, DateTime todate)
        {
            // The two datediff tests keep a row when its date_reg day falls between fromDate and
            // todate, both ends included, because datediff(d, ...) counts day boundaries. With
            // fromDate 2018-03-01, a row registered 2018-03-01 08:00 gives 0 and is kept.
            string sql = string.Format(@"select  store_id,pro_id,
		                                                        --(select barcode from tbl_product p where p.pro_id = tmp.pro_id) barcode,
		                                                        --(select pro_name from tbl_product p where p.pro_id = tmp.pro_id) pro_name,
                                                                (select store_name from tbl_store s where s.store_id = tmp.store_id) store_name,
		                                                        sum(amount)		amount,
		                                                        sum(freeAmt)	    freeAmt,
		                                                        sum(officeAmt)	officeAmt,
		                                                        sum(debtAmt)	debtAmt
                                                        from
                                                        (	
		                                                        select e.store_id,pro_id, amount,freeAmt, officeAmt, 0 debtAmt
		                                                        from tbl_exward e inner join tbl_exward_detail d
			                                                        on e.exward_id = d.exward_id 
		                                                        where e.debtor = 0 and restock = 0 
                                                                                and  datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
                                                                                      and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and e.store_id in ({0})
	                                                        union all
		                                                        select e.store_id,pro_id, 0 amount,0 freeAmt,0 officeAmt,amount debtAmt
		                                                        from tbl_exward e inner join tbl_exward_detail d
			                                                        on e.exward_id = d.exward_id 
		                                                        where e.debtor = 1 and restock = 0  
                                                                                and  datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
                                                                                      and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and e.store_id in ({0})
                                                        )tmp
                                                        Group By tmp.store_id ,tmp.pro_id ", str_stock, fromDate, todate);
            // Wraps the grouped query so barcode and product name come from one join on
            // tbl_product instead of per-row subqueries. The inner join drops groups whose pro_id
            // has no product row, and the rows are sorted by product name.
            string rs = @"SELECT tmp1.*, p.barcode ,p.pro_name FROM (" + sql + ") tmp1 inner join tbl_product p on tmp1.pro_id = p.pro_id Order By pro_name";
            return rs;

        }

        /// <summary>
        /// Returns revenue per store, product and payment kind. StatePay 1 is money from non-debt
        /// sales and StatePay 2 is money recorded in payment lines. The CASE turns these into two
        /// labels, and any value other than 1 gets the debt-payment label.
        /// </summary>
        public static string rpt_baocao_doanh_thu_ngay(string str_stock, DateTime fromDate, DateTime todate){
            // The first arm keeps only non-debt, non-restock lines with freeGif = 0 and isOffice =
            // 0 and takes amount * total - val_discount, so a line of 4 at 25000 with a 10000
            // discount adds 90000. The second arm filters by the payment line's own date_reg and
            // store_id, not the slip's, and adds paid as it stands.
            string sql = string.Format(@"select  p.pro_id,p.barcode,p.pro_name,
		                                                            r.store_id,r.amount,r.total,
		                                                            (select store_name from tbl_store s where s.store_id = r.store_id) store_name,
		                                                            case r.StatePay when 1 then N'Thu thanh toán tiền mặt'   else N'Thu thanh toán công nợ' end as StatePay
                                                            from
                                                            (	
	                                                            Select  
		                                                            store_id,pro_id,StatePay,
		                                                            sum(t.amount) amount,
		                                                            sum(t.Total) total 
	                                                            From
	                                                            (	
		                                                            select e.store_id,pro_id, amount, (amount * total) -val_discount Total, 1 StatePay
		                                                            from tbl_exward e inner join tbl_exward_detail d
				                                                            on e.exward_id = d.exward_id 
		                                                            where e.debtor = 0 and restock = 0 and freeGif = 0 and isOffice = 0
                                                                                    and  datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
                                                                                      and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and e.store_id in ({0})
		                                                            union all

		                                                            select d.store_id,pro_id,amount,paid  Total , 2 StatePay
		                                                            from tbl_exward e inner join tbl_cus_stock_paid_detail d
				                                                            on e.exward_id = d.exwardID
                                                                        where   datediff(d,'{1:yyyy-MM-dd}',d.date_reg) >=0 
                                                                                      and datediff(d,d.date_reg,'{2:yyyy-MM-dd}') >=0 and d.store_id in ({0})
	                                                            )t
	                                                            group by store_id,pro_id,StatePay  
                                                            )r inner join tbl_product p
	                                                            on r.pro_id = p.pro_id
                                                            ", str_stock, fromDate, todate);
            // The query has no ORDER BY, so the row order is left to the server.
            return sql;
        }

        /// <summary>
        /// Returns debt quantities per store and product as a running balance. slg_dk is the
        /// opening balance, slg_x is debt exported in the period, slg_xt is quantity paid back in
        /// the period, and slg_tc = slg_dk + slg_x - slg_xt. For example, 10 exported and 4 paid
        /// before the period give slg_dk 6, and 5 exported and 3 paid within it give slg_tc 6 + 5 -
        /// 3 = 8.
        /// </summary>
        public static string rpt_baocao_congno_sl_sach_tonghop(string str_stock, DateTime fromDate, DateTime todate) {
            // For the opening balance, datediff(d, e.date_reg, fromDate) > 0 takes only slips
            // dated on a day before fromDate, and paid quantities are counted there by the date of
            // the slip they belong to. In the period part, exports are filtered by the slip date
            // and payments by the payment line's date_reg. The payment filter sits in the ON
            // clause, which for an inner join keeps the same rows as a WHERE. Both parts emit
            // zeros for each other's columns, so the outer group by merges them into one row per
            // store and product. The top 1 keeps store_name to a single value.
            string sql = string.Format(@"select px.*,
                                                                 (select top 1  store_name from tbl_store s where s.store_id = px.store_id) store_name,
	                                                            p.barcode,p.pro_name	
                                                        from
                                                        (	
	                                                        select	store_id,pro_id, sum(slg_dk) slg_dk, sum(slg_x) slg_x, sum(slg_xt) slg_xt,
			                                                         (sum(slg_dk) +  sum(slg_x)) -  sum(slg_xt) slg_tc
	                                                        from
	                                                        (	
		                                                        select store_id,pro_id,sum(amount) - sum(amt) slg_dk, 0 slg_x, 0 slg_xt
		                                                        from
		                                                        (	
			                                                        select e.store_id,d.pro_id,d.amount,0 amt  
			                                                        from tbl_exward e inner join tbl_exward_detail d
				                                                        on e.exward_id = d.exward_id 
			                                                        where e.debtor = 1 and e.restock = 0
					                                                        and datediff(d,e.date_reg,'{1:yyyy-MM-dd}') > 0 and e.store_id in ({0})
		                                                        union all
			                                                        select d.store_id,d.pro_id,0 amount, d.amount amt
			                                                        from tbl_exward e inner join tbl_cus_stock_paid_detail d
				                                                        on e.exward_id = d.exwardID
			                                                        where datediff(d,e.date_reg,'{1:yyyy-MM-dd}') > 0 and d.store_id in ({0})
		                                                        )dk 
		                                                        group by store_id,pro_id
	                                                        union all
		                                                        select store_id,pro_id, 0 slg_dk, sum(amount) slg_x,sum(amt) slg_xt
		                                                        from
		                                                        (	
			                                                        select e.store_id,d.pro_id,d.amount,0 amt  
			                                                        from tbl_exward e inner join tbl_exward_detail d
					                                                        on e.exward_id = d.exward_id 
			                                                        where e.debtor = 1 and e.restock = 0
					                                                        and datediff(d,'{1:yyyy-MM-dd}',e.date_reg) >= 0
						                                                        and datediff(d,e.date_reg, '{2:yyyy-MM-dd}') >= 0 and e.store_id in ({0})
		                                                        union all
			                                                        select d.store_id,d.pro_id,0 amount, d.amount amt
			                                                        from tbl_exward e inner join tbl_cus_stock_paid_detail d
				                                                        on e.exward_id = d.exwardID
			                                                        and datediff(d,'{1:yyyy-MM-dd}',d.date_reg) >= 0
						                                                        and datediff(d,d.date_reg, '{2:yyyy-MM-dd}') >= 0 and d.store_id in ({0})
		                                                        )tk
		                                                        group by store_id,pro_id
	                                                        )tc
	                                                        group by store_id,pro_id
                                                        )px inner join tbl_product p
		                                                        on px.pro_id = p.pro_id
                                                        ", str_stock, fromDate, todate);
            // Rows come back in no fixed order, since this query also has no ORDER BY.
            return sql;
        }

    }
}
