/*
 * Holds the two tables of the store dispatch slip, lines and header, built in code with fixed
 * column names and types. The constructor creates both tables and adds them to the set. Rows go in
 * through each table's typed Add method, which passes its parameters to Rows.Add by position, so
 * parameter order must match the column order declared in that table's constructor.
 */
using System;
using System.Data;

namespace iSales.Model.Qdata
{
    /// <summary>
    /// Typed data set of the store dispatch slip report: the lines (xuat_cua_hang) and the slip header (phieu_xuat_ch).
    /// </summary>
    public class ds_store : DataSet
    {
        public xuat_cua_hangDataTable xuat_cua_hang { get; private set; }
        public phieu_xuat_chDataTable phieu_xuat_ch { get; private set; }

        public ds_store()
        {
            DataSetName = "ds_store";
            xuat_cua_hang = new xuat_cua_hangDataTable();
            phieu_xuat_ch = new phieu_xuat_chDataTable();
            // Both tables are added under their own names, xuat_cua_hang and phieu_xuat_ch, and
            // can be reached by those names through Tables.
            Tables.Add(xuat_cua_hang);
            Tables.Add(phieu_xuat_ch);
        }

        public class xuat_cua_hangDataTable : DataTable
        {
            public xuat_cua_hangDataTable() : base("xuat_cua_hang")
            {
                // Columns are created in this order, and Addxuat_cua_hangRow relies on it.
                Columns.Add("chward_id", typeof(int));
                Columns.Add("pro_code", typeof(string));
                Columns.Add("pro_name", typeof(string));
                Columns.Add("barcode", typeof(string));
                Columns.Add("mSize", typeof(string));
                Columns.Add("quanty", typeof(decimal));
                Columns.Add("amount", typeof(decimal));
                Columns.Add("moneys", typeof(decimal));
                Columns.Add("val_dis", typeof(decimal));
            }

            public DataRow Addxuat_cua_hangRow(int chward_id, string pro_code, string pro_name, string barcode, string mSize, decimal quanty, decimal amount, decimal moneys, decimal val_dis)
            {
                // Values go to columns by position: the fourth argument, barcode, fills the fourth
                // column, and a quanty of 2 lands in the decimal quanty column.
                return Rows.Add(chward_id, pro_code, pro_name, barcode, mSize, quanty, amount, moneys, val_dis);
            }
        }

        public class phieu_xuat_chDataTable : DataTable
        {
            public phieu_xuat_chDataTable() : base("phieu_xuat_ch")
            {
                Columns.Add("order_num", typeof(string));
                Columns.Add("date_reg", typeof(DateTime));
                Columns.Add("per_delivery", typeof(string));
                Columns.Add("recipient", typeof(string));
                Columns.Add("kho_giao", typeof(string));
                Columns.Add("kho_nhan", typeof(string));
                Columns.Add("cong_no", typeof(decimal));
                Columns.Add("moneys", typeof(decimal));
            }

            /// <summary>
            /// The same positional rule applies to the header: order_num goes first and moneys
            /// last.
            /// </summary>
            public DataRow Addphieu_xuat_chRow(string order_num, DateTime date_reg, string per_delivery, string recipient, string kho_giao, string kho_nhan, decimal cong_no, decimal moneys)
            {
                return Rows.Add(order_num, date_reg, per_delivery, recipient, kho_giao, kho_nhan, cong_no, moneys);
            }
        }
    }
}
