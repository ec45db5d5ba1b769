namespace iSales.Sticky
{
    partial class frm_sticky
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btn_luu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xoa = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_nv = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_tieude = new DevExpress.XtraEditors.TextEdit();
            this.richEdit_note = new DevExpress.XtraRichEdit.RichEditControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            this.btn_luu.Caption = "Lưu";
            this.btn_luu.Id = 0;
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_luu_ItemClick);
            this.btn_xoa.Caption = "Xóa";
            this.btn_xoa.Id = 1;
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_xoa_ItemClick);
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.btn_luu),
                new DevExpress.XtraBars.LinkPersistInfo(this.btn_xoa)});
            this.bar1.Text = "Tools";
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.btn_luu, this.btn_xoa });
            this.barManager1.MaxItemId = 2;
            this.cmb_nv.Location = new System.Drawing.Point(90, 6);
            this.cmb_nv.Name = "cmb_nv";
            this.cmb_nv.Size = new System.Drawing.Size(300, 26);
            this.txt_tieude.Location = new System.Drawing.Point(90, 38);
            this.txt_tieude.Name = "txt_tieude";
            this.txt_tieude.Size = new System.Drawing.Size(560, 26);
            this.layoutControlItem1.Control = this.cmb_nv;
            this.layoutControlItem1.Text = "Nhân viên";
            this.layoutControlItem2.Control = this.txt_tieude;
            this.layoutControlItem2.Text = "Tiêu đề";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2 });
            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmb_nv, this.txt_tieude });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(660, 70);
            this.richEdit_note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEdit_note.Name = "richEdit_note";
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new System.Drawing.Size(660, 460);
            this.Controls.Add(this.richEdit_note);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Name = "frm_sticky";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ghi chú";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_sticky_FormClosing);
            this.Load += new System.EventHandler(this.frm_sticky_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btn_luu;
        private DevExpress.XtraBars.BarButtonItem btn_xoa;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LookUpEdit cmb_nv;
        private DevExpress.XtraEditors.TextEdit txt_tieude;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_note;
        private System.Windows.Forms.Timer timer1;
    }
}
