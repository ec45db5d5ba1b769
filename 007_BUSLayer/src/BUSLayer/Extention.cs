/*
 * Extension helpers for number display and boolean parsing that never throw. Any failure yields 0,
 * an empty string, "0" or false.
 */
using System;
using System.Globalization;

namespace BUSLayer
{
    public static class Extention
    {
        private static double ToDouble(string str)
        {
            try
            {
                // Parses with the current culture. Any parse failure gives 0.
                return Convert.ToDouble(str);
            }catch{}
            return 0;
        }

        public static string ShowPercent(this string percent)
        {
            string output;
            try
            {
                CultureInfo culture = new CultureInfo("vi-VN");
                // Formats with vi-VN separators, so 1234.5 becomes "1.234,50".
                output = string.Format(culture, "{0:#,0.00}", ToDouble(percent));
            }
            catch
            {
                output = "";
            }
            return output;
        }

        public static string US_Money(this string money)
        {
            try
            {
                // The space is a placeholder that lets the two separators swap, so "1.234,50"
                // becomes "1,234.50". Spaces already in the input also turn into commas, and null
                // gives "0".
                return money.Replace(".", " ").Replace(",", ".").Replace(" ", ",");
            }
            catch { }
            return "0";
        }

        public static bool ToBolean(this object boolVal)
        {
            try
            {
                // Only text equal to True or False, ignoring case, converts. "1", any other text
                // or null give false.
                return Convert.ToBoolean(boolVal.ToString());
            }
            catch { }
            return false;
        }
    }
}
