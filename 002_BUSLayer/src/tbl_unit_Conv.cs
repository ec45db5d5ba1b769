/*
 * Relates an optional unit_id to unit_pare for a pro_id, with quanty and per_discount decimals,
 * plus ID_Conv and a Guid Id; it performs no conversion itself.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_unit_Conv
{

    public Nullable<int> unit_id { get; set; }

    public Nullable<int> unit_pare { get; set; }

    public Nullable<decimal> quanty { get; set; }

    public Nullable<decimal> per_discount { get; set; }

    public Nullable<int> pro_id { get; set; }



    public Nullable<int> ID_Conv { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
