namespace iSales.HangHoa
{
    partial class frm_hanghoa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clus_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unit_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.size_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.objID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sourID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.im_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.val_sale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.val_per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.min_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.legal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro_hidden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rep_nhom = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rep_dvt = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rep_size = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rep_doituong = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rep_nguon = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rep_check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btn_them = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.grid_ds);
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1200, 356);
            this.grid_ds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_ds.Location = new System.Drawing.Point(12, 12);
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rep_nhom,
            this.rep_dvt,
            this.rep_size,
            this.rep_doituong,
            this.rep_nguon,
            this.rep_check});
            this.grid_ds.Size = new System.Drawing.Size(1176, 290);
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.barcode,
            this.pro_code,
            this.pro_name,
            this.clus_id,
            this.unit_id,
            this.size_id,
            this.objID,
            this.sourID,
            this.im_price,
            this.val_sale,
            this.val_per,
            this.min_amount,
            this.legal,
            this.pro_hidden});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Danh mục sách";
            this.barcode.Caption = "Mã vạch";
            this.barcode.FieldName = "barcode";
            this.barcode.Name = "barcode";
            this.barcode.Visible = true;
            this.barcode.VisibleIndex = 0;
            this.barcode.Width = 110;
            this.pro_code.Caption = "Mã sách";
            this.pro_code.FieldName = "pro_code";
            this.pro_code.Name = "pro_code";
            this.pro_code.Visible = true;
            this.pro_code.VisibleIndex = 1;
            this.pro_code.Width = 90;
            this.pro_name.Caption = "Tên sách";
            this.pro_name.FieldName = "pro_name";
            this.pro_name.Name = "pro_name";
            this.pro_name.Visible = true;
            this.pro_name.VisibleIndex = 2;
            this.pro_name.Width = 220;
            this.clus_id.Caption = "Nhóm sách";
            this.clus_id.ColumnEdit = this.rep_nhom;
            this.clus_id.FieldName = "clus_id";
            this.clus_id.Name = "clus_id";
            this.clus_id.Visible = true;
            this.clus_id.VisibleIndex = 3;
            this.clus_id.Width = 120;
            this.unit_id.Caption = "Đơn vị tính";
            this.unit_id.ColumnEdit = this.rep_dvt;
            this.unit_id.FieldName = "unit_id";
            this.unit_id.Name = "unit_id";
            this.unit_id.Visible = true;
            this.unit_id.VisibleIndex = 4;
            this.unit_id.Width = 80;
            this.size_id.Caption = "Phân loại";
            this.size_id.ColumnEdit = this.rep_size;
            this.size_id.FieldName = "size_id";
            this.size_id.Name = "size_id";
            this.size_id.Visible = true;
            this.size_id.VisibleIndex = 5;
            this.size_id.Width = 90;
            this.objID.Caption = "Đối tượng";
            this.objID.ColumnEdit = this.rep_doituong;
            this.objID.FieldName = "objID";
            this.objID.Name = "objID";
            this.objID.Visible = true;
            this.objID.VisibleIndex = 6;
            this.objID.Width = 90;
            this.sourID.Caption = "Nguồn cung cấp";
            this.sourID.ColumnEdit = this.rep_nguon;
            this.sourID.FieldName = "sourID";
            this.sourID.Name = "sourID";
            this.sourID.Visible = true;
            this.sourID.VisibleIndex = 7;
            this.sourID.Width = 110;
            this.im_price.Caption = "Giá nhập";
            this.im_price.FieldName = "im_price";
            this.im_price.Name = "im_price";
            this.im_price.Visible = true;
            this.im_price.VisibleIndex = 8;
            this.im_price.Width = 90;
            this.val_sale.Caption = "Giá bán buôn";
            this.val_sale.FieldName = "val_sale";
            this.val_sale.Name = "val_sale";
            this.val_sale.Visible = true;
            this.val_sale.VisibleIndex = 9;
            this.val_sale.Width = 90;
            this.val_per.Caption = "Giá bán lẻ";
            this.val_per.FieldName = "val_per";
            this.val_per.Name = "val_per";
            this.val_per.Visible = true;
            this.val_per.VisibleIndex = 10;
            this.val_per.Width = 90;
            this.min_amount.Caption = "Tồn tối thiểu";
            this.min_amount.FieldName = "min_amount";
            this.min_amount.Name = "min_amount";
            this.min_amount.Visible = true;
            this.min_amount.VisibleIndex = 11;
            this.min_amount.Width = 80;
            this.legal.Caption = "Ghi chú";
            this.legal.FieldName = "legal";
            this.legal.Name = "legal";
            this.legal.Visible = true;
            this.legal.VisibleIndex = 12;
            this.legal.Width = 120;
            this.pro_hidden.Caption = "Ngừng kinh doanh";
            this.pro_hidden.ColumnEdit = this.rep_check;
            this.pro_hidden.FieldName = "pro_hidden";
            this.pro_hidden.Name = "pro_hidden";
            this.pro_hidden.Visible = true;
            this.pro_hidden.VisibleIndex = 13;
            this.pro_hidden.Width = 80;
            this.rep_nhom.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("clus_name", "Nhóm sách")});
            this.rep_nhom.DisplayMember = "clus_name";
            this.rep_nhom.Name = "rep_nhom";
            this.rep_nhom.ValueMember = "clus_id";
            this.rep_dvt.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("unit_name", "Đơn vị tính")});
            this.rep_dvt.DisplayMember = "unit_name";
            this.rep_dvt.Name = "rep_dvt";
            this.rep_dvt.ValueMember = "unit_id";
            this.rep_size.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("mSize", "Phân loại")});
            this.rep_size.DisplayMember = "mSize";
            this.rep_size.Name = "rep_size";
            this.rep_size.ValueMember = "size_id";
            this.rep_doituong.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("objName", "Đối tượng")});
            this.rep_doituong.DisplayMember = "objName";
            this.rep_doituong.Name = "rep_doituong";
            this.rep_doituong.ValueMember = "objID";
            this.rep_nguon.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sourName", "Nguồn cung cấp")});
            this.rep_nguon.DisplayMember = "sourName";
            this.rep_nguon.Name = "rep_nguon";
            this.rep_nguon.ValueMember = "sourID";
            this.rep_check.Name = "rep_check";
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.btn_them);
            this.groupControl1.Controls.Add(this.btn_sua);
            this.groupControl1.Controls.Add(this.btn_xoa);
            this.groupControl1.Controls.Add(this.btn_in);
            this.groupControl1.Controls.Add(this.btn_excel);
            this.groupControl1.Location = new System.Drawing.Point(12, 306);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1176, 38);
            this.btn_them.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_them.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_them.Appearance.Options.UseFont = true;
            this.btn_them.Enabled = false;
            this.btn_them.Image = global::iSales.Properties.Resources._new;
            this.btn_them.Location = new System.Drawing.Point(664, 2);
            this.btn_them.Name = "btn_them";
            this.btn_them.Size = new System.Drawing.Size(94, 34);
            this.btn_them.Text = "Thêm";
            this.btn_them.ToolTip = "F2: lưu dòng mới ở cuối danh sách";
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            this.btn_sua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_sua.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_sua.Appearance.Options.UseFont = true;
            this.btn_sua.Enabled = false;
            this.btn_sua.Image = global::iSales.Properties.Resources.Data;
            this.btn_sua.Location = new System.Drawing.Point(768, 2);
            this.btn_sua.Name = "btn_sua";
            this.btn_sua.Size = new System.Drawing.Size(94, 34);
            this.btn_sua.Text = "Sửa";
            this.btn_sua.ToolTip = "F3: lưu dòng đang chọn";
            this.btn_sua.Click += new System.EventHandler(this.btn_sua_Click);
            this.btn_xoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xoa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_xoa.Appearance.Options.UseFont = true;
            this.btn_xoa.Enabled = false;
            this.btn_xoa.Image = global::iSales.Properties.Resources.delete;
            this.btn_xoa.Location = new System.Drawing.Point(872, 2);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(94, 34);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.btn_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_in.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_in.Appearance.Options.UseFont = true;
            this.btn_in.Enabled = false;
            this.btn_in.Image = global::iSales.Properties.Resources.Report_18;
            this.btn_in.Location = new System.Drawing.Point(976, 2);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(94, 34);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_excel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_excel.Appearance.Options.UseFont = true;
            this.btn_excel.Enabled = false;
            this.btn_excel.Image = global::iSales.Properties.Resources.Export;
            this.btn_excel.Location = new System.Drawing.Point(1080, 2);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(94, 34);
            this.btn_excel.Text = "Exccel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1200, 356);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.grid_ds;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1180, 294);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.groupControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1180, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 356);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_hanghoa";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục sách";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_hanghoa_FormClosing);
            this.Load += new System.EventHandler(this.frm_hanghoa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_hanghoa_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn barcode;
        private DevExpress.XtraGrid.Columns.GridColumn pro_code;
        private DevExpress.XtraGrid.Columns.GridColumn pro_name;
        private DevExpress.XtraGrid.Columns.GridColumn clus_id;
        private DevExpress.XtraGrid.Columns.GridColumn unit_id;
        private DevExpress.XtraGrid.Columns.GridColumn size_id;
        private DevExpress.XtraGrid.Columns.GridColumn objID;
        private DevExpress.XtraGrid.Columns.GridColumn sourID;
        private DevExpress.XtraGrid.Columns.GridColumn im_price;
        private DevExpress.XtraGrid.Columns.GridColumn val_sale;
        private DevExpress.XtraGrid.Columns.GridColumn val_per;
        private DevExpress.XtraGrid.Columns.GridColumn min_amount;
        private DevExpress.XtraGrid.Columns.GridColumn legal;
        private DevExpress.XtraGrid.Columns.GridColumn pro_hidden;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep_nhom;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep_dvt;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep_size;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep_doituong;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep_nguon;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_check;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
