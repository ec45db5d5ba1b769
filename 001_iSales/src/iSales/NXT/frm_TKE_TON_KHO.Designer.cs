namespace iSales.NXT
{
    partial class frm_TKE_TON_KHO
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cmb_tuychon = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_tungay = new DevExpress.XtraEditors.DateEdit();
            this.txt_denngay = new DevExpress.XtraEditors.DateEdit();
            this.chkl_cuaHang = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btn_xem = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colstore_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colbarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpro_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpro_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_dk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_n = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_nt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_nx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_xt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_xch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_x = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_kk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colslg_tc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.cmb_tuychon);
            this.layoutControl1.Controls.Add(this.txt_tungay);
            this.layoutControl1.Controls.Add(this.txt_denngay);
            this.layoutControl1.Controls.Add(this.chkl_cuaHang);
            this.layoutControl1.Controls.Add(this.btn_xem);
            this.layoutControl1.Controls.Add(this.btn_in);
            this.layoutControl1.Controls.Add(this.btn_excel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Size = new System.Drawing.Size(1180, 44);
            this.layoutControl1.Root.AddItem("Thời gian", this.cmb_tuychon);
            this.layoutControl1.Root.AddItem("Từ ngày", this.txt_tungay);
            this.layoutControl1.Root.AddItem("Đến ngày", this.txt_denngay);
            this.layoutControl1.Root.AddItem("Kho", this.chkl_cuaHang);
            this.cmb_tuychon.Location = new System.Drawing.Point(90, 9);
            this.cmb_tuychon.Name = "cmb_tuychon";
            this.cmb_tuychon.Properties.NullText = "Thời gian sao kê";
            this.cmb_tuychon.Size = new System.Drawing.Size(150, 26);
            this.cmb_tuychon.EditValueChanged += new System.EventHandler(this.cmb_tuychon_EditValueChanged);
            this.txt_tungay.Location = new System.Drawing.Point(318, 9);
            this.txt_tungay.Name = "txt_tungay";
            this.txt_tungay.Size = new System.Drawing.Size(120, 26);
            this.txt_denngay.Location = new System.Drawing.Point(528, 9);
            this.txt_denngay.Name = "txt_denngay";
            this.txt_denngay.Size = new System.Drawing.Size(120, 26);
            this.chkl_cuaHang.Location = new System.Drawing.Point(698, 9);
            this.chkl_cuaHang.Name = "chkl_cuaHang";
            this.chkl_cuaHang.Properties.NullText = "Chọn cửa hàng";
            this.chkl_cuaHang.Size = new System.Drawing.Size(190, 26);
            this.btn_xem.Image = global::iSales.Properties.Resources.Search;
            this.btn_xem.Location = new System.Drawing.Point(898, 7);
            this.btn_xem.Name = "btn_xem";
            this.btn_xem.Size = new System.Drawing.Size(85, 30);
            this.btn_xem.Text = "Xem";
            this.btn_xem.ToolTip = "F9";
            this.btn_xem.Click += new System.EventHandler(this.btn_xem_Click);
            this.btn_in.Image = global::iSales.Properties.Resources.Report_18;
            this.btn_in.Location = new System.Drawing.Point(988, 7);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(85, 30);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Image = global::iSales.Properties.Resources.Export;
            this.btn_excel.Location = new System.Drawing.Point(1078, 7);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(85, 30);
            this.btn_excel.Text = "Excel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colstore_name, this.colbarcode, this.colpro_code, this.colpro_name, this.colslg_dk, this.colslg_n, this.colslg_nt, this.colslg_nx, this.colslg_xt, this.colslg_xch, this.colslg_x, this.colslg_kk, this.colslg_tc });
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_dk", this.colslg_dk, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_n", this.colslg_n, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_nt", this.colslg_nt, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_nx", this.colslg_nx, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_xt", this.colslg_xt, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_xch", this.colslg_xch, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_x", this.colslg_x, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_kk", this.colslg_kk, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_tc", this.colslg_tc, "{0:#,0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Thống kê tồn kho";
            this.colstore_name.Caption = "Cửa hàng";
            this.colstore_name.FieldName = "store_name";
            this.colstore_name.Name = "colstore_name";
            this.colstore_name.GroupIndex = 0;
            this.colstore_name.Visible = true;
            this.colstore_name.Width = 150;
            this.colbarcode.Caption = "Mã vạch";
            this.colbarcode.FieldName = "barcode";
            this.colbarcode.Name = "colbarcode";
            this.colbarcode.Visible = true;
            this.colbarcode.VisibleIndex = 0;
            this.colbarcode.Width = 130;
            this.colpro_code.Caption = "Mã hàng";
            this.colpro_code.FieldName = "pro_code";
            this.colpro_code.Name = "colpro_code";
            this.colpro_code.Visible = true;
            this.colpro_code.VisibleIndex = 1;
            this.colpro_code.Width = 100;
            this.colpro_name.Caption = "Tên hàng";
            this.colpro_name.FieldName = "pro_name";
            this.colpro_name.Name = "colpro_name";
            this.colpro_name.Visible = true;
            this.colpro_name.VisibleIndex = 2;
            this.colpro_name.Width = 280;
            this.colslg_dk.Caption = "Tồn đầu";
            this.colslg_dk.DisplayFormat.FormatString = "#,0";
            this.colslg_dk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_dk.FieldName = "slg_dk";
            this.colslg_dk.Name = "colslg_dk";
            this.colslg_dk.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_dk", "{0:#,0}") });
            this.colslg_dk.Visible = true;
            this.colslg_dk.VisibleIndex = 3;
            this.colslg_dk.Width = 90;
            this.colslg_n.Caption = "Nhập";
            this.colslg_n.DisplayFormat.FormatString = "#,0";
            this.colslg_n.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_n.FieldName = "slg_n";
            this.colslg_n.Name = "colslg_n";
            this.colslg_n.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_n", "{0:#,0}") });
            this.colslg_n.Visible = true;
            this.colslg_n.VisibleIndex = 4;
            this.colslg_n.Width = 90;
            this.colslg_nt.Caption = "Nhập trả";
            this.colslg_nt.DisplayFormat.FormatString = "#,0";
            this.colslg_nt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_nt.FieldName = "slg_nt";
            this.colslg_nt.Name = "colslg_nt";
            this.colslg_nt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_nt", "{0:#,0}") });
            this.colslg_nt.Visible = true;
            this.colslg_nt.VisibleIndex = 5;
            this.colslg_nt.Width = 90;
            this.colslg_nx.Caption = "Nhập CH";
            this.colslg_nx.DisplayFormat.FormatString = "#,0";
            this.colslg_nx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_nx.FieldName = "slg_nx";
            this.colslg_nx.Name = "colslg_nx";
            this.colslg_nx.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_nx", "{0:#,0}") });
            this.colslg_nx.Visible = true;
            this.colslg_nx.VisibleIndex = 6;
            this.colslg_nx.Width = 90;
            this.colslg_xt.Caption = "Xuất trả";
            this.colslg_xt.DisplayFormat.FormatString = "#,0";
            this.colslg_xt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_xt.FieldName = "slg_xt";
            this.colslg_xt.Name = "colslg_xt";
            this.colslg_xt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_xt", "{0:#,0}") });
            this.colslg_xt.Visible = true;
            this.colslg_xt.VisibleIndex = 7;
            this.colslg_xt.Width = 90;
            this.colslg_xch.Caption = "Xuất CH";
            this.colslg_xch.DisplayFormat.FormatString = "#,0";
            this.colslg_xch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_xch.FieldName = "slg_xch";
            this.colslg_xch.Name = "colslg_xch";
            this.colslg_xch.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_xch", "{0:#,0}") });
            this.colslg_xch.Visible = true;
            this.colslg_xch.VisibleIndex = 8;
            this.colslg_xch.Width = 90;
            this.colslg_x.Caption = "Bán";
            this.colslg_x.DisplayFormat.FormatString = "#,0";
            this.colslg_x.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_x.FieldName = "slg_x";
            this.colslg_x.Name = "colslg_x";
            this.colslg_x.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_x", "{0:#,0}") });
            this.colslg_x.Visible = true;
            this.colslg_x.VisibleIndex = 9;
            this.colslg_x.Width = 90;
            this.colslg_kk.Caption = "Kiểm kê";
            this.colslg_kk.DisplayFormat.FormatString = "#,0";
            this.colslg_kk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_kk.FieldName = "slg_kk";
            this.colslg_kk.Name = "colslg_kk";
            this.colslg_kk.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_kk", "{0:#,0}") });
            this.colslg_kk.Visible = true;
            this.colslg_kk.VisibleIndex = 10;
            this.colslg_kk.Width = 90;
            this.colslg_tc.Caption = "Tồn cuối";
            this.colslg_tc.DisplayFormat.FormatString = "#,0";
            this.colslg_tc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colslg_tc.FieldName = "slg_tc";
            this.colslg_tc.Name = "colslg_tc";
            this.colslg_tc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "slg_tc", "{0:#,0}") });
            this.colslg_tc.Visible = true;
            this.colslg_tc.VisibleIndex = 11;
            this.colslg_tc.Width = 90;
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 600);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Name = "frm_TKE_TON_KHO";
            this.ShowIcon = false;
            this.Text = "Thống kê tồn kho";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit cmb_tuychon;
        private DevExpress.XtraEditors.DateEdit txt_tungay;
        private DevExpress.XtraEditors.DateEdit txt_denngay;
        private DevExpress.XtraEditors.CheckedComboBoxEdit chkl_cuaHang;
        private DevExpress.XtraEditors.SimpleButton btn_xem;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colstore_name;
        private DevExpress.XtraGrid.Columns.GridColumn colbarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colpro_code;
        private DevExpress.XtraGrid.Columns.GridColumn colpro_name;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_dk;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_n;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_nt;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_nx;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_xt;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_xch;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_x;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_kk;
        private DevExpress.XtraGrid.Columns.GridColumn colslg_tc;
        private System.Windows.Forms.Timer timer1;
    }
}
