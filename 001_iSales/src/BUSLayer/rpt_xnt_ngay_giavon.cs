/*
 * Declares a plain data class made only of auto-properties: strings for product, unit, group and
 * store names and codes, and decimals in pairs such as slg_n and ttien_n. There is no logic, so
 * values are only set and read by code that uses the class.
 */
namespace BUSLayer
{
    public class rpt_xnt_ngay_giavon
    {
        public string pro_name { get; set; }
        public string pro_code { get; set; }
        public string unit_name { get; set; }
        /// <summary>
        /// Unset decimals read as 0 and unset strings as null.
        /// </summary>
        public decimal slg_n { get; set; }
        public decimal ttien_n { get; set; }
        public decimal slg_n_tra { get; set; }
        public decimal ttien_n_tra { get; set; }

        public decimal slg_x { get; set; }
        public decimal ttien_x { get; set; }
        public decimal slg_x_tra { get; set; }
        public decimal ttien_x_tra { get; set; }

        public decimal slg_nc { get; set; }
        public decimal ttien_nc { get; set; }
        public decimal slg_xc { get; set; }
        public decimal ttien_xc { get; set; }
        public decimal slgton { get; set; }
        public decimal ttien_dk { get; set; }
        public string grp_pro_name { get; set; }
        
        public string store_name { get; set; }
        public string store_code { get; set; }

        public string grp_pro_code { get; set; }

        public decimal slg_tc { get; set; }
        public decimal giavon { get; set; }
        public decimal ttien_c { get; set; }
    }
}
