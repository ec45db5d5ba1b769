/*
 * Has the same five nullable flags as tbl_ruleApply, but pairs them with an emp_id where that
 * class has grp_id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_ruledETAIL
{

    public Nullable<int> rule_id { get; set; }

    public Nullable<int> emp_id { get; set; }

    public Nullable<bool> C_add { get; set; }

    public Nullable<bool> C_delete { get; set; }

    public Nullable<bool> C_edit { get; set; }

    /// <summary>
    /// The @ prefix lets the C# keyword readonly serve as the property name.
    /// </summary>
    public Nullable<bool> @readonly { get; set; }

    public Nullable<bool> export { get; set; }



    public Nullable<int> detail_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
