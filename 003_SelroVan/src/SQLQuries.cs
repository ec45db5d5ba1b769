/*
 * Builds SQL Server query text for date-range reports over transfer, sale and return documents and
 * hands the string back for the caller to run. Each static method fills a verbatim template with
 * string.Format: the two dates go in as yyyy-MM-dd, and a store list goes in as-is inside an IN
 * (...) clause. The report methods come in pairs. One variant gives one row per document, using
 * DISTINCT over a join with the detail table. The other gives one row per detail line, with
 * product, unit and size columns added.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;

namespace SelroVan
{
    public partial class SQLQuries
    {

        /// <summary>
        /// Lists documents with restock 0 or 1 that were sent from or to any store in whereSyntax.
        /// The placeholder order here is fromDate, toDate, list, which differs from the methods
        /// below. whereSyntax is pasted into both IN clauses, so it must be a comma-separated list
        /// of store ids. An empty value gives IN (), which SQL Server rejects.
        /// </summary>
        public static String rpt_xacNhan_hang(DateTime fromDate, DateTime toDate, String whereSyntax)
        {
            // The detail join only keeps documents that have at least one detail line, and
            // DISTINCT folds their several lines back to one row. Because the formatted dates
            // carry no time, the range starts at midnight of fromDate and stops before midnight of
            // the day after toDate, so a row stamped late on toDate still counts. A simple CASE on
            // a NULL apply falls to ELSE.
            string query = string.Format(@"SELECT DISTINCT
       c.*,
       emp_code,
       emp_name,
       f.store_name AS from_store,
       t.store_name AS to_store,
       CASE restock 
            WHEN 0 THEN N'Xuất cửa hàng' 
            ELSE N'Trả hàng' 
       END AS type_order,
       CASE apply 
            WHEN 0 THEN N'Chưa xác nhận nhận hàng' 
            ELSE N'Đã xác nhận nhận hàng' 
       END AS type_apply
FROM tbl_chward c
INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id
INNER JOIN tbl_store f ON c.store_id_from = f.store_id
INNER JOIN tbl_store t ON c.store_id_to = t.store_id
INNER JOIN tbl_employee em ON c.emp_id = em.emp_id
WHERE c.restock IN (0, 1)
  AND c.date_reg >= '{0:yyyy-MM-dd}'
  AND c.date_reg < dateadd(d,1,'{1:yyyy-MM-dd}')
  AND (
        c.store_id_from IN ({2})
        OR
        c.store_id_to   IN ({2})
      )
  Order By date_reg desc;", fromDate, toDate, whereSyntax);

            // The caller receives only SQL text. Nothing here opens a connection or runs the
            // query.
            return query;
        }
        /// <summary>
        /// Gives line-level rows for sale documents (restock 0) of the listed stores. Here the
        /// placeholders are {0} for the store list, {1} for the from date and {2} for the to date.
        /// </summary>
        public static string rpt_xuat_kho_ngay(string str_stock, DateTime fromdate, DateTime todate)
        {
            // DATEDIFF with d counts day boundaries crossed, so both tests compare calendar days
            // and both ends of the range are inclusive, whatever the time on date_reg. Every join
            // is LEFT, but the s.store_id test in WHERE drops rows whose store has no match. For
            // example, amount 3, total 50 and val_discount 20 give totals 150 and moneys 130.
            var qr = string.Format(@"select        e.exward_id,date_reg,order_num,recipient,
						                                                d.amount ,d.total,freeAmt,officeAmt,
						                                                (d.amount * d.total) as totals,--Thanh tien chua ciet khau
						                                                (d.amount * d.total) - val_discount as moneys,--thành tiền sau chiet khau
						                                                per_discount,val_discount,note_detail,--ghi chú					
						                                                c.*,pr.*,unit_name,msize,s.store_id stock_id,--Kho xuất bán hàng (bán lẻ)
						                                                store_code,store_name,
						                                                em.emp_id em_id -- Nhân viên lập phiếu bán hàng
						                                                ,emp_code,emp_name,grp_cus_code,grp_cus_name
				                                                from tbl_exward e
						                                                left join tbl_exward_detail d
							                                                on e.exward_id= d.exward_id				
				                                                left join tbl_product pr
						                                                on d.pro_id = pr.pro_id 
				                                                left join tbl_customers c
						                                                on e.cus_id = c.cus_id 
				                                                left join tbl_store s
						                                                on e.store_id = s.store_id
				                                                left join tbl_group_customer gpv
						                                                on gpv.grp_cus_id = c.grp_cus_id
				                                                left join tbl_mSize si
						                                                on pr.size_id = si.size_id
				                                                left join tbl_unit u
						                                                on pr.unit_id = u.unit_id
				                                                left join tbl_employee em
						                                                on e.emp_id = em.emp_id
				                                                where restock  = 0 -- ban hang
						                                                and datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
							                                                and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and s.store_id in ({0})", str_stock, fromdate, todate);
            return qr;
        }
        /// <summary>
        /// Same sale-line report as rpt_xuat_kho_ngay, but it returns columns under different
        /// aliases: amt, per_dis and val_dis instead of totals, per_discount and val_discount. A
        /// report bound to one of these methods cannot switch to the other without renaming its
        /// fields.
        /// </summary>
        public static string PLd_rpt_xuat_kho_ngay(string str_stock, DateTime fromdate, DateTime todate)
        {
            // The CTE filters detail lines with the same sale, date and store conditions, then
            // numbers them by detail_id. Joining on rn = 1 keeps one row for each detail_id, even
            // if the join produces it more than once. The outer query uses INNER joins to product,
            // size, unit, store and employee. A line is therefore dropped when any of these
            // lookups is missing, while customer and customer group stay optional.
            var qr = string.Format(@";WITH d0 AS
(
    SELECT
        i.*,
        ROW_NUMBER() OVER(PARTITION BY i.detail_id ORDER BY i.detail_id) AS rn
     FROM tbl_exward_detail i inner join tbl_exward e
			on i.exward_id = e.exward_id
	WHERE e.restock = 0
    AND DATEDIFF(d,'{1:yyyy-MM-dd}',e.date_reg) >= 0
    AND DATEDIFF(d,e.date_reg,'{2:yyyy-MM-dd}') >= 0
    AND e.store_id IN ({0})
)
SELECT 
    e.exward_id,
    e.date_reg,
    e.order_num,
    e.recipient,

    -- Detail CHUẨN 1 DÒNG, KHÔNG NHÂN ĐÔI
    d.amount,
    d.total,
    d.freeAmt,
    d.officeAmt,
    (d.amount * d.total) AS amt,
    (d.amount * d.total) - d.val_discount AS moneys,
    d.per_discount per_dis,
    d.val_discount val_dis,
    d.note_detail,

    pr.*,
    si.msize,
    u.unit_name,
    c.*,
    s.store_id AS stock_id,
    s.store_code,
    s.store_name,
    em.emp_id AS em_id,
    em.emp_code,
    em.emp_name,
    gpv.grp_cus_code,
    gpv.grp_cus_name

FROM tbl_exward e
INNER JOIN d0 d ON e.exward_id = d.exward_id AND d.rn = 1     -- chỉ lấy đúng 1 dòng thực
INNER JOIN tbl_product pr ON d.pro_id = pr.pro_id
INNER JOIN tbl_mSize si ON pr.size_id = si.size_id
INNER JOIN tbl_unit u ON pr.unit_id = u.unit_id
LEFT JOIN tbl_customers c ON e.cus_id = c.cus_id
LEFT JOIN tbl_group_customer gpv ON c.grp_cus_id = gpv.grp_cus_id
INNER JOIN tbl_store s ON e.store_id = s.store_id
INNER JOIN tbl_employee em ON e.emp_id = em.emp_id

WHERE 
    e.restock = 0
    AND DATEDIFF(d,'{1:yyyy-MM-dd}',e.date_reg) >= 0
    AND DATEDIFF(d,e.date_reg,'{2:yyyy-MM-dd}') >= 0
    AND s.store_id IN ({0}) ", str_stock, fromdate, todate);

            return qr;
        }

        /// <summary>
        /// Gives one row per sale document (restock 0) of the listed stores, with customer, store
        /// contact and group details. group_debt shows the first label when debtor is 0 and the
        /// second label for any other value, including NULL.
        /// </summary>
        public static string rpt_xuat_kho_vat_ngay(string str_stock, DateTime fromdate, DateTime todate)
        {
            // The inner join to detail leaves out documents that have no lines, and DISTINCT
            // removes the duplicates that several lines would create. Customer, store, group and
            // employee are left joins, so a document without a customer still appears with NULLs
            // in those columns.
            var qr = string.Format(@"select distinct
				                                                i.*,emp_code,emp_name,
				                                                cus_code,cus_name,code,c.addr cus_addr,c.email cus_email,c.phone cus_phone,c.cel_phone cus_tel,cus_region,
				                                                store_code,store_name,contact s_manager,s.addr s_addr,s.phone s_phone,cellhphone s_tel,s.fax s_fax,s.email s_email,
				                                                grp_cus_code,grp_cus_name,
				                                                case i.debtor when 0 then N'Thanh toán ngay' else N'Công nợ' end as group_debt
		                                                from  tbl_exward i inner join tbl_exward_detail d
				                                                on i.exward_id= d.exward_id			
		                                                left join tbl_customers c
			                                                on i.cus_id = c.cus_id 
		                                                left join tbl_store s
			                                                on i.store_id = s.store_id
		                                                left join tbl_group_customer g
			                                                on c.grp_cus_id = g.grp_cus_id
		                                                left join tbl_employee em
			                                                on i.emp_id = em.emp_id
	                                                   Where  i.store_id in ({0}) and   datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
							                                                and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and
								                                                 restock = 0 --phieu ban hang", str_stock, fromdate, todate);
            return qr;
        }

        /// <summary>
        /// Header-level rows for return documents (restock 1), with the same column list as
        /// rpt_xuat_kho_vat_ngay so that both can feed one layout.
        /// </summary>
        public static string rpt_khach_tra_theo_ngay(string str_stock, DateTime fromdate, DateTime todate)
        {
            // Unlike the sale version, every join here is INNER. A return whose customer has no
            // matching customer group, or whose employee or store row is missing, does not appear
            // in this report.
            var qr = string.Format(@"select distinct
				                                                i.*,emp_code,emp_name,
				                                                cus_code,cus_name,code,c.addr cus_addr,c.email cus_email,c.phone cus_phone,c.cel_phone cus_tel,cus_region,
				                                                store_code,store_name,contact s_manager,s.addr s_addr,s.phone s_phone,cellhphone s_tel,s.fax s_fax,s.email s_email,
				                                                grp_cus_code,grp_cus_name,
				                                                case i.debtor when 0 then N'Thanh toán ngay' else N'Công nợ' end as group_debt
		                                                from tbl_exward_detail d inner join tbl_exward i 
				                                                on i.exward_id= d.exward_id			
		                                                inner join tbl_customers c
			                                                on i.cus_id = c.cus_id 
		                                                inner join tbl_store s
			                                                on i.store_id = s.store_id
		                                                inner join tbl_group_customer g
			                                                on c.grp_cus_id = g.grp_cus_id
		                                                inner join tbl_employee em
			                                                on i.emp_id = em.emp_id
	                                                   Where  i.store_id in ({0}) and   datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
							                                                and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and
								                                                 restock = 1 --phieu tra ban hang", str_stock, fromdate, todate);
            return qr;
        }

        /// <summary>
        /// Line-level rows for return documents (restock 1), using the same column names as
        /// rpt_xuat_kho_ngay: totals, moneys, per_discount and val_discount.
        /// </summary>
        public static string rpt_khach_tra_theo_ngay_chitiet(string str_stock, DateTime fromdate, DateTime todate)
        {
            // All joins are INNER, so a return line is dropped if its product, size, unit,
            // customer, customer group, store or employee does not resolve. The date tests use
            // DATEDIFF on days, as in the sale report, so fromdate and todate are both included.
            var qr = string.Format(@"select        e.exward_id,date_reg,order_num,recipient,
						                                                d.amount ,d.total,freeAmt,officeAmt,
						                                                (d.amount * d.total) as totals,--Thanh tien chua ciet khau
						                                                (d.amount * d.total) - val_discount as moneys,--thành tiền sau chiet khau
						                                                per_discount,val_discount,note_detail,--ghi chú					
						                                                c.*,pr.*,unit_name,msize,s.store_id stock_id,--Kho xuất bán hàng (bán lẻ)
						                                                store_code,store_name,
						                                                em.emp_id em_id -- Nhân viên lập phiếu bán hàng
						                                                ,emp_code,emp_name,grp_cus_code,grp_cus_name
				                                                from tbl_exward e
						                                                inner join tbl_exward_detail d
							                                                on e.exward_id= d.exward_id				
				                                                inner join tbl_product pr
						                                                on d.pro_id = pr.pro_id 
				                                                inner join tbl_customers c
						                                                on e.cus_id = c.cus_id 
				                                                inner join tbl_store s
						                                                on e.store_id = s.store_id
				                                                inner join tbl_group_customer gpv
						                                                on gpv.grp_cus_id = c.grp_cus_id
				                                                inner join tbl_mSize si
						                                                on pr.size_id = si.size_id
				                                                inner join tbl_unit u
						                                                on pr.unit_id = u.unit_id
				                                                inner join tbl_employee em
						                                                on e.emp_id = em.emp_id
				                                                where restock  = 1 -- tra hang
						                                                and datediff(d,'{1:yyyy-MM-dd}',date_reg) >=0 
							                                                and datediff(d,date_reg,'{2:yyyy-MM-dd}') >=0 and s.store_id in ({0})", str_stock, fromdate, todate);
            return qr;
        }
    }
}
