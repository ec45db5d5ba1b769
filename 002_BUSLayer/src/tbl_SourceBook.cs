/*
 * Holds a code and a name string, an optional sourID and a Guid Id, with no behavior of its own.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_SourceBook
{

    public string sourCode { get; set; }

    public string sourName { get; set; }



    public Nullable<int> sourID { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
