/*
 * Holds company, contact, licence-status and validity-period values in static fields behind public
 * static properties, so every part of the process sees the same values. Instances carry no state
 * of their own. The constructors exist to overwrite groups of these statics. RegLicx calls them in
 * sequence, first to load licence data and then to apply customer contact overrides. Defaults come
 * from the static initializers, which run once when the type is first used.
 */
using System;

namespace WelriVel
{
    public class MyCompany
    {
        public static string Company
        {
            set { _Company = value; }
            get { return _Company; }
        }
        private static string _Company = "Example Software Co.";

        public static string Address
        {
            set { _Address = value; }
            get { return _Address; }
        }
        private static string _Address = "1 Example Street, Example City";

        public static string Email
        {
            set { _Email = value; }
            get { return _Email; }
        }
        private static string _Email = "info@software.example";

        public static string Phone
        {
            set { _Phone = value; }
            get { return _Phone; }
        }
        private static string _Phone = "(00) 00000000";

        public static string CellPhone
        {
            set { _CellPhone = value; }
            get { return _CellPhone; }
        }
        private static string _CellPhone = "0900000002";

        public static string CompanyID
        {
            set { _CompanyID = value; }
            get { return _CompanyID; }
        }
        private static string _CompanyID = "0000000000";

        public static string Website
        {
            set { _Website = value; }
            get { return _Website; }
        }
        private static string _Website = "www.software.example";

        public static string Fax
        {
            set { _Fax = value; }
            get { return _Fax; }
        }
        private static string _Fax = "(00) 00000000";

        public static string Trial
        {
            set { _Trial = value; }
            get { return _Trial; }
        }
        private static string _Trial = "false";

        public static string UseStatus
        {
            set { _UseStatus = value; }
            get { return _UseStatus; }
        }
        private static string _UseStatus = "Phiên bản dùng thử";

        public static DateTime FromDate
        {
            set { _FromDate = value; }
            get { return _FromDate; }
        }
        /// <summary>
        /// Both default dates are taken when the type is first initialized, so the default period
        /// runs one month from that moment.
        /// </summary>
        private static DateTime _FromDate = DateTime.Now;

        public static DateTime ToDate
        {
            set { _ToDate = value; }
            get { return _ToDate; }
        }
        private static DateTime _ToDate = DateTime.Now.AddMonths(1);

        public MyCompany(string company, string address, string phone, string fax, 
            string website, string email, string ID, string trial, string _fromdate, string _todate) 
        {
            _Company = company;
            _Address = address;
            _Email = email;
            _Phone = phone;
            _CompanyID = ID;
            _Website = website;
            _Fax = fax;
            _Trial = trial;
            // Both dates are parsed with Convert.ToDateTime in the current culture. Text that
            // doesn't parse throws FormatException after the earlier fields have already been
            // overwritten.
            _FromDate = Convert.ToDateTime(_fromdate);
            _ToDate = Convert.ToDateTime(_todate);
        }

        public MyCompany(string Phome, string License)
        {
            // An empty phone keeps the current value. The status text is always replaced.
            if (Phome != "") _Phone = Phome;
            _UseStatus = License;
        }

        public MyCompany(string phone, string fax, string website, string email)
        {
            // Each value replaces its field only when it is not empty. Null is not equal to "", so
            // a null argument overwrites the field with null.
            if (email != "") _Email = email;
            if (phone != "") _Phone = phone;
            if (website != "") _Website = website;
            if (fax != "") _Fax = fax;
        }

        public MyCompany() { }
    }
}
