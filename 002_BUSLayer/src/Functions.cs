/*
 * Provides string and number extension helpers. These cover lenient conversions that return zero
 * or empty on failure, MD5 hex hashing and a double-hash for passwords, TripleDES decryption of
 * Base64 text, culture-aware title casing and money formatting, exact date parsing, and enum
 * Description lookup. ToDataTable turns a list into a DataTable by reflection, under a lock shared
 * with its type helpers. Rand wraps one shared Random behind its own lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace BUSLayer
{
    public static class mFunctions
    {
        /// <summary>
        /// Guards ToDataTable, IsNullable and GetCoreType. C# locks are reentrant, so the nested
        /// acquisitions inside ToDataTable do not deadlock.
        /// </summary>
        private static readonly object lockdb = new object();

        /// <summary>
        /// Any conversion exception, such as a format error or overflow, becomes 0, so "0" and
        /// "abc" give the same result.
        /// </summary>
        public static int ToInt32(this string str)
        {
            try { return Convert.ToInt32(str); }
            catch { return 0; }
        }

        public static decimal ToDecimal(this string str)
        {
            try { return Convert.ToDecimal(str); }
            catch { return Decimal.Zero; }
        }

        /// <summary>
        /// Parsing follows the current thread culture, so the decimal separator depends on
        /// uti.FormatCulture. A null string throws in Trim, which the catch turns into 0.
        /// </summary>
        public static double ToDouble(this string str)
        {
            try { return Convert.ToDouble(str.Trim()); }
            catch { return 0; }
        }

        /// <summary>
        /// Encoding.Default depends on the machine's code page, so non-ASCII input can hash
        /// differently on another machine. BitConverter output such as "AB-CD-…" becomes 32
        /// uppercase hex characters once the dashes are removed.
        /// </summary>
        public static string GetMd5Hash(this string str)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] valueArray = Encoding.Default.GetBytes(str);
            byte[] hashedByteArray = md5.ComputeHash(valueArray);
            return BitConverter.ToString(hashedByteArray).Replace("-", "");
        }

        /// <summary>
        /// A null string yields "" instead of throwing.
        /// </summary>
        public static string MyStrim(this string str)
        {
            try { return str.Trim(); }
            catch { return ""; }
        }

        /// <summary>
        /// Only the exact empty string short-circuits. Null or non-Base64 text throws from
        /// FromBase64String before decryption starts.
        /// </summary>
        public static string Decrypt(this string toDecrypt, string key, bool useHashing)
        {
            if (toDecrypt == "")
            {
                return "";
            }

            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
            // With hashing, MD5 gives a 16-byte key. Without it, the UTF-8 bytes of the key must
            // already be a valid TripleDES key length, or the Key setter throws.
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // ECB mode and PKCS7 padding must match whatever produced the ciphertext, or the final
            // block fails to unpad.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray;
            // A wrong key or corrupted data makes TransformFinalBlock throw. Every such failure is
            // reported as the same ArgumentException, and the inner exception is dropped.
            try
            {
                resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            catch (Exception e)
            {
                throw new ArgumentException("File Data is bad.");
            }

            return Encoding.UTF8.GetString(resultArray);
        }

        public static string ToTitle(this string str)
        {
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            TextInfo textInfo = cultureInfo.TextInfo;
            // Uses the current thread culture. ToTitleCase leaves words that are entirely
            // uppercase unchanged.
            return textInfo.ToTitleCase(str.Trim());
        }

        public static DateTime FormatDate(this string str, string format = "dd/MM/yyyy")
        {
            // ParseExact throws FormatException unless the text matches the format exactly under
            // invariant culture.
            return DateTime.ParseExact(str, format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The struct constraint cannot restrict T to enums, so the check is made at run time. The
        /// method returns the first DescriptionAttribute on the member, otherwise the member name.
        /// </summary>
        public static string EnumDescr<T>(this T enumerationValue)
            where T : struct
        {
            Type type = enumerationValue.GetType();
            if (!type.IsEnum)
            {
                throw new ArgumentException("EnumerationValue must be of Enum type", "enumerationValue");
            }

            string name = enumerationValue.ToString();
            MemberInfo[] memberInfos = type.GetMember(name);
            if (memberInfos != null && memberInfos.Length > 0)
            {
                object[] attributes = memberInfos[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                    return ((DescriptionAttribute)attributes[0]).Description;
            }

            return name;
        }

        /// <summary>
        /// Hashes the 32-character hex digest a second time, so stored passwords can only be
        /// checked by applying this same double hash.
        /// </summary>
        public static string EncryptPwd(this string pwd)
        {
            var md5_custom = GetMd5Hash(pwd);
            return GetMd5Hash(md5_custom);
        }

        public static string ShowMoney(this string money)
        {
            try
            {
                return string.Format(new CultureInfo("vi-VN"), "{0:#,0}", money.ToDouble());
            }
            catch { return ""; }
        }

        public static string ShowMoney(this decimal money)
        {
            try
            {
                return string.Format(new CultureInfo("vi-VN"), "{0:#,0.00}", money.ToString().ToDouble());
            }
            catch { return ""; }
        }

        public static string ShowMoney(this decimal? money)
        {
            try
            {
                return string.Format(new CultureInfo("vi-VN"), "{0:#,0}", money.ToString().ToDouble());
            }
            catch { return ""; }
        }

        public static string ShowMoney(this double money)
        {
            try
            {
                return string.Format(new CultureInfo("vi-VN"), "{0:#,0.00}", money);
            }
            catch { return ""; }
        }

        /// <summary>
        /// "c" applies the vi-VN currency pattern and symbol.
        /// </summary>
        public static string ShowVND(this double money)
        {
            try
            {
                return string.Format(new CultureInfo("vi-VN"), "{0:c}", money);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Creates one column per public instance property, using the underlying type of Nullable
        /// properties as the column type.
        /// </summary>
        public static DataTable ToDataTable<T>(this List<T> items)
        {
            lock (lockdb)
            {
                var tb = new DataTable(typeof(T).Name);

                PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (var prop in props)
                {
                    Type t = GetCoreType(prop.PropertyType);
                    tb.Columns.Add(prop.Name, t);
                }

                foreach (var item in items)
                {
                    // Values are read in the same props order that created the columns, so each
                    // value lands in its own column.
                    var values = new object[props.Length];
                    for (var i = 0; i < props.Length; i++)
                    {
                        values[i] = props[i].GetValue(item, null);
                    }

                    tb.Rows.Add(values);
                }
                return tb;
            }
        }

        private static bool IsNullable(Type t)
        {
            lock (lockdb)
            {
                // True for reference types and for Nullable<T>, false for other value types.
                return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
            }
        }

        /// <summary>
        /// Example: int? gives int, while string and int come back unchanged.
        /// </summary>
        private static Type GetCoreType(Type t)
        {
            lock (lockdb)
            {
                if (t != null && IsNullable(t))
                {
                    if (!t.IsValueType)
                    {
                        return t;
                    }
                    else
                    {
                        return Nullable.GetUnderlyingType(t);
                    }
                }
                else
                {
                    return t;
                }
            }
        }
    }

    /// <summary>
    /// Shares one Random instance, since Random is not safe for concurrent use, and serializes
    /// every call through syncLock.
    /// </summary>
    public class Rand
    {
        private static readonly Random random = new Random();
        private static readonly object syncLock = new object();

        public static int NextIn32()
        {
            lock (syncLock)
            {
                return random.Next();
            }
        }
        /// <summary>
        /// max is exclusive, as with Random.Next.
        /// </summary>
        public static int NextIn32(int min, int max)
        {
            lock (syncLock)
            {
                return random.Next(min, max);
            }
        }

        public static double NextDouble()
        {
            lock (syncLock)
            {
                return random.NextDouble();
            }
        }

        /// <summary>
        /// Builds Number random digits, then overwrites one randomly chosen position with an
        /// uppercase letter, so the length stays Number. Example: digits "482913", position 2 and
        /// letter 'Q' give "48Q913". Number must be at least 1, because with 0 the builder is empty
        /// and Remove throws.
        /// </summary>
        public static string NexString(int Number = 6)
        {
            lock (syncLock)
            {
                string chars = "ZXCVBNMASDFGHJKLQWERTYUIOP";
                var a = chars[random.Next(0, chars.Length)];
                var b = string.Concat(Enumerable.Range(0, Number).Select(i => random.Next(10)));
                var c = random.Next(0, Number);
                StringBuilder d = new StringBuilder(b);
                d.Remove(c, 1);
                d.Insert(c, a);
                return d.ToString();
            }
        }
    }
}
