namespace iSales.HeThong
{
    partial class frm_chàge_info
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
            this.txt_congty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_diachi = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_dienthoai = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_fax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txt_website = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_email = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txt_didong = new DevExpress.XtraEditors.TextEdit();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(20, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tên đơn vị";
            this.txt_congty.Location = new System.Drawing.Point(140, 18);
            this.txt_congty.Name = "txt_congty";
            this.txt_congty.Size = new System.Drawing.Size(360, 26);
            this.txt_congty.TabIndex = 0;
            this.labelControl2.Location = new System.Drawing.Point(20, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Địa chỉ";
            this.txt_diachi.Location = new System.Drawing.Point(140, 58);
            this.txt_diachi.Name = "txt_diachi";
            this.txt_diachi.Size = new System.Drawing.Size(360, 26);
            this.txt_diachi.TabIndex = 1;
            this.labelControl3.Location = new System.Drawing.Point(20, 102);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Điện thoại";
            this.txt_dienthoai.Location = new System.Drawing.Point(140, 98);
            this.txt_dienthoai.Name = "txt_dienthoai";
            this.txt_dienthoai.Size = new System.Drawing.Size(360, 26);
            this.txt_dienthoai.TabIndex = 2;
            this.labelControl4.Location = new System.Drawing.Point(20, 142);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Fax";
            this.txt_fax.Location = new System.Drawing.Point(140, 138);
            this.txt_fax.Name = "txt_fax";
            this.txt_fax.Size = new System.Drawing.Size(360, 26);
            this.txt_fax.TabIndex = 3;
            this.labelControl5.Location = new System.Drawing.Point(20, 182);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Website";
            this.txt_website.Location = new System.Drawing.Point(140, 178);
            this.txt_website.Name = "txt_website";
            this.txt_website.Size = new System.Drawing.Size(360, 26);
            this.txt_website.TabIndex = 4;
            this.labelControl6.Location = new System.Drawing.Point(20, 222);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Email";
            this.txt_email.Location = new System.Drawing.Point(140, 218);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(360, 26);
            this.txt_email.TabIndex = 5;
            this.labelControl7.Location = new System.Drawing.Point(20, 262);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Di động";
            this.txt_didong.Location = new System.Drawing.Point(140, 258);
            this.txt_didong.Name = "txt_didong";
            this.txt_didong.Size = new System.Drawing.Size(360, 26);
            this.txt_didong.TabIndex = 6;
            this.btn_luu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_luu.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_luu.Location = new System.Drawing.Point(285, 308);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(105, 32);
            this.btn_luu.TabIndex = 7;
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_dong.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dong.Image = global::iSales.Properties.Resources.exit;
            this.btn_dong.Location = new System.Drawing.Point(395, 308);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(105, 32);
            this.btn_dong.TabIndex = 8;
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.ClientSize = new System.Drawing.Size(520, 356);
            this.Controls.Add(this.btn_dong);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.txt_congty);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txt_diachi);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txt_dienthoai);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txt_fax);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txt_website);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txt_didong);
            this.Controls.Add(this.labelControl7);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_chàge_info";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thay đổi thông tin";
            this.Load += new System.EventHandler(this.frm_chàge_info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_congty;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txt_diachi;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_dienthoai;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txt_fax;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txt_website;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txt_email;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txt_didong;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
