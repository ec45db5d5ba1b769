/*
 * Holds unit_code and unit_name strings, an optional unit_id and a Guid Id, with no behavior.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_unit
{

    public string unit_code { get; set; }

    public string unit_name { get; set; }



    public Nullable<int> unit_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
