using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;

namespace iSales.HeThong
{
    /// <summary>
    /// Document sync: runs the sync tool (StartupPath\folderSync\appSyncName) in its "tranc-sync" mode, as
    /// btn_syncCusProv runs it for customers and suppliers, and shows what it wrote.
    /// </summary>
    public partial class frm_dongbo_chungtu : DevExpress.XtraEditors.XtraForm
    {
        public frm_dongbo_chungtu()
        {
            InitializeComponent();
        }

        private async void btn_dongbo_Click(object sender, EventArgs e)
        {
            btn_dongbo.Enabled = false;
            lbl_trangthai.Text = "Đang đồng bộ chứng từ, xin vui lòng chờ...";
            string path = Path.Combine(Path.Combine(Application.StartupPath, Resources.folderSync), Resources.appSyncName);
            try
            {
                txt_ketqua.Text += await Task.Run(() => uulti.RunProcess(path, "tranc-sync", false)) + Environment.NewLine;
                lbl_trangthai.Text = "Đồng bộ chứng từ đã xong.";
            }
            catch (Exception ex)
            {
                lbl_trangthai.Text = "Lỗi: " + ex.Message;
            }
            btn_dongbo.Enabled = true;
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
