using System;
using System.Data.SqlClient;

namespace BUSLayer
{
    /// <summary>
    /// Document numbering register (tbl_typeInvoid): one row per issued number, by kind (typeorder),
    /// year, month and store or customer code.
    /// </summary>
    public static class Invoice
    {
        private static string ConnectionString = "";

        public static void getConnection(string sqlConn)
        {
            ConnectionString = sqlConn;
        }

        /// <summary>
        /// The SQL text that lists the numbers of one kind registered in a month for a code. The callers
        /// run it through Database.SqlQuery with no parameters, so the values are written into the text;
        /// the code is quoted as a literal.
        /// </summary>
        public static string GetInvoice(int year, int month, int type, string code)
        {
            return string.Format("SELECT * FROM tbl_typeInvoid WHERE typeorder = {0} AND mYear = {1} AND MONTH(datereg) = {2} AND store_code = N'{3}'",
                type, year, month, (code ?? string.Empty).Replace("'", "''"));
        }

        public static void Insert_tbl_typeInvoid(string ordernum, DateTime date, int type, string emp_name, string store_code)
        {
            using (var conn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand("INSERT INTO tbl_typeInvoid (ordernum, datereg, typeorder, emp_name, store_code, mYear) VALUES (@ordernum, @datereg, @typeorder, @emp_name, @store_code, @mYear)", conn))
            {
                cmd.Parameters.AddWithValue("@ordernum", (object)ordernum ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@datereg", date);
                cmd.Parameters.AddWithValue("@typeorder", type);
                cmd.Parameters.AddWithValue("@emp_name", (object)emp_name ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@store_code", (object)store_code ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@mYear", date.Year);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
