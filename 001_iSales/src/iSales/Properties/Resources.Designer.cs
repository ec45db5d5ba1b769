namespace iSales.Properties {
    using System.Drawing;

    /// <summary>
    ///   Strongly typed access to the strings of Resources.resx. The images are blank placeholders.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("iSales.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Text(string name) {
            return ResourceManager.GetString(name, resourceCulture);
        }

        private static Bitmap Blank() {
            return new Bitmap(16, 16);
        }

        internal static string title_app { get { return Text("title_app"); } }
        internal static string pro_hash { get { return Text("pro_hash"); } }
        internal static string packge_file { get { return Text("packge_file"); } }
        internal static string app_version { get { return Text("app_version"); } }
        internal static string appSyncName { get { return Text("appSyncName"); } }
        internal static string folderSync { get { return Text("folderSync"); } }
        internal static string paramsync_object_sync { get { return Text("paramsync_object_sync"); } }
        internal static string Teamviews { get { return Text("Teamviews"); } }

        internal static string rpt_getStockShared { get { return Text("rpt_getStockShared"); } }
        internal static string rpt_candoicongno_cuahang { get { return Text("rpt_candoicongno_cuahang"); } }
        internal static string rpt_hanghoaThemDK { get { return Text("rpt_hanghoaThemDK"); } }
        internal static string rpt_xacnhanhang_v2 { get { return Text("rpt_xacnhanhang_v2"); } }
        internal static string rpt_TKE_DoanhThu_DiemTL_KH { get { return Text("rpt_TKE_DoanhThu_DiemTL_KH"); } }
        internal static string rpt_NXT_NGAY { get { return Text("rpt_NXT_NGAY"); } }
        internal static string rpt_TKE_KiemKe { get { return Text("rpt_TKE_KiemKe"); } }
        internal static string rpt_no_cu_nhacc { get { return Text("rpt_no_cu_nhacc"); } }
        internal static string rpt_no_cu_nhacc_phieu_chi { get { return Text("rpt_no_cu_nhacc_phieu_chi"); } }
        internal static string rpt_no_cu_khachhang { get { return Text("rpt_no_cu_khachhang"); } }
        internal static string rpt_no_cu_khach_hang_phieu_thu { get { return Text("rpt_no_cu_khach_hang_phieu_thu"); } }
        internal static string rpt_no_cu_khach_hang_phieu_BH { get { return Text("rpt_no_cu_khach_hang_phieu_BH"); } }
        internal static string rpt_cong_no_khac_hang { get { return Text("rpt_cong_no_khac_hang"); } }
        internal static string rpt_cong_no_khach_hang_Loaitrungay { get { return Text("rpt_cong_no_khach_hang_Loaitrungay"); } }
        internal static string rpt_cong_no_phieu_thu_tien { get { return Text("rpt_cong_no_phieu_thu_tien"); } }
        internal static string rpt_cong_no_ma_khach_hang { get { return Text("rpt_cong_no_ma_khach_hang"); } }
        internal static string rpt_cong_no_nhacc { get { return Text("rpt_cong_no_nhacc"); } }
        internal static string rpt_cong_no_ma_nhacc { get { return Text("rpt_cong_no_ma_nhacc"); } }
        internal static string rpt_congno_KH_thuno_chitiet { get { return Text("rpt_congno_KH_thuno_chitiet"); } }
        internal static string rpt_congno_nhacc_trano_chitiet { get { return Text("rpt_congno_nhacc_trano_chitiet"); } }
        internal static string rpt_cong_no_dk_khach_hang { get { return Text("rpt_cong_no_dk_khach_hang"); } }
        internal static string rpt_cong_no_dk_nhacc { get { return Text("rpt_cong_no_dk_nhacc"); } }

        internal static Bitmap exit { get { return Blank(); } }
        internal static Bitmap Save_16 { get { return Blank(); } }
        internal static Bitmap Export { get { return Blank(); } }
        internal static Bitmap Data { get { return Blank(); } }
        internal static Bitmap Report_18 { get { return Blank(); } }
        internal static Bitmap Search { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap _new { get { return Blank(); } }
    }
}
