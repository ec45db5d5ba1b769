/*
 * Links an optional grp_id and rule_id to five permission flags, plus detai_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    public class tbl_ruleApply
{

    public Nullable<int> grp_id { get; set; }

    public Nullable<int> rule_id { get; set; }

    /// <summary>
    /// Each flag is a Nullable bool, so null is a third state apart from true and false.
    /// </summary>
    public Nullable<bool> C_add { get; set; }

    public Nullable<bool> C_delete { get; set; }

    public Nullable<bool> C_edit { get; set; }

    public Nullable<bool> @readonly { get; set; }

    public Nullable<bool> export { get; set; }

    public Nullable<int> detai_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
