/*
 * Holds a rule's int id, its code and name, an optional G_ID and a Guid Id, with no behavior.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_rule
{

    public int rule_id { get; set; }

    public string rule_code { get; set; }

    public string rule_name { get; set; }

    public Nullable<int> G_ID { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
