using System;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.HeThong
{
    /// <summary>
    /// The server settings (server, database, user, password): test the connection, create the database from
    /// the script package with its admin account, save the settings file that SetupData.ReadConfig reads.
    /// </summary>
    public partial class frm_cauhinh_CSDL : DevExpress.XtraEditors.XtraForm
    {
        public frm_cauhinh_CSDL()
        {
            InitializeComponent();
        }

        private void frm_cauhinh_CSDL_Load(object sender, EventArgs e)
        {
            txt_server.Text = MySQL.Server;
            txt_database.Text = MySQL.Database;
            txt_user.Text = MySQL.UserID;
            txt_pass.Text = MySQL.Password;
        }

        private void btn_kiemtra_Click(object sender, EventArgs e)
        {
            SetupData setup = new SetupData(txt_server.Text.Trim(), txt_user.Text.Trim(), txt_pass.Text);
            Cursor = Cursors.WaitCursor;
            bool ok = setup.Open(txt_database.Text.Trim());
            Cursor = Cursors.Default;
            if (ok)
            {
                setup.Close();
                Alert.Okie("Kết nối thành công!");
            }
            else Alert.Stop(string.Format("Không thể kết nối đến {0}", txt_server.Text.Trim()));
        }

        private void btn_taoCSDL_Click(object sender, EventArgs e)
        {
            if (txt_admin.Text == "")
            {
                Alert.Stop("Bạn chưa nhập mật khẩu admin!");
                txt_admin.Focus();
                return;
            }
            // The data file is made by the SQL Server, in this folder of its own machine.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;
            string srv = txt_server.Text.Trim(), uid = txt_user.Text.Trim(), db = txt_database.Text.Replace(" ", "");
            SetupData setup = new SetupData(srv, uid, txt_pass.Text);
            Cursor = Cursors.WaitCursor;
            bool ok = setup.Create_DB(string.Format("{0}\\{1}.mdf", folderBrowserDialog1.SelectedPath, db))
                && setup.Create_Account(srv, uid, txt_pass.Text, db, txt_admin.Text);
            Cursor = Cursors.Default;
            if (ok)
            {
                txt_database.Text = db;
                Alert.Okie("Đã tạo dữ liệu thành công!");
            }
            else Alert.Stop("Lỗi tạo dữ liệu!\n" + setup.SqlExeption);
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            string srv = txt_server.Text.Trim(), db = txt_database.Text.Trim(), uid = txt_user.Text.Trim();
            if (SetupData.WWriteConfig(srv, db, uid, txt_pass.Text))
            {
                new MySQL(srv, db, uid, txt_pass.Text);
                Alert.Okie("Lưu thành công!");
                DialogResult = DialogResult.OK;
            }
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
