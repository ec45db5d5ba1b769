namespace iSales.KHACHHANG
{
    partial class frm_TKE_KH_DiemTL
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
            this.btn_xem = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colgrp_cus_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcus_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcus_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcel_phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladdr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmoneys = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcus_point = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.cmb_tuychon);
            this.layoutControl1.Controls.Add(this.txt_tungay);
            this.layoutControl1.Controls.Add(this.txt_denngay);
            this.layoutControl1.Controls.Add(this.btn_xem);
            this.layoutControl1.Controls.Add(this.btn_in);
            this.layoutControl1.Controls.Add(this.btn_excel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Size = new System.Drawing.Size(1180, 44);
            this.layoutControl1.Root.AddItem("Thời gian", this.cmb_tuychon);
            this.layoutControl1.Root.AddItem("Từ ngày", this.txt_tungay);
            this.layoutControl1.Root.AddItem("Đến ngày", this.txt_denngay);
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
            this.btn_xem.Image = global::iSales.Properties.Resources.Search;
            this.btn_xem.Location = new System.Drawing.Point(658, 7);
            this.btn_xem.Name = "btn_xem";
            this.btn_xem.Size = new System.Drawing.Size(85, 30);
            this.btn_xem.Text = "Xem";
            this.btn_xem.ToolTip = "F9";
            this.btn_xem.Click += new System.EventHandler(this.btn_xem_Click);
            this.btn_in.Image = global::iSales.Properties.Resources.Report_18;
            this.btn_in.Location = new System.Drawing.Point(748, 7);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(85, 30);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Image = global::iSales.Properties.Resources.Export;
            this.btn_excel.Location = new System.Drawing.Point(838, 7);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(85, 30);
            this.btn_excel.Text = "Excel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colgrp_cus_name, this.colcus_code, this.colcus_name, this.colcel_phone, this.coladdr, this.colmoneys, this.colpoint, this.colcus_point });
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", this.colmoneys, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "point", this.colpoint, "{0:#,0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Thống kê điểm khách hàng";
            this.colgrp_cus_name.Caption = "Nhóm KH";
            this.colgrp_cus_name.FieldName = "grp_cus_name";
            this.colgrp_cus_name.Name = "colgrp_cus_name";
            this.colgrp_cus_name.GroupIndex = 0;
            this.colgrp_cus_name.Visible = true;
            this.colgrp_cus_name.Width = 150;
            this.colcus_code.Caption = "Mã KH";
            this.colcus_code.FieldName = "cus_code";
            this.colcus_code.Name = "colcus_code";
            this.colcus_code.Visible = true;
            this.colcus_code.VisibleIndex = 0;
            this.colcus_code.Width = 100;
            this.colcus_name.Caption = "Tên KH";
            this.colcus_name.FieldName = "cus_name";
            this.colcus_name.Name = "colcus_name";
            this.colcus_name.Visible = true;
            this.colcus_name.VisibleIndex = 1;
            this.colcus_name.Width = 260;
            this.colcel_phone.Caption = "Di động";
            this.colcel_phone.FieldName = "cel_phone";
            this.colcel_phone.Name = "colcel_phone";
            this.colcel_phone.Visible = true;
            this.colcel_phone.VisibleIndex = 2;
            this.colcel_phone.Width = 120;
            this.coladdr.Caption = "Địa chỉ";
            this.coladdr.FieldName = "addr";
            this.coladdr.Name = "coladdr";
            this.coladdr.Visible = true;
            this.coladdr.VisibleIndex = 3;
            this.coladdr.Width = 260;
            this.colmoneys.Caption = "Doanh thu";
            this.colmoneys.DisplayFormat.FormatString = "#,0";
            this.colmoneys.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colmoneys.FieldName = "moneys";
            this.colmoneys.Name = "colmoneys";
            this.colmoneys.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", "{0:#,0}") });
            this.colmoneys.Visible = true;
            this.colmoneys.VisibleIndex = 4;
            this.colmoneys.Width = 130;
            this.colpoint.Caption = "Điểm TL";
            this.colpoint.DisplayFormat.FormatString = "#,0";
            this.colpoint.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpoint.FieldName = "point";
            this.colpoint.Name = "colpoint";
            this.colpoint.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "point", "{0:#,0}") });
            this.colpoint.Visible = true;
            this.colpoint.VisibleIndex = 5;
            this.colpoint.Width = 100;
            this.colcus_point.Caption = "Điểm tích lũy";
            this.colcus_point.DisplayFormat.FormatString = "#,0";
            this.colcus_point.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcus_point.FieldName = "cus_point";
            this.colcus_point.Name = "colcus_point";
            this.colcus_point.Visible = true;
            this.colcus_point.VisibleIndex = 6;
            this.colcus_point.Width = 120;
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 600);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Name = "frm_TKE_KH_DiemTL";
            this.ShowIcon = false;
            this.Text = "Thống kê điểm khách hàng";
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
        private DevExpress.XtraEditors.SimpleButton btn_xem;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colgrp_cus_name;
        private DevExpress.XtraGrid.Columns.GridColumn colcus_code;
        private DevExpress.XtraGrid.Columns.GridColumn colcus_name;
        private DevExpress.XtraGrid.Columns.GridColumn colcel_phone;
        private DevExpress.XtraGrid.Columns.GridColumn coladdr;
        private DevExpress.XtraGrid.Columns.GridColumn colmoneys;
        private DevExpress.XtraGrid.Columns.GridColumn colpoint;
        private DevExpress.XtraGrid.Columns.GridColumn colcus_point;
        private System.Windows.Forms.Timer timer1;
    }
}
