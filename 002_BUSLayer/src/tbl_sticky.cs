/*
 * Note record with an optional emp_id, two optional dates, title and note text, a note_id and a
 * Guid Id; tbl_taskNote has the same fields except title.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_sticky
{

    public Nullable<int> emp_id { get; set; }

    public Nullable<System.DateTime> date_reg { get; set; }

    public Nullable<System.DateTime> date_sys { get; set; }

    public string title { get; set; }

    public string note { get; set; }



    public Nullable<int> note_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
