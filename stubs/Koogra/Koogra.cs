// Stand-in for Net.SourceForge.Koogra, the Excel reader that no package registry serves.
// Only the members that MappingContext.ExcelContext calls; the workbook is read through ExcelDataReader.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace Net.SourceForge.Koogra
{
    public interface ICell { object Value { get; } }

    public interface IRow { ICell GetCell(uint index); }

    public interface IRows { IRow GetRow(uint index); }

    public interface IWorksheet
    {
        uint FirstRow { get; }
        uint LastRow { get; }
        uint FirstCol { get; }
        uint LastCol { get; }
        IRows Rows { get; }
    }

    public interface IWorksheets
    {
        int Count { get; }
        IEnumerable<string> EnumerateWorksheetNames();
        IWorksheet GetWorksheetByIndex(int index);
        IWorksheet GetWorksheetByName(string name);
    }

    public interface IWorkbook { IWorksheets Worksheets { get; } }

    public static class WorkbookFactory
    {
        public static IWorkbook GetExcel2007Reader(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var reader = ExcelReaderFactory.CreateOpenXmlReader(stream))
                return new Workbook(reader);
        }

        public static IWorkbook GetExcelBIFFReader(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
                return new Workbook(reader);
        }
    }

    class Cell : ICell
    {
        public object Value { get; set; }
    }

    class Row : IRow
    {
        public object[] Values;
        public ICell GetCell(uint index)
        {
            if (index >= Values.Length || Values[index] == null) return null;
            return new Cell { Value = Values[index] };
        }
    }

    class Worksheet : IWorksheet, IRows
    {
        public string Name;
        public List<Row> RowList = new List<Row>();
        public uint FirstRow { get { return 0; } }
        public uint LastRow { get { return (uint)(RowList.Count == 0 ? 0 : RowList.Count - 1); } }
        public uint FirstCol { get { return 0; } }
        public uint LastCol
        {
            get
            {
                int width = RowList.Count == 0 ? 0 : RowList.Max(r => r.Values.Length);
                return (uint)(width == 0 ? 0 : width - 1);
            }
        }
        public IRows Rows { get { return this; } }
        public IRow GetRow(uint index) { return index < RowList.Count ? RowList[(int)index] : null; }
    }

    class Workbook : IWorkbook, IWorksheets
    {
        readonly List<Worksheet> sheets = new List<Worksheet>();

        public Workbook(IExcelDataReader reader)
        {
            do
            {
                var sheet = new Worksheet { Name = reader.Name };
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                    sheet.RowList.Add(new Row { Values = values });
                }
                sheets.Add(sheet);
            } while (reader.NextResult());
        }

        public IWorksheets Worksheets { get { return this; } }
        public int Count { get { return sheets.Count; } }
        public IEnumerable<string> EnumerateWorksheetNames() { return sheets.Select(s => s.Name); }
        public IWorksheet GetWorksheetByIndex(int index) { return sheets[index]; }
        public IWorksheet GetWorksheetByName(string name) { return sheets.FirstOrDefault(s => s.Name == name); }
    }
}
