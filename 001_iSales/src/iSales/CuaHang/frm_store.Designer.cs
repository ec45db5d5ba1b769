namespace iSales.CuaHang
{
    partial class frm_store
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
            this.store_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.store_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.per_dis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cellhphone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.note = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pri_stock = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.layoutControl1.Size = new System.Drawing.Size(1000, 356);
            this.grid_ds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_ds.Location = new System.Drawing.Point(12, 12);
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rep_check});
            this.grid_ds.Size = new System.Drawing.Size(976, 290);
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.store_code,
            this.store_name,
            this.per_dis,
            this.contact,
            this.addr,
            this.phone,
            this.cellhphone,
            this.fax,
            this.email,
            this.note,
            this.pri_stock});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Danh sách kho và cửa hàng";
            this.store_code.Caption = "Mã CH";
            this.store_code.FieldName = "store_code";
            this.store_code.Name = "store_code";
            this.store_code.Visible = true;
            this.store_code.VisibleIndex = 0;
            this.store_code.Width = 90;
            this.store_name.Caption = "Tên CH";
            this.store_name.FieldName = "store_name";
            this.store_name.Name = "store_name";
            this.store_name.Visible = true;
            this.store_name.VisibleIndex = 1;
            this.store_name.Width = 180;
            this.per_dis.Caption = "CK cố định (%)";
            this.per_dis.FieldName = "per_dis";
            this.per_dis.Name = "per_dis";
            this.per_dis.Visible = true;
            this.per_dis.VisibleIndex = 2;
            this.per_dis.Width = 80;
            this.contact.Caption = "Người quản lý";
            this.contact.FieldName = "contact";
            this.contact.Name = "contact";
            this.contact.Visible = true;
            this.contact.VisibleIndex = 3;
            this.contact.Width = 120;
            this.addr.Caption = "Địa chỉ";
            this.addr.FieldName = "addr";
            this.addr.Name = "addr";
            this.addr.Visible = true;
            this.addr.VisibleIndex = 4;
            this.addr.Width = 180;
            this.phone.Caption = "Điện thoại";
            this.phone.FieldName = "phone";
            this.phone.Name = "phone";
            this.phone.Visible = true;
            this.phone.VisibleIndex = 5;
            this.phone.Width = 100;
            this.cellhphone.Caption = "Di động";
            this.cellhphone.FieldName = "cellhphone";
            this.cellhphone.Name = "cellhphone";
            this.cellhphone.Visible = true;
            this.cellhphone.VisibleIndex = 6;
            this.cellhphone.Width = 100;
            this.fax.Caption = "Fax";
            this.fax.FieldName = "fax";
            this.fax.Name = "fax";
            this.fax.Visible = true;
            this.fax.VisibleIndex = 7;
            this.fax.Width = 90;
            this.email.Caption = "Email";
            this.email.FieldName = "email";
            this.email.Name = "email";
            this.email.Visible = true;
            this.email.VisibleIndex = 8;
            this.email.Width = 120;
            this.note.Caption = "Ghi chú";
            this.note.FieldName = "note";
            this.note.Name = "note";
            this.note.Visible = true;
            this.note.VisibleIndex = 9;
            this.note.Width = 120;
            this.pri_stock.Caption = "Kho chính";
            this.pri_stock.ColumnEdit = this.rep_check;
            this.pri_stock.FieldName = "pri_stock";
            this.pri_stock.Name = "pri_stock";
            this.pri_stock.Visible = true;
            this.pri_stock.VisibleIndex = 10;
            this.pri_stock.Width = 70;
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
            this.groupControl1.Size = new System.Drawing.Size(976, 38);
            this.btn_them.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_them.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_them.Appearance.Options.UseFont = true;
            this.btn_them.Enabled = false;
            this.btn_them.Image = global::iSales.Properties.Resources._new;
            this.btn_them.Location = new System.Drawing.Point(464, 2);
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
            this.btn_sua.Location = new System.Drawing.Point(568, 2);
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
            this.btn_xoa.Location = new System.Drawing.Point(672, 2);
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
            this.btn_in.Location = new System.Drawing.Point(776, 2);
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
            this.btn_excel.Location = new System.Drawing.Point(880, 2);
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(1000, 356);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.grid_ds;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(980, 294);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.groupControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(980, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 356);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_store";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kho và Cửa hàng";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_store_FormClosing);
            this.Load += new System.EventHandler(this.frm_store_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_store_KeyDown);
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
        private DevExpress.XtraGrid.Columns.GridColumn store_code;
        private DevExpress.XtraGrid.Columns.GridColumn store_name;
        private DevExpress.XtraGrid.Columns.GridColumn per_dis;
        private DevExpress.XtraGrid.Columns.GridColumn contact;
        private DevExpress.XtraGrid.Columns.GridColumn addr;
        private DevExpress.XtraGrid.Columns.GridColumn phone;
        private DevExpress.XtraGrid.Columns.GridColumn cellhphone;
        private DevExpress.XtraGrid.Columns.GridColumn fax;
        private DevExpress.XtraGrid.Columns.GridColumn email;
        private DevExpress.XtraGrid.Columns.GridColumn note;
        private DevExpress.XtraGrid.Columns.GridColumn pri_stock;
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
