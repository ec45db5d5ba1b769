/*
 * Holds phone and email strings, a required succeed flag that reads false until set, a reason
 * string, an optional quee_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_quere
{

    public int temp_id { get; set; }

    public string phone { get; set; }

    public string email { get; set; }

    public bool succeed { get; set; }

    public string reason { get; set; }

    public Nullable<int> quee_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
