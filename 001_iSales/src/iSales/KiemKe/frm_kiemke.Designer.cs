namespace iSales.KiemKe
{
    partial class frm_kiemke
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
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_kho = new DevExpress.XtraEditors.GridLookUpEdit();
            this.txt_soCT = new DevExpress.XtraEditors.TextEdit();
            this.dt_ngay = new DevExpress.XtraEditors.DateEdit();
            this.txt_nguoikk = new DevExpress.XtraEditors.TextEdit();
            this.txt_ghichu = new DevExpress.XtraEditors.TextEdit();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView_ds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_mahh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_tenhh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_dvt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ton = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_kk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_cl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ghichu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.look_maHH = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.look_tenHH = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.look_dvt = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.panel_button = new DevExpress.XtraEditors.PanelControl();
            this.btn_them = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_ds)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            this.panel_top.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.cmb_kho, this.labelControl2, this.txt_soCT, this.labelControl3, this.dt_ngay,
            this.labelControl4, this.txt_nguoikk, this.labelControl5, this.txt_ghichu});
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Size = new System.Drawing.Size(1100, 78);
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Text = "Kho";
            this.cmb_kho.Location = new System.Drawing.Point(125, 8);
            this.cmb_kho.Size = new System.Drawing.Size(230, 26);
            this.cmb_kho.Properties.DisplayMember = "store_name";
            this.cmb_kho.Properties.ValueMember = "store_id";
            this.cmb_kho.EditValueChanged += new System.EventHandler(this.cmb_kho_EditValueChanged);
            this.labelControl2.Location = new System.Drawing.Point(370, 12);
            this.labelControl2.Text = "Số chứng từ";
            this.txt_soCT.Location = new System.Drawing.Point(485, 8);
            this.txt_soCT.Size = new System.Drawing.Size(230, 26);
            this.labelControl3.Location = new System.Drawing.Point(730, 12);
            this.labelControl3.Text = "Ngày";
            this.dt_ngay.Location = new System.Drawing.Point(845, 8);
            this.dt_ngay.Size = new System.Drawing.Size(230, 26);
            this.labelControl4.Location = new System.Drawing.Point(10, 46);
            this.labelControl4.Text = "Người kiểm kê";
            this.txt_nguoikk.Location = new System.Drawing.Point(125, 42);
            this.txt_nguoikk.Size = new System.Drawing.Size(230, 26);
            this.labelControl5.Location = new System.Drawing.Point(370, 46);
            this.labelControl5.Text = "Ghi chú";
            this.txt_ghichu.Location = new System.Drawing.Point(485, 42);
            this.txt_ghichu.Size = new System.Drawing.Size(590, 26);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView_ds;
            this.grid_ds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.look_maHH, this.look_tenHH, this.look_dvt });
            this.grid_ds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_ds_KeyDown);
            this.gridView_ds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_mahh, this.col_tenhh, this.col_dvt, this.col_ton, this.col_kk, this.col_cl, this.col_ghichu});
            this.gridView_ds.GridControl = this.grid_ds;
            this.gridView_ds.OptionsView.ShowGroupPanel = false;
            this.gridView_ds.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_ds_CellValueChanged);
            this.gridView_ds.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_ds_CustomColumnDisplayText);
            this.col_mahh.Caption = "Mã hàng";
            this.col_mahh.FieldName = "pro_id";
            this.col_mahh.ColumnEdit = this.look_maHH;
            this.col_mahh.VisibleIndex = 0;
            this.col_mahh.Width = 120;
            this.col_tenhh.Caption = "Tên hàng";
            this.col_tenhh.FieldName = "pro_id";
            this.col_tenhh.ColumnEdit = this.look_tenHH;
            this.col_tenhh.VisibleIndex = 1;
            this.col_tenhh.Width = 250;
            this.col_dvt.Caption = "ĐVT";
            this.col_dvt.FieldName = "unit_id";
            this.col_dvt.ColumnEdit = this.look_dvt;
            this.col_dvt.OptionsColumn.AllowEdit = false;
            this.col_dvt.VisibleIndex = 2;
            this.col_ton.Caption = "Tồn sổ sách";
            this.col_ton.FieldName = "slg_tc";
            this.col_ton.OptionsColumn.AllowEdit = false;
            this.col_ton.VisibleIndex = 3;
            this.col_ton.Width = 110;
            this.col_kk.Caption = "Thực tế";
            this.col_kk.FieldName = "slg_kk";
            this.col_kk.VisibleIndex = 4;
            this.col_kk.Width = 110;
            this.col_cl.Caption = "Chênh lệch";
            this.col_cl.FieldName = "slg_cl";
            this.col_cl.OptionsColumn.AllowEdit = false;
            this.col_cl.VisibleIndex = 5;
            this.col_cl.Width = 110;
            this.col_ghichu.Caption = "Ghi chú";
            this.col_ghichu.FieldName = "ghi_chu";
            this.col_ghichu.VisibleIndex = 6;
            this.col_ghichu.Width = 150;
            this.look_maHH.DisplayMember = "pro_code";
            this.look_maHH.ValueMember = "pro_id";
            this.look_tenHH.DisplayMember = "pro_name";
            this.look_tenHH.ValueMember = "pro_id";
            this.look_dvt.DisplayMember = "unit_name";
            this.look_dvt.ValueMember = "unit_id";
            this.panel_button.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_them, this.btn_sua, this.btn_luu, this.btn_xoa, this.btn_in });
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Size = new System.Drawing.Size(1100, 46);
            this.btn_them.Location = new System.Drawing.Point(10, 6);
            this.btn_them.Size = new System.Drawing.Size(100, 34);
            this.btn_them.Text = "Thêm";
            this.btn_them.ToolTip = "F2";
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            this.btn_sua.Location = new System.Drawing.Point(120, 6);
            this.btn_sua.Size = new System.Drawing.Size(100, 34);
            this.btn_sua.Text = "Sửa";
            this.btn_sua.ToolTip = "F3";
            this.btn_sua.Click += new System.EventHandler(this.btn_sua_Click);
            this.btn_luu.Location = new System.Drawing.Point(230, 6);
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.ToolTip = "F5";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_xoa.Location = new System.Drawing.Point(340, 6);
            this.btn_xoa.Size = new System.Drawing.Size(100, 34);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.btn_in.Location = new System.Drawing.Point(450, 6);
            this.btn_in.Size = new System.Drawing.Size(100, 34);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 620);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_kiemke";
            this.ShowIcon = false;
            this.Text = "Kiểm kê";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_kiemke_FormClosing);
            this.Load += new System.EventHandler(this.frm_kiemke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_ds)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_kho;
        private DevExpress.XtraEditors.TextEdit txt_soCT;
        private DevExpress.XtraEditors.DateEdit dt_ngay;
        private DevExpress.XtraEditors.TextEdit txt_nguoikk;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ds;
        private DevExpress.XtraGrid.Columns.GridColumn col_mahh;
        private DevExpress.XtraGrid.Columns.GridColumn col_tenhh;
        private DevExpress.XtraGrid.Columns.GridColumn col_dvt;
        private DevExpress.XtraGrid.Columns.GridColumn col_ton;
        private DevExpress.XtraGrid.Columns.GridColumn col_kk;
        private DevExpress.XtraGrid.Columns.GridColumn col_cl;
        private DevExpress.XtraGrid.Columns.GridColumn col_ghichu;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_maHH;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_tenHH;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_dvt;
        private DevExpress.XtraEditors.PanelControl panel_button;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private System.Windows.Forms.Timer timer1;
    }
}
