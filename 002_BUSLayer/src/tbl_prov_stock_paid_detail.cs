/*
 * Payment record that links optional store, inward and prov ids to amount, paid and curr_debt
 * decimals, along with text fields for names and numbers and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_prov_stock_paid_detail
{

    public Nullable<int> paid_id { get; set; }

    public Nullable<int> store_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public Nullable<int> inward_id { get; set; }

    public Nullable<int> prov_id { get; set; }

    public Nullable<decimal> amount { get; set; }

    public Nullable<decimal> paid { get; set; }

    /// <summary>
    /// Nothing in this class ties curr_debt to amount and paid, so whatever writes the record must
    /// set all three.
    /// </summary>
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
