/*
 * Holds process-wide report viewer flags and manages an encrypted trial-period record on disk.
 * Each record operation builds a drasalia_lic dataset and moves it through CryptoHelper between a
 * plaintext XML file in the temp folder and an encrypted file in the current directory. The same
 * hash_code must be used to save and to read, since it is the key given to both EncryptFile and
 * DecryptFile. The constructors only overwrite static fields, so the last object created sets the
 * flags for every caller.
 */
using System;
using System.Linq;
using System.IO;

namespace BUSLayer
{
    public class DRASALIACrystalReport
    {
        /// <summary>
        /// Static, so every instance shares one copy; only Locked starts as true.
        /// </summary>
        private static bool _ShowPrintButton = false;
        private static bool _ShowExportButton = false;
        private static bool _ShowRefreshButton = false;
        private static bool _ShowParameterPanelButton = false;
        private static bool _Locked = true;

        /// <summary>
        /// Plaintext staging copy that lives only between writing or decrypting and the File.Delete
        /// that follows.
        /// </summary>
        public static string TryUsePath
        {
            get
            {
                return Path.GetTempPath() + "fuse.db";
            }
        }

        /// <summary>
        /// Resolved from the working directory on each read, so changing that directory changes
        /// which file is used.
        /// </summary>
        public static string TryRealPath
        {
            get
            {
                return Environment.CurrentDirectory + "\\mtviSalesconfig.db";
            }

        }

        public static bool ShowPrintButton
        {
            get
            {
                return _ShowPrintButton;
            }
            set
            {
                _ShowPrintButton = value;
            }
        }

        public static bool ShowExportButton
        {
            get
            {
                return _ShowExportButton;
            }
            set
            {
                _ShowExportButton = value;
            }
        }

        public static bool ShowRefreshButton
        {
            get
            {
                return _ShowRefreshButton;
            }
            set
            {
                _ShowRefreshButton = value;
            }
        }

        public static bool ShowParameterPanelButton
        {
            get
            {
                return _ShowParameterPanelButton;
            }
            set
            {
                _ShowParameterPanelButton = value;
            }
        }

        public static bool Locked
        {
            get
            {
                return _Locked;
            }
            set
            {
                _Locked = value;
            }
        }

        /// <summary>
        /// Sets the four button flags process-wide; Locked keeps its earlier value.
        /// </summary>
        public DRASALIACrystalReport(bool ShowPrintButton, bool ShowExportButton, bool ShowRefreshButton, bool ShowParameterPanelButton)
        {
            _ShowPrintButton = ShowPrintButton;
            _ShowExportButton = ShowExportButton;
            _ShowRefreshButton = ShowRefreshButton;
            _ShowParameterPanelButton = ShowParameterPanelButton;
        }

        /// <summary>
        /// Sets only the shared Locked flag and leaves the button flags as they were.
        /// </summary>
        public DRASALIACrystalReport(bool Locked)
        {
            _Locked = Locked;
        }

        /// <summary>
        /// EncryptFile and DecryptFile need a CryptoProgressCallBack delegate, so this one is
        /// passed and ignores progress.
        /// </summary>
        private static void ProgressCallBackEncrypt(int min, int max, int value)
        {

        }

        public static void DeleteLicx()
        {
            if (File.Exists(TryRealPath))
            {
                File.Delete(TryRealPath);
            }
        }

