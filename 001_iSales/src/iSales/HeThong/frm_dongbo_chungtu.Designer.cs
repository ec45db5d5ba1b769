namespace iSales.HeThong
{
    partial class frm_dongbo_chungtu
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
            this.lbl_trangthai = new DevExpress.XtraEditors.LabelControl();
            this.txt_ketqua = new DevExpress.XtraEditors.MemoEdit();
            this.btn_dongbo = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ketqua.Properties)).BeginInit();
            this.SuspendLayout();
            this.lbl_trangthai.Location = new System.Drawing.Point(12, 14);
            this.lbl_trangthai.Name = "lbl_trangthai";
            this.lbl_trangthai.Text = "Bấm Đồng bộ để gửi chứng từ lên máy chủ đồng bộ.";
            this.txt_ketqua.Location = new System.Drawing.Point(12, 44);
            this.txt_ketqua.Name = "txt_ketqua";
            this.txt_ketqua.Properties.ReadOnly = true;
            this.txt_ketqua.Size = new System.Drawing.Size(536, 220);
            this.txt_ketqua.TabIndex = 0;
            this.btn_dongbo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dongbo.Image = global::iSales.Properties.Resources.Data;
            this.btn_dongbo.Location = new System.Drawing.Point(328, 276);
            this.btn_dongbo.Name = "btn_dongbo";
            this.btn_dongbo.Size = new System.Drawing.Size(115, 32);
            this.btn_dongbo.TabIndex = 1;
            this.btn_dongbo.Text = "Đồng bộ";
            this.btn_dongbo.Click += new System.EventHandler(this.btn_dongbo_Click);
            this.btn_dong.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dong.Image = global::iSales.Properties.Resources.exit;
            this.btn_dong.Location = new System.Drawing.Point(453, 276);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(95, 32);
            this.btn_dong.TabIndex = 2;
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.ClientSize = new System.Drawing.Size(560, 322);
            this.Controls.Add(this.btn_dong);
            this.Controls.Add(this.btn_dongbo);
            this.Controls.Add(this.txt_ketqua);
            this.Controls.Add(this.lbl_trangthai);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dongbo_chungtu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đồng bộ chứng từ";
            ((System.ComponentModel.ISupportInitialize)(this.txt_ketqua.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_trangthai;
        private DevExpress.XtraEditors.MemoEdit txt_ketqua;
        private DevExpress.XtraEditors.SimpleButton btn_dongbo;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
