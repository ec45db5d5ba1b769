/*
 * Builds report SQL text without running it: each method fills a query template from the project
 * resources with string.Format and returns the text for a caller to execute. Arguments fill
 * placeholders by position, so their order must match the template's {0}, {1}, {2}. Where-clause
 * strings are inserted verbatim, and how dates appear depends on the template's format specifiers.
 */
using System;
using BUSLayer;

namespace BUSLayer
{
    public class catsa_queries
    {
        public static string rpt_getStockShared(bool FullAccess, int emp_id)
        {

            // The template receives the access flag as 1 or 0 instead of True or False.
            int FULL = FullAccess ? 1 : 0;


            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_getStockShared, FULL, emp_id);

            return sqlCommand;
        }

        public static string rpt_hanghoaThemDK(int store_id)
        {
            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_hanghoaThemDK, store_id);

            return sqlCommand;
        }

        public static string rpt_xacNhanhang(DateTime FromDate, DateTime ToDate, string whereSyntax)
        {
            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_xacnhanhang_v2, FromDate, ToDate, whereSyntax);

            return sqlCommand;
        }

        public static string rpt_tke_doanhthu_diemTL_KH(DateTime FromDate, DateTime ToDate)
        {
            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_TKE_DoanhThu_DiemTL_KH, FromDate, ToDate);

            return sqlCommand;
        }

        public static string rpt_nxt_ngay_wheresyntax(DateTime fromDate, DateTime toDate, string whereSyntax)
        {
            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_NXT_NGAY, fromDate, toDate, whereSyntax);

            return sqlCommand;

        }

        public static string rpt_tke_KiemKe(DateTime FromDate, DateTime ToDate, string WhereSyntax)
        {
            string sqlCommand = string.Format(iSales.Properties.Resources.rpt_TKE_KiemKe, FromDate, ToDate, WhereSyntax);

            return sqlCommand;
        }

    }
}
