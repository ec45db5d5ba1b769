namespace iSales.NhapHang
{
    partial class frm_tke_congno_nhacc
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
            this.colgrp_prov_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprov_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprov_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colphone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colamount_f = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colremain = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colgrp_prov_name, this.colprov_code, this.colprov_name, this.colphone, this.colamount_f, this.colamount, this.colpaid, this.colremain });
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount_f", this.colamount_f, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", this.colamount, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "paid", this.colpaid, "{0:#,0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "remain", this.colremain, "{0:#,0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Tổng hợp công nợ nhà cung cấp";
            this.colgrp_prov_name.Caption = "Nhóm NCC";
            this.colgrp_prov_name.FieldName = "grp_prov_name";
            this.colgrp_prov_name.Name = "colgrp_prov_name";
            this.colgrp_prov_name.GroupIndex = 0;
            this.colgrp_prov_name.Visible = true;
            this.colgrp_prov_name.Width = 150;
            this.colprov_code.Caption = "Mã NCC";
            this.colprov_code.FieldName = "prov_code";
            this.colprov_code.Name = "colprov_code";
            this.colprov_code.Visible = true;
            this.colprov_code.VisibleIndex = 0;
            this.colprov_code.Width = 100;
            this.colprov_name.Caption = "Tên nhà cung cấp";
            this.colprov_name.FieldName = "prov_name";
            this.colprov_name.Name = "colprov_name";
            this.colprov_name.Visible = true;
            this.colprov_name.VisibleIndex = 1;
            this.colprov_name.Width = 280;
            this.colphone.Caption = "Điện thoại";
            this.colphone.FieldName = "phone";
            this.colphone.Name = "colphone";
            this.colphone.Visible = true;
            this.colphone.VisibleIndex = 2;
            this.colphone.Width = 120;
            this.colamount_f.Caption = "Nợ đầu kỳ";
            this.colamount_f.DisplayFormat.FormatString = "#,0";
            this.colamount_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colamount_f.FieldName = "amount_f";
            this.colamount_f.Name = "colamount_f";
            this.colamount_f.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount_f", "{0:#,0}") });
            this.colamount_f.Visible = true;
            this.colamount_f.VisibleIndex = 3;
            this.colamount_f.Width = 130;
            this.colamount.Caption = "Phát sinh";
            this.colamount.DisplayFormat.FormatString = "#,0";
            this.colamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colamount.FieldName = "amount";
            this.colamount.Name = "colamount";
            this.colamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:#,0}") });
            this.colamount.Visible = true;
            this.colamount.VisibleIndex = 4;
            this.colamount.Width = 130;
            this.colpaid.Caption = "Đã trả";
            this.colpaid.DisplayFormat.FormatString = "#,0";
            this.colpaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colpaid.FieldName = "paid";
            this.colpaid.Name = "colpaid";
            this.colpaid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "paid", "{0:#,0}") });
            this.colpaid.Visible = true;
            this.colpaid.VisibleIndex = 5;
            this.colpaid.Width = 130;
            this.colremain.Caption = "Còn nợ";
            this.colremain.DisplayFormat.FormatString = "#,0";
            this.colremain.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colremain.FieldName = "remain";
            this.colremain.Name = "colremain";
            this.colremain.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "remain", "{0:#,0}") });
            this.colremain.Visible = true;
            this.colremain.VisibleIndex = 6;
            this.colremain.Width = 130;
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 600);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Name = "frm_tke_congno_nhacc";
            this.ShowIcon = false;
            this.Text = "Tổng hợp công nợ nhà cung cấp";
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
        private DevExpress.XtraGrid.Columns.GridColumn colgrp_prov_name;
        private DevExpress.XtraGrid.Columns.GridColumn colprov_code;
        private DevExpress.XtraGrid.Columns.GridColumn colprov_name;
        private DevExpress.XtraGrid.Columns.GridColumn colphone;
        private DevExpress.XtraGrid.Columns.GridColumn colamount_f;
        private DevExpress.XtraGrid.Columns.GridColumn colamount;
        private DevExpress.XtraGrid.Columns.GridColumn colpaid;
        private DevExpress.XtraGrid.Columns.GridColumn colremain;
        private System.Windows.Forms.Timer timer1;
    }
}
