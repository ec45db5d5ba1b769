/*
 * Runs a wizard that imports category rows from an Excel workbook. The user picks a file and a
 * sheet, previews the sheet, chooses a category and matches its target fields to sheet columns,
 * then reviews the mapped rows with a check box on each. The checked rows are saved through
 * ImportContext inside a database transaction, and the wizard lists any failed rows. Finish
 * commits that transaction, while closing the form without finishing disposes it. The workbook,
 * the static db context and the shared BUSLayer.uulti.transaction carry state between these steps,
 * so the pages must be passed in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BUSLayer;
using System.Data.OleDb;
using MappingContext;

namespace iSales.HeThong
{
    public partial class frm_import : DevExpress.XtraEditors.XtraForm
    {
        public frm_import()
        {
            InitializeComponent();
            // db is static, so every instance of this form shares and replaces the same context.
            db = BUSLayer.uulti.iSalesUpdate();
        }

        public static bool isOpened = false;
        static BUSLayer.iSales_Entities db;
        ExcelContext IWorkBook;

        private void frm_import_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            // Rows saved by a check that was not finished are rolled back.
            BUSLayer.uulti.transaction?.Dispose();
        }

        private void frm_import_Load(object sender, EventArgs e)
        {
            BUSLayer.uulti.GridviewFont(this.gridView_grid_dataMapped);
            BUSLayer.uulti.GridviewFont(this.gridView_error);
            BUSLayer.uulti.GridviewFont(this.gridView_grid_selectCol);
            BUSLayer.uulti.GridviewFont(this.gridView_grid_source);
            // Autosizing is turned off so the column widths set in NextClick are kept instead of
            // being stretched to fit the view.
            this.gridView_grid_dataMapped.OptionsView.ColumnAutoWidth = false;
            this.gridView_error.OptionsView.ColumnAutoWidth = false;
            this.gridView_grid_selectCol.OptionsView.ColumnAutoWidth = false;
            this.gridView_grid_source.OptionsView.ColumnAutoWidth = false;
        }
        #region cancel
        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            if (Alert.YesNo("Tiền trình nhập khẩu sẽ kết thúc?")==true)
            {
                // Set before Close so the wizard's own cancel handling does not run after the form
                // has been closed.
                e.Cancel = true;
                this.Close();
            }
            // The wizard does not close the form itself: Yes has closed it, No leaves it open.
            e.Cancel = true;
        }
        #endregion

        #region NextClick Actions
        /// <summary>
        /// e.Page is the page being left, and setting e.Handled to true keeps the wizard on that
        /// page. dt starts empty on every call, so the branches below cannot share a table between
        /// clicks.
        /// </summary>
        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // ==========Các bước xử lý không cho chuyển form
            DataTable dt = new DataTable();
            //Tại form Welcome
            if (e.Page == wizardPage_selectfile)
            {
                // The file page may not be left without a path or without at least one listed
                // sheet. A cancelled browse clears the sheet list but keeps the old path, so it is
                // blocked here.
                if (this.txt_excelFile.Text == "") e.Handled = true;
                else
                {
                    if (this.radio_file.Properties.Items.Count == 0) e.Handled = true;
                }
                
            }
            // Tại form hiển thị dữ liệu nguồn
            if (e.Page == wizardPage_selectfile)
            {
                if (this.txt_excelFile.Text != "")
                {
                    BUSLayer.Alert.Wait("Tải dữ liệu nguồn...");
                    try
                    {
                        // The radio value is the sheet key stored as a string by
                        // btn_open_excel_Click, converted back to an int.
                        IWorkBook.OpenSheet(BUSLayer.mFunctions.ToInt32(this.radio_file.EditValue.ToString()));
                        this.grid_source.DataSource = IWorkBook.GetTable();
                    }
                    catch
                    {
                        BUSLayer.Alert.Stop("Dữ liệu không đúng định dạng!");
                        e.Handled = true;
                    }
                    // Runs whether the sheet loaded or failed, so the wait message is always
                    // closed.
                    BUSLayer.Alert.SropWait();
                }
            }
            //Tại form chọn bảng nhập liệu
            if (e.Page == wizardPage_sourceView)
            {
                try
                {
                    // Cleared first so that going Back and Next again does not add the categories
                    // twice.
                    this.radioGroup_cate.Properties.Items.Clear();
                    if (IWorkBook.Sheets.Count() > 0)
                    {
                        // Adds one item per DefColumns value, with the enum's int as the item
                        // value, so the category can be cast back from EditValue later.
                        foreach (DefColumns i in Enum.GetValues(typeof(DefColumns)))
                            this.radioGroup_cate.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(((int)i).ToString(), BUSLayer.mFunctions.EnumDescr(i)));
                        this.radioGroup_cate.EditValue = "0";
                        e.Handled = false;
                    }
                }
                catch
                {
                    e.Handled = true;
                }
            }
            //Tại form chọn ánh xạ
            if (e.Page == wizardPage_selectCategrory)
            {
                // DefaultColumns builds the mapping table. Column 0 is hidden, column 1 holds the
                // target field and column 2 holds the chosen source column, which is edited
                // through the lookup below.
                DefColumns defcolumn = (DefColumns)BUSLayer.mFunctions.ToInt32(this.radioGroup_cate.EditValue.ToString());     
                grid_selectCol.DataSource = IWorkBook.DefaultColumns(BUSLayer.DefaultTable.GetTable(defcolumn));
                gridView_grid_selectCol.Columns[0].Visible = false;
                gridView_grid_selectCol.Columns[1].Caption = "Trường Đích";
                gridView_grid_selectCol.Columns[1].Width = 100;
                gridView_grid_selectCol.Columns[2].Caption = "Trường Nguồn";
                gridView_grid_selectCol.Columns[2].Width = 100;


                // TẠo Control trường cột
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbCol = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                cmbCol.NullText = "Không chọn";
                dt = IWorkBook.GetHeaders();

                // Add giá trị  "Không chọn"
                DataRow row = dt.NewRow();
                // ColNum on this extra row is left unset, so picking it leaves the source cell
                // empty, which the next step counts as unmapped.
                row[1] = "Không chọn";
                row[2] = false;
                dt.Rows.Add(row);

                cmbCol.DataSource = dt;
                cmbCol.PopulateColumns();
                // Only the column name stays visible in the drop-down, while ColNum is the value
                // written into the mapping row.
                cmbCol.Columns[0].Visible = false;
                cmbCol.Columns[2].Visible = false;
                cmbCol.ShowHeader = false;
                cmbCol.ShowFooter = false;
                cmbCol.DisplayMember = "ColName";
                cmbCol.ValueMember = "ColNum";
                gridView_grid_selectCol.Columns[2].ColumnEdit = cmbCol;

            }
            //Tại form chọn ánh xạ
            if (e.Page == wizardPage_selectCol)
            {
                this.grid_dataMapped.DataSource = new DataTable();
                int dem = 0;
                // This is a plain copy of the mapping grid with columns "0", "1" and "2", and it
                // is the form that GetTable(dt) reads.
                for (int i = 0; i < 3; i++)
                    dt.Columns.Add(i.ToString(), typeof(string));
                for (int i = 0; i < gridView_grid_selectCol.RowCount; i++)
                {
                    object ob = gridView_grid_selectCol.GetRow(i);
                    DataRow dr = dt.NewRow();
                    dr[0] = ((DataRowView)ob).Row[0];
                    dr[1] = ((DataRowView)ob).Row[1];
                    dr[2] = ((DataRowView)ob).Row[2];
                    // dem counts target fields with no source column.
                    if (dr[2].ToString() == "")
                        dem += 1;
                    dt.Rows.Add(dr);
                }

                DefColumns defcolumn = (DefColumns)BUSLayer.mFunctions.ToInt32(this.radioGroup_cate.EditValue.ToString());
                DataTable tb = IWorkBook.GetTable(dt);
                // Tạo datatable (CheckBox- Fields- Values- RowHandle)
                dt = new DataTable();
                dt.Columns.Add("Checked", typeof(bool));
                foreach (KeyValuePair<uint, string> I in BUSLayer.DefaultTable.GetTable(defcolumn))
                    dt.Columns.Add(I.Value, typeof(string));
                dt.Columns.Add("RowNum", typeof(int));
                // Each row gets Checked, then the field values shifted one place right, then
                // RowNum. For 4 fields, Checked is column 0, the fields are 1 to 4 and RowNum is
                // column 5, equal to tb.Columns.Count + 1. RowNum holds the row's index in tb.
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    DataRow val = tb.Rows[i];

                    DataRow r = dt.NewRow();
                    r[0] = true;
                    r[tb.Columns.Count + 1] = i; 
                    for (int j = 0; j < tb.Columns.Count; j++)
                        r[j + 1] = val[j];
                    dt.Rows.Add(r);
                }

                // Hiển thị "Dữ liệu ghép cột"
                this.grid_dataMapped.DataSource = dt;
                this.gridView_grid_dataMapped.Columns[0].Caption = "Chọn";
                this.gridView_grid_dataMapped.Columns[0].Width = 50;
                this.gridView_grid_dataMapped.Columns[tb.Columns.Count + 1].Visible = false;

                // Stays on the page when no field is mapped, which also covers an empty mapping
                // grid, because 0 equals 0.
                if (dem == gridView_grid_selectCol.RowCount)
                    e.Handled = true;
            }
            //Tại form hiển thị Dữ liệu
            if (e.Page == wizardPage_SelectedData)
            {
                // IsChecking is false when no row is checked or the grid is empty, and the page is
                // then not left.
                if (IsChecking() == true)
                {
                    this.gridView_grid_dataMapped.SelectAll();
                    int[] gridRows = gridView_grid_dataMapped.GetSelectedRows();
                    DataTable myTable = new DataTable();

                    // Tạo data table chuẩn để save
                    DefColumns defcolumn = (DefColumns)BUSLayer.mFunctions.ToInt32(this.radioGroup_cate.EditValue.ToString());
                    Dictionary<uint, string> mydic = BUSLayer.DefaultTable.GetTable(defcolumn);
                    foreach (KeyValuePair<uint, string> I in mydic)
                        dt.Columns.Add(I.Value, typeof(string));
                    dt.Columns.Add("RowNum", typeof(int));
                    dt.Columns.Add("DevNum", typeof(int));

                    // The save table drops Checked. For 4 fields, grid columns 1 to 4 go to 0 to
                    // 3, grid RowNum (column 5) goes to column 4, and the grid row handle i goes
                    // to DevNum in column 5. Unchecked rows are skipped.
                    for (int i = 0; i < gridRows.Count(); i++)
                    {
                        object ob = gridView_grid_dataMapped.GetRow(i);
                        DataRowView getRow = (DataRowView)ob;
                        bool check = Convert.ToBoolean(((DataRowView)ob)[0].ToString());
                        if (check == true)
                        {
                            DataRow dr = dt.NewRow();
                            dr[mydic.Count()] = getRow[mydic.Count() + 1];
                            dr[mydic.Count() + 1] = i;
                            for (int j = 0; j < mydic.Count(); j++)
                                dr[j] = ((DataRowView)ob)[j + 1];
                            dt.Rows.Add(dr);
                        }
                    }

                    // Thực hiện Save Dữ liệu
                    BUSLayer.ImportContext save = new BUSLayer.ImportContext();
                    int error = 0;
                    BUSLayer.Alert.Wait("Kiểm tra dữ liệu.");
                    // Called directly, so the wait message stays up until saving has finished.
                    Thread_Save(ref save, ref HS_Save, ref db, defcolumn, ref error, dt);
                    BUSLayer.Alert.SropWait();
                    if (error > 0)
                    {
                        // The context that SaveData worked on is disposed and replaced with a
                        // fresh one after any row fails.
                        db.Dispose();
                        db = BUSLayer.uulti.iSalesUpdate();
                        BUSLayer.Alert.Stop(string.Format("Có {0} dòng lỗi", error));
                        this.grid_dsError.DataSource = save.SomeError;
                        this.wizardPage_Error.Visible = true;
                        HS_Save = false;
                    }
                    this.gridView_grid_dataMapped.SelectRow(0);                 
                    // In the grid, index mydic.Count() + 1 is RowNum, now shown as the source row
                    // number.
                    this.gridView_grid_dataMapped.Columns[mydic.Count() + 1].Caption = "Dòng trên Excel";
                    this.gridView_grid_dataMapped.Columns[mydic.Count() + 1].Width = 70;
                    this.gridView_grid_dataMapped.Columns[mydic.Count() + 1].Visible = true;

                    gridView_grid_dataMapped.RowStyle += gridView_grid_dataMapped_RowStyle;
                    rowhandle = new List<int>();
                    // Handles of the failed rows, which gridView_grid_dataMapped_RowStyle
                    // highlights.
                    rowhandle.AddRange(save.NumberError);
                    // A false HS_Save, which is forced after errors, lets the wizard move on. A
                    // true value keeps it on this page.
                    e.Handled = HS_Save;
                }
                else
                {
                    e.Handled = true;
                }
            }

            // The error page may not be left with Next.
            if (e.Page==wizardPage_Error)
                e.Handled = true;
        }

        /// <summary>
        /// Holds the result of the last SaveData call and drives e.Handled after the save step.
        /// </summary>
        private bool HS_Save=false;
        /// <summary>
        /// Takes db by ref so the caller's static context is replaced; hs reports whether SaveData
        /// succeeded and error gets its count of failed rows. The rows are saved inside a new
        /// transaction that FinishClick commits; the previous try's transaction is rolled back.
        /// </summary>
        private void Thread_Save(ref ImportContext save , ref bool hs , ref iSales_Entities db , DefColumns _model , ref int error , DataTable table)
        {
            BUSLayer.uulti.transaction?.Dispose();
            db?.Dispose();
            db = BUSLayer.uulti.iSalesUpdate();
            // Opened here so the connection stays open after SaveData returns, which keeps the
            // transaction usable until FinishClick commits it.
            db.Database.Connection.Open();
            BUSLayer.uulti.transaction = db.Database.BeginTransaction();
            hs = save.SaveData(ref db, _model, ref error , table);
        }
        #endregion
        #region Button excel
        private void btn_open_excel_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog opens, so a cancelled browse leaves no sheets and Next
            // stays blocked.
            this.radio_file.Properties.Items.Clear();
            OpenFileDialog browse = new OpenFileDialog();
            browse.FileName = "";
            browse.Filter = "Microsoft Excel 97-2003|*.xls|Microsoft Excel 2007|*.xlsx";
            if (browse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txt_excelFile.Text = browse.FileName;
                IWorkBook = new ExcelContext(this.txt_excelFile.Text);
                // Each sheet key becomes the item value as a string, and the value "0" below
                // selects the sheet with key 0.
                foreach (KeyValuePair<int, string> i in IWorkBook.Sheets)
                    this.radio_file.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(i.Key.ToString(), i.Value));
                this.radio_file.EditValue = "0";
                this.group_sheet.Visible = true;
            }
        }
        #endregion

        #region CheckGridview
        private void CheckingGrid(bool value)
        {
            // Sets the Checked column of every row that the view currently shows.
            for (int i = 0; i < this.gridView_grid_dataMapped.RowCount; i++)
                this.gridView_grid_dataMapped.SetRowCellValue(i, this.gridView_grid_dataMapped.Columns[0], value);
        }

        private bool IsChecking() // Kiểm tra xem có đã chọn dòng nào để nhập khẩu hay chưa
        {
            // Counts unchecked rows and returns false only when that count equals the number of
            // rows shown.
            int dem = 0;
            for (int i = 0; i < this.gridView_grid_dataMapped.RowCount; i++)
            {
                object ob = gridView_grid_dataMapped.GetRow(i);
                bool check = Convert.ToBoolean(((DataRowView)ob).Row[0].ToString());
                if (check == false)
                    dem += 1;
            }
            if (dem == gridView_grid_dataMapped.RowCount)
                return false;
            else return true;
        }
        #endregion

        private void chk_selectall_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking "select all" overwrites every row's individual choice.
            this.CheckingGrid(this.chk_selectall.Checked);
        }

        private void gridView_grid_source_RowStyle(object sender, RowStyleEventArgs e)
        {
           
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // Saves the context and commits the transaction that Thread_Save began, so the save
            // step must have run before Finish.
            lock (BUSLayer.uulti.SynLock) { 
                BUSLayer.Alert.Wait("Lưu dữ liệu."); 
                db.SaveChanges(); 
                BUSLayer.uulti.transaction.Commit(); 
                BUSLayer.Alert.SropWait(); 
                this.Close(); 
            }
        }

        /// <summary>
        /// Grid row handles of rows that failed the save step, replaced on each save attempt.
        /// </summary>
        private List<int> rowhandle = new List<int>();
        /// <summary>
        /// Shared by every call so that painting rows does not create a new font each time.
        /// </summary>
        private static readonly Font errorFont = new Font("Arial", 13, FontStyle.Regular);
        private void gridView_grid_dataMapped_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Only failed rows get the error font and a yellow background, and all other rows keep
            // the default look.
            if (rowhandle.Any(x => x == e.RowHandle))
            {
                e.Appearance.Font = errorFont;
                e.Appearance.BackColor = Color.Yellow;
            }
        }

        private void txt_excelFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The designer creates the glyph button with the tag "Add", and only that button opens
            // the file dialog.
            if ((e.Button.Tag).ToString() == "Add") btn_open_excel_Click(sender, e);
        }
    }
}
