/*
 * Holds an ordernum string with its datereg, a nullable int typeorder, emp_name and store_code
 * strings, an optional mYear and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_typeInvoid
{

    public string ordernum { get; set; }

    public Nullable<System.DateTime> datereg { get; set; }

    public Nullable<int> typeorder { get; set; }

    public string emp_name { get; set; }

    public string store_code { get; set; }

    public Nullable<int> mYear { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
