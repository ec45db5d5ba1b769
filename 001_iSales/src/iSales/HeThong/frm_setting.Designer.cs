namespace iSales.HeThong
{
    partial class frm_setting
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chk_page_inward = new DevExpress.XtraEditors.CheckEdit();
            this.chk_page_exward = new DevExpress.XtraEditors.CheckEdit();
            this.chk_page_restock = new DevExpress.XtraEditors.CheckEdit();
            this.chk_page_sell = new DevExpress.XtraEditors.CheckEdit();
            this.chk_banno = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lk_cuahang = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_taikhoan = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_mayin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_thumuc_anh = new DevExpress.XtraEditors.ButtonEdit();
            this.chk_autobak = new DevExpress.XtraEditors.CheckEdit();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.lk_cuahang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_thumuc_anh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(556, 110);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "In khổ A4 (không chọn: khổ K80)";
            this.chk_page_inward.Location = new System.Drawing.Point(10, 36);
            this.chk_page_inward.Name = "chk_page_inward";
            this.chk_page_inward.Text = "Phiếu nhập hàng";
            this.chk_page_inward.TabIndex = 0;
            this.groupControl1.Controls.Add(this.chk_page_inward);
            this.chk_page_exward.Location = new System.Drawing.Point(280, 36);
            this.chk_page_exward.Name = "chk_page_exward";
            this.chk_page_exward.Text = "Phiếu xuất cửa hàng";
            this.chk_page_exward.TabIndex = 1;
            this.groupControl1.Controls.Add(this.chk_page_exward);
            this.chk_page_restock.Location = new System.Drawing.Point(10, 72);
            this.chk_page_restock.Name = "chk_page_restock";
            this.chk_page_restock.Text = "Phiếu xuất trả hàng";
            this.chk_page_restock.TabIndex = 2;
            this.groupControl1.Controls.Add(this.chk_page_restock);
            this.chk_page_sell.Location = new System.Drawing.Point(280, 72);
            this.chk_page_sell.Name = "chk_page_sell";
            this.chk_page_sell.Text = "Hóa đơn bán hàng";
            this.chk_page_sell.TabIndex = 3;
            this.groupControl1.Controls.Add(this.chk_page_sell);
            this.chk_banno.Location = new System.Drawing.Point(20, 134);
            this.chk_banno.Name = "chk_banno";
            this.chk_banno.Text = "Bán hàng mặc định ghi nợ";
            this.chk_banno.TabIndex = 1;
            this.labelControl1.Location = new System.Drawing.Point(20, 172);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Cửa hàng bán";
            this.lk_cuahang.Location = new System.Drawing.Point(220, 168);
            this.lk_cuahang.Name = "lk_cuahang";
            this.lk_cuahang.Properties.DisplayMember = "store_name";
            this.lk_cuahang.Properties.ValueMember = "store_id";
            this.lk_cuahang.Size = new System.Drawing.Size(348, 26);
            this.lk_cuahang.TabIndex = 2;
            this.labelControl2.Location = new System.Drawing.Point(20, 212);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Tài khoản ngân hàng";
            this.txt_taikhoan.Location = new System.Drawing.Point(220, 208);
            this.txt_taikhoan.Name = "txt_taikhoan";
            this.txt_taikhoan.Size = new System.Drawing.Size(348, 26);
            this.txt_taikhoan.TabIndex = 3;
            this.labelControl3.Location = new System.Drawing.Point(20, 252);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Máy in (none: không in)";
            this.txt_mayin.Location = new System.Drawing.Point(220, 248);
            this.txt_mayin.Name = "txt_mayin";
            this.txt_mayin.Size = new System.Drawing.Size(348, 26);
            this.txt_mayin.TabIndex = 4;
            this.labelControl4.Location = new System.Drawing.Point(20, 292);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Thư mục ảnh hàng hóa";
            this.txt_thumuc_anh.Location = new System.Drawing.Point(220, 288);
            this.txt_thumuc_anh.Name = "txt_thumuc_anh";
            this.txt_thumuc_anh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_thumuc_anh.Size = new System.Drawing.Size(348, 26);
            this.txt_thumuc_anh.TabIndex = 5;
            this.txt_thumuc_anh.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_thumuc_anh_ButtonClick);
            this.chk_autobak.Location = new System.Drawing.Point(20, 328);
            this.chk_autobak.Name = "chk_autobak";
            this.chk_autobak.Text = "Tự động sao lưu dữ liệu khi thoát";
            this.chk_autobak.TabIndex = 6;
            this.btn_luu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_luu.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_luu.Location = new System.Drawing.Point(353, 366);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(105, 32);
            this.btn_luu.TabIndex = 7;
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_dong.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dong.Image = global::iSales.Properties.Resources.exit;
            this.btn_dong.Location = new System.Drawing.Point(463, 366);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(105, 32);
            this.btn_dong.TabIndex = 8;
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.ClientSize = new System.Drawing.Size(580, 412);
            this.Controls.Add(this.btn_dong);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.chk_autobak);
            this.Controls.Add(this.txt_thumuc_anh);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txt_mayin);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txt_taikhoan);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lk_cuahang);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.chk_banno);
            this.Controls.Add(this.groupControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_setting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình ứng dụng";
            this.Load += new System.EventHandler(this.frm_setting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lk_cuahang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_thumuc_anh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit chk_page_inward;
        private DevExpress.XtraEditors.CheckEdit chk_page_exward;
        private DevExpress.XtraEditors.CheckEdit chk_page_restock;
        private DevExpress.XtraEditors.CheckEdit chk_page_sell;
        private DevExpress.XtraEditors.CheckEdit chk_banno;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lk_cuahang;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txt_taikhoan;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_mayin;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit txt_thumuc_anh;
        private DevExpress.XtraEditors.CheckEdit chk_autobak;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
