using System;
using System.IO;
using MappingContext;
using Xunit;

namespace iSales.Tests
{
    public class ExcelContextTests
    {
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
            Assert.Equal("3500", table.Rows[2]["gia"]);
        }

        [Fact]
        public void Maps_chosen_columns_through_the_default_table()
        {
            var excel = new ExcelContext(Workbook);
            excel.OpenSheet("HangHoa");
            var map = excel.DefaultColumns(new System.Collections.Generic.Dictionary<uint, string> { { 1, "Tên" }, { 0, "Mã" } });
            map.Rows[0]["Selected"] = "0";
            map.Rows[1]["Selected"] = "1";

            var table = excel.GetTable(map);

            Assert.Equal("Mã", table.Columns[0].ColumnName);
            Assert.Equal("SP02", table.Rows[1][0]);
            Assert.Equal("Vở ô ly", table.Rows[1][1]);
        }
    }
}
