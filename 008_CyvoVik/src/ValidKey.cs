/*
 * Derives a machine-bound key by reading a disk serial number from WMI, hashing it with MD5 and
 * formatting part of the hash as four dash-separated groups. ReturnSerial drives that chain, and
 * the helpers keep no state.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace CyvoVik
{
    public class ValidKey
    {
        // Produce an MD5 hash.
        private string GetKeyHash(string str)
        {
            byte[] tmpSource;
            byte[] tmpHash;

            //Create a byte array from source data.
            MD5 md5Hash = new MD5CryptoServiceProvider();
            tmpSource = ASCIIEncoding.Default.GetBytes(str);

            //// Compute hash based on source data.
            tmpHash = md5Hash.ComputeHash(tmpSource);
            // BitConverter yields pairs like "AB-CD-…", so dropping dashes leaves 32 uppercase hex
            // characters.
            return BitConverter.ToString(tmpHash).Replace("-", "");
        }

        //Get HDD Series
        private string GetSerial()
        {
            string serial;
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

            // The first medium with a non-null SerialNumber wins, in WMI's enumeration order.
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
            {
                if (managementObject["SerialNumber"] != null)
                {
                    serial = managementObject["SerialNumber"].ToString();
                    return serial;
                }
            }
            // With no serial found, the empty string is still hashed, so a key is always returned.
            return string.Empty;
        }

        //format 
        private string FormatSerial(string obj)
        {
            // Keeps only the first 16 of 32 hex characters, e.g. "0123456789ABCDEF…" becomes
            // "0123-4567-89AB-CDEF".
            string str = obj.Substring(0, 4) + "-" + obj.Substring(4, 4) + "-" + obj.Substring(8, 4) + "-" + obj.Substring(12, 4);
            return str;
        }

        //return key
        public string ReturnSerial()
        {
            // Trimming first makes padded and unpadded serials give the same key.
            string key = GetKeyHash(GetSerial().Trim());
            return FormatSerial(key);
        }
    }
}
