using System;
using BUSLayer;

namespace iSales.HeThong
{
    /// <summary>
    /// The company details MyInfo holds (printed on the slips). They apply at once; the address is also kept
    /// per account (setting myinfo_cus_addr), which frm_main applies again at log-in.
    /// </summary>
    public partial class frm_chàge_info : DevExpress.XtraEditors.XtraForm
    {
        public frm_chàge_info()
        {
            InitializeComponent();
        }

        private void frm_chàge_info_Load(object sender, EventArgs e)
        {
            txt_congty.Text = MyInfo.Company;
            txt_diachi.Text = MyInfo.Address;
            txt_dienthoai.Text = MyInfo.Phone;
            txt_fax.Text = MyInfo.Fax;
            txt_website.Text = MyInfo.Website;
            txt_email.Text = MyInfo.Email;
            txt_didong.Text = MyInfo.CellPhone;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            new MyInfo(txt_congty.Text, txt_diachi.Text, txt_dienthoai.Text, txt_fax.Text, txt_website.Text, txt_email.Text, txt_didong.Text);
            if (ConfigApp.Insert_Setting("myinfo_cus_addr", "Địa chỉ", txt_diachi.Text, AccLogin.Acc_ID.ToString()))
            {
                Alert.Okie("Lưu thành công!");
                Close();
            }
            else Alert.Stop("Lỗi lưu dữ liệu!");
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
