// Stand-in for DevExpress.XtraGrid (not served by any package registry): GridControl shows its MainView,
// a GridView drawn by a DataGridView with one column per GridColumn (by FieldName). Focused row, cell values,
// selection, column and group summaries (computed from the rows), custom display text, row style, master-detail
// (the child list shown under the master grid), layout files, print preview and Excel export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        object dataSource;
        BaseView mainView;
        readonly Panel detailPanel = new Panel { Dock = DockStyle.Bottom, Height = 180, Visible = false };
        readonly Splitter splitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };

        public GridControl()
        {
            Controls.Add(splitter);
            Controls.Add(detailPanel);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (mainView as GridView)?.Bind(value); }
        }


        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView is GridView old) Controls.Remove(old.Host);
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value is GridView view)
                {
                    Controls.Add(view.Host);
                    view.Host.BringToFront();
                    view.KeyDown += (s, e) => OnKeyDown(e);
                    if (dataSource != null) view.Bind(dataSource);
                }
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        public void RefreshDataSource() { (mainView as GridView)?.Bind(dataSource); }

        public void BeginInit() { }
        public void EndInit() { }

        internal void ShowDetail(GridView detail, bool show)
        {
            if (detail != null && detail.Host.Parent != detailPanel) detailPanel.Controls.Add(detail.Host);
            detailPanel.Visible = splitter.Visible = show;
        }

        GridView Printable { get { return mainView as GridView; } }

        public void ShowPrintPreview()
        {
            using (var doc = Printable.CreatePrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
                dialog.ShowDialog(FindForm());
        }


        public void Print()
        {
            using (var doc = Printable.CreatePrintDocument()) doc.Print();
        }

        /// <summary>Writes the visible columns and rows (their display text) to an .xlsx workbook.</summary>
        public void ExportToXlsx(string path) { Printable.ExportToXlsx(path); }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
        public bool Visible { get; set; }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        internal GridView View { get; set; }

        public object SummaryValue { get { return View?.ComputeSummary(this, View.VisibleRows()); } }

        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            return string.IsNullOrEmpty(DisplayFormat) ? Convert.ToString(value) : DisplayFormat.Contains("{") ? string.Format(DisplayFormat, value) : string.Format("{0:" + DisplayFormat + "}", value);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        internal GridView View;
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add((GridGroupSummaryItem)i); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn column, string format)
        {
            var item = new GridGroupSummaryItem(type, fieldName, column, format);
            Add(item);
            return item;
        }
        protected override void InsertItem(int index, GridGroupSummaryItem item) { item.View = View; base.InsertItem(index, item); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        internal Action Changed;
        bool allowEdit = true, readOnly;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        internal GridColumn Column;
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add((GridColumnSummaryItem)i); }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string format)
        {
            var item = new GridColumnSummaryItem(type, fieldName, format);
            Add(item);
            return item;
        }
        protected override void InsertItem(int index, GridColumnSummaryItem item)
        {
            if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = Column.FieldName;
            item.View = Column.View;
            base.InsertItem(index, item);
            Column.View?.ColumnsChanged();
        }
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75, groupIndex = -1;
        ColumnSortOrder sortOrder;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection { Column = this };
            OptionsColumn.Changed = Changed;
        }

        internal GridView View { get; set; }
        void Changed() { View?.ColumnsChanged(); }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.visible && c != this);
                Changed();
            }
        }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value; Changed(); } }
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItemCollection Summary { get; }
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem(SummaryItemType.None, FieldName, null));
                return Summary[0];
            }
        }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Does nothing in this stub. In DevExpress, BestFit resizes the column to fit its header
        /// and cell contents.
        /// </summary>
        public void BestFit() { }
        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }


        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption = null)
        {
            var c = AddField(fieldName);
            c.Caption = caption ?? fieldName;
            c.Visible = true;
            return c;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            foreach (var s in item.Summary) s.View = view;
            base.InsertItem(index, item);
            view.ColumnsChanged();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); view.ColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.ColumnsChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items) { foreach (var i in items) { i.Column.SortOrder = i.SortOrder; Add(i); } }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public virtual string ViewCaption { get; set; }
        public object Tag { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() { }
        public virtual void SaveLayoutToXml(string xmlFile) { }
        public virtual void RestoreLayoutFromXml(string xmlFile) { }
    }

    public abstract class ColumnView : BaseView { }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get { return RowHandle >= 0; } }
        public bool InColumn { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DetailMode { Default, Classic, Embedded }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class GridOptionsView
    {
        internal Action Changed;
        bool showFooter, showViewCaption, showIndicator = true, columnAutoWidth = true;
        /// <summary>
        /// In this stub ShowGroupPanel, ShowAutoFilterRow, NewItemRowPosition and
        /// ShowFilterPanelMode are only stored and change nothing on screen. In DevExpress they
        /// show the group panel, the auto filter row, the new item row and the filter panel.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool ShowViewCaption { get { return showViewCaption; } set { showViewCaption = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public bool EnableAppearanceEvenRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
        /// <summary>
        /// MultiSelectMode is stored but never read here, so CellSelect and CheckBoxRowSelect still
        /// select whole rows. In DevExpress they select single cells or show a check box column.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsDetail
    {
        public DetailMode DetailMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, int rowHandle, GridColumn column, object value) : base(me, rowHandle) { Column = column; CellValue = value; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class MasterRowEmptyEventArgs : EventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
        public bool IsEmpty { get; set; }
    }

    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class GridView : ColumnView
    {
        /// <summary>The view's area in its grid control: caption, rows and footer.</summary>
        internal readonly Panel Host = new Panel { Dock = DockStyle.Fill };
        internal readonly DataGridView Surface = new DataGridView
        {
            AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window,
            RowHeadersWidth = 24, ReadOnly = false, EditMode = DataGridViewEditMode.EditOnEnter
        };
        readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
        readonly Label footerLabel = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 22, TextAlign = ContentAlignment.MiddleRight, Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        object source;
        IList bound;
        bool initializing, binding;
        int lastFocused = GridControl.InvalidRowHandle;
        string extraFilter;
        GridView detailView;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            GroupSummary = new GridGroupSummaryItemCollection { View = this };
            OptionsView.Changed = OptionsBehavior.Changed = OptionsSelection.Changed = ApplyOptions;
            Surface.Dock = DockStyle.Fill;
            Host.Controls.Add(Surface);
            Host.Controls.Add(captionLabel);
            Host.Controls.Add(footerLabel);
            Surface.CellFormatting += OnCellFormatting;
            // Mono's DataGridView raises CellValueChanged for every committed edit (also when the grid only loses
            // focus); DevExpress raises it only when the edited cell's value changed.
            object editStart = null;
            Surface.CellBeginEdit += (s, e) => editStart = GetRowCellValue(e.RowIndex, ColumnOf(e.ColumnIndex));
            Surface.CellValueChanged += (s, e) =>
            {
                if (binding || e.RowIndex < 0) return;
                var column = ColumnOf(e.ColumnIndex);
                object value = GetRowCellValue(e.RowIndex, column);
                if (Surface.IsCurrentCellInEditMode && Surface.CurrentCell?.RowIndex == e.RowIndex && Surface.CurrentCell.ColumnIndex == e.ColumnIndex && Equals(editStart, value)) return;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
                UpdateFooter();
            };
            Surface.CurrentCellDirtyStateChanged += (s, e) => { if (Surface.CurrentCell is DataGridViewCheckBoxCell) Surface.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Surface.CurrentCellChanged += (s, e) => CheckFocusChanged();
            Surface.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            Surface.DataError += (s, e) => e.ThrowException = false;
            Surface.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            Surface.Click += (s, e) => Click?.Invoke(this, e);
            Surface.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            Surface.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            Surface.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            Surface.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                RowClick?.Invoke(this, new RowClickEventArgs(me, e.RowIndex));
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(me, e.RowIndex, ColumnOf(e.ColumnIndex), e.ColumnIndex >= 0 ? Surface[e.ColumnIndex, e.RowIndex].Value : null));
            };
            Surface.RowValidating += (s, e) =>
            {
                if (binding || ValidateRow == null || e.RowIndex < 0 || e.RowIndex >= Surface.Rows.Count) return;
                var args = new ValidateRowEventArgs(e.RowIndex, GetRow(e.RowIndex));
                ValidateRow(this, args);
                // An invalid row here only cancels leaving the row, and ErrorText is never shown.
                // DevExpress by default also shows ErrorText in a message box.
                e.Cancel = !args.Valid;
            };
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }
        public int GroupCount { get { return Columns.Count(c => c.GroupIndex >= 0); } set { } }
        public string GroupFormat { get; set; }
        public BaseView ParentView { get; internal set; }

        public override string ViewCaption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event EventHandler SelectionChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event ValidateRowEventHandler ValidateRow;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        public override void BeginInit() { initializing = true; }
        public override void EndInit() { initializing = false; ColumnsChanged(); ApplyOptions(); }

        void ApplyOptions()
        {
            if (Appearance.Row.Font != null) Surface.Font = Appearance.Row.Font;
            Surface.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            Surface.MultiSelect = OptionsSelection.MultiSelect;
            Surface.RowHeadersVisible = OptionsView.ShowIndicator;
            Surface.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            captionLabel.Visible = OptionsView.ShowViewCaption;
            if (Appearance.Row.Font != null) Surface.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.Font != null) Surface.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            UpdateFooter();
        }

        PropertyDescriptorCollection ListBindingHelperProperties() { return ListBindingHelper.GetListItemProperties(bound); }

        /// <summary>Binds the view to a data source: the rows shown are the source's, filtered and sorted as the view says.</summary>
        internal void Bind(object dataSource)
        {
            source = dataSource;
            int keep = FocusedRowHandle;
            IList list = ListHelper.ToList(dataSource);
            bound = list;
            if (list != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            binding = true;
            try
            {
                // The open cell editor (EditOnEnter) holds the value shown before: drop it, or unbinding writes it back.
                Surface.CancelEdit();
                Surface.DataSource = null;
                BuildColumns();
                Surface.DataSource = Shown(list);
            }
            finally { binding = false; }
            if (Surface.Rows.Count > 0)
            {
                int row = keep >= 0 && keep < Surface.Rows.Count ? keep : 0;
                FocusRow(row);
            }
            UpdateFooter();
            CheckFocusChanged(true);
        }

        object Shown(IList list)
        {
            if (list == null) return null;
            // In this stub, grouped columns only become the leading sort keys, so the rows stay
            // flat with no group rows and a row handle is simply the display index. DevExpress
            // draws group rows with negative row handles, so its handles do not line up with
            // display indexes.
            var sortColumns = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None)).ToList();
            var clauses = FilterClauses();
            if (sortColumns.Count == 0 && clauses.Count == 0) return list;
            IEnumerable<object> rows = list.Cast<object>();
            if (clauses.Count > 0)
                rows = rows.Where(r => clauses.Any(c => c.Item2.IsMatch(Convert.ToString(ListHelper.GetValue(r, c.Item1)))));
            IOrderedEnumerable<object> ordered = null;
            foreach (var c in sortColumns)
            {
                Func<object, object> key = r => ListHelper.GetValue(r, c.FieldName) as IComparable;
                bool desc = c.SortOrder == ColumnSortOrder.Descending;
                ordered = ordered == null ? (desc ? rows.OrderByDescending(key) : rows.OrderBy(key)) : (desc ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
            }
            var result = (IList)Activator.CreateInstance(list.GetType().IsGenericType ? typeof(List<>).MakeGenericType(list.GetType().GetGenericArguments()[0]) : typeof(List<object>));
            foreach (object r in (IEnumerable<object>)ordered ?? rows) result.Add(r);
            return result;
        }

        List<Tuple<string, Regex>> FilterClauses()
        {
            var clauses = new List<Tuple<string, Regex>>();
            if (string.IsNullOrEmpty(extraFilter)) return clauses;
            // Only clauses of the form [Field] Like 'pattern' are read, and any other criteria
            // text is skipped. A row is kept if any one clause matches, whatever words join the
            // clauses. DevExpress parses its full criteria language, including And, Or, Not and
            // comparison operators.
            foreach (Match m in Regex.Matches(extraFilter, @"\[(\w+)\] Like '((?:[^']|'')*)'"))
            {
                string pattern = "^" + Regex.Escape(m.Groups[2].Value.Replace("''", "'")).Replace("%", ".*").Replace("_", ".") + "$";
                clauses.Add(Tuple.Create(m.Groups[1].Value, new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline)));
            }
            return clauses;
        }

        /// <summary>Applies the extra filter (criteria text set on the view) to its rows.</summary>
        void ApplyColumnsFilterEx()
        {
            if (GridControl != null) Bind(source);
        }


        public void PopulateColumns()
        {
            if (bound == null) return;
            int index = 0;
            foreach (PropertyDescriptor p in ListBindingHelperProperties())
            {
                var c = new GridColumn { FieldName = p.Name, Caption = p.Name, Name = "col" + p.Name };
                Columns.Add(c);
                c.VisibleIndex = index++;
            }
        }

        internal void ColumnsChanged()
        {
            if (initializing || binding || Surface.DataSource == null) { if (!initializing && !binding) UpdateFooter(); return; }
            Bind(source);
        }

        void BuildColumns()
        {
            Surface.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
                else if (c.ColumnEdit is RepositoryItemLookUpEditBase lookup && lookup.DataSource != null)
                    dc = new DataGridViewComboBoxColumn
                    {
                        DataSource = ListHelper.ToList(lookup.DataSource), DisplayMember = lookup.DisplayMember, ValueMember = lookup.ValueMember,
                        DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
                    };
                else dc = new DataGridViewTextBoxColumn();
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.Caption;
                dc.Name = c.Name ?? c.FieldName;
                dc.Tag = c;
                dc.Width = Math.Max(c.Width, 20);
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                Surface.Columns.Add(dc);
            }
            ApplyOptions();
        }

        GridColumn ColumnOf(int index) { return index >= 0 && index < Surface.Columns.Count ? Surface.Columns[index].Tag as GridColumn : null; }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var column = ColumnOf(e.ColumnIndex);
            if (column == null || Surface.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            if (!(Surface.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                // ListSourceRowIndex gets the display row index in this stub. In DevExpress it is
                // the row's index in the data source, which differs from the display index once
                // rows are sorted or filtered.
                var args = new CustomColumnDisplayTextEventArgs { Column = column, Value = e.Value, DisplayText = column.DisplayFormat.Format(e.Value), ListSourceRowIndex = e.RowIndex };
                CustomColumnDisplayText?.Invoke(this, args);
                e.Value = args.DisplayText;
                e.FormattingApplied = true;
            }
            if (RowStyle != null || RowCellStyle != null)
            {
                var look = new AppearanceObject();
                RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, look));
                RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, column, look) { CellValue = GetRowCellValue(e.RowIndex, column) });
                if (!look.BackColor.IsEmpty) e.CellStyle.BackColor = look.BackColor;
                if (!look.ForeColor.IsEmpty) e.CellStyle.ForeColor = look.ForeColor;
                if (look.Font != null) e.CellStyle.Font = look.Font;
            }
        }

        internal IEnumerable<object> VisibleRows()
        {
            for (int i = 0; i < Surface.Rows.Count; i++) yield return Surface.Rows[i].DataBoundItem;
        }

        internal object ComputeSummary(GridSummaryItem item, IEnumerable<object> rows)
        {
            var list = rows.ToList();
            if (item.SummaryType == SummaryItemType.Count) return list.Count;
            // A Custom summary always gives null here. In DevExpress, its value comes from a
            // CustomSummaryCalculate event handler.
            if (item.SummaryType == SummaryItemType.None || item.SummaryType == SummaryItemType.Custom) return null;
            var values = list.Select(r => ListHelper.GetValue(r, item.FieldName)).Where(v => v != null && v != DBNull.Value).Select(v => Convert.ToDecimal(v)).ToList();
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum: return values.Sum();
                case SummaryItemType.Min: return values.Count == 0 ? (object)null : values.Min();
                case SummaryItemType.Max: return values.Count == 0 ? (object)null : values.Max();
                case SummaryItemType.Average: return values.Count == 0 ? (object)null : values.Average();
            }
            return null;
        }

        void UpdateFooter()
        {
            // All summaries are joined into one label under the rows. Group summaries are worked
            // out only for the first grouping column and listed in that label as well. DevExpress
            // shows each column summary in a footer cell under its column and shows group
            // summaries in the group rows.
            if (!OptionsView.ShowFooter || Surface.DataSource == null) { footerLabel.Visible = false; return; }
            var parts = new List<string>();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                foreach (var s in c.Summary.Where(s => s.SummaryType != SummaryItemType.None))
                    parts.Add(c.Caption + ": " + s.GetDisplayText(s.SummaryValue));
            var group = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).FirstOrDefault();
            if (group != null)
                foreach (var g in VisibleRows().GroupBy(r => Convert.ToString(ListHelper.GetValue(r, group.FieldName))))
                    foreach (var s in GroupSummary.Where(s => s.SummaryType != SummaryItemType.None))
                        parts.Add(g.Key + " - " + s.GetDisplayText(ComputeSummary(s, g)));
            footerLabel.Text = string.Join("    ", parts);
            footerLabel.Height = 22 * Math.Max(1, 1 + footerLabel.Text.Length / 160);
            footerLabel.Visible = parts.Count > 0;
        }

        void CheckFocusChanged(bool force = false)
        {
            if (binding) return;
            int now = FocusedRowHandle;
            if (now == lastFocused && !force) return;
            int prev = lastFocused;
            lastFocused = now;
            if (now != prev) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            ShowDetailOf(now);
        }

        void ShowDetailOf(int handle)
        {
            // The detail here follows the focused master row only and appears in a panel below the
            // grid. It uses only the first level node and relation index 0. DevExpress shows
            // detail views expanded beneath each master row and queries every relation the count
            // event reports.
            var node = GridControl?.LevelTree.Nodes.FirstOrDefault();
            if (node == null || GridControl.MainView != this) return;
            detailView = node.LevelTemplate as GridView;
            if (detailView == null || handle < 0) { GridControl.ShowDetail(detailView, false); return; }
            var empty = new MasterRowEmptyEventArgs(handle, 0);
            MasterRowEmpty?.Invoke(this, empty);
            var count = new MasterRowGetRelationCountEventArgs(handle) { RelationCount = 1 };
            MasterRowGetRelationCount?.Invoke(this, count);
            if (empty.IsEmpty || count.RelationCount == 0) { GridControl.ShowDetail(detailView, false); return; }
            var name = new MasterRowGetRelationNameEventArgs(handle, 0) { RelationName = node.RelationName };
            MasterRowGetRelationName?.Invoke(this, name);
            var caption = new MasterRowGetRelationNameEventArgs(handle, 0) { RelationName = name.RelationName };
            MasterRowGetRelationDisplayCaption?.Invoke(this, caption);
            var child = new MasterRowGetChildListEventArgs(handle, 0);
            MasterRowGetChildList?.Invoke(this, child);
            detailView.ParentView = this;
            detailView.GridControl = GridControl;
            if (caption.RelationName != null) { detailView.ViewCaption = caption.RelationName; detailView.OptionsView.ShowViewCaption = true; }
            detailView.Bind(child.ChildList);
            GridControl.ShowDetail(detailView, true);
        }

        void FocusRow(int handle)
        {
            if (handle < 0 || handle >= Surface.Rows.Count) return;
            var cell = Surface.Rows[handle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            try { if (cell != null) Surface.CurrentCell = cell; } catch (InvalidOperationException) { }
            if (!Surface.MultiSelect) { Surface.ClearSelection(); Surface.Rows[handle].Selected = true; }
        }

        public int FocusedRowHandle
        {
            get { return Surface.CurrentCell != null ? Surface.CurrentCell.RowIndex : GridControl.InvalidRowHandle; }
            set { FocusRow(value); CheckFocusChanged(); }
        }

        public GridColumn FocusedColumn
        {
            get { return Surface.CurrentCell == null ? null : ColumnOf(Surface.CurrentCell.ColumnIndex); }
            set
            {
                if (value == null || Surface.CurrentCell == null) return;
                var dc = Surface.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (dc != null) Surface.CurrentCell = Surface[dc.Index, Surface.CurrentCell.RowIndex];
            }
        }

        public int RowCount { get { return Surface.Rows.Count; } }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < Surface.Rows.Count; }

        public object GetRow(int rowHandle) { return IsDataRow(rowHandle) ? Surface.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public System.Data.DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as System.Data.DataRowView)?.Row; }

        public object GetRowCellValue(int rowHandle, string fieldName) { return ListHelper.GetValue(GetRow(rowHandle), fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName]); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            object value = GetRowCellValue(rowHandle, column);
            var args = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, DisplayText = column.DisplayFormat.Format(value), ListSourceRowIndex = rowHandle };
            CustomColumnDisplayText?.Invoke(this, args);
            return args.DisplayText;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            // CellValueChanging is raised only here, from SetRowCellValue, so typing in a cell
            // never raises it in this stub. DevExpress raises it while the user changes a value in
            // a cell editor.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            ListHelper.SetValue(row, column.FieldName, value);
            Surface.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            UpdateFooter();
        }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }


        public int[] GetSelectedRows()
        {
            var rows = Surface.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && FocusedRowHandle >= 0) rows = new[] { FocusedRowHandle };
            return rows;
        }
        public void SelectRow(int rowHandle) { if (IsDataRow(rowHandle)) Surface.Rows[rowHandle].Selected = true; }
        public void SelectAll() { Surface.SelectAll(); }
        public void ClearSelection() { Surface.ClearSelection(); }




        /// <summary>
        /// Always returns true in this stub. In DevExpress, PostEditor returns false when the
        /// editor's value could not be saved, for example when validation rejects it.
        /// </summary>
        public bool PostEditor() { Surface.EndEdit(); return true; }
        public override void RefreshData() { Bind(source); }
        public void RefreshRow(int rowHandle) { if (IsDataRow(rowHandle)) Surface.InvalidateRow(rowHandle); UpdateFooter(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; ColumnsChanged(); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }

        /// <summary>Writes the columns (field, caption, visibility, order, width) to an XML file.</summary>
        public override void SaveLayoutToXml(string xmlFile)
        {
            // Only each column's field name, name, caption, visible index and width are written,
            // in an XML shape of this stub's own. DevExpress layout files also store sorting,
            // grouping, filtering and view options, in a different format.
            var doc = new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName), new XAttribute("Name", c.Name ?? ""), new XAttribute("Caption", c.Caption ?? ""),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width))));
            doc.Save(xmlFile);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = XElement.Load(xmlFile);
            BeginUpdate();
            foreach (var e in doc.Elements("Column"))
            {
                var c = Columns.FirstOrDefault(x => x.Name == (string)e.Attribute("Name") && x.FieldName == (string)e.Attribute("FieldName"));
                if (c == null) continue;
                c.Caption = (string)e.Attribute("Caption");
                c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                c.Width = (int)e.Attribute("Width");
            }
            EndUpdate();
        }

        List<GridColumn> ShownColumns() { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }

        internal PrintDocument CreatePrintDocument()
        {
            var doc = new PrintDocument();
            int next = 0;
            doc.PrintPage += (s, e) =>
            {
                var cols = ShownColumns();
                var font = new Font("Tahoma", 8f);
                float x0 = e.MarginBounds.Left, y = e.MarginBounds.Top, w = e.MarginBounds.Width / (float)Math.Max(cols.Count, 1), h = font.GetHeight(e.Graphics) + 4;
                if (next == 0 && !string.IsNullOrEmpty(ViewCaption)) { e.Graphics.DrawString(ViewCaption, new Font(font, FontStyle.Bold), Brushes.Black, x0, y); y += h * 1.5f; }
                for (int i = 0; i < cols.Count; i++) e.Graphics.DrawString(cols[i].Caption, new Font(font, FontStyle.Bold), Brushes.Black, new RectangleF(x0 + i * w, y, w, h));
                y += h;
                while (next < RowCount && y + h < e.MarginBounds.Bottom)
                {
                    for (int i = 0; i < cols.Count; i++) e.Graphics.DrawString(GetRowCellDisplayText(next, cols[i]), font, Brushes.Black, new RectangleF(x0 + i * w, y, w, h));
                    y += h; next++;
                }
                e.HasMorePages = next < RowCount;
                if (!e.HasMorePages) { if (footerLabel.Visible) e.Graphics.DrawString(footerLabel.Text, font, Brushes.Black, x0, y); next = 0; }
            };
            return doc;
        }

        internal void ExportToXlsx(string path)
        {
            var cols = ShownColumns();
            var rows = new List<string[]> { cols.Select(c => c.Caption).ToArray() };
            // Every cell is written as an inline string of its display text, so numbers and dates
            // reach Excel as text. DevExpress exports by default write typed cell values with
            // their formatting.
            for (int r = 0; r < RowCount; r++) rows.Add(cols.Select(c => GetRowCellDisplayText(r, c)).ToArray());
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Count; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                foreach (string v in rows[r]) sheet.Append("<c t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape(v ?? "") + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void Part(string name, string text) { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(text); }
                Part("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Part("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part("xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Part("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Part("xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }
    }
}
