/*
 * Defines in code a typed data set with one table of six columns. The table's constructor fixes
 * the column order, and Addtbl_defRow fills a row by position in that order. The three overrides
 * let DataTable create tbl_defRow objects, so rows from NewRow, Clone or Copy can be cast to the
 * typed row.
 */
using System;
using System.Data;

namespace BUSLayer
{
    /// <summary>
    /// Typed data set of the local defaults file (DRASALIADefault): one table tbl_def.
    /// </summary>
    public class drasalia_default : DataSet
    {
        public tbl_defDataTable tbl_def { get; private set; }

        public drasalia_default()
        {
            DataSetName = "drasalia_default";
            tbl_def = new tbl_defDataTable();
            Tables.Add(tbl_def);
        }

        public class tbl_defDataTable : TypedTableBase<tbl_defRow>
        {
            public tbl_defDataTable()
            {
                TableName = "tbl_def";
                // This is the order of ItemArray in Addtbl_defRow; moving a column here shifts
                // every value added there.
                Columns.Add("emp_id", typeof(int));
                Columns.Add("store_1", typeof(int));
                Columns.Add("store_2", typeof(int));
                Columns.Add("printer", typeof(string));
                Columns.Add("vat_1", typeof(int));
                Columns.Add("vat_2", typeof(int));
            }

            public tbl_defRow Addtbl_defRow(int emp_id, int store_1, int store_2, string printer, int vat_1, int vat_2)
            {
                // NewRow goes through NewRowFromBuilder below, which is why this cast holds.
                var row = (tbl_defRow)NewRow();
                row.ItemArray = new object[] { emp_id, store_1, store_2, printer, vat_1, vat_2 };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new tbl_defDataTable(); }
            protected override Type GetRowType() { return typeof(tbl_defRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tbl_defRow(builder); }
        }

        public class tbl_defRow : DataRow
        {
            internal tbl_defRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int emp_id { get { return (int)this["emp_id"]; } set { this["emp_id"] = value; } }
            public int store_1 { get { return (int)this["store_1"]; } set { this["store_1"] = value; } }
            public int store_2 { get { return (int)this["store_2"]; } set { this["store_2"] = value; } }
            public string printer { get { return (string)this["printer"]; } set { this["printer"] = value; } }
            public int vat_1 { get { return (int)this["vat_1"]; } set { this["vat_1"] = value; } }
            public int vat_2 { get { return (int)this["vat_2"]; } set { this["vat_2"] = value; } }
        }
    }
}
