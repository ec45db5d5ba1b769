using System;
using System.Collections.Generic;
using System.Linq;
using Net.SourceForge.Koogra;
using System.Data;
using System.IO;

namespace MappingContext
{
    /// <summary>
    /// Wraps one workbook and one current sheet. OpenSheet must run before any member that reads
    /// the sheet, or they dereference a null worksheet.
    /// </summary>
    public class ExcelContext
    {
        #region private properties
        /// <summary>
        /// Gets or sets the excel file.
        /// </summary>
        /// <value>The excel file.</value>
        private string ExcelFile { get; set; }
        /// <summary>
        /// Gets or sets the i worksheet1.  شیی صفحه جاری اکسل
        /// </summary>
        /// <value>The i worksheet1.</value>
        private IWorksheet IWorksheet1 { get; set; }
        /// <summary>
        /// Gets or sets the i workbook1.  شیی ورکبوک اصلی اکسل
        /// </summary>
        /// <value>The i workbook1.</value>
        private IWorkbook IWorkbook1 { get; set; }
        #endregion

     #region public properties
        /// <summary>
        /// بازگشت تعداد صفحات اکسل باز شده
        /// Gets the sheet count.
        /// </summary>
        /// <value>The sheet count.</value>
        public int SheetCount
        {
            get { return IWorkbook1.Worksheets.Count; }

        }
         /// <summary>
         /// Gets the first col.  اولین ستون صفحه جاری
         /// </summary>
         /// <value>The first col.</value>
        public uint FirstCol
        {
            get
            {
                return IWorksheet1.FirstCol;
            }
        }
        /// <summary>
        /// Gets the last col.  آخرین ستون صفحه جاری
        /// </summary>
        /// <value>The last col.</value>
        public uint LastCol
        {
            get
            {
                return IWorksheet1.LastCol;
            }
        }
        /// <summary>
        /// Gets the first row.  اولین ردیف
        /// </summary>
        /// <value>The first row.</value>
        public uint FirstRow
        {
            get
            {
                return IWorksheet1.FirstRow;
            }
        }
        /// <summary>
        /// Gets the last row.آخرین ردیف
        /// </summary>
        /// <value>The last row.</value>
        public uint LastRow
        {
            get
            {
                return IWorksheet1.LastRow;
            }
        }
        /// <summary>
        /// Gets the sheets. دریافت صفحات فایل
        /// </summary>
        /// <value>The sheets.</value>
        public Dictionary<int, string> Sheets
        {
            get
            {
                return _getSheets();
            }
        }
        #endregion
        /// <summary>
        /// _gets the sheets.دریافت صفحات فایل 
        /// </summary>
        /// <returns>Dictionary{System.Int32, System.String}.</returns>
        private Dictionary<int, string> _getSheets()
        {
            // The extension is read again from the stored file name, so this branch always matches
            // the reader chosen in the constructor.
            FileInfo Inf = new FileInfo(ExcelFile);
            Dictionary<int, string> Sheetss = new Dictionary<int, string>();
            // Only .xlsx files get real sheet names. Any other extension gets positional labels,
            // e.g. three sheets give "Sheet(1)", "Sheet(2)", "Sheet(3)".
            if (!(Inf.Extension.ToLower() == ".xlsx"))
            {
                for (int i = 0; i < IWorkbook1.Worksheets.Count; i++)
                {
                    Sheetss.Add(i, "Sheet" + "(" + (i + 1) + ")");
                }
            }
            else
            {
                string[] Temp = IWorkbook1.Worksheets.EnumerateWorksheetNames().ToArray();
                for (int i = 0; i < IWorkbook1.Worksheets.Count; i++)
                {
                    Sheetss.Add(i, Temp[i]);
                }
            }
            return Sheetss;
        }

        /// <summary>
        /// Gets the table.  تبدیل شیت اکسل به تیبل
        /// </summary>
        /// <returns>DataTable.</returns>
        public DataTable GetTable()
        {
            DataTable Tbl = new DataTable();
            // Row 0 is taken as the header row. Its cell text becomes the column names, so
            // duplicate or empty header text makes Columns.Add throw.
            IRow Row = IWorksheet1.Rows.GetRow(0);
            for (uint i = IWorksheet1.FirstCol; i <= IWorksheet1.LastCol; i++)
            {
                Tbl.Columns.Add(Row.GetCell(i).Value.ToString(), typeof(string));
            }

            // Data starts at row 1 whatever FirstRow reports, because row 0 was consumed as
            // headers.
            for (uint i = 1; i <= IWorksheet1.LastRow; i++)
            {
                IRow Row2 = IWorksheet1.Rows.GetRow(i);
                DataRow Dr = Tbl.NewRow();
                for (uint j = IWorksheet1.FirstCol; j <= IWorksheet1.LastCol; j++)
                {
                    try
                    {
                        // Table column j - FirstCol holds sheet column j. A missing row or cell
                        // throws here and is stored as an empty string.
                        Dr[(int)(j - IWorksheet1.FirstCol)] = Row2.GetCell(j).Value.ToString();
                    }
                    catch
                    {
                        Dr[(int)(j - IWorksheet1.FirstCol)] = "";
                    }
                }
                Tbl.Rows.Add(Dr);

            }
            return Tbl;
        }
        /// <summary>
        /// Gets the table.  تبدیل یک فایل اکسل به تیبل بر اساس تعریف پیش فرض که بصورت تیبل تعریف شده
        /// </summary>
        /// <param name="SelectDefault">The select default.</param>
        /// <returns>DataTable.</returns>
        public DataTable GetTable(DataTable SelectDefault)
        {
            DataTable Tbl2 = new DataTable();
            //0:SelectNum,1:SelectDisplay
            int i;
            for (i = 0; i < SelectDefault.Rows.Count; i++)
            {
                // Column 1 of each SelectDefault row supplies the output column name, and row
                // order fixes the column positions.
                Tbl2.Columns.Add(SelectDefault.Rows[i][1].ToString(), typeof(string));
            }
            DataTable Tbl1 = GetTable();
            for (i = 0; i < Tbl1.Rows.Count; i++)
            {
                DataRow DPer = Tbl1.Rows[i];
                DataRow DSeecd = Tbl2.NewRow();
                { 
                    for (int j = 0; j < SelectDefault.Rows.Count; j++)
                    {
                        DataRow SelDefaultQ = SelectDefault.Rows[j];
                        //0:Col_Num,1:Col_Display
                        if (SelDefaultQ[2].ToString() != "")
                        {
                            // Column 0 is the target column index and column 2 the source index in
                            // the GetTable() result. For example, a row (1, "Name", "3") copies
                            // source column 3 into target column 1.
                            DSeecd[Convert.ToInt32(SelDefaultQ[0].ToString())] = DPer[Convert.ToInt32(SelDefaultQ[2].ToString())].ToString();
                        }
                    }
                    Tbl2.Rows.Add(DSeecd);
                }
            }
            return Tbl2;
        }

