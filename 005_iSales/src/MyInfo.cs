/*
 * Holds one process-wide set of company, contact and licence details in static fields, so every
 * MyInfo instance and the static properties see the same values. Instances carry no state of their
 * own: each constructor exists for its side effect of overwriting some or all of those fields, and
 * the properties return whatever was written last. Stored values change only through the
 * constructors. The parameterless constructor restores the built-in defaults. The licence loader
 * calls the ten-argument constructor first and then the registered-status constructors.
 */
using System;

namespace iSales
{
    public class MyInfo
    {
        
        #region Properties
        /// <summary>
        /// Built-in defaults; only the parameterless constructor copies them back into the live
        /// static fields below.
        /// </summary>
        private const string _company = "DEMOSOFT";
        private const string _address = "123 Example Street, Example City";
        private const string _contact = "DEMOSOFT TEAM";
        private const string _email = "contact@demosoft.example";
        private const string _phone = "(84) 900000000";
        private const string _cellPhone = "0900000000";
        private const string _companyID = "0900000000";
        private const string _website = "www.demosoft.example";
        private const string _fax = "";
        private const string _trial = "false";
        private const string _useStatus = "Phiên bản dùng thử";


        /// <summary>
        /// Live values read by the public properties; they start equal to the constants above and
        /// persist until a constructor overwrites them.
        /// </summary>
        private static String _Company = "DEMOSOFT";
        private static String _Address = "123 Example Street, Example City";
        private static String _Contact = "DEMOSOFT TEAM";
        private static String _Email = "contact@demosoft.example";
        private static String _Phone = "(84) 900000000";
        private static String _CellPhone = "0900000000";
        private static String _CompanyID = "0900000000";
        private static String _Website = "www.demosoft.example";
        private static String _Fax = "";
        private static String _Trial = "false";
        /// <summary>
        /// Both dates are taken when the type initializes, so ToDate is exactly ten days after
        /// FromDate; for example, if the type initializes at noon, ToDate is noon ten days later.
        /// </summary>
        private static DateTime _FromDate = DateTime.Now;
        private static DateTime _ToDate = DateTime.Now.AddDays(10);
        private static String _UseStatus = "Phiên bản dùng thử";
        private static bool _RealRpt = false;

        #endregion

        #region  Same properties in MyInfo
        public static string Company
        {
            set { value = _Company; }
            get { return _Company; }
        }

        public static string Address
        {
            set { value = _Address; }
            get { return _Address; }
        }

        public static string Contact
        {
            set { value = _Contact; }
            get { return _Contact; }
        }

        public static string Email
        {
            set { value = _Email; }
            get { return _Email; }
        }

        public static string Phone
        {
            set { value = _Phone; }
            get { return _Phone; }
        }

        public static string CellPhone
        {
            set { value = _CellPhone; }
            get { return _CellPhone; }
        }

        public static string CompanyID
        {
            set { value = _CompanyID; }
            get { return _CompanyID; }
        }

        public static string Website
        {
            set { value = _Website; }
            get { return _Website; }
        }

        public static string Trial
        {
            set { value = _Trial; }
            get { return _Trial; }
        }

        public static bool RealRpt
        {
            set { value = _RealRpt; }
            get { return _RealRpt; }
        }

        public static string UseStatus
        {
            set { value = _UseStatus; }
            get { return _UseStatus; }
        }

        public static string Fax
        {
            set { value = _Fax; }
            get { return _Fax; }
        }

        public static DateTime FromDate
        {
            set { value = _FromDate; }
            get { return _FromDate; }
        }

        public static DateTime ToDate
        {
            set { value = _ToDate; }
            get { return _ToDate; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Overwrites the ten fields it takes unconditionally, so empty strings replace earlier
        /// values; Contact, CellPhone, UseStatus and RealRpt stay as they were. The licence loader
        /// relies on this parameter order when it reads the file.
        /// </summary>
        public MyInfo(String company, string address, string phone, string fax, string website, String email, String ID, string trial, string From, string To)
        {
            _Company = company; _Address = address; _Email = email; _Phone = phone; _CompanyID = ID; _Website = website;
            _Fax = fax; _Trial = trial;
            // The text fields are already assigned by this point, so if either date string fails
            // to parse, the new text stays while the dates keep their earlier values.
            _FromDate = iSalesClient.UnZipDate(From);
            _ToDate = iSalesClient.UnZipDate(To);
        }

        /// <summary>
        /// Each field is replaced only by a non-empty argument, so passing "" keeps the current
        /// value; a null argument passes the check and is stored.
        /// </summary>
        public MyInfo(String company, string address, string phone, string fax, string website, String email,String celphone)
        {
            if (company != "") { _Company = company; } if (address != "") { _Address = address; } if (email != "") { _Email = email; }
            if (phone != "") { _Phone = phone; }
            // CompanyID is cleared on every call, even though the other fields are kept when their
            // arguments are empty.
            _CompanyID = "";
            if (website != "") { _Website = website; }
            if (fax != "") { _Fax = fax; }
            if (celphone != "") { _CellPhone = celphone; }
        }

        /// <summary>
        /// Phone is guarded against empty input, but License always overwrites UseStatus, even when
        /// it is empty.
        /// </summary>
        public MyInfo(string Phome, string License)
        {
            if (Phome != "") { _Phone = Phome; }
            _UseStatus = License;
        }

        public MyInfo(string phone, string fax, string website, String email)
        {
            if (email != "") { _Email = email; } if (phone != "") { _Phone = phone; } 
            if (website != "") { _Website = website; }
            if (fax != "") { _Fax = fax; }
        }

        /// <summary>
        /// Touches only the RealRpt flag.
        /// </summary>
        public MyInfo(bool Modify)
        {
            _RealRpt = Modify;
        }

        /// <summary>
        /// Resets every live field, including recomputing both dates from the current time and
        /// clearing RealRpt.
        /// </summary>
        public MyInfo()
        {
            _Company = _company; 
            _Address = _address; 
            _Email = _email;
            _Phone = _phone; 
            _CellPhone = _cellPhone; 
            _CompanyID = _companyID; 
            _Website = _website; 
            _Fax = _fax; 
            _Trial = _trial; 
            _UseStatus = _useStatus;
            _FromDate = DateTime.Now;
            _ToDate = DateTime.Now.AddDays(10);
            _RealRpt = false;
        }
        #endregion

    }
}
