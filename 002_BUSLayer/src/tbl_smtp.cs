/*
 * Holds smtp, email and pwd strings, a required ssl flag and int port and sleep values that start
 * at false and 0, an optional sid_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_smtp
{

    public string smtp { get; set; }

    public string email { get; set; }

    public string pwd { get; set; }

    public bool ssl { get; set; }

    public int port { get; set; }

    public int sleep { get; set; }



    public Nullable<int> sid_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
