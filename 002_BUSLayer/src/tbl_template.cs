/*
 * Holds a required int eve_id, tmp_name and content strings, an optional temp_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_template
{

    public int eve_id { get; set; }

    public string tmp_name { get; set; }

    public string content { get; set; }



    public Nullable<int> temp_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
