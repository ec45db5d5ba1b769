/*
 * Hosts a listing: a subclass adds its columns through Cot, its rows through Nap and, optionally,
 * detail rows through NapChiTiet. One timer tick after opening fills the date presets, restores
 * the saved grid layout, then loads the account's stores and checks them all. F9 or the view
 * button reads the dates and checked stores, calls Nap and, when rows come back, NapChiTiet, then
 * binds the rows. Detail rows exist only when Khoa is set and are filtered out of ct_phieu for
 * each master row. Double-click or F3 opens ChungTu's form, and closing calls DongCo and saves the
 * layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace iSales.BangKe
{
    /// <summary>
    /// What the listings share, as frm_Bke_KhachTraHang does it: date presets, the store list, the
    /// grid with its detail rows, print and Excel. A listing gives its columns, its query (Nap,
    /// NapChiTiet with the detail rows' key Khoa), the voucher it opens (ChungTu) and its flag (DongCo).
    /// </summary>
    public abstract partial class frm_bang_ke : XtraForm
    {
        /// <summary>Built as the statistics copy: "Thống kê" captions, its own layout, no edit button.</summary>
        protected readonly bool TKE;

        /// <summary>
        /// Layout file for the grid. It is restored on the first timer tick and written back on
        /// closing.
        /// </summary>
        private readonly string _XMLFile;

        /// <summary>
        /// Detail rows loaded with the last query that found rows; kept until the next one. The
        /// master-row handlers filter it by Khoa.
        /// </summary>
        private IList ct_phieu = null;

        /// <summary>
        /// Name of the property a master row and its detail rows share. While it is null, rows get
        /// no expansion at all.
        /// </summary>
        protected string Khoa = null;

        /// <summary>
        /// Builds the voucher form for a grid row. While it is null, the edit button stays off and
        /// double-click does nothing.
        /// </summary>
        protected Func<object, Form> ChungTu = null;

        /// <summary>The checked store ids of the last F9.</summary>
        protected int?[] Kho;

        protected frm_bang_ke(bool TKE)
        {
            InitializeComponent();
            this.TKE = TKE;
            // The name passed is the runtime subclass's plus "_TKE" for the statistics copy, e.g.
            // frm_SL_Sach_Da_Ban and frm_SL_Sach_Da_Ban_TKE, so the two copies ask for different
            // templates.
            _XMLFile = uulti.GetTempalte(GetType().Name + (TKE ? "_TKE" : ""));
        }

        protected abstract void DongCo();

        /// <summary>
        /// Gets the period and the checked ids joined by commas, e.g. "3,7", and is called only
        /// when at least one store is checked. It must return a list, not null, because Count is
        /// read on the result.
        /// </summary>
        protected abstract IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids);

        /// <summary>
        /// A listing that sets Khoa needs to override this: the child-list handler enumerates
        /// ct_phieu.
        /// </summary>
        protected virtual IList NapChiTiet(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            return null;
        }

        /// <summary>Adds a shown column; with tong its sum goes to the footer and the group rows.</summary>
        protected static DevExpress.XtraGrid.Columns.GridColumn Cot(GridView view, string field, string caption, bool tong = false)
        {
            var col = view.Columns.AddVisible(field, caption);
            // The filter row matches text anywhere in the cell, not only at its start.
            col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            if (tong)
            {
                // The footer and the group rows show the sum as a whole number with group
                // separators.
                col.Summary.Add(DevExpress.Data.SummaryItemType.Sum, field, "{0:#,0}");
                view.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, field, col, "{0:#,0}");
            }
            return col;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
            case Keys.Escape:
                Close();
                break;
            case Keys.F9:
                // The keys call the button handlers directly. Each handler checks its own button's
                // Enabled, so a disabled action also stays off from the keyboard.
                btn_xem_Click(uulti.SynLock, new EventArgs());
                break;
            case Keys.F3:
                btn_xacnhan_Click(uulti.SynLock, new EventArgs());
                break;
            case Keys.F7:
                btn_in_Click(uulti.SynLock, new EventArgs());
                break;
            case Keys.F8:
                btn_excel_Click(uulti.SynLock, new EventArgs());
                break;
            }
            // The key still gets the base handling after the action.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_bang_ke_Load(object sender, EventArgs e)
        {
            // The designer's caption is the listing's; the statistics copy says "Thống kê" instead.
            if (TKE)
            {
                Text = Text.Replace("Bảng kê", "Thống kê");
            }
            gridView1.ViewCaption = Text;
            popupContainerEdit1.EditValue = Text;
            // ChungTu is read only here, at load, so a listing has to set it in its constructor
            // for the edit button to show.
            btn_xacnhan.Visible = btn_xacnhan.Enabled = !TKE && ChungTu != null;
        }

        private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
        {
            if (cmb_tuychon.EditValue != null)
            {
                string iFromDate = "";
                string iToDate = "";
                // ChonKeIn returns the preset range as date strings, which FormatDate parses back
                // for the two date boxes.
                func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
                txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
                txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
            }
        }

        private void frm_bang_ke_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DongCo runs before the layout is saved, so the listing's flag is cleared even if the
            // save throws.
            DongCo();
            uulti.DevSaveGridLayout(gridView1, _XMLFile);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled)
            {
                uulti.ExportExcel(grid_ds);
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled)
            {
                uulti.GridControlPrinter(grid_ds);
            }
        }

        private string GetStoreIdList()
        {
            // EditValue is the checked store ids joined by ';': "3; 7; 0" gives "3,7".
            IEnumerable<int> ids = chkl_cuaHang.EditValue.ToString().Split(';').Select(s => mFunctions.ToInt32(s.Trim())).Where(id => id > 0);
            return string.Join(",", ids);
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
            // The same lock object is taken by frm_rpt_in_bill's print tick, and the shortcut keys
            // pass it as sender.
            lock (uulti.SynLock)
            {
                if (!btn_xem.Enabled)
                    return;
                DateTime date = uulti.GetFullDate(txt_tungay.DateTime);
                DateTime date2 = uulti.GetFullDate(txt_denngay.DateTime);
                string storeId = GetStoreIdList();
                if (storeId.Length > 0)
                {
                    // Kho gets the ids as nullable ints, e.g. "3,7" gives {3, 7}. It is set before
                    // the query, so it holds the ids even when nothing is found.
                    Kho = storeId.Split(',').Select(s => (int?)int.Parse(s)).ToArray();
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        IList temp = Nap(db, date, date2, storeId);
                        if (temp.Count > 0)
                        {
                            // The detail rows come first: the grid asks for them as soon as a row has focus.
                            ct_phieu = NapChiTiet(db, date, date2, storeId);
                            grid_ds.DataSource = temp;
                            // The caption used for print and export becomes the upper-cased title
                            // with the period, in dd/MM/yyyy, on a second line.
                            gridView1.ViewCaption = $"{Text.ToUpper()}\nTừ ngày: {date:dd/MM/yyyy} đến ngày: {date2:dd/MM/yyyy}";
                            return;
                        }
                    }
                }
                // No store checked or nothing in the period: any earlier result is removed.
                grid_ds.DataSource = null;
            }
        }

        private void btn_xacnhan_Click(object sender, EventArgs e)
        {
            SuaChungTu();
        }

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Dates with their time, amounts and quantities with thousands separators, per_* fields as percentages.
            if (e.ListSourceRowIndex >= 0 && e.Value is DateTime)
            {
                e.DisplayText = ((DateTime)e.Value).ToString("dd/MM/yyyy HH:mm");
            }
            else if (e.ListSourceRowIndex >= 0 && e.Value is decimal)
            {
                if (e.Column.FieldName.StartsWith("per_"))
                {
                    uulti.format_percent_Col(e, e.Column.FieldName);
                }
                else
                {
                    uulti.format_money_Col(e, e.Column.FieldName);
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off at once so the setup runs a single time.
            timer1.Enabled = false;
            cmb_tuychon.Properties.DataSource = func.TuyChonKeIn();
            cmb_tuychon.Properties.DisplayMember = "Ten";
            cmb_tuychon.Properties.ValueMember = "STT";
            // Setting null first makes EditValueChanged fire even when 2 was already the value.
            cmb_tuychon.EditValue = null;
            cmb_tuychon.EditValue = 2;
            txt_tungay.DateTime = DateTime.Now;
            txt_denngay.DateTime = DateTime.Now;
            uulti.GridviewFont(gridView1);
            gridView1.OptionsView.ColumnAutoWidth = false;
            // The layout is restored after ColumnAutoWidth is turned off, so the saved column
            // widths are not stretched to fit.
            uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
            // Caught here: an exception from a timer tick ends the program under Mono.
            try
            {
                using (iSales_Entities iSales_Update = uulti.iSalesUpdateContext())
                {
                    // The store list comes from rpt_getStockShared for the logged-in account and
                    // employee. Each store in it starts checked.
                    List<tbl_store> _DataSource = iSales_Update.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    chkl_cuaHang.Properties.DataSource = _DataSource;
                    chkl_cuaHang.Properties.DisplayMember = "store_name";
                    chkl_cuaHang.Properties.ValueMember = "store_id";
                    chkl_cuaHang.CheckAll();
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi tải danh sách cửa hàng!\n" + uulti.GetFullError(ex));
            }
        }

        private void gridView1_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            // With Khoa null, every master row reports empty and has no relation, so no expand
            // button shows.
            e.IsEmpty = Khoa == null;
        }

        private void gridView1_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = Khoa == null ? 0 : 1;
        }

        private void gridView1_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // Each row has at most one relation, always under this name.
            e.RelationName = "rpt_chitiet";
        }

        private void gridView1_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            // Negative handles are group rows and get no child list.
            if (e.RowHandle >= 0)
            {
                // The voucher's lines, matched on Khoa in the lines loaded with the last query.
                object key = gridView1.GetRowCellValue(e.RowHandle, Khoa);
                // Each detail row's Khoa property is read through TypeDescriptor and compared with
                // Equals on the boxed values: int 5 matches int 5 but not long 5. The whole list
                // is scanned on every expansion.
                e.ChildList = ct_phieu.Cast<object>().Where(x => Equals(TypeDescriptor.GetProperties(x)[Khoa].GetValue(x), key)).ToList();
            }
        }

        private void gridView1_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // The detail tab is captioned with the master row's order_num, or an empty string when
            // that is null.
            e.RelationName = Convert.ToString(gridView1.GetRowCellValue(e.RowHandle, "order_num"));
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            SuaChungTu();
        }

        private void SuaChungTu()
        {
            if (btn_xacnhan.Enabled)
            {
                // Only the first selected row opens, even when several are selected.
                int[] rows = gridView1.GetSelectedRows();
                if (rows.Length != 0)
                {
                    Form frm = ChungTu(gridView1.GetRow(rows[0]));
                    // The voucher opens under the same MDI parent as this listing, titled with the
                    // row's order_num.
                    frm.MdiParent = MdiParent;
                    frm.Text = Convert.ToString(gridView1.GetRowCellValue(rows[0], "order_num"));
                    frm.Show();
                }
            }
        }
    }
}
