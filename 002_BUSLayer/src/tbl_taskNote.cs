/*
 * Holds an optional emp_id, date_reg and date_sys, a note string, an optional note_id and a Guid
 * Id, and carries no logic.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_taskNote
{

    public Nullable<int> emp_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public Nullable<System.DateTime> date_sys { get; set; }

    public string note { get; set; }



    public Nullable<int> note_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