        /// <summary>
        /// Gets the headers.   گرفتن هدر فایل اکسل
        /// </summary>
        /// <returns>DataTable.</returns>
        public DataTable GetHeaders()
        {
            DataTable head = new DataTable();
            head.Columns.Add("ColNum", typeof(int));
            head.Columns.Add("ColName", typeof(string));
            head.Columns.Add("ColChek", typeof(bool));

            IRow Row = IWorksheet1.Rows.GetRow(0);
            for (uint i = IWorksheet1.FirstCol; i <= IWorksheet1.LastCol; i++)
            {
                // ColNum is the column's index in the table GetTable returns. ColChek always
                // starts false.
                head.Rows.Add(i - IWorksheet1.FirstCol, Row.GetCell(i).Value.ToString(), false);
            }
            return head;
        }

        #region Default
        /// <summary>
        /// Adds the default col.  افزودن ستونهای مپینگ بصورت دیکشنری
        /// </summary>
        /// <param name="Table">The table part.</param>
        public void AddDefaultCol(Dictionary<uint, string> Table)
        {
            // Each call replaces the whole mapping set rather than adding to it.
            BaseCol = new List<MappingContext.ColsBase>();
            foreach (var Value in Table)
            {

                BaseCol.Add(new MappingContext.ColsBase()
                {
                    ID = Value.Key,
                    Display = Value.Value,
                });
            }
        }
        /// <summary>
        /// Defaults the columns.  تولید ستون دیفالت
        /// </summary>
        /// <returns>DataTable.</returns>
        public DataTable DefaultColumns()
        {
            DataTable Tbl2 = new DataTable();
            Tbl2.Columns.Add("Def_ID", typeof(uint));
            Tbl2.Columns.Add("Def_Name", typeof(string));
            Tbl2.Columns.Add("Selected", typeof(string));
            // Rows are emitted in ascending ID order whatever the dictionary's enumeration order.
            // Selected starts empty so that GetTable(DataTable) skips it until a source column is
            // filled in.
            var qqq = BaseCol.OrderBy(x => x.ID);
            foreach (var item in qqq)
            {
                Tbl2.Rows.Add(item.ID, item.Display, string.Empty);

            }
            return Tbl2;
        }
        public DataTable DefaultColumns(Dictionary<uint, string> Table)
        {
            AddDefaultCol(Table);
            return DefaultColumns();
        }
        #endregion

        #region Line
        /// <summary>
        /// The index is passed straight to Koogra, so its base and bounds follow that library.
        /// </summary>
        public void OpenSheet(int NumberOf)
        {
            IWorksheet1 = IWorkbook1.Worksheets.GetWorksheetByIndex(NumberOf);
        }
        public void OpenSheet(string NameOf)
        {
            IWorksheet1 = IWorkbook1.Worksheets.GetWorksheetByName(NameOf);
        }
        #endregion
        #region ملحقات
        /// <summary>
        /// Disposes this instance. نابود کردن شیی صفحه جاری اکسل
        /// </summary>
        public void Dispose()
        {
            // Only the current sheet reference is cleared. The workbook stays loaded, and sheet
            // members fail until OpenSheet runs again.
            IWorksheet1 = null;
        }
        #endregion

        #region Contractor
        public ExcelContext(string FileName)
        {
            FileInfo Inf = new FileInfo(FileName);
            // The lowercased extension picks the reader. .xlsx goes to the 2007 reader and
            // everything else, including unknown extensions, goes to the BIFF reader.
            if (Inf.Extension.ToLower() == ".xlsx")
            {
                IWorkbook1 = WorkbookFactory.GetExcel2007Reader(FileName);
            }
            else
            {
                IWorkbook1 = WorkbookFactory.GetExcelBIFFReader(FileName);
            }
            this.ExcelFile = FileName;
        }

        #endregion
        private List<MappingContext.ColsBase> BaseCol;
    }
}
