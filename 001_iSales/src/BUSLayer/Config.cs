/*
 * Holds the application's configuration and setup helpers. ConfigApp reads and upserts per-account
 * rows in tbl_appSeting through Entity Framework. Alert wraps DevExpress message boxes and one
 * shared wait dialog. SetupData runs SQL Server administration (create, attach, detach, backup,
 * restore, run a package script) on one reused connection to master, and reports failures through
 * a false result plus SqlExeption. ReadConfig loads server, database, user and password from a
 * semicolon-separated file, or from an older config file that it then copies into the newer
 * format, and hands them to MySQL, whose static fields hold them for the rest of the program.
 * mtvExtention sets Crystal Reports viewer buttons under a shared lock, and IniFileServer reads
 * and writes INI files through kernel32.
 */
using BUSLayer;
using iSales;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BUSLayer
{
    /// <summary>
    /// Static access to settings. Every setting lookup opens its own context and filters by
    /// AccLogin.Acc_ID, so the values returned depend on which account is logged in.
    /// </summary>
    public class ConfigApp
    {
        #region load_config

        public static bool ModifyRpt
        {
            get { return MyInfo.RealRpt; }
        }

        /// <summary>
        /// Read from the application settings on each get; nothing is cached here.
        /// </summary>
        public static string PathImage
        {
            get { return iSales.Properties.Settings.Default.Pro_Image; }
        }
        public static string Printer_Name
        {
            get { return iSales.Properties.Settings.Default.printer_name; }
        }
        #endregion

        #region Setting Property Information

        public static string MaNhomKLe = "NKLE";
        public static bool Client = true;

        /// <summary>
        /// Returns valtxt of the row whose keyfilter is the logged-in account and whose code is
        /// key. A missing row and any exception (for example an unreachable database) both give
        /// string.Empty, so callers cannot tell them apart. A row whose valtxt is null gives null,
        /// not an empty string.
        /// </summary>
        public static string mySettingItem(string key)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    // If several rows share this code and account, FirstOrDefault takes whichever
                    // the query returns first, because no order is given.
                    var model = context.tbl_appSeting.FirstOrDefault(x => x.keyfilter == AccLogin.Acc_ID && x.code == key);
                    if (model != null)
                    {
                        return model.valtxt;
                    }
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Same lookup as mySettingItem, but it returns the whole row, or null when nothing matches
        /// or the query throws. The context that loaded the row is disposed on return, so changing
        /// the row saves nothing unless it is passed to Insert_Setting(tbl_appSeting).
        /// </summary>
        public static tbl_appSeting getSettingItem(string key)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var model = context.tbl_appSeting.FirstOrDefault(x => x.keyfilter == AccLogin.Acc_ID && x.code == key);
                    if (model != null)
                    {
                        return model;
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                return null;
            }
        }
        /// <summary>
        /// Same as the overload above, but the account id comes from the argument instead of
        /// AccLogin.Acc_ID.
        /// </summary>
        public static tbl_appSeting getSettingItem(int Acc_ID, string key)
        {
            try
            {
                using (iSales_Entities context = uulti.iSalesUpdateContext())
                {
                    var model = context.tbl_appSeting.FirstOrDefault(x => x.keyfilter == Acc_ID && x.code == key);
                    if (model != null)
                    {
                        return model;
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                return null;
            }
        }
        /// <summary>
        /// Upsert of one setting. keyfilter arrives as text and goes through ToInt32, and only a
        /// positive result is used: anything else returns false with nothing written. An existing
        /// row with the same code and account gets valtxt and title overwritten and keeps its
        /// AppId. A missing row is added with a random AppId.
        /// </summary>
        public static bool Insert_Setting(string code, string title, string valtxt, string keyfilter)
        {
            using (iSales_Entities context = uulti.iSalesUpdateContext())
            {
                // Opening the connection here keeps it open across the lookup, SaveChanges and
                // Commit, which all run inside dbTran.
                context.Database.Connection.Open();
                using (var dbTran = context.Database.BeginTransaction())
                {
                    try
                    {
                        int _keyfilter = keyfilter.ToInt32();
                        if (_keyfilter > 0)
                        {
                            var model = context.tbl_appSeting.FirstOrDefault(x => x.code == code && x.keyfilter == _keyfilter);
                            if (model == null)
                            {
                                int AppId = Rand.NextIn32();
                                context.tbl_appSeting.Add(new tbl_appSeting()
                                {
                                    code = code,
                                    keyfilter = _keyfilter,
                                    title = title,
                                    valtxt = valtxt,
                                    AppId = AppId
                                });
                            }
                            else
                            {
                                // The update keeps code, keyfilter and AppId, and only the value
                                // and title change.
                                model.valtxt = valtxt;
                                model.title = title;
                            }
                            context.SaveChanges();
                            dbTran.Commit();
                            return true;
                        }
                        // For a keyfilter that is not positive, dbTran is disposed without a
                        // commit, so nothing is stored.
                        return false;
                    }
                    catch (Exception e)
                    {
                        // Any failure in the conversion, lookup or save rolls back and reports
                        // false. The exception itself is dropped.
                        dbTran.Rollback();
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// The same upsert keyed by model.code and model.keyfilter, without the positive-keyfilter
        /// check. model is only read: a new row is built from its fields, so model is never
        /// attached to the context and its AppId is not used.
        /// </summary>
        public static bool Insert_Setting(tbl_appSeting model)
        {
            using (iSales_Entities context = uulti.iSalesUpdateContext())
            {
                context.Database.Connection.Open();
                using (var dbTran = context.Database.BeginTransaction())
                {
                    try
                    {
                        var value = context.tbl_appSeting.FirstOrDefault(x => x.code == model.code && x.keyfilter == model.keyfilter);
                        if (value == null)
                        {
                            int AppId = Rand.NextIn32();
                            context.tbl_appSeting.Add(new tbl_appSeting()
                            {
                                code = model.code,
                                keyfilter = model.keyfilter,
                                title = model.title,
                                valtxt = model.valtxt,
                                AppId = AppId
                            });
                        }
                        else
                        {
                            value.valtxt = model.valtxt;
                            value.title = model.title;
                        }
                        context.SaveChanges();
                        dbTran.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        dbTran.Rollback();
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Each of these page properties queries the database on every get, and an absent setting
        /// gives an empty string.
        /// </summary>
        public static string Page_inward
        {
            get { return mySettingItem("page_inward"); }
        }
        public static string Page_exward
        {
            get { return ConfigApp.mySettingItem("page_exward"); }
        }
        public static string Page_restock
        {
            get { return ConfigApp.mySettingItem("page_restock"); }
        }
        public static string Page_sell
        {
            get { return ConfigApp.mySettingItem("page_sell"); }
        }

        /// <summary>
        /// Reads code def_sell_paymethod and turns its text into a bool with ToBolean.
        /// </summary>
        public static bool def_sell_menthod
        {
            get { return mySettingItem("def_sell_paymethod").ToBolean(); }
        }
        public static int def_store_sell
        {
            // A missing setting (mySettingItem gives an empty string) or one that is not a number
            // gives 0, the value frm_setting stores when no store is chosen.
            get { return ConfigApp.mySettingItem("def_store_sell").ToInt32(); }
        }


        /// <summary>
        /// Reads the setting with code acc_bank.
        /// </summary>
        public static string account_bank
        {
            get { return mySettingItem("acc_bank"); }
        }
        #endregion
    }

    /// <summary>
    /// Every dialog below uses Resources.title_app as its caption.
    /// </summary>
    public class Alert
    {
        public class Message : DRASALIAMessage
        {
        }

        /// <summary>
        /// True only when the user picks Yes. Closing the box any other way gives false.
        /// </summary>
        public static bool YesNo(string mess)
        {
            DialogResult rs = DevExpress.XtraEditors.XtraMessageBox.Show(mess, iSales.Properties.Resources.title_app,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == DialogResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the raw result, so callers must handle Cancel as well as Yes and No.
        /// </summary>
        public static DialogResult YesNoCancel(string message)
        {
            DialogResult rs = DevExpress.XtraEditors.XtraMessageBox.Show(message, iSales.Properties.Resources.title_app,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return rs;
        }

        /// <summary>
        /// Stop and Okie differ only in the icon shown.
        /// </summary>
        public static void Stop(string mess)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(mess, iSales.Properties.Resources.title_app, MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
        }

        public static void Okie(string mess)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(mess, iSales.Properties.Resources.title_app, MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }


        /// <summary>
        /// isWait and frm_w are shared by all callers, so there is at most one wait dialog per
        /// process. Wait creates it lazily and SropWait releases it.
        /// </summary>
        private static bool isWait = false;
        private static DevExpress.Utils.WaitDialogForm frm_w;

        /// <summary>
        /// A second Wait while the dialog is up reuses it and only changes the caption. An empty
        /// caption keeps the one already shown: Wait("Loading") followed by Wait() still shows
        /// "Loading".
        /// </summary>
        public static void Wait(string caption = "")
        {
            if (!isWait)
            {
                frm_w = new DevExpress.Utils.WaitDialogForm();
                isWait = true;
            }

            if (caption != "")
                frm_w.Caption = caption;
            frm_w.Show();
        }

        /// <summary>
        /// Must follow a Wait, because frm_w is null before the first one. Clearing isWait makes
        /// the next Wait build a new dialog.
        /// </summary>
        public static void SropWait()
        {
            frm_w.Close();
            isWait = false;
        }
    }

    /// <summary>
    /// Each instance keeps the server, user and password given to the constructor. Every operation
    /// calls Open(db), which replaces the shared conn, so operations on one instance must not
    /// overlap.
    /// </summary>
    public class SetupData
    {
        /// <summary>
        /// Holds the text of the last failure. It is not cleared on success, so read it only after
        /// a false result.
        /// </summary>
        public string SqlExeption;
        /// <summary>
        /// ConfigFile is the older format read through iSalesConfig. _ConfigFile is the
        /// semicolon-separated file that ReadConfig prefers. Both are relative names, resolved
        /// against the current directory.
        /// </summary>
        const string ConfigFile = "PMCDGD2018DataConfig.config";
        const string _ConfigFile = "PMCDGD2025DataConfig.config";

        private string srv { get; set; }

        private string uid { get; set; }

        private string pwd { get; set; }

        private string connStr { get; set; }

        private SqlConnection conn { get; set; }

        /// <summary>
        /// Wraps a name as a bracketed SQL Server identifier, doubling any ']' so it cannot close
        /// the bracket early: a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string SqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling quotes: O'Hara becomes O''Hara.
        /// Callers add the surrounding quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// This quotes a value as one argument of a command line: '"' becomes '\"', and the
        /// backslashes before a '"' or at the end are doubled.
        /// </summary>
        private static string CmdArg(string value)
        {
            // Example: x\"y becomes "x\\\"y", and C:\dir\ becomes "C:\dir\\", so a trailing
            // backslash cannot escape the closing quote.
            return "\"" + Regex.Replace(Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\"";
        }

        /// <summary>
        /// Every operation reuses this one connection field. Open closes the previous connection
        /// before replacing it, and on failure it returns false with no message.
        /// </summary>
        public bool Open(string db)
        {
            // Rebuilt from srv, uid and pwd on each call, so only the database changes between
            // calls.
            connStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", srv, db, uid, pwd);
            try
            {
                // The null check covers the first call, when conn has not been set yet.
                conn?.Close();
                conn = new SqlConnection(connStr);
                conn.Open();
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Needs a prior Open, because conn starts out null.
        /// </summary>
        public void Close()
        {
            conn.Close();
        }

        public SetupData(string server, string user, string pass)
        {
            srv = server;
            uid = user;
            pwd = pass;
        }

        /// <summary>
        /// The command is bound to the current conn, so it runs against whichever database Open
        /// reached last.
        /// </summary>
        public SqlCommand CreateCommand()
        {
            return conn.CreateCommand();
        }

        /// <summary>
        /// Creates a database named after DB_Name's file name, with the extension and spaces
        /// removed, and places its data file at DB_Name. It then sets size and growth for the data
        /// and log files. Example: D:\Data\My Shop.mdf gives database MyShop, with logical file
        /// MyShop and log MyShop_log.
        /// </summary>
        public bool Create_Database(string DB_Name)
        {
            try
            {
                if (Open("master"))
                {
                    // Only spaces are removed. Other characters stay, and SqlName and SqlText keep
                    // them from breaking the statements.
                    string dbname = Path.GetFileNameWithoutExtension(DB_Name).Replace(" ", "");
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format("CREATE DATABASE {0} ON ( NAME = N'{1}', FILENAME = N'{2}' ) \n GO",
                        SqlName(dbname), SqlText(dbname), SqlText(DB_Name)));
                    sb.AppendLine(
                        string.Format(
                            "ALTER DATABASE {0} MODIFY FILE ( NAME = N'{1}' , SIZE = 3048KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB )\n GO",
                            SqlName(dbname), SqlText(dbname)));
                    sb.AppendLine(
                        string.Format(
                            "ALTER DATABASE {0} MODIFY FILE ( NAME = N'{1}_log' , SIZE = 1024KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)\n GO",
                            SqlName(dbname), SqlText(dbname)));
                    SqlCommand cmd = this.conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    // In SqlClient a CommandTimeout of 0 means no limit, so creating large files
                    // cannot time out.
                    cmd.CommandTimeout = 0;
                    // Every "\n GO" marker above becomes a newline, so the whole text runs as one
                    // batch over SqlClient, which does not understand GO. A "GO" inside a name or
                    // path is kept.
                    cmd.CommandText = sb.ToString().Replace("\n GO", "\n");
                    cmd.ExecuteNonQuery();
                    // Create_DB relies on this close, because RunScript reopens master through
                    // Open afterwards.
                    this.conn.Close();
                    return true;
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến {0}", this.srv);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here, so other exception types reach the caller.
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Order: reach master, require packge_file in the current directory, create the empty
        /// database, then run the package script into it. The name is derived exactly as in
        /// Create_Database, so both steps address the same database. If the script fails, the new
        /// database stays in place and false is returned.
        /// </summary>
        public bool Create_DB(string DB_File)
        {
            try
            {
                if (Open("master"))
                {
                    if (File.Exists(iSales.Properties.Resources.packge_file))
                    {
                        if (Create_Database(DB_File))
                        {
                            string dbname = Path.GetFileNameWithoutExtension(DB_File).Replace(" ", "");
                            bool result = RunScript(Environment.CurrentDirectory + @"\" + iSales.Properties.Resources.packge_file, dbname);
                            conn.Close();
                            return result;
                        }
                        return false;
                    }
                    else
                    {
                        // A missing package file produces a message naming MyInfo.Company and
                        // MyInfo.Phone.
                        SqlExeption =
                            string.Format("Không thể tạo dữ liệu!\nXin liên hệ {0} để cập nhật phiên bản mới nhất!\n Số điện thoại {1}",
                                MyInfo.Company, MyInfo.Phone);
                    }
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến {0}", this.srv);
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Attaches an existing data file with sp_attach_db, using its file name without extension
        /// as the database name. Unlike Create_Database, spaces are kept. MULTI_USER is then set.
        /// The master connection stays open until the next Open or Close.
        /// </summary>
        public bool Attact_DB(string DB)
        {
            try
            {
                if (Open("master"))
                {
                    if (File.Exists(DB))
                    {
                        string dbname = Path.GetFileNameWithoutExtension(DB);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format("exec sys.sp_attach_db N'{0}',N'{1}'", SqlText(dbname), SqlText(DB)));
                        sb.AppendLine(string.Format("ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE", SqlName(dbname)));
                        SqlCommand cmd = this.conn.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = sb.ToString();
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    else
                        SqlExeption = string.Format("Không thể tìm thấy:\n{0}", DB);
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến: {0}", this.srv);
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// SINGLE_USER WITH ROLLBACK IMMEDIATE ends other sessions and rolls back their open
        /// transactions first, so they cannot block sp_detach_db. Its 'true' argument skips the
        /// statistics update.
        /// </summary>
        public bool Detach_DB(string DB_Name)
        {
            try
            {
                if (Open("master"))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", SqlName(DB_Name)));
                    sb.AppendLine(string.Format("exec sys.sp_detach_db N'{0}','true'", SqlText(DB_Name)));
                    SqlCommand cmd = this.conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến: {0}", this.srv);
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Dir is the full path of the backup file as seen by the server, not a folder. WITH FORMAT
        /// writes a new media header, so any backup sets already in that file are overwritten.
        /// </summary>
        public bool Backup(string DB, string Dir)
        {
            try
            {
                if (Open("master"))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(
                        string.Format(
                            "BACKUP DATABASE {0} TO DISK = N'{1}' WITH FORMAT, MEDIANAME = 'Z_SQLServerBackups', NAME = N'Full Backup of {2}'",
                            SqlName(DB), SqlText(Dir), SqlText(DB)));
                    SqlCommand cmd = this.conn.CreateCommand();
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến {0}", this.srv);
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Db must already exist on the server, because the first statement alters it. File is a
        /// path as seen by the SQL Server service.
        /// </summary>
        public bool Restore(string Db, string File)
        {
            try
            {
                if (Open("master"))
                {
                    StringBuilder sb = new StringBuilder();
                    // The database is forced to single-user, restored with REPLACE, and returned
                    // to multi-user. If the restore fails, the CATCH sets multi-user and passes
                    // the error on.
                    sb.Append(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", SqlName(Db)));
                    sb.Append("\n");
                    sb.AppendLine(string.Format("BEGIN TRY RESTORE DATABASE {0} FROM DISK = N'{1}' WITH REPLACE END TRY", SqlName(Db), SqlText(File)));
                    sb.AppendLine(string.Format("BEGIN CATCH ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE; THROW; END CATCH", SqlName(Db)));
                    sb.Append(string.Format("ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE", SqlName(Db)));
                    SqlCommand cmd = this.conn.CreateCommand();
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                    SqlExeption = string.Format("Không thể kết nối đến {0}", this.srv);
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Connects directly to DB_Name on this.srv with the given uid and pwd. If an admin row
        /// exists, its acc_role is cleared and true is returned. Otherwise Create_Admin inserts one
        /// with PWD_ACC as its password.
        /// </summary>
        public bool Create_Account(string serv, string uid, string pwd, string DB_Name, string PWD_ACC)
        {
            try
            {
                string connStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", this.srv, DB_Name,
                    uid, pwd);
                SqlConnection conn = new SqlConnection(connStr);
                conn.Open();

                // Only the row count is used. The rows are loaded into a DataTable and then
                // discarded.
                string Sqlexpress = string.Format("Select * From tbl_Account Where user_code = 'admin'");
                var cmd = conn.CreateCommand();
                cmd.CommandText = Sqlexpress;
                var rdr = cmd.ExecuteReader();
                var dt = new DataTable();
                dt.Load(rdr, LoadOption.OverwriteChanges);
                if (dt.Rows.Count > 0)
                {
                    // The existing admin keeps its password, and only acc_role is set to an empty
                    // string.
                    Sqlexpress = string.Format("update tbl_Account set  acc_role = '{1}' where user_code='{0}'", "admin",
                        "");
                    cmd = conn.CreateCommand();
                    cmd.CommandText = Sqlexpress;
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    return true;
                }
                else
                {
                    conn.Close();
                    return Create_Admin(serv, uid, pwd, DB_Name, PWD_ACC);
                }
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Inserts an admin row: user_code and user_names admin, password passed through
        /// mFunctions.EncryptPwd, users_state 1, full_access 1, empty acc_role, emp_id 0, and a
        /// random acc_id. Any failure returns false and leaves SqlExeption unchanged.
        /// </summary>
        public bool Create_Admin(string serv, string uid, string pwd, string DB_Name, string admin_pwd)
        {
            string connStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", this.srv, DB_Name, uid,
                pwd);
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                string str = string.Format(
                    "INSERT INTO [tbl_Account]([user_code],[user_names],[user_pss],[users_state],[full_access],[acc_role],[emp_id],[acc_id])VALUES('{0}','{1}','{2}',{3},{4},N'{5}',{6},{7})",
                    "admin", "admin", mFunctions.EncryptPwd(admin_pwd), 1, 1, "", 0, Rand.NextIn32());
                var cmd = conn.CreateCommand();
                cmd.CommandText = str;
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch
            {
                conn.Close();
            }

            return false;
        }

        /// <summary>
        /// True when DB_Name has an admin row. False when it has none, or when connecting or
        /// querying throws a SqlException, which also fills SqlExeption.
        /// </summary>
        public bool Checking_Account(string serv, string uid, string pwd, string DB_Name)
        {
            try
            {
                string connStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", this.srv, DB_Name,
                    uid, pwd);
                SqlConnection conn = new SqlConnection(connStr);
                conn.Open();
                string Sqlexpress = string.Format("Select * From tbl_Account Where user_code = 'admin'");
                var cmd = conn.CreateCommand();
                cmd.CommandText = Sqlexpress;
                var rdr = cmd.ExecuteReader();
                var dt = new DataTable();
                dt.Load(rdr, LoadOption.OverwriteChanges);
                if (dt.Rows.Count > 0)
                {
                    conn.Close();
                    return true;
                }
                else
                {
                    conn.Close();
                    return false;
                }
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        public bool Checking_Account(string DB_Name)
        {
            try
            {
                string connStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", this.srv, DB_Name,
                    this.uid, this.pwd);
                SqlConnection conn = new SqlConnection(connStr);
                conn.Open();
                // The condition matches every row with a non-null user_code, so the result is true
                // when tbl_Account holds at least one such row. This overload uses the instance's
                // own credentials.
                string Sqlexpress = string.Format(
                    "Select * From tbl_Account Where user_code <> 'admin' OR user_code = 'admin'");
                var cmd = conn.CreateCommand();
                cmd.CommandText = Sqlexpress;
                var rdr = cmd.ExecuteReader();
                var dt = new DataTable();
                dt.Load(rdr, LoadOption.OverwriteChanges);
                if (dt.Rows.Count > 0)
                {
                    conn.Close();
                    return true;
                }
                else
                {
                    conn.Close();
                    return false;
                }
            }
            catch (SqlException ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        #region Encrypt

        /// <summary>
        /// Builds a registry helper from two fixed strings and returns its FirstRun dialog result.
        /// </summary>
        public static DialogResult FirstTime()
        {
            registry reg = new registry("TalroRo", "catsaR1");
            return reg.FirstRun();
        }

        static void ProgressCallBackEncrypt(int min, int max, int value)
        {
        }

        #endregion

        /// <summary>
        /// Reads the whole package as one length-prefixed string through BinaryReader.ReadString,
        /// so the file must hold text written by BinaryWriter.Write(string), not plain text.
        /// </summary>
        public bool RunScript(string fileDb, string DBname)
        {
            try
            {
                if (Open("master"))
                {
                    if (File.Exists(fileDb))
                    {
                        StringBuilder sb = new StringBuilder();
                        // "use" switches the connection to the new database before the package
                        // script runs. Each batch between lines holding only GO runs on its own,
                        // as sqlcmd runs them.
                        sb.AppendLine(string.Format("use {0}\n GO", SqlName(DBname)));
                        FileStream fs = File.OpenRead(fileDb);
                        BinaryReader reader = new BinaryReader(fs);
                        sb.AppendLine(reader.ReadString());
                        reader.Close();
                        fs.Close();
                        SqlCommand cmd = this.conn.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandTimeout = 0;
                        // Example: "use [Shop]", a GO line, text A, a GO line, text B gives three
                        // batches, "use [Shop]", A and B. Empty batches from leading, trailing or
                        // doubled GO lines are skipped. All batches share one connection, so the
                        // database chosen by use stays in effect.
                        foreach (string batch in Regex.Split(sb.ToString(), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        {
                            if (batch.Trim().Length == 0) continue;
                            cmd.CommandText = batch;
                            cmd.ExecuteNonQuery();
                        }
                        // A failing batch ends the loop. Batches before it stay applied, and the
                        // exception message lands in SqlExeption.
                        this.conn.Close();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Builds the same text but hands it to the sqlcmd tool, which reads GO lines itself.
        /// Open("master") is used here only to get conn.DataSource as the -S server name.
        /// </summary>
        public bool RunScript(string fileDB, string DBName, string uid, string pwd)
        {
            try
            {
                if (Open("master"))
                {
                    if (File.Exists(fileDB))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format("use {0}", SqlName(DBName)));
                        sb.AppendLine("GO");

                        FileStream fs = File.OpenRead(fileDB);
                        BinaryReader reader = new BinaryReader(fs);
                        sb.AppendLine(reader.ReadString());
                        reader.Close();
                        fs.Close();
                        // The script is written next to the executable and run by sqlcmd, given its
                        // full path. The password reaches sqlcmd through SQLCMDPASSWORD, so no file
                        // holds it. The call waits for sqlcmd and is true when it ends without error.
                        string fileTS = Path.Combine(Application.StartupPath, "pmcdgd18_sql_data.sql");
                        // The file is overwritten on each run and stays on disk after sqlcmd ends.
                        File.WriteAllText(fileTS, sb.ToString());
                        var start = new System.Diagnostics.ProcessStartInfo("sqlcmd", string.Format("-U {1} -S {0} -i {2}",
                            CmdArg(conn.DataSource), CmdArg(uid), CmdArg(fileTS))) { UseShellExecute = false };
                        start.EnvironmentVariables["SQLCMDPASSWORD"] = pwd;
                        using (var process = System.Diagnostics.Process.Start(start))
                        {
                            process.WaitForExit();
                            // A nonzero exit gives false without setting SqlExeption. Only a
                            // thrown exception, such as sqlcmd not being found by Process.Start,
                            // fills it.
                            return process.ExitCode == 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SqlExeption = ex.Message;
            }

            return false;
        }

        #region KIểm tra bản quyền 
        /// <summary>
        /// Both licence checks pass Resources.pro_hash to DRASALIACrystalReport. SaveNoneLic also
        /// passes MyInfo.FromDate and MyInfo.ToDate.
        /// </summary>
        public static bool SaveNoneLic()
        {
            return DRASALIACrystalReport._SaveNoneLic(iSales.Properties.Resources.pro_hash, MyInfo.FromDate, MyInfo.ToDate);
        }

        public static bool LicExpr()
        {
            return DRASALIACrystalReport._LicExpr(iSales.Properties.Resources.pro_hash);
        }
        #endregion

        /// <summary>
        /// Prefers _ConfigFile. Its text is split on ';' into server, database, user and password,
        /// in that order. Fewer than four parts gives false, with no fallback to the older file.
        /// Extra parts are ignored, so a value holding ';' shifts every field after it. Example:
        /// a;b;c;d sets Server a, Database b, UserID c.
        /// </summary>
        public static bool ReadConfig()
        {
            if (File.Exists(_ConfigFile))
            {
                string txt = File.ReadAllText(_ConfigFile);
                string[] lines = txt.Split(';');
                if (lines.Length >= 4)
                {
                    // The MySQL object is discarded at once. Only the static fields its
                    // constructor sets matter.
                    new MySQL(lines[0], lines[1], lines[2], lines[3]);
                    return true;
                }
            }
            else
            {
                // Older format: values are read through iSalesConfig and then copied into
                // _ConfigFile, so later runs take the first branch.
                if (iSalesConfig.GetFile(ConfigFile))
                {
                    iSalesConfig sett = new iSalesConfig(ConfigFile);
                    sett.ReadConfig(ConfigFile);
                    new MySQL(sett.Server, sett.Database, sett.UserID, sett.Password);
                    if (!File.Exists(_ConfigFile))
                        File.WriteAllText(_ConfigFile, sett.Server + ";" + sett.Database + ";" + sett.UserID + ";" + sett.Password);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the older file from the current directory and saves the four values through
        /// iSalesConfig.SaveConfig. ReadConfig reads this file only when _ConfigFile is absent.
        /// Errors appear in a Stop dialog and give false.
        /// </summary>
        public static bool OldWWriteConfig(string server, string database, string userId, string pwd)
        {
            try
            {
                string file = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, ConfigFile);
                if (File.Exists(file))
                    File.Delete(file);

                iSalesConfig sql = new iSalesConfig(server, database, userId, pwd);
                sql.SaveConfig(ConfigFile);
                return true;
            }
            catch (Exception e)
            {
                Alert.Stop(NortaRa.Get_Exception(e));
            }
            return false;
        }

        /// <summary>
        /// Writes server;database;user;password, the layout ReadConfig splits on ';'. Errors appear
        /// in a Stop dialog and give false.
        /// </summary>
        public static bool WWriteConfig(string server, string database, string userId, string pwd)
        {
            try
            {
                string file = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, _ConfigFile);
                if (File.Exists(file))
                    File.Delete(file);

                string connstr = server + ";" + database + ";" + userId + ";" + pwd;
                File.WriteAllText(file, connstr);
                return true;
            }
            catch (Exception e)
            {
                Alert.Stop(NortaRa.Get_Exception(e));
            }
            return false;
        }
    }


    /// <summary>
    /// Process-wide connection values live in static fields, and the constructors exist only to set
    /// them. MySQL() restores the built-in defaults and clears HasData. MySQL(bool) sets only
    /// HasData. The four-string constructor sets the connection values and leaves HasData
    /// unchanged.
    /// </summary>
    public class MySQL
    {
        /// <summary>
        /// Each const is the default that MySQL() restores, and the matching static field holds the
        /// current value.
        /// </summary>
        private const string srv = ".\\SQLEXPRESS";
        private static string _Server = @".\SQLEXPRESS";

        public static string Server
        {
            get { return _Server; }
        }

        private const string uid = "sa";
        private static string _UserID = uid;

        public static string UserID
        {
            get { return _UserID; }
        }

        private const string pwd = "YOUR_SA_PASSWORD";
        private static string _Password = pwd;

        public static string Password
        {
            get { return _Password; }
        }

        private const string data = "catsa_data";
        private static string _DataSource = data;

        public static string Database
        {
            get { return _DataSource; }
        }

        private static bool _hasData = false;

        public static bool HasData
        {
            get { return _hasData; }
        }

        public MySQL()
        {
            _Server = srv;
            _UserID = uid;
            _Password = pwd;
            _DataSource = data;
            _hasData = false;
        }
        public MySQL(bool Connected)
        {
            _hasData = Connected;
        }
        public MySQL(string _srv, string db, string _uid, string _pwd)
        {
            _Server = _srv;
            _UserID = _uid;
            _Password = _pwd;
            _DataSource = db;
        }

        public static string _cachedDatabase = null;

    }

    /// <summary>
    /// Both methods lock uulti.SynLock, so their button changes do not interleave with other code
    /// that takes the same lock.
    /// </summary>
    public static class mtvExtention
    {
        /// <summary>
        /// MyInfo.Trial is compared as text. For "false", the print and export buttons follow the
        /// arguments and a stop dialog is shown. For "true", a stop dialog appears only when
        /// SetupData.LicExpr returns true. Any other value leaves print and export as they are. The
        /// refresh and parameter-panel buttons are hidden in every case, and each dialog is modal
        /// and shown while the lock is held.
        /// </summary>
        public static void LockControl(this CrystalDecisions.Windows.Forms.CrystalReportViewer rpt, bool print = false,
            bool export = false)
        {
            lock (uulti.SynLock)
            {
                if (MyInfo.Trial == "false")
                {
                    rpt.ShowPrintButton = print;
                    rpt.ShowExportButton = export;
                    Alert.Stop(
                        "Chức năng này không được hỗ trợ trong phiên bản dùng thử!\nXin vui lòng liên hệ Northwind Software Co.\nđể được đăng ký bản quyền.\nĐiện thoại: (000) 5550100\nHotline: 0900000000");
                }
                else if (MyInfo.Trial == "true")
                    if (SetupData.LicExpr())
                        Alert.Stop("Phát hiện lỗi L1!\nXin vui lòng liên hệ Northwind Software Co. để được hỗ trợ.\nĐiện thoại: (000) 5550100");
                rpt.ShowRefreshButton = false;
                rpt.ShowParameterPanelButton = false;
            }
        }

        public static void LockCryStalReport(this CrystalDecisions.Windows.Forms.CrystalReportViewer rpt)
        {
            lock (uulti.SynLock)
            {
                // Copies the four button flags from DRASALIACrystalReport onto the viewer.
                rpt.ShowPrintButton = DRASALIACrystalReport.ShowPrintButton;
                rpt.ShowExportButton = DRASALIACrystalReport.ShowExportButton;
                rpt.ShowRefreshButton = DRASALIACrystalReport.ShowRefreshButton;
                rpt.ShowParameterPanelButton = DRASALIACrystalReport.ShowParameterPanelButton;
            }
        }
    }




    /// <summary>
    /// Works on INI files through the Win32 profile functions in kernel32. Each path is StartupPath
    /// joined with a fixed file name by a backslash.
    /// </summary>
    public static class IniFileServer
    {
        [System.Runtime.InteropServices.DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section,
            string key,
            string val,
            string filePath);

        /// <summary>
        /// Phương thức read key ini
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section,
            string key,
            string def,
            StringBuilder retVal,
            int size,
            string filePath);


        static void WriteValue(string path, string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        /// <summary>
        /// Đọc key từ file ini
        /// </summary>
        static string ReadValue(string path, string Section, string Key)
        {
            // The buffer holds 255 characters including the terminator, so longer values are cut
            // to 254. A missing file, section or key gives the empty default.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }

        /// <summary>
        /// Writes the update file name and link only when the file is missing.
        /// WritePrivateProfileString creates the file on the first write.
        /// </summary>
        public static void createConfigNotExists(string StartupPath)
        {
            string file = string.Format(@"{0}\update_setting.ini", StartupPath);
            if (!File.Exists(file))
            {
                WriteValue(file, "updatefile", "filename", "ALNOVAN_2018.zip");
                WriteValue(file, "urlfile", "link", "http://upload.example/PMCDGD/ALNOVAN_2018.zip");
            }
        }

        /// <summary>
        /// Always leaves a file holding just these two entries. An existing file is deleted first,
        /// so any other sections in it are lost.
        /// </summary>
        public static void createConfig(string StartupPath)
        {
            string file = string.Format(@"{0}\update_setting.ini", StartupPath);
            if (!File.Exists(file))
            {
                WriteValue(file, "updatefile", "filename", "ALNOVAN_2018.zip");
                WriteValue(file, "urlfile", "link", "http://upload.example/PMCDGD/ALNOVAN_2018.zip");
            }
            else
            {
                File.Delete(file);
                WriteValue(file, "updatefile", "filename", "ALNOVAN_2018.zip");
                WriteValue(file, "urlfile", "link", "http://upload.example/PMCDGD/ALNOVAN_2018.zip");
            }
        }

        /// <summary>
        /// Reads update_setting.ini and gives an empty string when the entry is absent.
        /// </summary>
        public static string getUrlPath(string StartupPath)
        {
            string file = string.Format(@"{0}\update_setting.ini", StartupPath);
            return ReadValue(file, "urlfile", "link");
        }

        public static string getFileName(string StartupPath)
        {
            string file = string.Format(@"{0}\update_setting.ini", StartupPath);
            return ReadValue(file, "updatefile", "filename");
        }

        /// <summary>
        /// Reads server_setting.ini instead, which nothing in this class writes.
        /// </summary>
        public static string getValue(string StartupPath, string session, string key)
        {
            string file = string.Format(@"{0}\server_setting.ini", StartupPath);
            return ReadValue(file, session, key);
        }

    }
}
