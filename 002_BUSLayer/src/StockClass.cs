/*
 * Declares the enumerations this layer uses for list columns, message kinds, access levels,
 * screens and screen groups. Every member except those of MessageType carries a Vietnamese
 * Description label. They hold no state and no methods. Code that wants a label must read the
 * DescriptionAttribute by reflection, because ToString on an enum value returns only the member
 * name.
 */
namespace BUSLayer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BUSLayer.Properties;
    using System.Runtime.CompilerServices;

    #region EXTERNAL_COMMON

    #region External commons
    /// <summary>
    /// Members are numbered implicitly from 0 (Stocks) to 9 (Size), so reordering or inserting one
    /// changes every later stored value.
    /// </summary>
    public enum DefColumns
    {
        [Description("Cửa hàng")]
        Stocks,
        [Description("Nhóm nhà cung cấp")]
        Group_Provider,
        [Description("Nhà cung cấp")]
        provider,
        [Description("Nhóm khách hàng")]
        Group_Customers,
        [Description("Khách hàng")]
        Customer,
        [Description("Đơn vị tính")]
        Unit,
        [Description("Nhóm Hàng Hóa")]
        Group_Product,
        [Description("Hàng Hóa")]
        Product,
        [Description("Nhân viên")]
        Employee,
        [Description("Phân nhóm")]
        Size
    }
    #endregion

    /// <summary>
    /// Info is 0 and Error is 1, and these are the only members in the file without a Description
    /// label.
    /// </summary>
    public enum MessageType
    {
        Info,
        Error
    }

    /// <summary>
    /// Numbered 0 to 5 in declared order: Full 0, Add 1, Delete 2, Update 3, Preview 4, Deny 5.
    /// </summary>
    public enum _Access
    {
        [Description("Toàn quyền")]
        Full,
        [Description("Thêm mới")]
        Add,
        [Description("Xoá")]
        Delete,
        [Description("Chỉnh sửa")]
        Update,
        [Description("Chỉ xem")]
        Preview,
        [Description("Cấm quyền")]
        Deny,
    }

    /// <summary>
    /// Explicit values pin some members and the rest count on from the one before. After
    /// F_Enventory at 13 the value 14 is skipped, S_Import is 15, and F_Import reaches 20 before
    /// F_InMoneys jumps to 23.
    /// </summary>
    public enum _Controls
    {
        [Description("Cửa hàng")]
        Stock,
        [Description("Khách hàng")]
        Customer,
        [Description("Nhà cung cấp")]
        Provider,
        [Description("Nhóm khách hàng")]
        G_Customer,
        [Description("Nhóm nhà cung cấp")]
        G_Provider,
        [Description("Nhóm hàng hóa")]
        G_Product,
        [Description("Hàng hóa")]
        Product,
        [Description("Sao lưu, phục hồi")]
        Backup,
        [Description("Quản lý đăng nhập")]
        G_User,
        [Description("Quản lý nhân viên")]
        G_Employ,
        [Description("Phiếu nhập mua hàng")]
        B_Import,
        [Description("Xuất trả hàng")]
        F_rétock,
        [Description("Bán lẻ")]
        B_Bill,
        [Description("Kiểm kê")]
        F_Enventory,
        [Description("Nhập hàng")]
        S_Import = 15,
        [Description("Bán hàng")]
        S_Export,
        [Description("Xuất cửa hàng")]
        S_Moves,
        [Description("Đơn vi tính")]
        F_Unit,
        [Description("Danh mục size")]
        Employ,
        [Description("Nhập số dư đầu kỳ")]
        F_Import,
        [Description("Thu nợ cửa hàng")]
        F_InMoneys = 23,
        [Description("Cài đặt hệ thống")]
        S_Setting = 27,
        [Description("Nhập khẩu dữ liệu")]
        S_Excel = 30,
        /// <summary>
        /// F_Debtor takes 31 from S_Excel at 30; a member inserted between them would become 31 and
        /// push F_Debtor to 32.
        /// </summary>
        [Description("Khai báo nợ đầu kỳ")]
        F_Debtor,
        /// <summary>
        /// S_Accept is 35, so the members that follow run from BKe_tonkho at 36 to S_changeInfo at
        /// 50.
        /// </summary>
        [Description("Phân quyền cửa hàng nhân viên")]
        S_Accept = 35,

        [Description("Bảng kê tồn kho")]//----report start here
        BKe_tonkho,
        [Description("Bảng kê mua hàng")]
        Bke_Muahang,
        [Description("Bảng kê xuất cửa hàng")]
        Bke_Chuyen,
        [Description("Bảng kê bán hàng")]
        Bke_Banhang,
        [Description("Thống kê mua hàng")]
        Olap_Export,
        [Description("Thống kê bán lẻ")]
        Olap_Bill,
        [Description("Thống kê lợi nhuận")]
        Olap_loinhuan,
        [Description("Báo cáo mua hàng")]
        RPT_muahang,
        [Description("Báo cáo bán lẻ")]
        Rpt_banhang,
        [Description("Báo cáo xuất cửa hàng")]
        Rpt_chuyenkho,
        [Description("Báo cáo nhập xuất tồn")]
        Rpt_XNT,
        [Description("Báo cáo nhập xuất tồn giá trị")]
        Rpt_XNT_giatri,
        [Description("Thống kê nhập xuất tồn")]
        Olap_XNT,
        [Description("Cài đặt CSDL")]
        S_SetupDB,
        [Description("Thay đổi thông tin")]
        S_changeInfo,

        /// <summary>
        /// This jump leaves 51 to 53 unused, and the members below likewise skip 55, 57 and 58.
        /// </summary>
        [Description("Kết chuyển dữ liệu")]
        F_Ketchuyen = 54,

        [Description("Công nợ cửa hàng")]
        Olap_DebtCus = 56,

        [Description("Sổ quỹ")]//phiếu thu chi
        Olap_SoQuy = 59,

        [Description("Thống kê xuất trả hàng")]
        Olap_reStock,

        /// <summary>
        /// The explicit 62 leaves 61 unassigned after Olap_reStock at 60.
        /// </summary>
        [Description("Báo cáo tồn kho")]
        Rpt_Tonkho = 62,
    }

    /// <summary>
    /// The negative values -1 to -3 cannot equal any _Controls value, since those all lie between 0
    /// and 62.
    /// </summary>
    public enum _GroupControl
    {
        [Description("Hệ thống")]
        System = -1,
        [Description("Danh mục")]
        Cate = -2,
        [Description("Chức năng")]
        Func = -3,
        
       }
    #endregion
}
