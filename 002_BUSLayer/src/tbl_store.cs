/*
 * Holds one store's code and name, contact, address, phone, fax and email strings, a per_dis
 * decimal, a pri_stock flag, an optional store_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_store
{

    public string store_code { get; set; }

    public string store_name { get; set; }

    public Nullable<decimal> per_dis { get; set; }

    public string contact { get; set; }

    public string addr { get; set; }

    public string phone { get; set; }

    public string cellhphone { get; set; }

    public string fax { get; set; }

    public string email { get; set; }

    public string note { get; set; }

    /// <summary>
    /// As a Nullable bool, pri_stock can be null, which is distinct from false.
    /// </summary>
    public Nullable<bool> pri_stock { get; set; }



    public Nullable<int> store_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
