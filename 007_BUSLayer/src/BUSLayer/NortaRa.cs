/*
 * Static helpers for the application shell: elevation, restart and single-instance control, a
 * connectivity probe, input checks, document-code formatting, culture setup and certificate
 * import. RestartApp writes a marker file before relaunching. RunningProcess consumes that marker
 * and skips its duplicate-process check once, so the relaunched copy is not counted as a second
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Mail;
using System.Globalization;
using System.Threading;
using CyvoVik;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;

namespace BUSLayer
{
    public class NortaRa
    {

        /// <summary>
        /// Trimming means leading or trailing spaces in key never change the result.
        /// </summary>
        public static string LicxPwd(string hash_code,string key)
        {
            return hash_code + key.Trim();
        }

        private const string _tmp_licx = "drasalia_tmp.licx";

        public static string tmp_licx
        {
            get
            {
                return string.Format("{0}\\{1}", Environment.CurrentDirectory, _tmp_licx);
            }
        }
        
        /// <summary>
        /// Returns at once if already an administrator. Otherwise it relaunches itself with the
        /// runas verb and param, then exits with code 0 even if the launch failed, for example when
        /// elevation is declined.
        /// </summary>
        public static void RunAdmin(string param = "")
        {
            var identity = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool IsAdmin = identity.IsInRole(WindowsBuiltInRole.Administrator);
            if (IsAdmin) { return; }

            // Restart program and run as admin
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.Verb = "runas";
            startInfo.Arguments = param;
            startInfo.FileName = Application.ExecutablePath;
            startInfo.WorkingDirectory = Application.StartupPath;
            try
            {
                Process.Start(startInfo);
            }
            catch { }
            Environment.Exit(0);
        }

        public class Internet
        {
            [Flags]
            private enum ConnectionState : int
            {
                INTERNET_CONNECTION_MODEM = 0x1,
                INTERNET_CONNECTION_LAN = 0x2,
                INTERNET_CONNECTION_PROXY = 0x4,
                INTERNET_RAS_INSTALLED = 0x10,
                INTERNET_CONNECTION_OFFLINE = 0x20,
                INTERNET_CONNECTION_CONFIGURED = 0x40,
            }
            [DllImport("wininet.dll", CharSet = CharSet.Auto)]
            private extern static bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);

            public static bool IsConnectedToInternet()
            {
                ConnectionState flags = 0;
                bool bConnected = InternetGetConnectedState(ref flags, 0);
                return bConnected;
            }

        }

        /// <summary>
        /// True when another process has the same name, unless the marker exists; then the marker
        /// is deleted and false is returned.
        /// </summary>
        public static bool RunningProcess()
        {
            string resetfile = string.Format("{0}\\LoutOff.iss", Environment.CurrentDirectory);
            if (File.Exists(resetfile) == false)
            {
                string currentProcess = Process.GetCurrentProcess().ProcessName;
                Process[] localByName = Process.GetProcessesByName(currentProcess);
                if (localByName.Length > 1)
                {
                    return true;
                }
            }
            else
            {
                File.Delete(resetfile);
            }
            return false;
        }

        private static System.Threading.Mutex singleInstance;

        /// <summary>
        /// createdNew is false when the named mutex already exists. The static field keeps this
        /// process's mutex referenced.
        /// </summary>
        public static bool CheckSingleInstance(string name)
        {
            bool createdNew = true;
            singleInstance = new System.Threading.Mutex(true, name, out createdNew);
            return createdNew;
        }

        public static void RestartApp()
        {
            string resetfile = string.Format("{0}\\LoutOff.iss", Environment.CurrentDirectory);
            File.WriteAllText(resetfile,"");
            Application.Restart();
            Application.Exit();
        }

        /// <summary>
        /// Parsing follows the current thread culture set by FormatCulture, and a null string
        /// converts to 0 and counts as a decimal.
        /// </summary>
        public static bool IsDecimal(string str)
        {
            try
            {
                Convert.ToDecimal(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsEmail(string Email)
        {
            try
            {
                var emailAddress = new MailAddress(Email);
                return true;
            }
            catch 
            {
                return false;
            }
        }
                
        public static string Get_Serial()
        {
            ValidKey _valid = new ValidKey();
            return _valid.ReturnSerial();
        }

        /// <summary>
        /// Prefers the inner exception's full ToString, with its stack trace, over the outer
        /// message.
        /// </summary>
        public static string Get_Exception(Exception ex)
        {

            if (ex.InnerException != null)
            {
                return ex.InnerException.ToString();
            }
            else
            {
                return ex.Message;
            }

        }

        /// <summary>
        /// Overwrites tmp_licx with one customer row. celfone is stored before Email, unlike the
        /// parameter order.
        /// </summary>
        public static void SaveTmpLicx(string Company,string Code,string Addr,string Phone,string Email,string Fax,string Website,string contac,string celfone)
        {
            drasalia_lic lic = new drasalia_lic();
            lic.khach_hang.Addkhach_hangRow(Company, Code, Addr, Phone, celfone, Email, Fax, Website, contac);
            lic.WriteXml(tmp_licx, System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Builds prefix, MyDate as yyMM, then numberOf plus one padded to three digits: numberOf
        /// 41 ends in 042, and numberOf 999 gives four digits.
        /// </summary>
        public static string TaoMaBanHang(int numberOf,DateTime MyDate)
        {
            return string.Format("{0}{2:yyMM}{1:000}", "PXH", numberOf + 1, MyDate);
        }

        public static string TaoMaMuaHang(int numberOf, DateTime MyDate)
        {
            return string.Format("{0}{2:yyMM}{1:000}", "PNH", numberOf + 1, MyDate);
        }

        public static string TaoMaChuyenKho(int numberOf, DateTime MyDate)
        {
            return string.Format("{0}{2:yyMM}{1:000}", "PCK", numberOf + 1, MyDate);
        }

        /// <summary>
        /// Only the calling thread's CurrentCulture changes.
        /// </summary>
        public static void FormatCulture(string _cultureInfo = "vi-VN")
        {
           
            CultureInfo newCulture = CultureInfo.GetCultureInfo(_cultureInfo);
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;

        }

        /// <summary>
        /// Adds the named pfx from the current directory, with its key in the machine key set, to
        /// the local machine root store; a missing file does nothing.
        /// </summary>
        public static void AddCertificate(string PFXFileName,string Password)
        {

            string filename = string.Format("{0}\\{1}.pfx", Environment.CurrentDirectory, PFXFileName);
            if (File.Exists(filename))
            {
                X509Certificate2 DRASALIA_Certificate_PFXFile = new X509Certificate2(filename, Password, X509KeyStorageFlags.MachineKeySet);

                X509Store DRASALIAStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);

                DRASALIAStore.Open(OpenFlags.ReadWrite);

                DRASALIAStore.Add(DRASALIA_Certificate_PFXFile);

            }

        }


    }
}
