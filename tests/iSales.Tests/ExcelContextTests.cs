/*
 * Reads an Excel workbook through ExcelContext. The tests check that the first sheet row becomes
 * the column names, that DefaultColumns builds a map whose Selected column picks the sheet column
 * for each output column, and that column numbers still line up when a sheet's used cells do not
 * start in column A. For the last case, a hand-made worksheet replaces the one read from the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MappingContext;
using Net.SourceForge.Koogra;
using Xunit;

namespace iSales.Tests
{
    public class ExcelContextTests
    {
        /// <summary>
        /// Resolved from the test assembly's folder, so the path does not depend on the current
        /// directory, which other tests change.
        /// </summary>
        static string Workbook => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "hanghoa.xlsx");

        [Fact]
        public void Reads_the_sheet_with_the_first_row_as_headers()
        {
            var excel = new ExcelContext(Workbook);
            Assert.Equal("HangHoa", excel.Sheets[0]);
            excel.OpenSheet(0);

            var table = excel.GetTable();

            Assert.Equal(new[] { "ma_hh", "ten_hh", "gia" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("Sách Toán 1", table.Rows[0]["ten_hh"]);
            // Cell values come back as strings, including numbers.
            Assert.Equal("3500", table.Rows[2]["gia"]);
        }

        [Fact]
        public void Maps_chosen_columns_through_the_default_table()
        {
            var excel = new ExcelContext(Workbook);
            excel.OpenSheet("HangHoa");
            // The map rows come out ordered by key, so "Mã" (key 0) is row 0 even though it was
            // added second. Selected holds a sheet column number as text.
            var map = excel.DefaultColumns(new System.Collections.Generic.Dictionary<uint, string> { { 1, "Tên" }, { 0, "Mã" } });
            map.Rows[0]["Selected"] = "0";
            map.Rows[1]["Selected"] = "1";

            var table = excel.GetTable(map);

            Assert.Equal("Mã", table.Columns[0].ColumnName);
            Assert.Equal("SP02", table.Rows[1][0]);
            Assert.Equal("Vở ô ly", table.Rows[1][1]);
        }

        // A sheet whose used cells start in column B, as Koogra gives it: FirstCol 1.
        sealed class SheetFromB : IWorksheet, IRows
        {
            /// <summary>
            /// Column A is null because FirstCol is 1. GetCell is indexed by absolute column
            /// number, not by position from FirstCol.
            /// </summary>
            static readonly string[][] Cells = { new[] { null, "ma_hh", "ten_hh" }, new[] { null, "SP01", "Bút bi" } };
            public uint FirstRow => 0; public uint LastRow => 1; public uint FirstCol => 1; public uint LastCol => 2;
            public IRows Rows => this;
            public IRow GetRow(uint index) => new Line { Cells = Cells[index] };
            /// <summary>
            /// One class serves as both row and cell: a row's GetCell returns a new instance
            /// holding just that cell's value.
            /// </summary>
            sealed class Line : IRow, ICell { public string[] Cells; public object Value { get; set; } public ICell GetCell(uint index) => new Line { Value = Cells[index] }; }
        }

        [Fact]
        public void Reads_and_maps_a_sheet_whose_first_column_is_not_A()
        {
            var excel = new ExcelContext(Workbook);
            // Swaps in the fake sheet through the private IWorksheet1 property after the real
            // workbook was opened.
            typeof(ExcelContext).GetProperty("IWorksheet1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(excel, new SheetFromB());
            var heads = excel.GetHeaders();
            var map = excel.DefaultColumns(new Dictionary<uint, string> { { 0, "Tên" }, { 1, "Mã" } });
            // Header row 0 is ma_hh in column B. Crossing the ColNum values sends ten_hh to the
            // first output column and ma_hh to the second.
            map.Rows[0]["Selected"] = heads.Rows[1]["ColNum"].ToString();
            map.Rows[1]["Selected"] = heads.Rows[0]["ColNum"].ToString();

            var table = excel.GetTable(map);

            Assert.Equal(new object[] { "Bút bi", "SP01" }, table.Rows[0].ItemArray);
        }
    }
}
