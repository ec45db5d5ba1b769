namespace iSales.Sticky
{
    partial class frm_stick_list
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cmb_tuychon = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_tungay = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_denngay = new DevExpress.XtraEditors.DateEdit();
            this.btn_xem = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.emp_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date_sys = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date_reg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btn_them = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            this.panelControl1.Controls.Add(this.cmb_tuychon);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txt_tungay);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txt_denngay);
            this.panelControl1.Controls.Add(this.btn_xem);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(900, 46);
            this.cmb_tuychon.Location = new System.Drawing.Point(10, 9);
            this.cmb_tuychon.Name = "cmb_tuychon";
            this.cmb_tuychon.Size = new System.Drawing.Size(160, 26);
            this.cmb_tuychon.EditValueChanged += new System.EventHandler(this.cmb_tuychon_EditValueChanged);
            this.labelControl1.Location = new System.Drawing.Point(190, 12);
            this.labelControl1.Text = "Từ ngày";
            this.txt_tungay.Location = new System.Drawing.Point(270, 9);
            this.txt_tungay.Name = "txt_tungay";
            this.txt_tungay.Size = new System.Drawing.Size(150, 26);
            this.labelControl2.Location = new System.Drawing.Point(440, 12);
            this.labelControl2.Text = "Đến ngày";
            this.txt_denngay.Location = new System.Drawing.Point(530, 9);
            this.txt_denngay.Name = "txt_denngay";
            this.txt_denngay.Size = new System.Drawing.Size(150, 26);
            this.btn_xem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_xem.Appearance.Options.UseFont = true;
            this.btn_xem.Image = global::iSales.Properties.Resources.Search;
            this.btn_xem.Location = new System.Drawing.Point(700, 5);
            this.btn_xem.Name = "btn_xem";
            this.btn_xem.Size = new System.Drawing.Size(94, 34);
            this.btn_xem.Text = "Xem";
            this.btn_xem.ToolTip = "F9";
            this.btn_xem.Click += new System.EventHandler(this.btn_xem_Click);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.emp_name,
            this.title,
            this.date_sys,
            this.date_reg});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Danh sách ghi chú";
            this.gridView1.DoubleClick += new System.EventHandler(this.btn_sua_Click);
            this.emp_name.Caption = "Nhân viên";
            this.emp_name.FieldName = "emp_name";
            this.emp_name.Name = "emp_name";
            this.emp_name.Visible = true;
            this.emp_name.VisibleIndex = 0;
            this.title.Caption = "Tiêu đề";
            this.title.FieldName = "title";
            this.title.Name = "title";
            this.title.Visible = true;
            this.title.VisibleIndex = 1;
            this.date_sys.Caption = "Ngày tạo";
            this.date_sys.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.date_sys.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_sys.FieldName = "date_sys";
            this.date_sys.Name = "date_sys";
            this.date_sys.Visible = true;
            this.date_sys.VisibleIndex = 2;
            this.date_reg.Caption = "Ngày cập nhật";
            this.date_reg.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.date_reg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_reg.FieldName = "date_reg";
            this.date_reg.Name = "date_reg";
            this.date_reg.Visible = true;
            this.date_reg.VisibleIndex = 3;
            this.groupControl1.Controls.Add(this.btn_them);
            this.groupControl1.Controls.Add(this.btn_sua);
            this.groupControl1.Controls.Add(this.btn_xoa);
            this.groupControl1.Controls.Add(this.btn_in);
            this.groupControl1.Controls.Add(this.btn_excel);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(900, 40);
            this.btn_them.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_them.Appearance.Options.UseFont = true;
            this.btn_them.Enabled = false;
            this.btn_them.Image = global::iSales.Properties.Resources._new;
            this.btn_them.Location = new System.Drawing.Point(6, 3);
            this.btn_them.Name = "btn_them";
            this.btn_them.Size = new System.Drawing.Size(94, 34);
            this.btn_them.Text = "Thêm";
            this.btn_them.ToolTip = "F2";
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            this.btn_sua.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_sua.Appearance.Options.UseFont = true;
            this.btn_sua.Image = global::iSales.Properties.Resources.Data;
            this.btn_sua.Location = new System.Drawing.Point(106, 3);
            this.btn_sua.Name = "btn_sua";
            this.btn_sua.Size = new System.Drawing.Size(94, 34);
            this.btn_sua.Text = "Xem";
            this.btn_sua.ToolTip = "F3";
            this.btn_sua.Click += new System.EventHandler(this.btn_sua_Click);
            this.btn_xoa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_xoa.Appearance.Options.UseFont = true;
            this.btn_xoa.Enabled = false;
            this.btn_xoa.Image = global::iSales.Properties.Resources.delete;
            this.btn_xoa.Location = new System.Drawing.Point(206, 3);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(94, 34);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.btn_in.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_in.Appearance.Options.UseFont = true;
            this.btn_in.Enabled = false;
            this.btn_in.Image = global::iSales.Properties.Resources.Report_18;
            this.btn_in.Location = new System.Drawing.Point(306, 3);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(94, 34);
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            this.btn_excel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_excel.Appearance.Options.UseFont = true;
            this.btn_excel.Enabled = false;
            this.btn_excel.Image = global::iSales.Properties.Resources.Export;
            this.btn_excel.Location = new System.Drawing.Point(406, 3);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(94, 34);
            this.btn_excel.Text = "Excel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_stick_list";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ghi chú";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_stick_list_FormClosing);
            this.Load += new System.EventHandler(this.frm_stick_list_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_stick_list_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit cmb_tuychon;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_tungay;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit txt_denngay;
        private DevExpress.XtraEditors.SimpleButton btn_xem;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn emp_name;
        private DevExpress.XtraGrid.Columns.GridColumn title;
        private DevExpress.XtraGrid.Columns.GridColumn date_sys;
        private DevExpress.XtraGrid.Columns.GridColumn date_reg;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
        private System.Windows.Forms.Timer timer1;
    }
}
