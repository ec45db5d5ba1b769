namespace iSales.Task_Note
{
    partial class frm_task_note
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btn_luu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nap = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.richEdit_note = new DevExpress.XtraRichEdit.RichEditControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            this.btn_luu.Caption = "Lưu";
            this.btn_luu.Id = 0;
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_luu_ItemClick);
            this.btn_nap.Caption = "Nạp lại";
            this.btn_nap.Id = 1;
            this.btn_nap.Name = "btn_nap";
            this.btn_nap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nap_ItemClick);
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.btn_luu),
                new DevExpress.XtraBars.LinkPersistInfo(this.btn_nap)});
            this.bar1.Text = "Tools";
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.btn_luu, this.btn_nap });
            this.barManager1.MaxItemId = 2;
            this.richEdit_note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEdit_note.Name = "richEdit_note";
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.richEdit_note);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Name = "frm_task_note";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhật ký công việc";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_task_note_FormClosing);
            this.Load += new System.EventHandler(this.frm_sticky_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btn_luu;
        private DevExpress.XtraBars.BarButtonItem btn_nap;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_note;
        private System.Windows.Forms.Timer timer1;
    }
}
