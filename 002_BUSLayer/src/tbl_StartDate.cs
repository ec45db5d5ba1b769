/*
 * Holds a single optional start_date, which is null when unset, and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_StartDate
{

    public Nullable<System.DateTime> start_date { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
