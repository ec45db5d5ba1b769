/*
 * Reads and installs the licence file DRASALIA.licx. Get_MyInfo decrypts the file to a temporary
 * file with CryptoHelper and the password from LicxPwd, then reads ten length-prefixed strings and
 * decrypts each with Decrypt. It loads them into MyCompany's static values, then sets the
 * registered status and the customer contact overrides. Copy_MyInfo decrypts a given licence file
 * and re-encrypts it into the target directory under the same password, derived with the serial
 * from ValidKey. Both methods share the single temporary path LicxPath.
 */
using System;
using System.IO;
using CyvoVik;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using BUSLayer;

namespace WelriVel
{
    public class RegLicx : NortaRa
    {
        //----------LISENCE----------
        //Dùng để đọc thông tin trong file Licx 
        public static string Decrypt(string toDecrypt, string key, bool useHashing)
        {
            // Empty input gives an empty string. Otherwise the text must be valid Base64, or
            // FromBase64String throws FormatException.
            if (toDecrypt == "") return "";
            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
        
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES accepts as a key. Without hashing, the key
                // text's UTF-8 bytes must be 16 or 24 bytes long, or setting Key throws.
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
       
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // In ECB mode each 8-byte block is decrypted on its own, and PKCS7 padding is removed
            // from the last block. A wrong key usually shows up as a padding error from
            // TransformFinalBlock.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray;
            try
            {
                resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }catch(Exception ex){
                // The decryption error is rethrown as an ArgumentException carrying the text from
                // Get_Exception.
                throw new ArgumentException(Get_Exception(ex));
            }
            string result = UTF8Encoding.UTF8.GetString(resultArray);
            return result;
        }

        private static string LicxPath
        {
            // A fixed file name in the user's temp folder, shared by every call and overwritten
            // each time.
            get {return Path.GetTempPath() + "ipkey";}
        }

        /// <summary>
        /// Callback with Range,Progress for encrypt file
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        private static void ProgressCallBackEncrypt(int min, int max, int value)
        {
            //Tien trinh xu ly
        }

        public static bool Get_MyInfo(string hash_code, string code, string direct, 
            string cus_phone, string cus_email, string cus_fax, string cus_web)
        {
            string FileOut = direct + "\\DRASALIA.licx";
            FileInfo filein = new FileInfo(FileOut);
            if (filein.Exists)
            {
                try
                {
                    CryptoProgressCallBack back = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                    CryptoHelper.DecryptFile(FileOut, LicxPath, LicxPwd(hash_code, code), back);
                    System.IO.FileStream fs = System.IO.File.OpenRead(LicxPath);
                    System.IO.BinaryReader bw = new System.IO.BinaryReader(fs);
                    // In file order, the ten decrypted strings become company, address, phone,
                    // fax, website, email, ID, trial flag, start date and end date. The same code
                    // is used both as input to LicxPwd for the file and as the key for each field.
                    MyCompany myCom = new MyCompany(Decrypt(bw.ReadString(), code, true),
                        Decrypt(bw.ReadString(), code, true), Decrypt(bw.ReadString(), code, true),
                        Decrypt(bw.ReadString(), code, true), Decrypt(bw.ReadString(), code, true),
                        Decrypt(bw.ReadString(), code, true), Decrypt(bw.ReadString(), code, true),
                        Decrypt(bw.ReadString(), code, true), Decrypt(bw.ReadString(), code, true),
                        Decrypt(bw.ReadString(), code, true));
                    bw.Close(); fs.Close(); System.IO.File.Delete(LicxPath);
                    // These constructors run only for their effect on the static fields. First the
                    // registered status is set, then the customer's non-empty phone, fax, website
                    // and email replace the ones from the licence.
                    myCom = new MyCompany("", "Phiên bản đã đươc đăng ký!.");
                    myCom = new MyCompany(cus_phone, cus_fax, cus_web, cus_email);
                    return true;
                }catch(Exception ex)
                {
                    // Any failure, from file decryption to date parsing, comes out as an
                    // ArgumentException carrying the original message.
                    throw new ArgumentException(ex.Message);
                }
            }
            else
            {
                MyCompany myCom = new MyCompany();
                // Without a licence file, only the status text changes, to the trial text. The
                // other company values keep whatever they held.
                myCom = new MyCompany("", "Phiên bản dùng thử!");
                return false;
            }
        }

        //Dùng để Copy Licx
        public static bool Copy_MyInfo(string hash_code, string PathFile, string direct)
        {
            try
            {
                ValidKey vKey = new ValidKey();
                // The serial from ValidKey stands in for the code that Get_MyInfo takes from its
                // caller. A copied file can be read there only when that same serial is passed as
                // code.
                string code = vKey.ReturnSerial();
                string FileOut = direct + "\\DRASALIA.licx";
                CryptoProgressCallBack back = new CryptoProgressCallBack(ProgressCallBackEncrypt);
                CryptoHelper.DecryptFile(PathFile, LicxPath, LicxPwd(hash_code, code), back);
                // Decrypting and re-encrypting with the same password produces a file that opens
                // with that password. If the source doesn't decrypt, the exception is swallowed
                // and false is returned.
                CryptoHelper.EncryptFile(LicxPath, FileOut, LicxPwd(hash_code, code),back);
                return true;
            }catch {}
            return false;
        }
    }
}
