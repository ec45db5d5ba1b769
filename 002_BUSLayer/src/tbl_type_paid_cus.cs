/*
 * Holds code, name and note strings with an optional int type_paid and a Guid Id, in the same
 * shape as tbl_type_paid_prov.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_type_paid_cus
{

    public string type_code { get; set; }

    public string type_name { get; set; }

    public string note { get; set; }



    public Nullable<int> type_paid { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