        /// <summary>
        /// Creates a record only when no file exists: status_use false, install now, uninstall a
        /// year later, plus the machine serial. An existing file is left untouched and still gives
        /// true, and any exception gives false.
        /// </summary>
        public static bool _SaveNoneLic(string hash_code)
        {
            
            try
            {
                drasalia_lic lic = new drasalia_lic();
                if (File.Exists(TryRealPath) == false)
                {
                    lic.tbl_f_use.Addtbl_f_useRow(false, DateTime.Now, DateTime.Now.AddDays(365), NortaRa.Get_Serial());
                    // Writing the schema lets ReadXml with ReadSchema restore the typed columns.
                    lic.WriteXml(TryUsePath, System.Data.XmlWriteMode.WriteSchema);
                    CryptoProgressCallBack callBackFunc = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                    CryptoHelper.EncryptFile(TryUsePath, TryRealPath, hash_code, callBackFunc);
                    File.Delete(TryUsePath);
                }
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// When the file exists and its status_use is true, the file is deleted and this method
        /// calls itself, which then takes the create branch with the new dates. When status_use is
        /// false, nothing changes. Both paths return true unless something throws.
        /// </summary>
        public static bool _SaveNoneLic(string hash_code,DateTime FromDate,DateTime ToDate)
        {
            try
            {
                drasalia_lic lic = new drasalia_lic();

                if (File.Exists(TryRealPath) == false)
                {
                    lic.tbl_f_use.Addtbl_f_useRow(false, FromDate, ToDate, NortaRa.Get_Serial());
                    lic.WriteXml(TryUsePath, System.Data.XmlWriteMode.WriteSchema);
                    CryptoProgressCallBack callBackFunc = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                    CryptoHelper.EncryptFile(TryUsePath, TryRealPath, hash_code, callBackFunc);
                    File.Delete(TryUsePath);
                }
                else
                {
                    bool c =_ChekNoneLic(hash_code);
                    if (c)
                    {
                        DeleteLicx();
                        _SaveNoneLic(hash_code, FromDate, ToDate);
                    }
                }

                return true;
            }
            catch
            {

            }

            return false;

        }

        /// <summary>
        /// TimeSpan.Days truncates toward zero, so an uninstall date 10 hours in the past gives
        /// Days 0 and does not count as expired. On expiry it also deletes DRASALIA.licx. A missing
        /// file or a wrong hash_code returns false.
        /// </summary>
        public static bool _LicExpr(string hash_code)
        {
            try
            {
                drasalia_lic lic = new drasalia_lic();
                CryptoProgressCallBack callBackFunc = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                CryptoHelper.DecryptFile(TryRealPath, TryUsePath, hash_code, callBackFunc);
                lic.ReadXml(TryUsePath, System.Data.XmlReadMode.ReadSchema);
                TimeSpan d2 = lic.tbl_f_use.FirstOrDefault().uninstall - DateTime.Now;
                File.Delete(TryUsePath);
                if (d2.Days < 0)
                {
                    // Expired
                    string filename = string.Format("{0}\\DRASALIA.licx",Environment.CurrentDirectory);
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }

                    return true;
                }
            }
            catch
            {

            }

            return false;

        }

        /// <summary>
        /// Returns status_use of the first row. This method has no try block, so a missing file or
        /// a wrong hash_code throws to the caller.
        /// </summary>
        public static bool _ChekNoneLic(string hash_code)
        {
            drasalia_lic lic = new drasalia_lic();
            CryptoProgressCallBack callBackFunc = new CryptoProgressCallBack(ProgressCallBackEncrypt);
            CryptoHelper.DecryptFile(TryRealPath, TryUsePath, hash_code, callBackFunc);
            lic.ReadXml(TryUsePath, System.Data.XmlReadMode.ReadSchema);
            File.Delete(TryUsePath);
            return lic.tbl_f_use.FirstOrDefault().status_use;
        }

        /// <summary>
        /// Returns true only when status_use is false and either the install-to-uninstall span is
        /// shorter than limit_day or the uninstall date has passed. Example: a 365-day span,
        /// limit_day 30 and uninstall 100 days ahead give false.
        /// </summary>
        public static bool _SecondReg(string hash_code,int limit_day)
        {
            
            try
            {
                drasalia_lic lic = new drasalia_lic();
                CryptoProgressCallBack callBackFunc = new CryptoProgressCallBack(ProgressCallBackEncrypt);

                CryptoHelper.DecryptFile(TryRealPath, TryUsePath, hash_code, callBackFunc);
                lic.ReadXml(TryUsePath, System.Data.XmlReadMode.ReadSchema);

                if (lic.tbl_f_use.FirstOrDefault().status_use == false)
                {
                    TimeSpan d1 = lic.tbl_f_use.FirstOrDefault().uninstall - lic.tbl_f_use.FirstOrDefault().install;
                    TimeSpan d2 = lic.tbl_f_use.FirstOrDefault().uninstall - DateTime.Now;
                    File.Delete(TryUsePath);
                    if (d1.Days >= limit_day && d2.Days >= 0)
                    {

                        return false;

                    }
                    return true;
                }

            }
            catch
            {

            }
     
            return false;

        }


    }
}
