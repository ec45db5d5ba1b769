/*
 * Defines in code a typed data set with two tables: a use period with four typed columns and a
 * customer table of nine string columns. Each table class fixes its column order in its
 * constructor and adds rows by position in that order. Each also overrides the three DataTable
 * hooks, so the rows it creates are its own typed row class.
 */
using System;
using System.Data;

namespace BUSLayer
{
    /// <summary>
    /// Typed data set of the licence files: the use period (tbl_f_use) and the customer details (khach_hang).
    /// </summary>
    public class drasalia_lic : DataSet
    {
        public tbl_f_useDataTable tbl_f_use { get; private set; }
        public khach_hangDataTable khach_hang { get; private set; }

        public drasalia_lic()
        {
            DataSetName = "drasalia_lic";
            tbl_f_use = new tbl_f_useDataTable();
            khach_hang = new khach_hangDataTable();
            // Both tables are in Tables, so reading or writing the set as XML covers both.
            Tables.Add(tbl_f_use);
            Tables.Add(khach_hang);
        }

        public class tbl_f_useDataTable : TypedTableBase<tbl_f_useRow>
        {
            public tbl_f_useDataTable()
            {
                TableName = "tbl_f_use";
                // Addtbl_f_useRow places its arguments by this order.
                Columns.Add("status_use", typeof(bool));
                Columns.Add("install", typeof(DateTime));
                Columns.Add("uninstall", typeof(DateTime));
                Columns.Add("serial", typeof(string));
            }

            public tbl_f_useRow Addtbl_f_useRow(bool status_use, DateTime install, DateTime uninstall, string serial)
            {
                var row = (tbl_f_useRow)NewRow();
                row.ItemArray = new object[] { status_use, install, uninstall, serial };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new tbl_f_useDataTable(); }
            protected override Type GetRowType() { return typeof(tbl_f_useRow); }
            /// <summary>
            /// NewRow calls this, so rows created through this table, including those from
            /// Addtbl_f_useRow, are tbl_f_useRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tbl_f_useRow(builder); }
        }

        public class tbl_f_useRow : DataRow
        {
            internal tbl_f_useRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// These are direct casts: a DBNull in any of these columns throws InvalidCastException
            /// on read.
            /// </summary>
            public bool status_use { get { return (bool)this["status_use"]; } set { this["status_use"] = value; } }
            public DateTime install { get { return (DateTime)this["install"]; } set { this["install"] = value; } }
            public DateTime uninstall { get { return (DateTime)this["uninstall"]; } set { this["uninstall"] = value; } }
            public string serial { get { return (string)this["serial"]; } set { this["serial"] = value; } }
        }

        public class khach_hangDataTable : TypedTableBase<khach_hangRow>
        {
            /// <summary>
            /// The array order sets the column order and must match the order in which
            /// Addkhach_hangRow writes its arguments into ItemArray.
            /// </summary>
            static readonly string[] names = { "Company", "Code", "Addr", "Phone", "celfone", "Email", "Fax", "Website", "contac" };

            public khach_hangDataTable()
            {
                TableName = "khach_hang";
                foreach (var name in names) Columns.Add(name, typeof(string));
            }

            public khach_hangRow Addkhach_hangRow(string Company, string Code, string Addr, string Phone, string celfone,
                string Email, string Fax, string Website, string contac)
            {
                var row = (khach_hangRow)NewRow();
                row.ItemArray = new object[] { Company, Code, Addr, Phone, celfone, Email, Fax, Website, contac };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new khach_hangDataTable(); }
            protected override Type GetRowType() { return typeof(khach_hangRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new khach_hangRow(builder); }
        }

        public class khach_hangRow : DataRow
        {
            /// <summary>
            /// The row adds no typed accessors, so its values are read through the indexer by
            /// column name, such as row["Company"].
            /// </summary>
            internal khach_hangRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
