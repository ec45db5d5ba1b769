namespace iSales.KHACHHANG.NoDK
{
    partial class frm_congno_dk_kh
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
            this.cmb_kho = new DevExpress.XtraEditors.GridLookUpEdit();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView_ds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_ma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ten = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_diachi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_button = new DevExpress.XtraEditors.PanelControl();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_ds)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            this.panel_top.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl1, this.cmb_kho });
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Size = new System.Drawing.Size(900, 44);
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Text = "Cửa hàng";
            this.cmb_kho.Location = new System.Drawing.Point(100, 8);
            this.cmb_kho.Size = new System.Drawing.Size(300, 26);
            this.cmb_kho.Properties.DisplayMember = "store_name";
            this.cmb_kho.Properties.ValueMember = "store_id";
            this.cmb_kho.EditValueChanged += new System.EventHandler(this.cmb_kho_EditValueChanged);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView_ds;
            this.gridView_ds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.col_ma, this.col_ten, this.col_diachi, this.col_no });
            this.gridView_ds.GridControl = this.grid_ds;
            this.gridView_ds.OptionsView.ShowAutoFilterRow = true;
            this.gridView_ds.OptionsView.ShowFooter = true;
            this.gridView_ds.OptionsView.ShowGroupPanel = false;
            this.gridView_ds.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_ds_CustomColumnDisplayText);
            this.col_ma.Caption = "Mã khách hàng";
            this.col_ma.FieldName = "cus_code";
            this.col_ma.OptionsColumn.AllowEdit = false;
            this.col_ma.VisibleIndex = 0;
            this.col_ma.Width = 140;
            this.col_ten.Caption = "Tên khách hàng";
            this.col_ten.FieldName = "cus_name";
            this.col_ten.OptionsColumn.AllowEdit = false;
            this.col_ten.VisibleIndex = 1;
            this.col_ten.Width = 250;
            this.col_diachi.Caption = "Địa chỉ";
            this.col_diachi.FieldName = "addr";
            this.col_diachi.OptionsColumn.AllowEdit = false;
            this.col_diachi.VisibleIndex = 2;
            this.col_diachi.Width = 250;
            this.col_no.Caption = "Nợ đầu kỳ";
            this.col_no.FieldName = "amount";
            this.col_no.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:n0}")});
            this.col_no.VisibleIndex = 3;
            this.col_no.Width = 150;
            this.panel_button.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_luu, this.btn_in, this.btn_excel });
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Size = new System.Drawing.Size(900, 46);
            this.btn_luu.Location = new System.Drawing.Point(10, 6);
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.ToolTip = "F5";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_in.Location = new System.Drawing.Point(120, 6);
            this.btn_in.Size = new System.Drawing.Size(100, 34);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Location = new System.Drawing.Point(230, 6);
            this.btn_excel.Size = new System.Drawing.Size(100, 34);
            this.btn_excel.Text = "Excel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_congno_dk_kh";
            this.ShowIcon = false;
            this.Text = "Công nợ đầu kỳ khách hàng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_congno_dk_kh_FormClosing);
            this.Load += new System.EventHandler(this.frm_congno_dk_kh_Load);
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
        private DevExpress.XtraEditors.GridLookUpEdit cmb_kho;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ds;
        private DevExpress.XtraGrid.Columns.GridColumn col_ma;
        private DevExpress.XtraGrid.Columns.GridColumn col_ten;
        private DevExpress.XtraGrid.Columns.GridColumn col_diachi;
        private DevExpress.XtraGrid.Columns.GridColumn col_no;
        private DevExpress.XtraEditors.PanelControl panel_button;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
    }
}
