/*
 * Static helpers for price columns, counter-based code strings, role permissions stored as JSON,
 * cost and stock queries, and report date ranges. TaoMaTuTang, DenyRole, Encrypt_Role and
 * Decrypt_Role all lock the public RoleLock, so they run one at a time, both with each other and
 * with any outside code that locks the same object. ChonKeIn turns a TypeFilterRpt number into a
 * pair of dd/MM/yyyy strings through NgayTrongThang and NgayQuy, under its own private lock. The
 * month-based Lay_GiaVon finds a cost header and then reuses the cost_id overload to read its
 * lines.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using iSales;

namespace BUSLayer
{
    public class func
    {
        public static string MTV_Role = string.Empty;
        public static object RoleLock = new object();
        /// <summary>
        /// Private lock used only by ChonKeIn, so date-range selection never waits on the role
        /// methods that hold RoleLock.
        /// </summary>
        private static object objKein = new object();

        /// <summary>
        /// Each member has an explicit number from 0 to 8, so a cast to or from int keeps its
        /// meaning even if the members are reordered.
        /// </summary>
        public enum C1RegType
        {
            [Description("Nợ đầu kỳ")]
            FDebt = 0, // Nợ đầu kỳ
            [Description("Trả nợ")]
            OutMoney = 1, // Trả nợ
            [Description("Trả hàng")]
            ReturnSotck = 2, // Trả hàng
            [Description("Ghi nợ")]
            DebtReg = 3, // Ghi nợ
            [Description("Mua hàng")]
            Inward = 4, // Mua hàng
            [Description("Bán hàng")]
            Outward = 5, // Bán hàng
            [Description("Chuyển kho")]
            MoveStock = 6, // Chuyển kho
            [Description("Thu nợ")]
            IncomeDebt = 7,
            [Description("Khách trả hàng")]
            Cus_ReturnSotck = 8, //Khách hàng trả hàng
        }

        /// <summary>
        /// The numbers 1 to 9 match the costs_values suffix that LayDgia reads, and they become the
        /// STT of each entry CotDonGia returns.
        /// </summary>
        public enum PriceCol
        {
            [Description("Giá bán lẻ")]
            Type1 = 1,
            [Description("Giá không VAT 1")]
            Type2 = 2,
            [Description("Giá A")]
            Type3=3,
            [Description("Giá không VAT 2")]
            Type4=4,
            [Description("Giá B")]
            Type5=5,
            [Description("Giá không VAT 3")]
            Type6=6,
            [Description("Giá C")]
            Type7=7,
            [Description("Giá không VAT 4")]
            Type8=8,
            [Description("Giá D")]
            Type9=9
        }

        /// <summary>
        /// Returns the nullable costs_valuesN field whose N matches the column number. Type1, and
        /// any int cast to PriceCol outside 2 to 9, falls to the default and reads costs_values1.
        /// The initial 0 is always overwritten, so a null field comes back as null, not 0.
        /// </summary>
        public static decimal? LayDgia(tbl_costs_product model, PriceCol col)
        {
            decimal? res = new decimal?(0);
            switch (col)
            {
                case PriceCol.Type2:
                    res = model.costs_values2;
                    break;
                case PriceCol.Type3:
                    res = model.costs_values3;
                    break;
                case PriceCol.Type4:
                    res = model.costs_values4;
                    break;
                case PriceCol.Type5:
                    res = model.costs_values5;
                    break;
                case PriceCol.Type6:
                    res = model.costs_values6;
                    break;
                case PriceCol.Type7:
                    res = model.costs_values7;
                    break;
                case PriceCol.Type8:
                    res = model.costs_values8;
                    break;
                case PriceCol.Type9:
                    res = model.costs_values9;
                    break;
                default:
                    res = model.costs_values1;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Concatenates the prefix, a two-digit year, a two-digit month and numberOf + 1 padded to
        /// at least four digits. For example, numberOf 41 ends in 0042. At numberOf 9999 the code
        /// ends in 10000, because the padding sets a minimum width and never truncates. The
        /// code-building methods below follow the same pattern with other prefixes.
        /// </summary>
        public static string TaoMaBangGia(int numberOf)
        {
            return string.Format("BG{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        public static string TaoSoPhieuNhap(int numberOf)
        {
            return string.Format("PMH{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        public static string TaoSoHDNhap(int numberOf)
        {
            return string.Format("HĐN{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        public static string TaoSoPhieuXuat(int numberOf)
        {
            return string.Format("PBH{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        /// <summary>
        /// Same result as the overload above, but the year and month come from the given time
        /// instead of the clock, so the same inputs always give the same number.
        /// </summary>
        public static string TaoSoPhieuXuat(int numberOf, DateTime now)
        {
            return string.Format("PBH{0:yy}{1:MM}{2:0000}", now, now, numberOf + 1);
        }
        public static string TaoSoHDXuat(int numberOf)
        {
            return string.Format("HĐBH{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        public static string TaoSoPhieuChuyenKho(int numberOf)
        {
            return string.Format("PXCH{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        public static string TaoSoPhieuTonDau(int numberOf)
        {
            return string.Format("PNTD{0:yy}{1:MM}{2:0000}", DateTime.Now, DateTime.Now, numberOf + 1);
        }
        /// <summary>
        /// Builds one cotDonGia per PriceCol member in ascending numeric order. STT is the member's
        /// number and TenCot is whatever mFunctions.EnumDescr returns for it.
        /// </summary>
        private static IEnumerable<cotDonGia> _CotDonGia()
        {
            var res = new List<cotDonGia>();
            foreach (PriceCol item in Enum.GetValues(typeof(PriceCol)))
            {
                res.Add(new cotDonGia { STT = (int)item, TenCot = mFunctions.EnumDescr<PriceCol>(item) });
            }
            return res;
        }
        /// <summary>
        /// Every read builds a fresh list, so callers may modify the result without affecting later
        /// reads.
        /// </summary>
        public static IEnumerable<cotDonGia> CotDonGia
        {
            get { return _CotDonGia(); }
        }

        /// <summary>
        /// Pads numberOf + 1 to at least six digits after the code, so TaoMaTuTang("X", 41) gives
        /// X000042. With GetYear set, format item 2 (the current yyMM) is placed before item 1, so
        /// the year and month sit between the code and the counter.
        /// </summary>
        public static string TaoMaTuTang(string code, int numberOf, bool GetYear = false)
        {
            lock (RoleLock)
            {
                if (!GetYear) return string.Format("{0}{1:000000}", code, numberOf + 1);
                else
                    return string.Format("{0}{2:yyMM}{1:000000}", code, numberOf + 1, DateTime.Now);
            }
        }
        /// <summary>
        /// Sets CamQuyen and clears the other four flags. Because the parameter is passed by ref,
        /// the changes reach the caller's variable even if QuyenSuDung is a value type.
        /// </summary>
        public static void DenyRole(ref QuyenSuDung model)
        {
            lock (RoleLock)
            {
                model.CamQuyen = true;
                model.ChiDoc = false;
                model.ChinhSua = false;
                model.Them = false;
                model.Xoa = false;
            }
        }

        public static string quyensudung { get; set; }
        public static string phannhom { get; set; }

        /// <summary>
        /// Serializes the roles as a JSON object keyed by the Chuc_Nang number. Each inner object
        /// maps 1 to Them, 2 to Xoa, 3 to ChinhSua and 4 to ChiDoc. CamQuyen is not written. A
        /// single role with Chuc_Nang 5 and only Them set serializes as
        /// {"5":{"1":true,"2":false,"3":false,"4":false}}, since Json.NET writes integer keys as
        /// strings. An empty list gives {}.
        /// </summary>
        public static string Encrypt_Role(List<QuyenSuDung> role)
        {
            lock (RoleLock)
            {
                var value = new Dictionary<int, Dictionary<int, bool>>();
                foreach (var item in role)
                {
                    Dictionary<int, bool> quyen = new Dictionary<int, bool>();
                    quyen.Add(1, item.Them);
                    quyen.Add(2, item.Xoa);
                    quyen.Add(3, item.ChinhSua);
                    quyen.Add(4, item.ChiDoc);
                    // Dictionary.Add throws ArgumentException if two roles share the same
                    // Chuc_Nang, so the input must hold each function at most once.
                    value.Add((int)item.Chuc_Nang, quyen);
                }
                return JsonConvert.SerializeObject(value); ;
            }
        }

        /// <summary>
        /// Reverses Encrypt_Role using the same key mapping (1 Them, 2 Xoa, 3 ChinhSua, 4 ChiDoc).
        /// Any exception, such as malformed JSON, JSON that parses to null, or an inner object
        /// missing one of keys 1 to 4, is caught and yields an empty list. The caller therefore
        /// gets either every role or none, never a partial list.
        /// </summary>
        public static IEnumerable<QuyenSuDung> Decrypt_Role(string role)
        {
            lock (RoleLock)
            {
                try
                {
                    var value = JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, bool>>>(role);
                    var res = new List<QuyenSuDung>();
                    foreach (var i in value)
                    {
                        var j = i.Value;
                        // CamQuyen is not in the JSON, so it keeps whatever default a new
                        // QuyenSuDung has.
                        res.Add(new QuyenSuDung
                        {
                            Chuc_Nang = (_Controls)i.Key,
                            Them = j[1],
                            ChinhSua = j[3],
                            Xoa = j[2],
                            ChiDoc = j[4]
                        });
                    }
                    return res;
                }
                catch
                {
                    return new List<QuyenSuDung>();
                }
            }
        }

        #region In
        /// <summary>
        /// Inner-joins cost header, cost detail and product for one cost_id, so a detail line whose
        /// pro_id has no product row is dropped. The query is deferred: it runs against the context
        /// created here each time the result is enumerated, and the context is not disposed in this
        /// method. Lines are sorted by pro_name.
        /// </summary>
        public static IEnumerable<PhieuXuatKho_CT> Lay_GiaVon(string ConnectionString, int cost_id)
        {
            var m = new iSales_Entities(ConnectionString);
            var res = from u in m.tbl_sale_cost
                         join a in m.tbl_sale_cost_detail
                         on u.cost_id equals a.cost_id
                         where a.cost_id == cost_id
                         select new
                         {
                             u,
                             a
                         }
                    into x
                         join p in m.tbl_product
                         on x.a.pro_id equals p.pro_id
                         select new PhieuXuatKho_CT
                         {
                             // Casting decimal to int truncates toward zero, so a quantity of 2.7
                             // becomes 2.
                             amount = (int)(decimal)x.a.quanty,
                             pro_code = p.pro_code,
                             pro_id = (int)x.a.pro_id,
                             pro_name = p.pro_name,
                             thanhtien = x.a.amount
                         };
            return res.OrderBy(x => x.pro_name);
        }
        /// <summary>
        /// Returns the thanhtien of the product's line in a cost header dated in the given month
        /// and year, or 0 if there is no such header, the header has no lines, or none of its lines
        /// is for the product. The value is the line's amount as stored, not divided by quantity.
        /// </summary>
        public static decimal Lay_GiaVon(string ConnectionString, int pro_id, int mont, int year)
        {
            using var m = new iSales_Entities(ConnectionString);
            decimal res = 0;
            // The query has no ordering, so when several headers fall in the month, this code does
            // not fix which one FirstOrDefault picks. Count and FirstOrDefault each send their own
            // query.
            var get = m.tbl_sale_cost.Where(x => x.date_reg.Value.Month == mont
                && x.date_reg.Value.Year == year);
            if (get.Count() > 0)
            {
                // The returned query is re-run by each Count, Where and FirstOrDefault below,
                // because the overload returns an unmaterialized IEnumerable.
                var dt = Lay_GiaVon(ConnectionString, get.FirstOrDefault().cost_id);
                if (dt.Count() > 0)
                {
                    var g = dt.Where(x => x.pro_id == pro_id);
                    // Only the first matching line is used. If its thanhtien is null, .Value
                    // throws InvalidOperationException.
                    if (g.Count() > 0)
                        res = g.FirstOrDefault().thanhtien.Value;
                }
            }
            return res;
        }

        /// <summary>
        /// Runs rpt_nxt_ngay for the date range, loads every row into memory, then sums slg_tc over
        /// the rows for the given product and store. If the report has no rows, it returns 0
        /// without looking up the product or store.
        /// </summary>
        public static decimal Lay_SLTon(string ConnectionString, DateTime from, DateTime todate, int store_id, int pro_id)
        {
            decimal slt_Ton = 0;
            using var m = new iSales_Entities(ConnectionString);
            var res = m.rpt_nxt_ngay(from, todate).ToList();
            if (res.Count() > 0)
            {
                // First throws InvalidOperationException when pro_id or store_id has no row, so
                // both ids must exist whenever the report returns data.
                var Sanpham = m.tbl_product.First(x => x.pro_id == pro_id);
                var _store = m.tbl_store.First(x => x.store_id == store_id);
                var get = res.Where(x => x.pro_id == Sanpham.pro_id && x.store_id == _store.store_id);
                foreach (var i in get)
                    slt_Ton += mFunctions.ToDecimal(i.slg_tc.ToString());
            }
            return slt_Ton;
        }
        /// <summary>
        /// Đơn giá xuất gần nhất
        /// </summary>
        public static decimal DGiaX_GanNhat(DRASALIASqlHelper helper, int pro_id, int cus_id)
        {
            // Starts at 0, which is also the result when no row matches or the total column can't
            // be converted.
            decimal DonGia = 0;
            // Takes the newest export line for this product and customer, ordered by date_reg
            // descending. The ids are inserted into the SQL text as formatted integers.
            string sql = string.Format("select top 1 d.* from tbl_exward e inner join tbl_exward_detail d on e.exward_id = d.exward_id where pro_id = {0} and cus_id = {1} order by date_reg desc",
                pro_id, cus_id);
            // GetTable fills helper.Table, which the lines below read, so the helper object is
            // shared state between this call and the read.
            helper.GetTable(sql);
            if (helper.Table.Rows.Count > 0)
            {
                try
                {
                    var dr = helper.Table.Rows[0];
                    // Reads the total column of that line. Any conversion failure is swallowed by
                    // the empty catch, leaving DonGia at 0.
                    DonGia = Convert.ToDecimal(dr["total"].ToString());
                }
                catch
                {
                }
            }
            return DonGia;
        }

        /// <summary>
        /// Lists every TypeFilterRpt member in numeric order as STT 0 to 20 with its description.
        /// The STT value is what ChonKeIn later receives as TuyChon.
        /// </summary>
        public static IEnumerable<TuyChonBangKe> TuyChonKeIn()
        {
            var res = new List<TuyChonBangKe>();
            foreach (TypeFilterRpt item in Enum.GetValues(typeof(TypeFilterRpt)))
                res.Add(new TuyChonBangKe { STT = (int)item, Ten = mFunctions.EnumDescr<TypeFilterRpt>(item) });
            return res;
        }
        /// <summary>
        /// Writes the first and last day of input's month into the two strings. February gives 29
        /// as the last day in a leap year and 28 otherwise.
        /// </summary>
        private static void NgayTrongThang(DateTime input, ref string from, ref string to)
        {
            var dayinmonth = DateTime.DaysInMonth(input.Year, input.Month);
            from = string.Format("01/{0:MM/yyyy}", input);
            to = string.Format("{0}/{1:MM/yyyy}", dayinmonth, input);
        }

        /// <summary>
        /// Always uses the current year. The end days come from DaysInMonth: 31, 30, 30 and 31 for
        /// quarters 1 to 4. Any quarter outside 1 to 4 leaves both strings unchanged.
        /// </summary>
        private static void NgayQuy(int Quater, ref string from, ref string to)
        {
            switch (Quater)
            {
                case 1:
                    from = string.Format("01/01/{0:yyyy}", DateTime.Now);
                    to = string.Format("{0}/03/{1:yyyy}", DateTime.DaysInMonth(DateTime.Now.Year, 3), DateTime.Now);
                    break;

                case 2:
                    from = string.Format("01/04/{0:yyyy}", DateTime.Now);
                    to = string.Format("{0}/06/{1:yyyy}", DateTime.DaysInMonth(DateTime.Now.Year, 6), DateTime.Now);
                    break;
                case 3:
                    from = string.Format("01/07/{0:yyyy}", DateTime.Now);
                    to = string.Format("{0}/09/{1:yyyy}", DateTime.DaysInMonth(DateTime.Now.Year, 9), DateTime.Now);
                    break;
                case 4:
                    from = string.Format("01/10/{0:yyyy}", DateTime.Now);
                    to = string.Format("{0}/12/{1:yyyy}", DateTime.DaysInMonth(DateTime.Now.Year, 12), DateTime.Now);
                    break;
            }
        }
        /// <summary>
        /// Month1 is set to 5, and the following members count up implicitly: Month2 is 6, Month12
        /// is 16, Quater1 is 17 and Quater4 is 20. Inserting a member anywhere shifts every later
        /// number, and with it the meaning of stored or passed TuyChon values.
        /// </summary>
        public enum TypeFilterRpt
        {
            [Description("Hôm nay")]
            Today = 0,
            [Description("Tuần này")]
            Week = 1,
            [Description("Tháng này")]
            Month = 2,
            [Description("Quý này")]
            Quater = 3,
            [Description("Năm này")]
            Year = 4,
            [Description("Tháng 1")]
            Month1 = 5,
            [Description("Tháng 2")]
            Month2,
            [Description("Tháng 3")]
            Month3,
            [Description("Tháng 4")]
            Month4,
            [Description("Tháng 5")]
            Month5,
            [Description("Tháng 6")]
            Month6,
            [Description("Tháng 7")]
            Month7,
            [Description("Tháng 8")]
            Month8,
            [Description("Tháng 9")]
            Month9,
            [Description("Tháng 10")]
            Month10,
            [Description("Tháng 11")]
            Month11,
            [Description("Tháng 12")]
            Month12,
            [Description("Quý 1")]
            Quater1,
            [Description("Quý 2")]
            Quater2,
            [Description("Quý 3")]
            Quater3,
            [Description("Quý 4")]
            Quater4,
        }
        /// <summary>
        /// Casts TuyChon to TypeFilterRpt and writes the matching range into the caller's strings
        /// as dd/MM/yyyy. The numbered months and quarters are always taken in the current year. An
        /// unlisted number hits the default and leaves both strings as they were passed in.
        /// </summary>
        public static void ChonKeIn(int TuyChon, ref string TuNgay, ref string DenNgay)
        {
            lock (objKein)
            {
                switch ((TypeFilterRpt)TuyChon)
                {
                    case TypeFilterRpt.Today:
                        TuNgay = DateTime.Now.ToString("dd/MM/yyyy");
                        DenNgay = DateTime.Now.ToString("dd/MM/yyyy");
                        break;
                    case TypeFilterRpt.Week:
                        // DayOfWeek runs from Sunday = 0 to Saturday = 6, so 1 - day is the offset
                        // back to Monday. On a Wednesday (3) the offset is -2. On Sunday it would
                        // be +1, so it is forced to -6 to reach the previous Monday. The range
                        // ends today, not on Sunday.
                        var startOfWeek = 1 - (int)DateTime.Now.DayOfWeek;
                        if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                            startOfWeek = -6;
                        DenNgay = DateTime.Now.ToString("dd/MM/yyyy");
                        TuNgay = DateTime.Now.AddDays(startOfWeek).ToString("dd/MM/yyyy");
                        break;
                    case TypeFilterRpt.Year:
                        TuNgay = new DateTime(DateTime.Now.Year, 1, 1).ToString("dd/MM/yyyy");
                        DenNgay = new DateTime(DateTime.Now.Year, 12, 31).ToString("dd/MM/yyyy");
                        break;
                    case TypeFilterRpt.Month:
                        NgayTrongThang(DateTime.Now, ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month1:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 1, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month2:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 2, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month3:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 3, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month4:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 4, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month5:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 5, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month6:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 6, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month7:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 7, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month8:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 8, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month9:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 9, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month10:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 10, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month11:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 11, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Month12:
                        NgayTrongThang(new DateTime(DateTime.Now.Year, 12, 1), ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Quater1:
                        NgayQuy(1, ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Quater2:
                        NgayQuy(2, ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Quater3:
                        NgayQuy(3, ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Quater4:
                        NgayQuy(4, ref TuNgay, ref DenNgay);
                        break;
                    case TypeFilterRpt.Quater:
                        // Maps the current month to its quarter with integer division: month 8
                        // gives (8 - 1) / 3 + 1 = 3.
                        int _Quater = (DateTime.Now.Month - 1) / 3 + 1;
                        NgayQuy(_Quater, ref TuNgay, ref DenNgay);
                        break;

                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Maps now.Month to Month1 through Month12. Month 12 is handled by the default, which a
        /// valid DateTime only reaches for December.
        /// </summary>
        public static TypeFilterRpt ThangHienTai(DateTime now)
        {
            switch (now.Month)
            {
                case 1:
                    return TypeFilterRpt.Month1;
                case 2:
                    return TypeFilterRpt.Month2;
                case 3:
                    return TypeFilterRpt.Month3;
                case 4:
                    return TypeFilterRpt.Month4;
                case 5:
                    return TypeFilterRpt.Month5;
                case 6:
                    return TypeFilterRpt.Month6;
                case 7:
                    return TypeFilterRpt.Month7;
                case 8:
                    return TypeFilterRpt.Month8;
                case 9:
                    return TypeFilterRpt.Month9;
                case 10:
                    return TypeFilterRpt.Month10;
                case 11:
                    return TypeFilterRpt.Month11;
                default:
                    return TypeFilterRpt.Month12;
            }
        }
        /// <summary>
        /// The members have no explicit numbers, so they are 0, 1 and 2 in declaration order.
        /// </summary>
        public enum TypeOfRpt
        {
            [Description("Nhập kho từ ngày đén ngày")]
            inward,
            [Description("Xuất kho từ ngày đén ngày")]
            outward,
            [Description("Chuyển kho từ ngày đén ngày")]
            chardward,
        }

        #endregion
    }
}
