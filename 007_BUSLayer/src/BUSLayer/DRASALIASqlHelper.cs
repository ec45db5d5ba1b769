/*
 * Wraps one SQL Server connection and one shared SqlCommand. The connection is opened in the
 * constructor and stays open until Close; NoneExec, GetTable and SqlReader reuse the command for
 * ad hoc SQL text. These three never throw. They store the error text in SqlExeption and return
 * false, 0 or null, so callers must check the result and read SqlExeption. The backup, restore,
 * create, detach and attach methods build T-SQL batches, passing names through QuoteName and
 * literals through QuoteText, and run them through NoneExec or a separate command on the same
 * connection. Restore first aligns the target database's logical file names with the backup's,
 * using GetLogicName and ChangeLogicName.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace BUSLayer
{
    public class DRASALIASqlHelper
    {
        #region Properties
        private string srv { get; set; }

        private string uid { get; set; }

        private string pwd { get; set; }

        private string connStr { get; set; }

        /// <summary>
        /// Holds the result of the last GetTable call. It is replaced with a new empty table before
        /// the query runs, so after a failure it is empty rather than holding the previous result.
        /// </summary>
        public DataTable Table { get; set; }

        /// <summary>
        /// Holds the text of the latest failure. No method resets it when a later call succeeds, so
        /// an old message can remain.
        /// </summary>
        public string SqlExeption = "";

        private SqlConnection conn { get; set; }

        private SqlCommand cmd { get; set; }
        #endregion

        /// <summary>
        /// The connection opens at once, so a bad connection string or an unreachable server throws
        /// here rather than later. The command created from it is reused by every query method.
        /// </summary>
        public DRASALIASqlHelper(string _Connectionstring)
        {
            connStr = _Connectionstring;
            conn = new SqlConnection(connStr);
            conn.Open();
            cmd = conn.CreateCommand();
        }

        public DRASALIASqlHelper(string svr, string uid, string pwd, string db = "master")
        {
            // Connection Timeout is in seconds, so 18000 allows up to five hours to connect. With
            // the default db argument the connection starts in master.
            connStr = string.Format("server={0};database={1};uid={2};pwd={3};Connection Timeout=18000", svr, db, uid, pwd);
            conn = new SqlConnection(connStr);
            conn.Open();
            cmd = conn.CreateCommand();
        }

        public bool NoneExec(string sql)
        {
            try
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                // A timeout of 0 means no limit. Because the command object is shared, this
                // setting stays in force for later GetTable and SqlReader calls, which otherwise
                // keep the default of 30 seconds.
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                SqlExeption = NortaRa.Get_Exception(ex);
            }
            return false;
        }

        public int GetTable(string sql)
        {
            try
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                Table = new DataTable();
                // The reader is disposed as soon as the rows are loaded, which frees the
                // connection for the next command.
                using (SqlDataReader sread = cmd.ExecuteReader())
                    Table.Load(sread, LoadOption.OverwriteChanges);
                return 1;
            }
            catch (Exception ex)
            {
                SqlExeption = NortaRa.Get_Exception(ex);
            }
            return 0;
        }

        public SqlDataReader SqlReader(string sql)
        {
            try
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                // The returned reader stays open and belongs to the caller, who must close it.
                // While it is open, the connection can't run other commands unless the connection
                // string enables multiple active result sets.
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                SqlExeption = NortaRa.Get_Exception(ex);
            }
            return null;
        }

        public void Close()
        {
            conn.Close();
        }

        //Backup database and Restore
        /// <param name="DBName">Database Name</param>
        /// <param name="Direct">Directory</param>
        public bool Backup(string DBName, string Direct)
        {
            try
            {
                // Example: DBName "Shop" and Direct "D:\Bak" give D:\Bak\Shop_ followed by a
                // twelve-digit yyMMddHHmmss stamp and .bak.
                string filename = string.Format("{0}_{1:yyMMddHHmmss}", DBName, System.DateTime.Now);
                StringBuilder sql = new StringBuilder();
                string fileout = string.Format("{0}\\{1}.bak", Direct, filename);
                // WITH FORMAT starts a new media set and overwrites any media header in the target
                // file. The second statement then removes this database's backup and restore
                // history rows from msdb.
                sql.AppendLine(string.Format("BACKUP DATABASE {0} TO DISK = '{1}' WITH FORMAT, MEDIANAME = 'Z_SQLServerBackups', NAME = 'Full Backup of {2}'", QuoteName(DBName), QuoteText(fileout), QuoteText(DBName)));
                sql.AppendLine(string.Format("exec msdb.dbo.sp_delete_database_backuphistory '{0}' ", QuoteText(DBName)));
                // NoneExec catches its own errors, so success is judged by whether the .bak file
                // exists afterwards. File.Exists checks this machine while SQL Server writes the
                // file on the server, so the check succeeds only when the path refers to the same
                // place from both.
                NoneExec(sql.ToString());
                if (File.Exists(fileout)) return true;
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }

        /// <summary>
        /// Works the same as Backup, but with a full file path chosen by the caller instead of a
        /// generated name. Success again means the file is visible from this machine.
        /// </summary>
        public bool BackupFile(string DBName, string BakFile)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(string.Format("BACKUP DATABASE {0} TO DISK = '{1}' WITH FORMAT, MEDIANAME = 'Z_SQLServerBackups', NAME = 'Full Backup of {2}'", QuoteName(DBName), QuoteText(BakFile), QuoteText(DBName)));
                sql.AppendLine(string.Format("exec msdb.dbo.sp_delete_database_backuphistory '{0}' ", QuoteText(DBName)));
                NoneExec(sql.ToString());
                if (File.Exists(BakFile)) return true;
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }

        public bool Restore(string Db, string File)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                //Lay ten logic luu trong file backup nen hoi chi tiet
                SqlCommand Comm = conn.CreateCommand();
                Comm.CommandTimeout = 0;
                // RESTORE FILELISTONLY lists the files stored in the backup. Row 0, column 0 is
                // then taken as the backup's first logical file name.
                Comm.CommandText = string.Format("RESTORE FILELISTONLY FROM DISK = N'{0}'", QuoteText(File));
                SqlDataReader sreader = Comm.ExecuteReader();
                DataTable _DataTable = new DataTable();
                _DataTable.Load(sreader, LoadOption.OverwriteChanges);
                //Soan cau lenh de restore:
                DataTable DTname = GetLogicName(Db);
                if (DTname.Rows.Count == 0) return false;
                // The target's logical names are renamed to the backup's before restoring. When
                // the names already match, nothing is changed and the restore goes ahead.
                if (ChangeLogicName(Db, DTname.Rows[0][0].ToString(), _DataTable.Rows[0][0].ToString()))
                {
                    // SINGLE_USER WITH ROLLBACK IMMEDIATE ends other sessions and rolls back their
                    // work, so RESTORE WITH REPLACE can overwrite the database. MULTI_USER reopens
                    // it afterwards. All four statements run as one batch on the separate command,
                    // which has no timeout.
                    sql.AppendLine(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", QuoteName(Db)));
                    sql.AppendLine(string.Format("RESTORE DATABASE {0} FROM DISK = N'{1}'\n WITH REPLACE", QuoteName(Db), QuoteText(File)));
                    sql.AppendLine(string.Format("ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE", QuoteName(Db)));
                    sql.Append(string.Format("exec msdb.dbo.sp_delete_database_backuphistory '{0}' ", QuoteText(Db)));
                    Comm.CommandText = sql.ToString();
                    Comm.ExecuteNonQuery();
                    SqlExeption += "Changed logic name has been succeed fukl";
                    return true;
                }
                SqlExeption = "Cannot change logic name!";
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }
        /// <summary>
        /// Tạo Datbase
        /// </summary>
        public bool Create_Database(string DB_Name, string Path)
        {
            try
            {
                // Example: DB_Name "Shop" and Path "D:\Data" create D:\Data\Shop_data.mdf with
                // logical name Shop and D:\Data\Shop_log.ldf with logical name Shop_log. That _log
                // suffix is the one ChangeLogicName expects.
                string file = string.Format("{0}\\{1}", Path, DB_Name);
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(string.Format("CREATE DATABASE {0} ON ( NAME = N'{1}', FILENAME = N'{2}_data.mdf' ) LOG ON ( NAME = N'{1}_log', FILENAME = N'{2}_log.ldf')\n", QuoteName(DB_Name), QuoteText(DB_Name), QuoteText(file)));
                // Sets the data file's starting size and growth step, both in KB. The folder must
                // exist on the server.
                sql.AppendLine(string.Format("ALTER DATABASE {0} MODIFY FILE ( NAME = N'{1}' , SIZE = 3048KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB )\n", QuoteName(DB_Name), QuoteText(DB_Name)));
                return NoneExec(sql.ToString());
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }

        public bool Detach_DB(string DB_Name)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Forcing single-user mode first ends other connections, which would otherwise
                // block the detach. The second argument of sp_detach_db is skipchecks, so
                // statistics are not updated before detaching.
                sql.AppendLine(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", QuoteName(DB_Name)));
                sql.AppendLine(string.Format("exec sys.sp_detach_db '{0}','true'", QuoteText(DB_Name)));
                return NoneExec(sql.ToString());
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }

        public bool Attact_DB(string DB)
        {
            try
            {
                // File.Exists checks this machine's file system. When the file is not found, the
                // path is written into SqlExeption in a Vietnamese message and false is returned.
                if (File.Exists(DB))
                {
                    // The database name comes from the file name, so "C:\Data\Shop.mdf" attaches
                    // as Shop. Only this one file is passed to sp_attach_db.
                    string database = Path.GetFileNameWithoutExtension(DB);
                    StringBuilder sql = new StringBuilder();
                    sql.AppendLine(string.Format("exec sys.sp_attach_db '{0}','{1}'", QuoteText(database), QuoteText(DB)));
                    sql.AppendLine(string.Format("ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE", QuoteName(database)));
                    // This local command hides the shared field of the same name, so the shared
                    // command's text and timeout are left unchanged.
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = sql.ToString();
                    cmd.ExecuteNonQuery();
                    return true;
                }
                SqlExeption = string.Format("Không thể tìm thấy:\n{0}", DB);
            }
            catch (SqlException ex)
            {
                if (ex.InnerException == null)
                    SqlExeption = ex.Message.ToString();
                else
                    SqlExeption = ex.InnerException.ToString();
            }
            return false;
        }
        /// <summary>
        /// Kiểm tra đã tạo DataBase chưa. Nếu chưa tạo thì tạo
        /// </summary>
        private bool CheckDbExist(string mdf, string dir)
        {
            // Returns true only when dir\mdf.mdf is absent and Create_Database succeeds. An
            // existing file or a failed create both give false.
            if (!File.Exists(dir + "\\" + mdf + ".mdf"))
            {
                if (Create_Database(mdf, dir))
                {
                    return true;
                }
            }
            return false;
        }

        private DataTable GetLogicName(string DBName)
        {
            // Three-part naming reads the named database's file list from whatever database is
            // current. The rows include both data and log files, and Restore uses only the first
            // row's name.
            string sql = string.Format("SELECT name, physical_name FROM {0}.sys.database_files ", QuoteName(DBName));
            DataTable Table = new DataTable();
            SqlDataReader reader = SqlReader(sql);
            if (reader != null) Table.Load(reader, LoadOption.OverwriteChanges);
            return Table;
        }

        private bool ChangeLogicName(string database, string OldName, string NewName)
        {
            // Equal names count as success without running anything.
            bool flag = OldName == NewName;
            if (OldName != NewName)
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", QuoteName(database)));
                sql.AppendLine(string.Format("ALTER DATABASE {0} MODIFY FILE ( NAME = N'{1}' , NEWNAME=N'{2}' )\n", QuoteName(database), QuoteText(OldName), QuoteText(NewName)));
                // The log rename assumes the log's logical name is the data name plus _log, the
                // pattern Create_Database uses. If the log is named some other way, the error
                // makes NoneExec return false.
                sql.AppendLine(string.Format("ALTER DATABASE {0} MODIFY FILE ( NAME = N'{1}_log' , NEWNAME=N'{2}_log' )\n", QuoteName(database), QuoteText(OldName), QuoteText(NewName)));
                sql.AppendLine(string.Format("ALTER DATABASE {0} SET MULTI_USER WITH ROLLBACK IMMEDIATE", QuoteName(database)));
                flag = NoneExec(sql.ToString());
            }
            return flag;
        }

        private static string QuoteName(string name)
        {
            // Puts the name in brackets and doubles any closing bracket, so "a]b" becomes [a]]b].
            // Null becomes [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private static string QuoteText(string text)
        {
            // Doubles single quotes for use inside a '...' literal, so it's becomes it''s. Null
            // becomes an empty string.
            return (text ?? "").Replace("'", "''");
        }

        public static string SqlErrMessage(Exception ex)
        {
            string message = string.Empty;
            // Only a message containing "Cannot open database" is replaced, with a Vietnamese text
            // saying the data can't be connected to. Other messages pass through unchanged from
            // NortaRa.Get_Exception.
            message = NortaRa.Get_Exception(ex);
            if (message.Contains("Cannot open database"))
            {
                message = "Không thể kết nối đến dữ liệu";
            }
            return message;
        }
    }
}
