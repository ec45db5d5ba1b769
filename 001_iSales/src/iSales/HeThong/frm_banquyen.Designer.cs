namespace iSales.HeThong
{
    partial class frm_banquyen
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
            this.lbl_thongtin = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_serial = new DevExpress.XtraEditors.TextEdit();
            this.btn_dangky = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dong = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_serial.Properties)).BeginInit();
            this.SuspendLayout();
            this.lbl_thongtin.Location = new System.Drawing.Point(20, 16);
            this.lbl_thongtin.Name = "lbl_thongtin";
            this.labelControl1.Location = new System.Drawing.Point(20, 220);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Mã máy";
            this.txt_serial.Location = new System.Drawing.Point(110, 216);
            this.txt_serial.Name = "txt_serial";
            this.txt_serial.Properties.ReadOnly = true;
            this.txt_serial.Size = new System.Drawing.Size(330, 26);
            this.txt_serial.TabIndex = 0;
            this.btn_dangky.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dangky.Image = global::iSales.Properties.Resources.Save_16;
            this.btn_dangky.Location = new System.Drawing.Point(200, 258);
            this.btn_dangky.Name = "btn_dangky";
            this.btn_dangky.Size = new System.Drawing.Size(125, 32);
            this.btn_dangky.TabIndex = 1;
            this.btn_dangky.Text = "Đăng ký";
            this.btn_dangky.Click += new System.EventHandler(this.btn_dangky_Click);
            this.btn_dong.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_dong.Image = global::iSales.Properties.Resources.exit;
            this.btn_dong.Location = new System.Drawing.Point(335, 258);
            this.btn_dong.Name = "btn_dong";
            this.btn_dong.Size = new System.Drawing.Size(105, 32);
            this.btn_dong.TabIndex = 2;
            this.btn_dong.Text = "Đóng";
            this.btn_dong.Click += new System.EventHandler(this.btn_dong_Click);
            this.ClientSize = new System.Drawing.Size(460, 306);
            this.Controls.Add(this.btn_dong);
            this.Controls.Add(this.btn_dangky);
            this.Controls.Add(this.txt_serial);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbl_thongtin);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_banquyen";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Giấy phép";
            this.Load += new System.EventHandler(this.frm_banquyen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_serial.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_thongtin;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_serial;
        private DevExpress.XtraEditors.SimpleButton btn_dangky;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
    }
}
