/*
 * Line record carrying a cost_id as tbl_sale_cost does, with pro_id, quanty and amount, a
 * store_id, a note_detail string and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_sale_cost_detail
{

    public Nullable<int> cost_id { get; set; }

    public Nullable<int> pro_id { get; set; }

    public Nullable<decimal> quanty { get; set; }

    public Nullable<decimal> amount { get; set; }

    public Nullable<int> store_id { get; set; }

    public string note_detail { get; set; }



    public Nullable<int> detail_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
