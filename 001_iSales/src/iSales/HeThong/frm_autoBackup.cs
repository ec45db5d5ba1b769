using System;
using System.IO;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;

namespace iSales.HeThong
{
    /// <summary>
    /// Backs the database up to a .bak file (DRASALIASqlHelper.Backup names it db_yyMMddHHmmss.bak), the file
    /// btn_phucHoi restores. With auto (on exit, when auto_bak is set) it backs up at once and closes.
    /// </summary>
    public partial class frm_autoBackup : DevExpress.XtraEditors.XtraForm
    {
        readonly bool _auto;

        public frm_autoBackup(bool auto)
        {
            InitializeComponent();
            _auto = auto;
        }

        private void frm_autoBackup_Load(object sender, EventArgs e)
        {
            txt_thumuc.Text = Path.Combine(Application.StartupPath, "Backup");
            chk_autobak.Checked = Settings.Default.auto_bak;
        }

        private void frm_autoBackup_Shown(object sender, EventArgs e)
        {
            if (!_auto) return;
            SaoLuu();
            Close();
        }

        private void SaoLuu()
        {
            // The SQL Server writes the file, so the folder is on its machine.
            Directory.CreateDirectory(txt_thumuc.Text);
            Alert.Wait("Bắt đầu sao lưu dữ liệu...");
            DRASALIASqlHelper sql = new DRASALIASqlHelper(MySQL.Server, MySQL.UserID, MySQL.Password, "master");
            bool isSucc = sql.Backup(MySQL.Database, txt_thumuc.Text);
            sql.Close();
            Alert.SropWait();
            if (isSucc) Alert.Okie("Đã sao lưu thành công!");
            else Alert.Stop("Lỗi sao lưu dữ liệu!\n" + sql.SqlExeption);
        }

        private void txt_thumuc_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) txt_thumuc.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btn_saoluu_Click(object sender, EventArgs e)
        {
            SaoLuu();
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frm_autoBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.auto_bak = chk_autobak.Checked;
            Settings.Default.Save();
        }
    }
}
