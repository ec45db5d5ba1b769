namespace iSales.HeThong
{
    partial class frm_autoBackup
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_thumuc = new DevExpress.XtraEditors.ButtonEdit();
            this.chk_autobak = new DevExpress.XtraEditors.CheckEdit();
            this.btn_saoluu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.txt_thumuc.Properties)).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(20, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Thư mục sao lưu";
            this.txt_thumuc.Location = new System.Drawing.Point(160, 18);
            this.txt_thumuc.Name = "txt_thumuc";
            this.txt_thumuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_thumuc.Size = new System.Drawing.Size(340, 26);
            this.txt_thumuc.TabIndex = 0;
            this.txt_thumuc.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_thumuc_ButtonClick);
            this.chk_autobak.Location = new System.Drawing.Point(20, 58);
            this.chk_autobak.Name = "chk_autobak";
            this.chk_autobak.Text = "Tự động sao lưu dữ liệu khi thoát";
            this.chk_autobak.TabIndex = 1;
            this.btn_saoluu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_saoluu.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_saoluu.Location = new System.Drawing.Point(280, 96);
            this.btn_saoluu.Name = "btn_saoluu";
            this.btn_saoluu.Size = new System.Drawing.Size(115, 32);
            this.btn_saoluu.TabIndex = 2;
            this.btn_saoluu.Text = "Sao lưu";
            this.btn_saoluu.Click += new System.EventHandler(this.btn_saoluu_Click);
            this.btn_dong.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dong.Image = global::iSales.Properties.Resources.exit;
            this.btn_dong.Location = new System.Drawing.Point(405, 96);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(95, 32);
            this.btn_dong.TabIndex = 3;
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.ClientSize = new System.Drawing.Size(520, 142);
            this.Controls.Add(this.btn_dong);
            this.Controls.Add(this.btn_saoluu);
            this.Controls.Add(this.chk_autobak);
            this.Controls.Add(this.txt_thumuc);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_autoBackup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sao lưu dữ liệu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_autoBackup_FormClosing);
            this.Load += new System.EventHandler(this.frm_autoBackup_Load);
            this.Shown += new System.EventHandler(this.frm_autoBackup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txt_thumuc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit txt_thumuc;
        private DevExpress.XtraEditors.CheckEdit chk_autobak;
        private DevExpress.XtraEditors.SimpleButton btn_saoluu;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
