/*
 * Builds lookup tables that map zero-based column positions to Vietnamese header captions, one
 * layout per DefColumns kind, plus three fixed layouts for opening stock and price lists. Every
 * public method creates a new dictionary, stores it in the shared static field and returns that
 * field. GetTable is the only caller of _gettable.
 */
using System.Collections.Generic;

namespace BUSLayer
{
    public class DefaultTable
    {
        /// <summary>
        /// Holds whichever dictionary was built last. Every public method replaces it before
        /// filling it.
        /// </summary>
        private static Dictionary<uint, string> Table { get; set; }
        
        /// <summary>
        /// The blocks test distinct enum members, so at most one of them fills the dictionary. A
        /// value that matches none of them yields an empty dictionary. In each block the keys run
        /// 0, 1, 2 and so on without gaps, so a key can be used directly as a column index.
        /// </summary>
        private static void _gettable(DefColumns model)
        {
            // A fresh dictionary is required on every call. Dictionary.Add throws on a duplicate
            // key, so refilling the previous instance would fail at key 0.
            Table = new Dictionary<uint, string>();
            // Stocks
            if (model == DefColumns.Stocks)
            {
                Table.Add(0, "Mã CH");
                Table.Add(1, "Tên CH");
                Table.Add(2, "CK cố định (%)");
                Table.Add(3, "Người quản lý");
                Table.Add(4, "Địa chỉ");
                Table.Add(5, "Điện thoại");
                Table.Add(6, "Di động");
                Table.Add(7, "Fax");
                Table.Add(8, "Email");
                Table.Add(9, "Ghi chú");
            }

            // unit
            if (model == DefColumns.Unit)
            {
                Table.Add(0, "Mã ĐV");
                Table.Add(1, "Đơn vị gốc");
            }

            // size
            if (model == DefColumns.Size)
            {
                Table.Add(0, "Phân nhóm");
            }

            // Group Provider
            if (model == DefColumns.Group_Provider)
            {
                Table.Add(0, "Mã nhóm");
                Table.Add(1, "Tên nhóm nhà cung cấp");
            }

            // Provider
            if (model == DefColumns.provider)
            {
                Table.Add(0, "Mã NCC");
                Table.Add(1, "Tên nhà cung cấp");
                Table.Add(2, "Email");
                Table.Add(3, "Điện thoại");
                Table.Add(4, "Di động");
                Table.Add(5, "Mã số thuế");
                Table.Add(6, "Fax");
                Table.Add(7, "Nhóm nhà cung cấp");
                Table.Add(8, "Người liên hệ");
                Table.Add(9, "Chức vụ");
                Table.Add(10, "Địa chỉ");
            }

            // Group Customers
            if (model == DefColumns.Group_Customers)
            {
                Table.Add(0, "Mã nhóm");
                Table.Add(1, "Tên nhóm khách hàng");
            }

            // Customer
            if (model == DefColumns.Customer)
            {
                Table.Add(0, "Mã khách hàng");
                Table.Add(1, "Tên khách hàng");
                Table.Add(2, "Địa chỉ");
                Table.Add(3, "Email");
                Table.Add(4, "Điện thoại");
                Table.Add(5, "Di động");
                Table.Add(6, "Tỉnh");
                Table.Add(7, "Điểm TL");
                Table.Add(8, "Nhóm khách hàng");
                Table.Add(9, "Cửa hàng");
                Table.Add(10, "Ghi chú");
                Table.Add(11, "Khu vực");
            }

            // Group Product
            if (model == DefColumns.Group_Product)
            {
                Table.Add(0, "Mã nhóm");
                Table.Add(1, "Tên nhóm");
            }

            // Product
            if (model == DefColumns.Product)
            {
                Table.Add(0, "Mã vạch");
                Table.Add(1, "Tên Hàng Hóa");
                Table.Add(2, "Nhóm hàng hóa");
                Table.Add(3, "Đơn vị tính");
                Table.Add(4, "Phân nhóm");
                Table.Add(5, "Mã hàng hóa");
                Table.Add(6, "Giá nhập");
                Table.Add(7, "Giá bán buôn");
                Table.Add(8, "Giá bán lẻ");
                Table.Add(9, "Ghi chú");
                Table.Add(10, "Đối tượng");
                Table.Add(11, "Nguồn cung cấp");
            }

            if (model == DefColumns.Employee)
            {
                Table.Add(0, "Mã nhân viên");
                Table.Add(1, "Họ tên nhân viên");
                Table.Add(2, "Chức vụ");
                Table.Add(3, "Địa chỉ");
                Table.Add(4, "Di động");
                Table.Add(5, "Email");
                Table.Add(6, "Theo dõi");
            }
        }
        /// <summary>
        /// Example: GetTable(DefColumns.Unit) returns two entries, key 0 "Mã ĐV" and key 1 "Đơn vị
        /// gốc".
        /// </summary>
        public static Dictionary<uint, string> GetTable(DefColumns Columns)
        {
            _gettable(Columns);
            return Table;
        }

        /// <summary>
        /// Fixed four-column layout that does not depend on DefColumns. Key 0 is "Mã vạch", the
        /// same caption as key 0 of the Product layout.
        /// </summary>
        public static Dictionary<uint, string> TonDau()
        {
            Table = new Dictionary<uint, string>();
            Table.Add(0, "Mã vạch");
            Table.Add(1, "Mã Kho");
            Table.Add(2, "Số lượng");
            Table.Add(3, "Đơn giá");
            return Table;
        }

        /// <summary>
        /// Fixed five-column layout: "Mã vạch" followed by four price captions.
        /// </summary>
        public static Dictionary<uint, string> BangGia()
        {
            Table = new Dictionary<uint, string>();
            Table.Add(0, "Mã vạch");
            Table.Add(1, "Giá bán lẻ");
            Table.Add(2, "Giá A");
            Table.Add(3, "Giá B");
            Table.Add(4, "Giá C");
            return Table;
        }

        /// <summary>
        /// Fixed two-column layout: "Mã vạch" and "Giá mua".
        /// </summary>
        public static Dictionary<uint, string> BangGiaMua()
        {
            Table = new Dictionary<uint, string>();
            Table.Add(0, "Mã vạch");
            Table.Add(1, "Giá mua");
            return Table;
        }
    }
}
