/*
 * Holds one package record with no logic: an int pack_id, an optional date_reg, emp_id and UnPack
 * flag, and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_SetPackage
{

    public int pack_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public Nullable<int> emp_id { get; set; }

    public Nullable<bool> UnPack { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
