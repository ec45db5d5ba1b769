namespace iSales.NhaCC
{
    partial class frm_nha_cung_cap_themmoi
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txt_ma = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_ten = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_nhom = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_diachi = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_mst = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_dienthoai = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_didong = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_fax = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_email = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_lienhe = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_chucvu = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_khuvuc = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_ghichu = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            this.txt_ma.Location = new System.Drawing.Point(170, 8);
            this.txt_ma.Name = "txt_ma";
            this.txt_ma.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem1.Control = this.txt_ma;
            this.layoutControlItem1.Text = "Mã nhà cung cấp";
            this.txt_ten.Location = new System.Drawing.Point(170, 42);
            this.txt_ten.Name = "txt_ten";
            this.txt_ten.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem2.Control = this.txt_ten;
            this.layoutControlItem2.Text = "Tên nhà cung cấp";
            this.cmb_nhom.Location = new System.Drawing.Point(170, 76);
            this.cmb_nhom.Name = "cmb_nhom";
            this.cmb_nhom.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem3.Control = this.cmb_nhom;
            this.layoutControlItem3.Text = "Nhóm nhà cung cấp";
            this.txt_diachi.Location = new System.Drawing.Point(170, 110);
            this.txt_diachi.Name = "txt_diachi";
            this.txt_diachi.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem4.Control = this.txt_diachi;
            this.layoutControlItem4.Text = "Địa chỉ";
            this.txt_mst.Location = new System.Drawing.Point(170, 144);
            this.txt_mst.Name = "txt_mst";
            this.txt_mst.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem5.Control = this.txt_mst;
            this.layoutControlItem5.Text = "Mã số thuế";
            this.txt_dienthoai.Location = new System.Drawing.Point(170, 178);
            this.txt_dienthoai.Name = "txt_dienthoai";
            this.txt_dienthoai.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem6.Control = this.txt_dienthoai;
            this.layoutControlItem6.Text = "Điện thoại";
            this.txt_didong.Location = new System.Drawing.Point(170, 212);
            this.txt_didong.Name = "txt_didong";
            this.txt_didong.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem7.Control = this.txt_didong;
            this.layoutControlItem7.Text = "Di động";
            this.txt_fax.Location = new System.Drawing.Point(170, 246);
            this.txt_fax.Name = "txt_fax";
            this.txt_fax.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem8.Control = this.txt_fax;
            this.layoutControlItem8.Text = "Fax";
            this.txt_email.Location = new System.Drawing.Point(170, 280);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem9.Control = this.txt_email;
            this.layoutControlItem9.Text = "Email";
            this.txt_lienhe.Location = new System.Drawing.Point(170, 314);
            this.txt_lienhe.Name = "txt_lienhe";
            this.txt_lienhe.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem10.Control = this.txt_lienhe;
            this.layoutControlItem10.Text = "Người liên hệ";
            this.txt_chucvu.Location = new System.Drawing.Point(170, 348);
            this.txt_chucvu.Name = "txt_chucvu";
            this.txt_chucvu.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem11.Control = this.txt_chucvu;
            this.layoutControlItem11.Text = "Chức vụ";
            this.txt_khuvuc.Location = new System.Drawing.Point(170, 382);
            this.txt_khuvuc.Name = "txt_khuvuc";
            this.txt_khuvuc.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem12.Control = this.txt_khuvuc;
            this.layoutControlItem12.Text = "Khu vực";
            this.txt_ghichu.Location = new System.Drawing.Point(170, 416);
            this.txt_ghichu.Name = "txt_ghichu";
            this.txt_ghichu.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem13.Control = this.txt_ghichu;
            this.layoutControlItem13.Text = "Ghi chú";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem10, this.layoutControlItem11, this.layoutControlItem12, this.layoutControlItem13 });
            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_ma, this.txt_ten, this.cmb_nhom, this.txt_diachi, this.txt_mst, this.txt_dienthoai, this.txt_didong, this.txt_fax, this.txt_email, this.txt_lienhe, this.txt_chucvu, this.txt_khuvuc, this.txt_ghichu });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.btn_luu.Location = new System.Drawing.Point(272, 4);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_dong.Location = new System.Drawing.Point(376, 4);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(100, 34);
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_luu, this.btn_dong });
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(484, 42);
            this.AcceptButton = this.btn_luu;
            this.CancelButton = this.btn_dong;
            this.ClientSize = new System.Drawing.Size(484, 500);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_nha_cung_cap_themmoi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm mới nhà cung cấp";
            this.Shown += new System.EventHandler(this.frm_nha_cung_cap_themmoi_Shown);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txt_ma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit txt_ten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LookUpEdit cmb_nhom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txt_diachi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit txt_mst;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit txt_dienthoai;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit txt_didong;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit txt_fax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit txt_email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit txt_lienhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit txt_chucvu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit txt_khuvuc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
