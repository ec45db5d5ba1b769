namespace iSales.NGUOIDUNG
{
    partial class frm_taikhoan_sua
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
            this.grp_taikhoan = new DevExpress.XtraEditors.GroupControl();
            this.grp_matkhau = new DevExpress.XtraEditors.GroupControl();
            this.txt_user_code = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_user_names = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbo_nhanvien = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbo_nhom = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chk_state = new DevExpress.XtraEditors.CheckEdit();
            this.chk_full = new DevExpress.XtraEditors.CheckEdit();
            this.txt_mk_cu = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txt_mk_moi = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_nhaplai = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_thoat = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grp_taikhoan)).BeginInit();
            this.grp_taikhoan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_matkhau)).BeginInit();
            this.grp_matkhau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_names.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_nhanvien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_nhom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_state.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_full.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mk_cu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mk_moi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_nhaplai.Properties)).BeginInit();
            this.SuspendLayout();
            this.grp_taikhoan.Controls.Add(this.txt_user_code);
            this.grp_taikhoan.Controls.Add(this.txt_user_names);
            this.grp_taikhoan.Controls.Add(this.cbo_nhanvien);
            this.grp_taikhoan.Controls.Add(this.cbo_nhom);
            this.grp_taikhoan.Controls.Add(this.labelControl1);
            this.grp_taikhoan.Controls.Add(this.labelControl2);
            this.grp_taikhoan.Controls.Add(this.labelControl3);
            this.grp_taikhoan.Controls.Add(this.labelControl4);
            this.grp_taikhoan.Controls.Add(this.chk_state);
            this.grp_taikhoan.Controls.Add(this.chk_full);
            this.grp_taikhoan.Location = new System.Drawing.Point(12, 12);
            this.grp_taikhoan.Name = "grp_taikhoan";
            this.grp_taikhoan.Size = new System.Drawing.Size(436, 200);
            this.grp_taikhoan.Text = "Tài khoản";
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tên đăng nhập";
            this.txt_user_code.Location = new System.Drawing.Point(170, 30);
            this.txt_user_code.Name = "txt_user_code";
            this.txt_user_code.Size = new System.Drawing.Size(250, 26);
            this.labelControl2.Location = new System.Drawing.Point(10, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Họ tên";
            this.txt_user_names.Location = new System.Drawing.Point(170, 64);
            this.txt_user_names.Name = "txt_user_names";
            this.txt_user_names.Size = new System.Drawing.Size(250, 26);
            this.labelControl3.Location = new System.Drawing.Point(10, 101);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Nhân viên";
            this.cbo_nhanvien.Location = new System.Drawing.Point(170, 98);
            this.cbo_nhanvien.Name = "cbo_nhanvien";
            this.cbo_nhanvien.Size = new System.Drawing.Size(250, 26);
            this.cbo_nhanvien.Properties.DisplayMember = "emp_name";
            this.cbo_nhanvien.Properties.ValueMember = "emp_id";
            this.labelControl4.Location = new System.Drawing.Point(10, 135);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Nhóm phân quyền";
            this.cbo_nhom.Location = new System.Drawing.Point(170, 132);
            this.cbo_nhom.Name = "cbo_nhom";
            this.cbo_nhom.Size = new System.Drawing.Size(250, 26);
            this.cbo_nhom.Properties.DisplayMember = "grp_name";
            this.cbo_nhom.Properties.ValueMember = "grp_id";
            this.chk_state.Location = new System.Drawing.Point(170, 166);
            this.chk_state.Name = "chk_state";
            this.chk_state.Properties.Caption = "Hoạt động";
            this.chk_full.Location = new System.Drawing.Point(290, 166);
            this.chk_full.Name = "chk_full";
            this.chk_full.Properties.Caption = "Mọi cửa hàng";
            this.chk_state.Checked = true;
            this.grp_matkhau.Controls.Add(this.txt_mk_cu);
            this.grp_matkhau.Controls.Add(this.txt_mk_moi);
            this.grp_matkhau.Controls.Add(this.txt_nhaplai);
            this.grp_matkhau.Controls.Add(this.labelControl5);
            this.grp_matkhau.Controls.Add(this.labelControl6);
            this.grp_matkhau.Controls.Add(this.labelControl7);
            this.grp_matkhau.Location = new System.Drawing.Point(12, 218);
            this.grp_matkhau.Name = "grp_matkhau";
            this.grp_matkhau.Size = new System.Drawing.Size(436, 132);
            this.grp_matkhau.Text = "Mật khẩu";
            this.labelControl5.Location = new System.Drawing.Point(10, 33);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Mật khẩu cũ";
            this.txt_mk_cu.Location = new System.Drawing.Point(170, 30);
            this.txt_mk_cu.Name = "txt_mk_cu";
            this.txt_mk_cu.Properties.PasswordChar = '*';
            this.txt_mk_cu.Size = new System.Drawing.Size(250, 26);
            this.labelControl6.Location = new System.Drawing.Point(10, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Mật khẩu mới";
            this.txt_mk_moi.Location = new System.Drawing.Point(170, 64);
            this.txt_mk_moi.Name = "txt_mk_moi";
            this.txt_mk_moi.Properties.PasswordChar = '*';
            this.txt_mk_moi.Size = new System.Drawing.Size(250, 26);
            this.labelControl7.Location = new System.Drawing.Point(10, 101);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Nhập lại mật khẩu";
            this.txt_nhaplai.Location = new System.Drawing.Point(170, 98);
            this.txt_nhaplai.Name = "txt_nhaplai";
            this.txt_nhaplai.Properties.PasswordChar = '*';
            this.txt_nhaplai.Size = new System.Drawing.Size(250, 26);
            this.btn_luu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_luu.Appearance.Options.UseFont = true;
            this.btn_luu.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_luu.Location = new System.Drawing.Point(250, 360);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(94, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_thoat.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_thoat.Appearance.Options.UseFont = true;
            this.btn_thoat.Image = global::iSales.Properties.Resources.exit;
            this.btn_thoat.Location = new System.Drawing.Point(354, 360);
            this.btn_thoat.Name = "btn_thoat";
            this.btn_thoat.Size = new System.Drawing.Size(94, 34);
            this.btn_thoat.Text = "Thoát";
            this.btn_thoat.Click += new System.EventHandler(this.btn_thoat_Click);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 406);
            this.Controls.Add(this.grp_taikhoan);
            this.Controls.Add(this.grp_matkhau);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.btn_thoat);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_taikhoan_sua";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tài khoản người dùng";
            this.Load += new System.EventHandler(this.frm_taikhoan_sua_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grp_taikhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_names.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_nhanvien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_nhom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_state.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_full.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mk_cu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mk_moi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_nhaplai.Properties)).EndInit();
            this.grp_taikhoan.ResumeLayout(false);
            this.grp_taikhoan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_matkhau)).EndInit();
            this.grp_matkhau.ResumeLayout(false);
            this.grp_matkhau.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grp_taikhoan;
        private DevExpress.XtraEditors.GroupControl grp_matkhau;
        private DevExpress.XtraEditors.TextEdit txt_user_code;
        private DevExpress.XtraEditors.TextEdit txt_user_names;
        private DevExpress.XtraEditors.LookUpEdit cbo_nhanvien;
        private DevExpress.XtraEditors.LookUpEdit cbo_nhom;
        private DevExpress.XtraEditors.CheckEdit chk_state;
        private DevExpress.XtraEditors.CheckEdit chk_full;
        private DevExpress.XtraEditors.TextEdit txt_mk_cu;
        private DevExpress.XtraEditors.TextEdit txt_mk_moi;
        private DevExpress.XtraEditors.TextEdit txt_nhaplai;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_thoat;
    }
}
