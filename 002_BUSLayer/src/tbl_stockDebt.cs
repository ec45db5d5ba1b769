/*
 * Records an optional amount_f between from_store_id and to_store_id, with a date_sys time stamp,
 * an optional debt_id and a Guid Id; it has no logic.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_stockDebt
{

    public Nullable<int> from_store_id { get; set; }

    public Nullable<int> to_store_id { get; set; }

    public Nullable<System.DateTime> date_sys { get; set; }

    public Nullable<decimal> amount_f { get; set; }

    public Nullable<int> debt_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
