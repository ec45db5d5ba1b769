using System;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;

namespace iSales.HeThong
{
    /// <summary>
    /// The licence: what MyInfo holds, the machine code, and registering a licence file (uti.Copy_MyInfo).
    /// </summary>
    public partial class frm_banquyen : DevExpress.XtraEditors.XtraForm
    {
        public frm_banquyen()
        {
            InitializeComponent();
        }

        private void frm_banquyen_Load(object sender, EventArgs e)
        {
            HienThi();
        }

        private void HienThi()
        {
            lbl_thongtin.Text = string.Format("Đơn vị: {0}\nĐịa chỉ: {1}\nĐiện thoại: {2}\nEmail: {3}\nWebsite: {4}\nTình trạng: {5}\nThời hạn: {6:dd/MM/yyyy} - {7:dd/MM/yyyy}",
                MyInfo.Company, MyInfo.Address, MyInfo.Phone, MyInfo.Email, MyInfo.Website, MyInfo.UseStatus, MyInfo.FromDate, MyInfo.ToDate);
            // The machine code comes from the disk serial (WMI), which only Windows gives.
            try { txt_serial.Text = NortaRa.Get_Serial(); }
            catch { txt_serial.Text = ""; }
        }

        private void btn_dangky_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Giấy phép|*.licx" };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // On success the licence file is taken from the chosen file into the current
            // directory. On failure iSalesClient.ExMessage gives the reason.
            if (uti.Copy_MyInfo(Resources.pro_hash, dialog.FileName, Environment.CurrentDirectory))
            {
                Alert.Okie("Đăng ký bản quyền thành công!");
                // Refreshes the display so the newly registered licence details and validity dates
                // appear.
                HienThi();
            }
            else Alert.Stop("Giấy phép không hợp lệ!\n" + iSalesClient.ExMessage);
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
