namespace iSales.XuatCH
{
    partial class frm_xacNhannhanHang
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
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_tuychon = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_tungay = new DevExpress.XtraEditors.DateEdit();
            this.txt_denngay = new DevExpress.XtraEditors.DateEdit();
            this.chkl_cuaHang = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.chk_chuaXacNhan = new DevExpress.XtraEditors.CheckEdit();
            this.btn_xem = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_sophieu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ngay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_loai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_tu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_den = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_tien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_xacnhan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_nv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ghichu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_button = new DevExpress.XtraEditors.PanelControl();
            this.btn_xacnhan = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            this.panel_top.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.cmb_tuychon, this.labelControl2, this.txt_tungay, this.labelControl3, this.txt_denngay,
            this.labelControl4, this.chkl_cuaHang, this.chk_chuaXacNhan, this.btn_xem});
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Size = new System.Drawing.Size(1100, 78);
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Text = "Tùy chọn";
            this.cmb_tuychon.Location = new System.Drawing.Point(100, 8);
            this.cmb_tuychon.Size = new System.Drawing.Size(200, 26);
            this.cmb_tuychon.Properties.DisplayMember = "Ten";
            this.cmb_tuychon.Properties.ValueMember = "STT";
            this.cmb_tuychon.EditValueChanged += new System.EventHandler(this.cmb_tuychon_EditValueChanged);
            this.labelControl2.Location = new System.Drawing.Point(320, 12);
            this.labelControl2.Text = "Từ ngày";
            this.txt_tungay.Location = new System.Drawing.Point(400, 8);
            this.txt_tungay.Size = new System.Drawing.Size(150, 26);
            this.labelControl3.Location = new System.Drawing.Point(570, 12);
            this.labelControl3.Text = "Đến ngày";
            this.txt_denngay.Location = new System.Drawing.Point(655, 8);
            this.txt_denngay.Size = new System.Drawing.Size(150, 26);
            this.labelControl4.Location = new System.Drawing.Point(10, 46);
            this.labelControl4.Text = "Cửa hàng";
            this.chkl_cuaHang.Location = new System.Drawing.Point(100, 42);
            this.chkl_cuaHang.Size = new System.Drawing.Size(450, 26);
            this.chkl_cuaHang.Properties.DisplayMember = "store_name";
            this.chkl_cuaHang.Properties.ValueMember = "store_id";
            this.chk_chuaXacNhan.Checked = true;
            this.chk_chuaXacNhan.Location = new System.Drawing.Point(570, 44);
            this.chk_chuaXacNhan.Text = "Chưa xác nhận";
            this.btn_xem.Location = new System.Drawing.Point(830, 8);
            this.btn_xem.Size = new System.Drawing.Size(100, 34);
            this.btn_xem.Text = "Xem";
            this.btn_xem.ToolTip = "F9";
            this.btn_xem.Click += new System.EventHandler(this.btn_xem_Click);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_sophieu, this.col_ngay, this.col_loai, this.col_tu, this.col_den, this.col_tien, this.col_xacnhan, this.col_nv, this.col_ghichu});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "XÁC NHẬN NHẬN HÀNG";
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.col_sophieu.Caption = "Số phiếu";
            this.col_sophieu.FieldName = "order_num";
            this.col_sophieu.VisibleIndex = 0;
            this.col_sophieu.Width = 150;
            this.col_ngay.Caption = "Ngày";
            this.col_ngay.FieldName = "date_reg";
            this.col_ngay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_ngay.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.col_ngay.VisibleIndex = 1;
            this.col_ngay.Width = 100;
            this.col_loai.Caption = "Loại phiếu";
            this.col_loai.FieldName = "type_order";
            this.col_loai.VisibleIndex = 2;
            this.col_loai.Width = 120;
            this.col_tu.Caption = "Cửa hàng giao";
            this.col_tu.FieldName = "from_store";
            this.col_tu.VisibleIndex = 3;
            this.col_tu.Width = 170;
            this.col_den.Caption = "Cửa hàng nhận";
            this.col_den.FieldName = "to_store";
            this.col_den.VisibleIndex = 4;
            this.col_den.Width = 170;
            this.col_tien.Caption = "Thành tiền";
            this.col_tien.FieldName = "moneys";
            this.col_tien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", "{0:n0}")});
            this.col_tien.VisibleIndex = 5;
            this.col_tien.Width = 120;
            this.col_xacnhan.Caption = "Xác nhận";
            this.col_xacnhan.FieldName = "type_apply";
            this.col_xacnhan.VisibleIndex = 6;
            this.col_xacnhan.Width = 200;
            this.col_nv.Caption = "Nhân viên";
            this.col_nv.FieldName = "emp_name";
            this.col_nv.VisibleIndex = 7;
            this.col_nv.Width = 150;
            this.col_ghichu.Caption = "Ghi chú";
            this.col_ghichu.FieldName = "note";
            this.col_ghichu.VisibleIndex = 8;
            this.col_ghichu.Width = 150;
            this.panel_button.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_xacnhan, this.btn_in, this.btn_excel });
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Size = new System.Drawing.Size(1100, 46);
            this.btn_xacnhan.Location = new System.Drawing.Point(10, 6);
            this.btn_xacnhan.Size = new System.Drawing.Size(120, 34);
            this.btn_xacnhan.Text = "Xác nhận";
            this.btn_xacnhan.ToolTip = "F3";
            this.btn_xacnhan.Click += new System.EventHandler(this.btn_xacnhan_Click);
            this.btn_in.Location = new System.Drawing.Point(140, 6);
            this.btn_in.Size = new System.Drawing.Size(100, 34);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Location = new System.Drawing.Point(250, 6);
            this.btn_excel.Size = new System.Drawing.Size(100, 34);
            this.btn_excel.Text = "Excel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 620);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_xacNhannhanHang";
            this.ShowIcon = false;
            this.Text = "Xác nhận hàng nhập kho";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_xacNhannhanHang_FormClosing);
            this.Load += new System.EventHandler(this.frm_xacNhannhanHang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel_top;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit cmb_tuychon;
        private DevExpress.XtraEditors.DateEdit txt_tungay;
        private DevExpress.XtraEditors.DateEdit txt_denngay;
        private DevExpress.XtraEditors.CheckedComboBoxEdit chkl_cuaHang;
        private DevExpress.XtraEditors.CheckEdit chk_chuaXacNhan;
        private DevExpress.XtraEditors.SimpleButton btn_xem;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_sophieu;
        private DevExpress.XtraGrid.Columns.GridColumn col_ngay;
        private DevExpress.XtraGrid.Columns.GridColumn col_loai;
        private DevExpress.XtraGrid.Columns.GridColumn col_tu;
        private DevExpress.XtraGrid.Columns.GridColumn col_den;
        private DevExpress.XtraGrid.Columns.GridColumn col_tien;
        private DevExpress.XtraGrid.Columns.GridColumn col_xacnhan;
        private DevExpress.XtraGrid.Columns.GridColumn col_nv;
        private DevExpress.XtraGrid.Columns.GridColumn col_ghichu;
        private DevExpress.XtraEditors.PanelControl panel_button;
        private DevExpress.XtraEditors.SimpleButton btn_xacnhan;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
    }
}
