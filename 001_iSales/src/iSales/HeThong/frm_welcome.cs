using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;

namespace iSales.HeThong
{
    /// <summary>
    /// Start of the program: licence or trial, the server settings and the connection, then the log-in, which is
    /// handed back to frm_main through loginfrm. Closing it without logging in ends the program.
    /// </summary>
    public partial class frm_welcome : DevExpress.XtraEditors.XtraForm
    {
        public delegate void DangNhapForm(bool Oki);
        public DangNhapForm loginfrm;

        /// <summary>
        /// The one SSH tunnel of the program (started here from the saved settings, restarted by frm_main's button).
        /// </summary>
        public static readonly SshTunnelManager SshTunnel = new SshTunnelManager();

        public frm_welcome()
        {
            InitializeComponent();
        }

        private void frm_welcome_Shown(object sender, EventArgs e)
        {
            BanQuyen();
            if (!KetNoi()) Close();
            lbl_trangthai.Text = string.Format("Máy chủ: {0} - Dữ liệu: {1}", MySQL.Server, MySQL.Database);
            btn_dangnhap.Enabled = true;
            txt_user.Focus();
        }

        /// <summary>
        /// The licence file DRASALIA.licx fills MyInfo; without one (or where the machine serial cannot be read)
        /// the program stays the trial version and its trial period is recorded.
        /// </summary>
        internal static void BanQuyen()
        {
            try
            {
                if (uti.Get_MyInfo(Resources.pro_hash, NortaRa.Get_Serial(), Environment.CurrentDirectory, "", "", "", "")) return;
            }
            catch { }
            SetupData.SaveNoneLic();
        }

        /// <summary>
        /// Reads the server settings and opens the database; without settings or a connection the database
        /// settings are offered until they connect or are cancelled (false).
        /// </summary>
        private bool KetNoi()
        {
            while (true)
            {
                if (SetupData.ReadConfig())
                {
                    lbl_trangthai.Text = string.Format("Đang kết nối đến {0}...", MySQL.Server);
                    lbl_trangthai.Refresh();
                    SshTunnel.Init();
                    SetupData setup = new SetupData(MySQL.Server, MySQL.UserID, MySQL.Password);
                    if (setup.Open(MySQL.Database))
                    {
                        setup.Close();
                        new MySQL(true);
                        try
                        {
                            new sellavan_rule(uulti.EntityConnString);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            Alert.Stop(NortaRa.Get_Exception(ex));
                        }
                    }
                    else Alert.Stop(string.Format("Không thể kết nối đến {0}", MySQL.Server));
                }
                using (frm_cauhinh_CSDL frm = new frm_cauhinh_CSDL())
                    if (frm.ShowDialog() != DialogResult.OK) return false;
            }
        }

        /// <summary>
        /// The active account with this user code and password (stored as EncryptPwd), or null.
        /// </summary>
        internal static tbl_Account TimTaiKhoan(IQueryable<tbl_Account> accounts, string user, string pwd)
        {
            string pss = pwd.EncryptPwd();
            return accounts.FirstOrDefault(x => x.user_code == user && x.user_pss == pss && x.users_state == true);
        }

        private void btn_dangnhap_Click(object sender, EventArgs e)
        {
            if (txt_user.Text.Trim() == "")
            {
                Alert.Stop("Bạn chưa nhập tên đăng nhập!");
                txt_user.Focus();
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    tbl_Account acc = TimTaiKhoan(db.tbl_Account, txt_user.Text.Trim(), txt_pass.Text);
                    if (acc == null)
                    {
                        Alert.Stop("Tên đăng nhập hoặc mật khẩu không đúng!");
                        txt_pass.Focus();
                        return;
                    }
                    new AccLogin(acc.acc_id.GetValueOrDefault(), acc.acc_role, acc.full_access ?? false);
                    AccLogin.Acc_Name = acc.user_names;
                    AccLogin.emp_id = acc.emp_id.GetValueOrDefault();
                    uulti.Role = db.tbl_ruledETAIL.Where(x => x.emp_id == acc.acc_id).ToList();
                }
            }
            catch (Exception ex)
            {
                Alert.Stop(NortaRa.Get_Exception(ex));
                return;
            }
            loginfrm(true);
            DialogResult = DialogResult.OK;
        }

        private void btn_thoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frm_welcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                // Disposed first: the message boxes it owns are not disposed by Mono, and left to the finalizer
                // they would lay out this form after its font is gone.
                Dispose();
                Environment.Exit(0);
            }
        }
    }
}
