/*
 * Holds fixed Vietnamese message texts as public constants. The first group are licensing and
 * trial notices that end with support contact details. The rest are confirmation prompts and
 * success notices. Nothing here is computed.
 */
namespace BUSLayer
{
    public class DRASALIAMessage
    {
        /// <summary>
        /// The first five constants are licensing notices. Their embedded \n breaks put the notice
        /// and each contact detail on separate lines when the text is shown in a multi-line
        /// message.
        /// </summary>
        public const string LicxNull = "Không tìm thấy giấy phép.Xin vui lòng liên hệ Example Software Co. \nđể cập nhật phiên bản đầy đủ!\nSố điện thoại (00) 00000000\nFax: (00) 00000000\nWebsite: http://www.software.example";
        public const string UseFree = "Chức năng này không được hỗ trọ trong phiên bản miễn phí.Xin vui lòng liên hệ Example Software Co. \nđể cập nhật phiên bản đầy đủ!\nSố điện thoại (00) 00000000\nFax: (00) 00000000\nWebsite: http://www.software.example";
        public const string ContactUs = "Xin vui lòng liên hệ Example Software Co.\nđể cập nhật phiên bản mới nhất!\nSố điện thoại (00) 00000000";
        public const string ErrorL1 = "Phát hiện lỗi L1!\nXin vui lòng liên hệ Example Software Co. để được hỗ trợ.\nĐiện thoại: (00) 00000000";
        public const string ErrorTrial = "Chức năng này không được hỗ trợ trong phiên bản dùng thử!\nXin vui lòng liên hệ Example Software Co.\nđể được đăng ký bản quyền.\nĐiện thoại: (00) 00000000\nHotline: 0900000001";

        /// <summary>
        /// DelAlert, MoveAlert and SaveAlert ask the user to agree to a delete, move or save.
        /// DelSucceed and SaveSucceed report that a delete or save has finished.
        /// </summary>
        public const string DelAlert = "Bạn có đồng ý xóa không?";
        public const string Invalid_Setting = "Cấu hình ứng dụng không đúng!";
        public const string HelpUs = "Xin vui lòng liên hệ Example Software Co.\nđể được hỗ trợ!\nSố điện thoại (00) 00000000";
        public const string DelSucceed = "Đã xóa thành công!";
        public const string SaveSucceed = "Đã lưu thành công!";
        public const string MoveAlert = "Bạn có đồng ý chuyển không?";
        public const string SaveAlert = "Bạn có đồng ý lưu không?";
    }
}
