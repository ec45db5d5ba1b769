/*
 * Provides general helpers. They read an ID from a result table, validate an email address, set
 * the thread culture, and build a temp-file path. They also perform client-info checks through
 * iSalesClient and copy a licence file into a folder under a fixed name.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Threading;
using System.Globalization;
using iSales;
using System.IO;
using System.IO.Compression;
using CyvoVik;

namespace BUSLayer
{
    public class uti
    {
        /// <summary>
        /// Reads the "note" column of the first row. An empty table, or a value that is not
        /// numeric, throws.
        /// </summary>
        public static int Get_Return_ID(DataTable tbl)
        {
            DataRow row = tbl.Rows[0];
            string a = row["note"].ToString();
            return Convert.ToInt32(a);
        }

        /// <summary>
        /// Validity is decided only by whether the MailAddress constructor throws. The display name
        /// is there just to satisfy the constructor.
        /// </summary>
        public static bool IsEmail(string email)
        {
            try
            {
                var mm = new MailAddress(email, "Sample Trading Ltd");
                return true;
            }
            catch { return false; }
        }

        public static void FormatCulture(string culture = "vi-VN")
        {
            CultureInfo info = CultureInfo.GetCultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = info;
        }

        public static string LicxPath
        {
            // GetTempPath ends with a directory separator, so plain concatenation forms a valid
            // path.
            get { return Path.GetTempPath() + "ipkey.tmp"; }
        }

        public static bool Get_MyInfo(string hash_code, string code, string direct, string cus_phone, string cus_email, string cus_fax, string cus_web)
        {
            bool check = iSalesClient.ClientInfo(hash_code, code);
            // The second ClientInfo call runs only after the first returns true.
            if (check) iSalesClient.ClientInfo(cus_phone, cus_fax, cus_web, cus_email);
            return check;
        }

        private static void ProgressCallBackEncrypt(int min, int max, int value)
        {
        }

        /// <summary>
        /// File.Copy throws if the target already exists, which ends in the catch. When the check
        /// fails, the copied file is deleted again. Every failure path creates a MyInfo and returns
        /// false.
        /// </summary>
        public static bool Copy_MyInfo(string hash_code, string PathFile, string direct)
        {
            try
            {
                var valid_licx = new ValidKey();
                string dirct_file = string.Format("{0}\\{1}", direct, "DRASALIA.licx");
                System.IO.File.Copy(PathFile, dirct_file);
                if (System.IO.File.Exists(dirct_file))
                {
                    bool check = iSalesClient.ClientInfo(hash_code, valid_licx.ReturnSerial());
                    if(!check) { System.IO.File.Delete(dirct_file); }
                    return check;
                }
            } catch { }
            new MyInfo();
            return false;
        }
        /// <summary>
        /// Same flow as the overload above, except that the serial passed to ClientInfo comes from
        /// the caller.
        /// </summary>
        public static bool Copy_MyInfo(string hash_code, string PathFile, string direct, string serial)
        {
            try
            {
                var valid_licx = new ValidKey();
                string dirct_file = string.Format("{0}\\{1}", direct, "DRASALIA.licx");
                System.IO.File.Copy(PathFile, dirct_file);
                if (System.IO.File.Exists(dirct_file))
                {
                    bool check = iSalesClient.ClientInfo(hash_code, serial);
                    if (!check) { System.IO.File.Delete(dirct_file); }
                    return check;
                }
            }
            catch { }
            new MyInfo();
            return false;
        }

        /// <summary>
        /// Each call creates a new context for the given connection string.
        /// </summary>
        protected static iSales_Entities iSalesContext(string ConnectionString)
        {
            return new iSales_Entities(ConnectionString);
        }
    }
}
