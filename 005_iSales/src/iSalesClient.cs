/*
 * Loads licence details from an encrypted file in the working directory into MyInfo's shared
 * static state. The whole file is decrypted into a randomly named temp file using a password from
 * NortaRa.LicxPwd. Ten strings are then read from it, each decrypted with Decrypt using the serial
 * as the key, and passed to MyInfo's ten-argument constructor. On success the registered status
 * text and RealRpt are set. Any exception is turned into a message in ExMessage and a false
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Newtonsoft.Json;
using BUSLayer;
namespace iSales
{
    public class iSalesClient
    {
       

        public const string DRASALIALicx = "DRASALIA.licx";
        public static string ExMessage { get; set; }

        #region Private funtion Open shere for other Assemb
        private static string _tmplicx()
        {
            Random r = new Random();
            return string.Format("iSales_{0}.licx", r.Next());
        }

        /// <summary>
        /// Each read produces a new random name, so a caller needs to read it once and reuse that
        /// value.
        /// </summary>
        public static string TmpLicx { get { return _tmplicx(); } }

        #endregion

        #region Private funtion
        /// <summary>
        /// Base64-decodes the input and then decrypts it with TripleDES in ECB mode with PKCS7
        /// padding. With hashing, the key is the 16-byte MD5 of the UTF-8 key. Without hashing, the
        /// UTF-8 bytes must already be a valid TripleDES key length, or setting Key throws. An
        /// empty input returns "" without decoding.
        /// </summary>
        public static string Decrypt(string toDecrypt, string key, bool useHashing)
        {
            if (toDecrypt == "")
                return "";
            byte[] keyArray;
            byte[] toEncrypt = Convert.FromBase64String(toDecrypt);
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray;
            try
            {
                resultArray = cTransform.TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
            }
            catch (Exception ex)
            {
                // Only failures in the decryption step are rewrapped here; bad Base64 throws
                // earlier, from FromBase64String, unwrapped.
                throw new ArgumentException(NortaRa.Get_Exception(ex));
            }
            String strToReturn = Encoding.UTF8.GetString(resultArray);
            return strToReturn;
        }


        /// <summary>
        /// Expects a JSON object whose "y", "m" and "d" entries convert to integers. Any failure
        /// (bad JSON, a missing key, an out-of-range day) becomes a plain Exception with no
        /// message.
        /// </summary>
        public static DateTime UnZipDate(string Date1)
        {
            try
            {
                Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(Date1);
                int y = Convert.ToInt32(dic["y"]);
                int m = Convert.ToInt32(dic["m"]);
                int d = Convert.ToInt32(dic["d"]);
                return new DateTime(y, m, d);
            }
            catch
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// DecryptFile requires a progress callback; this one ignores progress.
        /// </summary>
        static CryptoProgressCallBack back = ProgressCallBackEncrypt;
        static void ProgressCallBackEncrypt(int min, int max, int value)
        {

        }

        static bool ClientInfo(string hash_code, string serial, string Licx_File)
        {
            try
            {
                // A missing file returns false without setting ExMessage.
                if (File.Exists(Licx_File))
                {
                    string licx_pwd = NortaRa.LicxPwd(hash_code, serial);
                    // TmpLicx is read once here because each read yields a different name.
                    string decrypt_file = string.Format("{0}{1}", Path.GetTempPath(), TmpLicx);
                    CryptoHelper.DecryptFile(Licx_File, decrypt_file, licx_pwd, back);
                    FileStream fs = File.OpenRead(decrypt_file);
                    BinaryReader br = new BinaryReader(fs);
                    // C# evaluates the arguments left to right, so the ten ReadString calls
                    // consume the file in the constructor's parameter order, from company through
                    // to the To date.
                    MyInfo info = new MyInfo(
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true),
                        Decrypt(br.ReadString().Trim(), serial, true));
                    br.Close();
                    fs.Close();
                    File.Delete(decrypt_file);
                    // Passing "" keeps the loaded phone while writing the registered status text;
                    // the next line sets RealRpt to true.
                    MyInfo myInfo = new MyInfo("", "Phiên bản đã đươc đăng ký chính thức.");
                    MyInfo act = new MyInfo(true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ExMessage = BUSLayer.NortaRa.Get_Exception(ex);
            }

            return false;
        }
        #endregion

        public static bool ClientInfo(string hash_code, string serial)
        {
            // Joins the working directory and the licence file name with a backslash.
            string licx_file = string.Format("{0}\\{1}", Environment.CurrentDirectory, iSalesClient.DRASALIALicx);
            bool value = ClientInfo(hash_code, serial, licx_file);
            return value;
        }

        #region Sets minimal required Client information
        public static void ClientInfo(string cus_phone, string cus_fax, string cus_web, string cus_email)
        {
            // The instance is discarded; only the shared fields change, and empty arguments keep
            // their earlier values.
            MyInfo info = new MyInfo(cus_phone, cus_fax, cus_web, cus_email);
        }
        #endregion

    }
}
