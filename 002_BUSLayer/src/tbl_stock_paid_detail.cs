/*
 * Payment record with from_store_id and to_store_id, along with amount, paid and curr_debt
 * decimals, text fields and a Guid Id. It matches tbl_prov_stock_paid_detail field for field,
 * except that the two store ids, exward_id and pare_id take the place of store_id, inward_id and
 * prov_id. As in that class, curr_debt is stored on its own and is not derived from amount and
 * paid here.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_stock_paid_detail
{

    public Nullable<int> paid_id { get; set; }

    public Nullable<int> from_store_id { get; set; }

    public Nullable<int> to_store_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public Nullable<int> exward_id { get; set; }

    public Nullable<int> pare_id { get; set; }

    public Nullable<decimal> amount { get; set; }

    public Nullable<decimal> paid { get; set; }

    public Nullable<decimal> curr_debt { get; set; }

    public string note { get; set; }

    public Nullable<int> type_debt { get; set; }

    public string order_num { get; set; }

    public Nullable<System.DateTime> date_sys { get; set; }

    public string recipient { get; set; }

    public string person_paid { get; set; }

    public string debt_number { get; set; }

    public Nullable<int> emp_id { get; set; }



    public Nullable<int> detail_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
