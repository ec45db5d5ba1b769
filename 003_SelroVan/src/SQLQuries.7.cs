/*
 * Builds the T-SQL that prints one sale export slip. It returns every detail line of the given
 * exward_id together with its product, customer, customer group, store, size, unit and employee
 * data, plus the line total before and after discount.
 */
using System;
using System.Linq;

namespace SelroVan {
    public partial class SQLQuries {
        /// <summary>
        /// Every join is inner, so a line is left out if its product has no size or unit row, or if
        /// its slip has no matching customer, group, store or employee.
        /// </summary>
        public static string rpt_xuatkho_phieu(string exward_id) {
            // The id goes inside a quoted literal with each single quote doubled, so an apostrophe
            // in the id stays part of the one literal. A null id becomes an empty literal. Rows
            // are sorted by unit_quanty.
            string rs = @"select 
						            e.exward_id,date_reg,order_num,recipient,
						            d.amount ,d.total,freeAmt,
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
				            where restock  = 0 -- ban hang
						            and e.exward_id='" + (exward_id ?? "").Replace("'", "''") + @"' Order By unit_quanty";
            return rs;
        }
    }
}
