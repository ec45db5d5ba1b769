namespace iSales.NhapHang
{
    partial class frm_tra_no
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_kho = new DevExpress.XtraEditors.GridLookUpEdit();
            this.cmb_ncc = new DevExpress.XtraEditors.GridLookUpEdit();
            this.txt_soCT = new DevExpress.XtraEditors.TextEdit();
            this.dt_ngay = new DevExpress.XtraEditors.DateEdit();
            this.txt_nguoichi = new DevExpress.XtraEditors.TextEdit();
            this.txt_nguoinhan = new DevExpress.XtraEditors.TextEdit();
            this.txt_chungtu = new DevExpress.XtraEditors.TextEdit();
            this.txt_ghichu = new DevExpress.XtraEditors.TextEdit();
            this.txt_nocu = new DevExpress.XtraEditors.TextEdit();
            this.txt_sotien = new DevExpress.XtraEditors.TextEdit();
            this.txt_conlai = new DevExpress.XtraEditors.TextEdit();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(10, 14);
            this.labelControl1.Text = "Cửa hàng chi";
            this.cmb_kho.Location = new System.Drawing.Point(130, 10);
            this.cmb_kho.Size = new System.Drawing.Size(220, 26);
            this.cmb_kho.Properties.DisplayMember = "store_name";
            this.cmb_kho.Properties.ValueMember = "store_id";
            this.labelControl2.Location = new System.Drawing.Point(370, 14);
            this.labelControl2.Text = "Nhà cung cấp";
            this.cmb_ncc.Location = new System.Drawing.Point(490, 10);
            this.cmb_ncc.Size = new System.Drawing.Size(220, 26);
            this.cmb_ncc.Properties.DisplayMember = "prov_name";
            this.cmb_ncc.Properties.ValueMember = "prov_id";
            this.cmb_ncc.EditValueChanged += new System.EventHandler(this.cmb_EditValueChanged);
            this.labelControl3.Location = new System.Drawing.Point(10, 48);
            this.labelControl3.Text = "Số phiếu";
            this.txt_soCT.Location = new System.Drawing.Point(130, 44);
            this.txt_soCT.Size = new System.Drawing.Size(220, 26);
            this.labelControl4.Location = new System.Drawing.Point(370, 48);
            this.labelControl4.Text = "Ngày";
            this.dt_ngay.Location = new System.Drawing.Point(490, 44);
            this.dt_ngay.Size = new System.Drawing.Size(220, 26);
            this.labelControl5.Location = new System.Drawing.Point(10, 82);
            this.labelControl5.Text = "Người chi";
            this.txt_nguoichi.Location = new System.Drawing.Point(130, 78);
            this.txt_nguoichi.Size = new System.Drawing.Size(220, 26);
            this.labelControl6.Location = new System.Drawing.Point(370, 82);
            this.labelControl6.Text = "Người nhận";
            this.txt_nguoinhan.Location = new System.Drawing.Point(490, 78);
            this.txt_nguoinhan.Size = new System.Drawing.Size(220, 26);
            this.labelControl7.Location = new System.Drawing.Point(10, 116);
            this.labelControl7.Text = "Chứng từ";
            this.txt_chungtu.Location = new System.Drawing.Point(130, 112);
            this.txt_chungtu.Size = new System.Drawing.Size(220, 26);
            this.labelControl8.Location = new System.Drawing.Point(370, 116);
            this.labelControl8.Text = "Ghi chú";
            this.txt_ghichu.Location = new System.Drawing.Point(490, 112);
            this.txt_ghichu.Size = new System.Drawing.Size(220, 26);
            this.labelControl9.Location = new System.Drawing.Point(10, 150);
            this.labelControl9.Text = "Nợ cũ";
            this.txt_nocu.Location = new System.Drawing.Point(130, 146);
            this.txt_nocu.Size = new System.Drawing.Size(220, 26);
            this.txt_nocu.Properties.ReadOnly = true;
            this.labelControl10.Location = new System.Drawing.Point(370, 150);
            this.labelControl10.Text = "Số tiền";
            this.txt_sotien.Location = new System.Drawing.Point(490, 146);
            this.txt_sotien.Size = new System.Drawing.Size(220, 26);
            this.txt_sotien.EditValueChanged += new System.EventHandler(this.txt_sotien_EditValueChanged);
            this.labelControl11.Location = new System.Drawing.Point(370, 184);
            this.labelControl11.Text = "Còn lại";
            this.txt_conlai.Location = new System.Drawing.Point(490, 180);
            this.txt_conlai.Size = new System.Drawing.Size(220, 26);
            this.txt_conlai.Properties.ReadOnly = true;
            this.btn_luu.Location = new System.Drawing.Point(390, 220);
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.ToolTip = "F5";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_xoa.Location = new System.Drawing.Point(500, 220);
            this.btn_xoa.Size = new System.Drawing.Size(100, 34);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.btn_dong.Location = new System.Drawing.Point(610, 220);
            this.btn_dong.Size = new System.Drawing.Size(100, 34);
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 266);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.cmb_kho, this.labelControl2, this.cmb_ncc, this.labelControl3, this.txt_soCT,
            this.labelControl4, this.dt_ngay, this.labelControl5, this.txt_nguoichi, this.labelControl6, this.txt_nguoinhan,
            this.labelControl7, this.txt_chungtu, this.labelControl8, this.txt_ghichu, this.labelControl9, this.txt_nocu,
            this.labelControl10, this.txt_sotien, this.labelControl11, this.txt_conlai, this.btn_luu, this.btn_xoa, this.btn_dong});
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_tra_no";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trả nợ nhà cung cấp";
            this.Load += new System.EventHandler(this.frm_tra_no_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_kho;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_ncc;
        private DevExpress.XtraEditors.TextEdit txt_soCT;
        private DevExpress.XtraEditors.DateEdit dt_ngay;
        private DevExpress.XtraEditors.TextEdit txt_nguoichi;
        private DevExpress.XtraEditors.TextEdit txt_nguoinhan;
        private DevExpress.XtraEditors.TextEdit txt_chungtu;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraEditors.TextEdit txt_nocu;
        private DevExpress.XtraEditors.TextEdit txt_sotien;
        private DevExpress.XtraEditors.TextEdit txt_conlai;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
