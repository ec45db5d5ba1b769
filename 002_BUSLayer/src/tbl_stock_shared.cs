/*
 * Pairs an optional store_id with an optional emp_id, plus a share_id and a Guid Id, with no
 * behavior.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_stock_shared
{

    public Nullable<int> store_id { get; set; }

    public Nullable<int> emp_id { get; set; }



    public Nullable<int> share_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
