/*
 * Holds a port_com string and four required ints (data_bit, stop_bit, baute_rate, party) that read
 * 0 until set, plus an optional sms_id and a Guid Id.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class tbl_sms
{

    public string port_com { get; set; }

    public int data_bit { get; set; }

    public int stop_bit { get; set; }

    public int baute_rate { get; set; }

    public int party { get; set; }



    public Nullable<int> sms_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
