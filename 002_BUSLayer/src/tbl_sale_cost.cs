/*
 * Header record with a required int cost_id, an optional date_reg, a cost_number string and a Guid
 * Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_sale_cost
{

    public int cost_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public string cost_number { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
