namespace iSales.KHACHHANG
{
    partial class frm_kh_themmoi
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
            this.txt_ten = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_dienthoai = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_diachi = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_kho = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_nhom = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_ma = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_didong = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_email = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_khuvuc = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmb_nv = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_ghichu = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            this.txt_ten.Location = new System.Drawing.Point(160, 8);
            this.txt_ten.Name = "txt_ten";
            this.txt_ten.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem1.Control = this.txt_ten;
            this.layoutControlItem1.Text = "Tên khách hàng";
            this.txt_dienthoai.Location = new System.Drawing.Point(160, 42);
            this.txt_dienthoai.Name = "txt_dienthoai";
            this.txt_dienthoai.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem2.Control = this.txt_dienthoai;
            this.layoutControlItem2.Text = "Điện thoại";
            this.txt_diachi.Location = new System.Drawing.Point(160, 76);
            this.txt_diachi.Name = "txt_diachi";
            this.txt_diachi.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem3.Control = this.txt_diachi;
            this.layoutControlItem3.Text = "Địa chỉ";
            this.cmb_kho.Location = new System.Drawing.Point(160, 110);
            this.cmb_kho.Name = "cmb_kho";
            this.cmb_kho.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem4.Control = this.cmb_kho;
            this.layoutControlItem4.Text = "Cửa hàng";
            this.cmb_nhom.Location = new System.Drawing.Point(160, 144);
            this.cmb_nhom.Name = "cmb_nhom";
            this.cmb_nhom.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem5.Control = this.cmb_nhom;
            this.layoutControlItem5.Text = "Nhóm khách hàng";
            this.txt_ma.Location = new System.Drawing.Point(160, 178);
            this.txt_ma.Name = "txt_ma";
            this.txt_ma.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem6.Control = this.txt_ma;
            this.layoutControlItem6.Text = "Mã khách hàng";
            this.txt_didong.Location = new System.Drawing.Point(160, 212);
            this.txt_didong.Name = "txt_didong";
            this.txt_didong.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem7.Control = this.txt_didong;
            this.layoutControlItem7.Text = "Di động";
            this.txt_email.Location = new System.Drawing.Point(160, 246);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem8.Control = this.txt_email;
            this.layoutControlItem8.Text = "Email";
            this.cmb_khuvuc.Location = new System.Drawing.Point(160, 280);
            this.cmb_khuvuc.Name = "cmb_khuvuc";
            this.cmb_khuvuc.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem9.Control = this.cmb_khuvuc;
            this.layoutControlItem9.Text = "Khu vực";
            this.cmb_nv.Location = new System.Drawing.Point(160, 314);
            this.cmb_nv.Name = "cmb_nv";
            this.cmb_nv.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem10.Control = this.cmb_nv;
            this.layoutControlItem10.Text = "Nhân viên";
            this.txt_ghichu.Location = new System.Drawing.Point(160, 348);
            this.txt_ghichu.Name = "txt_ghichu";
            this.txt_ghichu.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem11.Control = this.txt_ghichu;
            this.layoutControlItem11.Text = "Ghi chú";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem10, this.layoutControlItem11 });
            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_ten, this.txt_dienthoai, this.txt_diachi, this.cmb_kho, this.cmb_nhom, this.txt_ma, this.txt_didong, this.txt_email, this.cmb_khuvuc, this.cmb_nv, this.txt_ghichu });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.btn_luu.Location = new System.Drawing.Point(262, 4);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_dong.Location = new System.Drawing.Point(366, 4);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(100, 34);
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_luu, this.btn_dong });
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(474, 42);
            this.AcceptButton = this.btn_luu;
            this.CancelButton = this.btn_dong;
            this.ClientSize = new System.Drawing.Size(474, 432);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kh_themmoi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm mới khách hàng";
            this.Shown += new System.EventHandler(this.frm_kh_themmoi_Shown);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txt_ten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit txt_dienthoai;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit txt_diachi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LookUpEdit cmb_kho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LookUpEdit cmb_nhom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit txt_ma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit txt_didong;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit txt_email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LookUpEdit cmb_khuvuc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LookUpEdit cmb_nv;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
