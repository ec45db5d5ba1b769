/*
 * Flat record tied to a tel_num string, with customer, product, amount and staff name fields,
 * several optional time stamps, an int tel_status and a Guid Id. It carries no logic.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    public class tbl_TelSalesData
{

    public Nullable<int> order_id { get; set; }

    public string tel_num { get; set; }

    public Nullable<System.DateTime> time_sys { get; set; }

    public Nullable<System.DateTime> time_rec { get; set; }

    public Nullable<int> line { get; set; }

    public string cus_name { get; set; }

    public string addr { get; set; }

    public string pro_name { get; set; }

    public string bought { get; set; }

    /// <summary>
    /// This is a Nullable decimal, so a missing amount stays null rather than reading as 0.
    /// </summary>
    public Nullable<decimal> amount { get; set; }

    public string emp_name { get; set; }

    public string emp_ship { get; set; }

    public Nullable<System.DateTime> time_ship { get; set; }

    public Nullable<System.DateTime> time_paid { get; set; }

    public Nullable<int> tel_status { get; set; }



    public Nullable<int> tel_id { get; set; }

    public System.Guid Id
    {

    get;

    set;

    }

}

}
