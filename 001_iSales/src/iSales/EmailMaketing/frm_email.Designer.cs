namespace iSales.EmailMaketing
{
    partial class frm_email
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txt_smtp = new DevExpress.XtraEditors.TextEdit();
            this.txt_email = new DevExpress.XtraEditors.TextEdit();
            this.txt_pwd = new DevExpress.XtraEditors.TextEdit();
            this.txt_port = new DevExpress.XtraEditors.TextEdit();
            this.txt_sleep = new DevExpress.XtraEditors.TextEdit();
            this.chk_ssl = new DevExpress.XtraEditors.CheckEdit();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cus_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cus_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_tieude = new DevExpress.XtraEditors.TextEdit();
            this.txt_noidung = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_gui = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txt_smtp);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txt_email);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.txt_pwd);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txt_port);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.txt_sleep);
            this.groupControl1.Controls.Add(this.chk_ssl);
            this.groupControl1.Controls.Add(this.btn_luu);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1000, 105);
            this.groupControl1.Text = "Cấu hình SMTP";
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Text = "SMTP";
            this.txt_smtp.Location = new System.Drawing.Point(100, 30);
            this.txt_smtp.Size = new System.Drawing.Size(220, 26);
            this.labelControl2.Location = new System.Drawing.Point(340, 33);
            this.labelControl2.Text = "Email";
            this.txt_email.Location = new System.Drawing.Point(420, 30);
            this.txt_email.Size = new System.Drawing.Size(240, 26);
            this.labelControl3.Location = new System.Drawing.Point(680, 33);
            this.labelControl3.Text = "Mật khẩu";
            this.txt_pwd.Location = new System.Drawing.Point(780, 30);
            this.txt_pwd.Properties.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(200, 26);
            this.labelControl4.Location = new System.Drawing.Point(10, 68);
            this.labelControl4.Text = "Cổng";
            this.txt_port.Location = new System.Drawing.Point(100, 65);
            this.txt_port.Size = new System.Drawing.Size(80, 26);
            this.txt_port.Text = "25";
            this.labelControl5.Location = new System.Drawing.Point(200, 68);
            this.labelControl5.Text = "Chờ (ms)";
            this.txt_sleep.Location = new System.Drawing.Point(290, 65);
            this.txt_sleep.Size = new System.Drawing.Size(80, 26);
            this.txt_sleep.Text = "0";
            this.chk_ssl.Location = new System.Drawing.Point(420, 66);
            this.chk_ssl.Properties.Caption = "SSL";
            this.chk_ssl.Size = new System.Drawing.Size(80, 24);
            this.btn_luu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_luu.Appearance.Options.UseFont = true;
            this.btn_luu.Enabled = false;
            this.btn_luu.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_luu.Location = new System.Drawing.Point(780, 62);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(200, 34);
            this.btn_luu.Text = "Lưu cấu hình";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.grid_ds.Dock = System.Windows.Forms.DockStyle.Left;
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.Size = new System.Drawing.Size(480, 500);
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cus_code,
            this.cus_name,
            this.email});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.cus_code.Caption = "Mã KH";
            this.cus_code.FieldName = "cus_code";
            this.cus_code.Name = "cus_code";
            this.cus_code.Visible = true;
            this.cus_code.VisibleIndex = 0;
            this.cus_name.Caption = "Tên khách hàng";
            this.cus_name.FieldName = "cus_name";
            this.cus_name.Name = "cus_name";
            this.cus_name.Visible = true;
            this.cus_name.VisibleIndex = 1;
            this.email.Caption = "Email";
            this.email.FieldName = "email";
            this.email.Name = "email";
            this.email.Visible = true;
            this.email.VisibleIndex = 2;
            this.panelControl1.Controls.Add(this.txt_noidung);
            this.panelControl1.Controls.Add(this.txt_tieude);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl6.Text = "Tiêu đề và nội dung (HTML)";
            this.txt_tieude.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_tieude.Name = "txt_tieude";
            this.txt_noidung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_noidung.Name = "txt_noidung";
            this.panelControl2.Controls.Add(this.btn_gui);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Size = new System.Drawing.Size(520, 42);
            this.btn_gui.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_gui.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_gui.Appearance.Options.UseFont = true;
            this.btn_gui.Enabled = false;
            this.btn_gui.Image = global::iSales.Properties.Resources.Export;
            this.btn_gui.Location = new System.Drawing.Point(370, 4);
            this.btn_gui.Name = "btn_gui";
            this.btn_gui.Size = new System.Drawing.Size(140, 34);
            this.btn_gui.Text = "Gửi email";
            this.btn_gui.Click += new System.EventHandler(this.btn_gui_Click);
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 605);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.grid_ds);
            this.Controls.Add(this.groupControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_email";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Email marketing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_email_FormClosing);
            this.Load += new System.EventHandler(this.frm_email_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_email_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txt_pwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ssl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txt_smtp;
        private DevExpress.XtraEditors.TextEdit txt_email;
        private DevExpress.XtraEditors.TextEdit txt_pwd;
        private DevExpress.XtraEditors.TextEdit txt_port;
        private DevExpress.XtraEditors.TextEdit txt_sleep;
        private DevExpress.XtraEditors.CheckEdit chk_ssl;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn cus_code;
        private DevExpress.XtraGrid.Columns.GridColumn cus_name;
        private DevExpress.XtraGrid.Columns.GridColumn email;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txt_tieude;
        private DevExpress.XtraEditors.MemoEdit txt_noidung;
        private DevExpress.XtraEditors.SimpleButton btn_gui;
        private System.Windows.Forms.Timer timer1;
    }
}
