namespace iSales.SmsMarketing
{
    partial class frm_sms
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
            this.cmb_port = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txt_baudrate = new DevExpress.XtraEditors.TextEdit();
            this.txt_databit = new DevExpress.XtraEditors.TextEdit();
            this.cmb_stopbit = new DevExpress.XtraEditors.LookUpEdit();
            this.cmb_party = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cus_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cus_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cel_phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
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
            this.groupControl1.Controls.Add(this.cmb_port);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txt_baudrate);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.txt_databit);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cmb_stopbit);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.cmb_party);
            this.groupControl1.Controls.Add(this.btn_luu);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1000, 105);
            this.groupControl1.Text = "Cấu hình modem";
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Text = "Cổng COM";
            this.cmb_port.Location = new System.Drawing.Point(110, 30);
            this.cmb_port.Name = "cmb_port";
            this.cmb_port.Size = new System.Drawing.Size(200, 26);
            this.labelControl2.Location = new System.Drawing.Point(340, 33);
            this.labelControl2.Text = "Tốc độ";
            this.txt_baudrate.Location = new System.Drawing.Point(430, 30);
            this.txt_baudrate.Size = new System.Drawing.Size(120, 26);
            this.txt_baudrate.Text = "9600";
            this.labelControl3.Location = new System.Drawing.Point(580, 33);
            this.labelControl3.Text = "Data bit";
            this.txt_databit.Location = new System.Drawing.Point(670, 30);
            this.txt_databit.Size = new System.Drawing.Size(80, 26);
            this.txt_databit.Text = "8";
            this.labelControl4.Location = new System.Drawing.Point(10, 68);
            this.labelControl4.Text = "Stop bit";
            this.cmb_stopbit.EditValue = 1;
            this.cmb_stopbit.Location = new System.Drawing.Point(110, 65);
            this.cmb_stopbit.Properties.DisplayMember = "Data";
            this.cmb_stopbit.Properties.ValueMember = "ID";
            this.cmb_stopbit.Size = new System.Drawing.Size(200, 26);
            this.labelControl5.Location = new System.Drawing.Point(340, 68);
            this.labelControl5.Text = "Parity";
            this.cmb_party.EditValue = 0;
            this.cmb_party.Location = new System.Drawing.Point(430, 65);
            this.cmb_party.Properties.DisplayMember = "Data";
            this.cmb_party.Properties.ValueMember = "ID";
            this.cmb_party.Size = new System.Drawing.Size(200, 26);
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
            this.cel_phone,
            this.phone});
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
            this.cel_phone.Caption = "Di động";
            this.cel_phone.FieldName = "cel_phone";
            this.cel_phone.Name = "cel_phone";
            this.cel_phone.Visible = true;
            this.cel_phone.VisibleIndex = 2;
            this.phone.Caption = "Điện thoại";
            this.phone.FieldName = "phone";
            this.phone.Name = "phone";
            this.phone.Visible = true;
            this.phone.VisibleIndex = 3;
            this.panelControl1.Controls.Add(this.txt_noidung);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl6.Text = "Nội dung tin nhắn";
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
            this.btn_gui.Text = "Gửi tin nhắn";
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
            this.Name = "frm_sms";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS marketing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_sms_FormClosing);
            this.Load += new System.EventHandler(this.frm_sms_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_sms_KeyDown);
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
        private DevExpress.XtraEditors.ComboBoxEdit cmb_port;
        private DevExpress.XtraEditors.TextEdit txt_baudrate;
        private DevExpress.XtraEditors.TextEdit txt_databit;
        private DevExpress.XtraEditors.LookUpEdit cmb_stopbit;
        private DevExpress.XtraEditors.LookUpEdit cmb_party;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn cus_code;
        private DevExpress.XtraGrid.Columns.GridColumn cus_name;
        private DevExpress.XtraGrid.Columns.GridColumn cel_phone;
        private DevExpress.XtraGrid.Columns.GridColumn phone;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.MemoEdit txt_noidung;
        private DevExpress.XtraEditors.SimpleButton btn_gui;
        private System.Windows.Forms.Timer timer1;
    }
}
