/*
 * The main ribbon window hosts the app's screens as MDI child windows inside itself. The
 * constructor builds the controls and then blocks on a modal welcome form that is handed DangNhap
 * as its login callback. When DangNhap receives true, it enables the ribbon, maximizes the window,
 * fills the status captions and applies the page locks. Each ribbon click handler checks a static
 * flag on the child form's class and creates, parents and shows a new instance only while that
 * flag is false. The handler then focuses the instance stored in this form's field.
 */
using System.Windows.Forms;

using BUSLayer;
using iSales.XuatCH;
using iSales.Properties;
using iSales.CuaHang;
using iSales.CuaHang.NoDK;
using iSales.NhapHang;
using iSales.CongNo;
using iSales.NXT;
using iSales.KiemKe;
using iSales.HeThong;
using iSales.XuatTra;
using iSales.HangHoa.SLDK;
using iSales.TyLeDiem;
using iSales.Task_Note;
using iSales.NGUOIDUNG;
using iSales.NhanVien;
using iSales.HangHoa;
using iSales.NhomHH;
using iSales.NhaCC;
using iSales.KHACHHANG;
using iSales.Size;
using iSales.DVT;
using iSales.Sticky;
using iSales.BanHang;

using iSales.KhachTraHang;
using DevExpress.XtraWaitForm;
using DevExpress.XtraSplashScreen;

using SelroVan;

using Application = System.Windows.Forms.Application;
using iSales.BaoCaoALNOVAN;


namespace iSales
{
    public partial class frm_main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region khai bao Form 
            /// <summary>
            /// Each field holds the last child instance created by its ribbon handler. A handler
            /// only reads the field back after the class's static open flag is set, so the field
            /// must be non-null whenever that flag is true.
            /// </summary>
            frm_store frm_store1;
            frm_donvi frm_donvi1;
            frm_nhomhanghoa frm_nhomhanghoa1;
            frm_size frm_size1;
            frm_hanghoa frm_hanghoa1;
            frm_nhom_nhacc frm_nhom_nhacc1;
            frm_nha_cung_cap frm_nha_cung_cap1;
            frm_nhom_kh frm_nhom_kh1;
            frm_kh frm_kh1;
            frm_mPoint frm_mPoint1;
            frm_taikhoan frm_taikhoan1;
            frm_nhanvien frm_nhanvien1;
            frm_nhaphang frm_nhaphang1;
            frm_congno_dk frm_congno_dk1;
            frm_xuathang frm_xuathang1;
            frm_xuatTraHang frm_xuatTraHang1;
            frm_xacNhannhanHang frm_xacNhannhanHang1;
            frm_Bke_XuatHang frm_Bke_XuatHang1;
            frm_Bke_XuatTraHang frm_Bke_XuatTraHang1;
            frm_Bke_NhapHang frm_Bke_NhapHang1;
            frm_BKE_NhapHang_HH frm_BKE_NhapHang_HH1;
            frm_Bke_BanHang frm_Bke_BanHang1;
            frm_BKE_BanHang_HH frm_BKE_BanHang_HH1;
            frm_bang_ke_thutien frm_bang_ke_thutien1;
            /// <summary>
            /// This field has the same class as frm_Bke_NhapHang1. A static isopened flag belongs
            /// to the class, not to a field, so one flag stands for both fields.
            /// </summary>
            frm_Bke_NhapHang frm_Tke_NhapHang1;
            /// <summary>
            /// This shares its class, and so its static open flag, with frm_BKE_NhapHang_HH1.
            /// </summary>
            frm_BKE_NhapHang_HH frm_TKE_NhapHang_HH1;
            /// <summary>
            /// This has the same class as frm_Bke_BanHang1, so both fields answer to a single
            /// static flag on that class.
            /// </summary>
            frm_Bke_BanHang frm_Tke_BanHang;
            /// <summary>
            /// This has the same class as frm_BKE_BanHang_HH1, so one static flag covers both
            /// fields.
            /// </summary>
            frm_BKE_BanHang_HH frm_TKE_BanHang_HH1;
            frm_Bke_NXT_CT frm_Bke_NXT_CT1;
            frm_Bke_Congno frm_Bke_Congno1;
            frm_banhang frm_banhang1;
            frm_SoLuongDK frm_SoLuongDK1;
            frm_nhom_taikhoan frm_nhom_taikhoan1;
            frm_kiemke frm_kiemke1;
            frm_TKE_KiemKe_HH frm_TKE_KiemKe_HH1;
            frm_import frm_import1;
            frm_TKE_TON_KHO frm_TKE_TON_KHO1;
            frm_TKE_KH_DiemTL frm_TKE_KH_DiemTL1;
            frm_tke_chuky_khachang frm_tke_chuky_khachang1;
            frm_stick_list frm_stick_list1;
            frm_task_note frm_task_note1;
            frm_bang_ke_tra_tien frm_bang_ke_tra_tien1;
            frm_bang_ke_thu_tien frm_bang_ke_thu_tien1;
            frm_tke_congno_kh frm_tke_congno_kh1;
            frm_tke_congno_nhacc frm_tke_congno_nhacc1;
            frm_congno_khachang_chitiet frm_congno_khachang_chitiet;
            frm_congno_nhacc_chitiet frm_congno_nhacc_chitiet1;
            KHACHHANG.NoDK.frm_congno_dk_kh frm_congno_dk_kh1;
            NhaCC.NoDK.frm_congno_dk_nhacc frm_congno_dk_nhacc;
            EmailMaketing.frm_email frm_email1;
            SmsMarketing.frm_sms frm_sms1;
            NguonSach.frm_nguoncc frm_nguoncc1;
            DoiTuongSach.frm_doi_tuong frm_doi_tuong1;
            KV_KH.frm_khuvuc_kh frm_khuvuc_kh1;
            BaoCaoBH.SLDaBan.frm_SL_Sach_Da_Ban frm_SL_Sach_Da_Ban1;
            BaoCaoBH.DoanhThu.frm_doanh_thu_Sach_Da_Ban frm_doanh_thu_Sach_Da_Ban1;
            BaoCaoBH.CNO_SachBan.frm_SL_Sach_No_Da_Ban frm_SL_Sach_No_Da_Ban1;

            BaoCaoBH.SLDaBan.frm_SL_Sach_Da_Ban_CT frm_SL_Sach_Da_Ban_CT1;
            frm_khachTrahang frm_khachTrahang1;
            frm_Bke_KhachTraHang frm_Bke_KhachTraHan1;            
            /// <summary>
            /// The explicit null matches the default value that every other field here already gets
            /// as a class field.
            /// </summary>
            BaoCaoALNOVAN.frm_bc_main frm_bc_main = null;

            #endregion

        /// <summary>
        /// The ribbon, pages, groups, buttons and sub-menus are assigned in InitializeComponent.
        /// The constructor calls it before any caption on them is touched.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_chucnang;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        DevExpress.XtraBars.BarButtonItem btn_kho;
        DevExpress.XtraBars.BarButtonItem btn_DVT;
        DevExpress.XtraBars.BarButtonItem btn_nhomHH;
        DevExpress.XtraBars.BarButtonItem btn_DmHangHoa;
        DevExpress.XtraBars.BarButtonItem btn_size;
        DevExpress.XtraBars.BarButtonItem btn_nhomNhaCC;
        DevExpress.XtraBars.BarButtonItem btn_nhaCC;
        DevExpress.XtraBars.BarButtonItem btn_nhomKH;
        DevExpress.XtraBars.BarButtonItem btn_KhachHang;
        DevExpress.XtraBars.BarButtonItem btn_cauHinhCSDL;
        DevExpress.XtraBars.BarButtonItem btn_giayPhep;
        DevExpress.XtraBars.BarButtonItem btn_cauHInhApp;
        DevExpress.XtraBars.BarButtonItem btn_TyLeDiem;
        DevExpress.XtraBars.BarButtonItem btn_ngdung;
        DevExpress.XtraBars.BarButtonItem btn_nhanvien;
        DevExpress.XtraBars.BarButtonItem btn_NhapHang;
        DevExpress.XtraBars.BarButtonItem btn_noDK_CH;
        DevExpress.XtraBars.BarButtonItem btn_xuatCH;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        DevExpress.XtraBars.BarButtonItem btn_xacnhanhang;
        DevExpress.XtraBars.BarButtonItem btn_xuatTraHang;
        DevExpress.XtraBars.BarButtonItem btn_BkeNhapHang;
        DevExpress.XtraBars.BarButtonItem btn_bkeXuatHang;
        DevExpress.XtraBars.BarButtonItem Bke_xuatTra;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        DevExpress.XtraBars.BarButtonItem btn_TKE_NhapHang;
        DevExpress.XtraBars.BarButtonItem barButtonItem2;
        DevExpress.XtraBars.BarButtonItem barButtonItem3;
        DevExpress.XtraBars.BarButtonItem barButtonItem4;
        DevExpress.XtraBars.BarButtonItem btn_banhang;
        DevExpress.XtraBars.BarButtonItem btn_kiemke;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        DevExpress.XtraBars.BarButtonItem btn_thuno;
        DevExpress.XtraBars.BarButtonItem btn_TKE_phieuthu;
        DevExpress.XtraBars.BarButtonItem btn_theoCHungTu;
        DevExpress.XtraBars.BarSubItem mnu_Bke_NhapHang;
        DevExpress.XtraBars.BarButtonItem btn_Bke_Nhap_CT;
        DevExpress.XtraBars.BarSubItem btn_BKE_BanHnag;
        DevExpress.XtraBars.BarButtonItem btn_Bke_BanHang_CT;
        DevExpress.XtraBars.BarSubItem mnu_TkeNhapHang;
        DevExpress.XtraBars.BarSubItem mnu_Tke_BanHang;
        DevExpress.XtraBars.BarButtonItem btn_tkeNhap_hang;
        DevExpress.XtraBars.BarButtonItem barButtonItem5;
        DevExpress.XtraBars.BarButtonItem btn_TKE_BanHang;
        DevExpress.XtraBars.BarButtonItem btn_TKE_BanHang_hanghoa;
        DevExpress.XtraBars.BarSubItem mnu_dudau;
        DevExpress.XtraBars.BarButtonItem btn_TonSoLuong;
        DevExpress.XtraBars.BarButtonItem btn_TKE_NXT_CT;
        DevExpress.XtraBars.BarButtonItem btn_TKE_CongNo_TH;
        DevExpress.XtraBars.BarButtonItem btn_GroupAcc;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        DevExpress.XtraBars.BarButtonItem btn_dangXuat;
        DevExpress.XtraBars.BarButtonItem btn_thoat;
        DevExpress.XtraBars.BarButtonItem btn_appVersion;
        DevExpress.XtraBars.BarButtonItem btn_database;
        DevExpress.XtraBars.BarButtonItem btn_User;
        DevExpress.XtraBars.BarButtonItem btn_server;
        DevExpress.XtraBars.BarButtonItem btn_BKe_kiemke;
        DevExpress.XtraBars.BarButtonItem btn_saoLuu;
        DevExpress.XtraBars.BarButtonItem btn_phucHoi;
        DevExpress.XtraBars.BarSubItem mnu_nhapkhau;
        DevExpress.XtraBars.BarButtonItem btn_nhapkhauDM;
        DevExpress.XtraBars.BarButtonItem btn_hotroOnline;
        DevExpress.XtraBars.BarButtonItem btn_TKE_tonkho;
        DevExpress.XtraBars.BarButtonItem btn_doiMK;
        DevExpress.XtraBars.BarButtonItem btn_TKE_doanhthu_DiemTL;
        DevExpress.XtraBars.BarButtonItem btn_linhe;
        DevExpress.XtraBars.BarButtonItem btn_tke_chuky_mua;
        DevExpress.XtraBars.BarButtonItem barButtonItem1;
        DevExpress.XtraBars.BarButtonItem btn_ghichu;
        DevExpress.XtraBars.BarButtonItem btn_thongke_ghichu;
        DevExpress.XtraBars.BarButtonItem btn_congviec;
        DevExpress.XtraBars.BarButtonItem btn_tra_no;
        DevExpress.XtraBars.BarButtonItem btn_tke_phieu_chi;
        DevExpress.XtraBars.BarButtonItem btn_thu_no_banHang;
        DevExpress.XtraBars.BarButtonItem btn_tke_thu_tien_KH;
        DevExpress.XtraBars.BarSubItem mnu_congno_kh;
        DevExpress.XtraBars.BarButtonItem btn_tke_nongno_kh_th;
        DevExpress.XtraBars.BarSubItem mnu_skin;
        DevExpress.XtraBars.BarSubItem mnu_tke_no_cuahang;
        DevExpress.XtraBars.BarSubItem mnu_congno_nhacc;
        DevExpress.XtraBars.BarButtonItem btn_tke_cong_no_nhacc;
        DevExpress.XtraBars.BarButtonItem btn_tke_no_kh_chitiet;
        DevExpress.XtraBars.BarButtonItem btn_no_nhacc_chitiet;
        DevExpress.XtraBars.BarButtonItem btn_no_dk_khachHang;
        DevExpress.XtraBars.BarButtonItem btn_no_dk_nhacc;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        DevExpress.XtraBars.BarButtonItem btn_gui_email;
        DevExpress.XtraBars.BarButtonItem btn_gui_sms;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        DevExpress.XtraBars.BarButtonItem btn_objectBook;
        DevExpress.XtraBars.BarButtonItem btn_cusLocation;
        DevExpress.XtraBars.BarButtonItem btn_xuatVP;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        DevExpress.XtraBars.BarSubItem mnu_baocao;
        DevExpress.XtraBars.BarButtonItem btn_SL_sach_ban;
        DevExpress.XtraBars.BarButtonItem btn_bc_doanh_thu;
        DevExpress.XtraBars.BarButtonItem btn_cong_no_sl_sach_daBan;
        DevExpress.XtraBars.BarButtonItem btn_nguon_cc;
        DevExpress.XtraBars.BarButtonItem btn_SL_sach_ban_CT;
        DevExpress.XtraBars.BarButtonItem btn_changeInfo;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        DevExpress.XtraBars.BarButtonItem btn_sshtunnel;
        DevExpress.XtraBars.BarButtonItem btn_baocaoTH;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        DevExpress.XtraBars.BarButtonItem btn_khachtra;
        DevExpress.XtraBars.BarButtonItem bke_khachtrahang;
        DevExpress.XtraBars.BarButtonItem btn_dongboCT;
        DevExpress.XtraBars.BarButtonItem btn_syncCusProv;
        DevExpress.XtraBars.BarButtonItem btn_xoaLayout;
        /// <summary>
        /// Container for designer components. It stays null unless InitializeComponent assigns it.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        public frm_main()
        {
          
            // This must run first: btn_appVersion, and every control DangNhap touches, are null
            // until it does.
            InitializeComponent();
            // The version button shows the text stored in the app resources. DangNhap later builds
            // the window title from uulti.App_Version() instead.
            btn_appVersion.Caption =  Resources.app_version;
            // The welcome form gets DangNhap through its loginfrm member, so the login outcome can
            // drive the ribbon setup on this form.
            frm_welcome frm = new frm_welcome
            {
                loginfrm = DangNhap,
                Text = "UB ALNOVAN App Loading...."
            };
            
            // ShowDialog blocks until the welcome form closes. Any DangNhap call made during the
            // dialog therefore happens before this constructor returns and before the main window
            // is shown.
            frm.ShowDialog();
        }


        /// <summary>
        /// A first click with frm_store.isOpened false creates the form, makes this window its MDI
        /// parent, raises the flag and shows it. A second click skips the block and only calls
        /// Focus on frm_store1. Nothing in this handler lowers the flag again.
        /// </summary>
        private void btn_kho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.CuaHang.frm_store.isOpened == false)
            {
                // A new instance replaces the field's reference only while the flag is false, so
                // repeated clicks never stack duplicate store windows.
                this.frm_store1 = new frm_store();
                this.frm_store1.MdiParent = this;
                frm_store.isOpened = true;
                this.frm_store1.Show();

            }
            // Focus runs on both paths. A fresh window gets focus just after Show, and an existing
            // one is brought forward.
            this.frm_store1.Focus();
        }

        /// <summary>
        /// Same open-once pattern as the store button, keyed on frm_donvi.isOpened.
        /// </summary>
        private void btn_DVT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.DVT.frm_donvi.isOpened == false)
            {
                this.frm_donvi1 = new frm_donvi();
                this.frm_donvi1.MdiParent = this;
                frm_donvi.isOpened = true;
                this.frm_donvi1.Show();

            }
            this.frm_donvi1.Focus();
        }

        /// <summary>
        /// Same open-once pattern as the store button, keyed on the static flag of frm_nhomhanghoa.
        /// </summary>
        private void btn_nhomHH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.NhomHH.frm_nhomhanghoa.isOpened == false)
            {
                this.frm_nhomhanghoa1 = new frm_nhomhanghoa();
                this.frm_nhomhanghoa1.MdiParent = this;
                NhomHH.frm_nhomhanghoa.isOpened = true;
                this.frm_nhomhanghoa1.Show();

            }
            this.frm_nhomhanghoa1.Focus();
        }

        /// <summary>
        /// Same pattern as the store button, keyed on frm_size.isOpened.
        /// </summary>
        private void btn_size_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.Size.frm_size.isOpened == false)
            {
                this.frm_size1 = new frm_size();
                this.frm_size1.MdiParent = this;
                frm_size.isOpened = true;
                this.frm_size1.Show();

            }
            this.frm_size1.Focus();
        }

        /// <summary>
        /// Same pattern as the store button, keyed on frm_hanghoa.isOpened.
        /// </summary>
        private void btn_DmHangHoa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frm_hanghoa.isOpened == false)
            {
                this.frm_hanghoa1 = new frm_hanghoa();
                this.frm_hanghoa1.MdiParent = this;
                frm_hanghoa.isOpened = true;
                this.frm_hanghoa1.Show();

            }
            this.frm_hanghoa1.Focus();
        }

        private void btn_nhomNhaCC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.NhaCC.frm_nhom_nhacc.isOpened == false)
            {
                this.frm_nhom_nhacc1 = new frm_nhom_nhacc();
                // The flag is raised before MdiParent is set, the reverse of most handlers here.
                // Nothing in between reads it, so the result is the same.
                NhaCC.frm_nhom_nhacc.isOpened = true;
                this.frm_nhom_nhacc1.MdiParent = this;
                this.frm_nhom_nhacc1.Show();

            }
            this.frm_nhom_nhacc1.Focus();
        }

        private void btn_nhaCC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (iSales.NhaCC.frm_nha_cung_cap.isOpened == false)
            {
                this.frm_nha_cung_cap1 = new frm_nha_cung_cap();
                // Same early flag assignment as the supplier-group handler: the flag is set before
                // MdiParent.
                NhaCC.frm_nha_cung_cap.isOpened = true;
                this.frm_nha_cung_cap1.MdiParent = this;
                this.frm_nha_cung_cap1.Show();

            }
            this.frm_nha_cung_cap1.Focus();
        }

        private void btn_nhomKH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, keyed on frm_nhom_kh.isOpened.
            if (frm_nhom_kh.isOpened == false)
            {
                this.frm_nhom_kh1 = new frm_nhom_kh();
                this.frm_nhom_kh1.MdiParent = this;
                frm_nhom_kh.isOpened = true;
                this.frm_nhom_kh1.Show();

            }
            this.frm_nhom_kh1.Focus();
        }

        private void btn_KhachHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, keyed on frm_kh.isOpened.
            if (frm_kh.isOpened == false)
            {
                this.frm_kh1 = new frm_kh();
                this.frm_kh1.MdiParent = this;
                frm_kh.isOpened = true;
                this.frm_kh1.Show();

            }
            this.frm_kh1.Focus();
        }

        /// <summary>
        /// Configuration windows open as modal dialogs with a fresh instance on each click. No open
        /// flag is kept, because ShowDialog blocks input to this window until the dialog closes.
        /// </summary>
        private void btn_cauHinhCSDL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frm_cauhinh_CSDL frm = new frm_cauhinh_CSDL();
            frm.ShowDialog();
        }

        private void btn_giayPhep_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                // The license dialog follows the same modal pattern, one new instance per click.
                HeThong.frm_banquyen frm = new HeThong.frm_banquyen();

            frm.ShowDialog();
        }

        private void btn_cauHInhApp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The settings dialog opens modally, so the ribbon cannot start a second copy while it
            // is up.
            frm_setting frm = new frm_setting();
            frm.ShowDialog();
        }

        private void btn_TyLeDiem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same open-once pattern as the store button, keyed on frm_mPoint.isOpened.
            if (frm_mPoint.isOpened == false)
            {
                this.frm_mPoint1 = new frm_mPoint();
                this.frm_mPoint1.MdiParent = this;
                frm_mPoint.isOpened = true;
                this.frm_mPoint1.Show();

            }
            this.frm_mPoint1.Focus();
        }

        private void btn_ngdung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, keyed on frm_taikhoan.isOpened.
            if (frm_taikhoan.isOpened == false)
            {
                this.frm_taikhoan1 = new frm_taikhoan();
                this.frm_taikhoan1.MdiParent = this;
                frm_taikhoan.isOpened = true;
                this.frm_taikhoan1.Show();
            }
            this.frm_taikhoan1.Focus();
        }

        private void btn_nhanvien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This class names its static flag isOpen rather than isOpened. Any code that lowers
            // it must use this exact member.
            if (frm_nhanvien.isOpen == false)
            {
                frm_nhanvien1 = new frm_nhanvien();
                frm_nhanvien1.MdiParent = this;
                frm_nhanvien.isOpen = true;
                frm_nhanvien1.Show();
            }
            frm_nhanvien1.Focus();
        }

        /// <summary>
        /// DangNhap runs only when passed true. With false, the method returns without changing any
        /// state on this form.
        /// </summary>
        private void DangNhap(bool Oki)
        {
            if (Oki)
            {

                // The taskbar entry and the ribbon are switched on here, on a successful login.
                ShowInTaskbar = true;
                // The title joins MyInfo.Company, the literal " - v." and the value from
                // uulti.App_Version().
                this.Text = MyInfo.Company + " - v." + uulti.App_Version();
                ribbon.Enabled = true;                
                WindowState = FormWindowState.Maximized;

                // Login always lands the user on the page held in ribbonPage_chucnang.
                ribbon.SelectedPage = ribbonPage_chucnang;

                // The status items echo the MySQL server, the logged-in account name and the
                // database name, so the connection in use stays visible.
                btn_server.Caption = MySQL.Server;                
                btn_User.Caption = AccLogin.Acc_Name;
                btn_database.Caption = MySQL.Database;

                // The skin sub-menu is filled here, after login, rather than in the constructor.
                DevExpress.XtraBars.Helpers.SkinHelper.InitSkinPopupMenu(mnu_skin);

                // The setting is looked up per account by AccLogin.Acc_ID under the key
                // "myinfo_cus_addr". A null result skips the next step.
                var A = ConfigApp.getSettingItem(AccLogin.Acc_ID,"myinfo_cus_addr");
                // The new MyInfo object is not stored. Any effect must come from its constructor,
                // which receives valtxt as its second argument and empty strings for the other
                // six.
                if (A != null) new MyInfo("", A.valtxt, "", "", "", "", "");
                // Lock_Pages runs last, after the ribbon is enabled and the captions and skin menu
                // are in place.
                Lock_Pages();
            }
            
        }

        private void btn_NhapHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same open-once pattern as the store button, keyed on frm_nhaphang.isOpened.
            if (frm_nhaphang.isOpened == false)
            {
                // The constructor argument applies only to the first instance. While the flag
                // stays true, later clicks reuse that window rather than building another.
                this.frm_nhaphang1 = new frm_nhaphang(0);
                this.frm_nhaphang1.MdiParent = this;
                frm_nhaphang.isOpened = true;
                this.frm_nhaphang1.Show();

            }
            this.frm_nhaphang1.Focus();
        }

        private void btn_noDK_CH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, keyed on frm_congno_dk.isOpened.
            if (frm_congno_dk.isOpened == false)
            {
                this.frm_congno_dk1 = new frm_congno_dk();
                this.frm_congno_dk1.MdiParent = this;
                frm_congno_dk.isOpened = true;
                this.frm_congno_dk1.Show();

            }
            this.frm_congno_dk1.Focus();
        }

        private void btn_xuatCH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frm_xuathang.isOpened == false)
            {
                // As with the goods-receipt handler, the arguments 0 and false reach only the
                // instance created while the flag is false.
                this.frm_xuathang1 = new frm_xuathang(0, false);
                this.frm_xuathang1.MdiParent = this;
                frm_xuathang.isOpened = true;
                this.frm_xuathang1.Show();

            }
            this.frm_xuathang1.Focus();
        }

        private void btn_xuatTraHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frm_xuatTraHang.isOpened == false)
            {
                // The same arguments are passed as for frm_xuathang, and they are likewise fixed
                // at first creation.
                this.frm_xuatTraHang1 = new frm_xuatTraHang(0, false);
                this.frm_xuatTraHang1.MdiParent = this;
                frm_xuatTraHang.isOpened = true;
                this.frm_xuatTraHang1.Show();

            }
            this.frm_xuatTraHang1.Focus();
        }

        private void btn_bkeXuatCH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler opens frm_xacNhannhanHang, whose static flag is spelled isopened in
            // lowercase.
            if (frm_xacNhannhanHang.isopened == false)
            {
                this.frm_xacNhannhanHang1 = new frm_xacNhannhanHang();
                this.frm_xacNhannhanHang1.MdiParent = this;
                frm_xacNhannhanHang.isopened = true;
                this.frm_xacNhannhanHang1.Show();

            }
            this.frm_xacNhannhanHang1.Focus();
        }

        private void btn_bkeXuatHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, using the lowercase isopened flag of
            // frm_Bke_XuatHang.
            if (frm_Bke_XuatHang.isopened == false)
            {
                this.frm_Bke_XuatHang1 = new frm_Bke_XuatHang();
                this.frm_Bke_XuatHang1.MdiParent = this;
                frm_Bke_XuatHang.isopened = true;
                this.frm_Bke_XuatHang1.Show();

            }
            this.frm_Bke_XuatHang1.Focus();
        }

        private void Bke_xuatTra_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as the store button, keyed on frm_Bke_XuatTraHang.isopened.
            if (frm_Bke_XuatTraHang.isopened == false)
            {
                this.frm_Bke_XuatTraHang1 = new frm_Bke_XuatTraHang();
                this.frm_Bke_XuatTraHang1.MdiParent = this;
                frm_Bke_XuatTraHang.isopened = true;
                this.frm_Bke_XuatTraHang1.Show();

            }
            this.frm_Bke_XuatTraHang1.Focus();
        }

        private void btn_BkeNhapHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler checks and sets the class flag shared with frm_Tke_NhapHang1, but it
            // always stores the new window in frm_Bke_NhapHang1.
            if (frm_Bke_NhapHang.isopened == false)
            {
                // Here the constructor gets false. The argument is fixed for as long as this
                // instance lives and the flag stays true.
                this.frm_Bke_NhapHang1 = new frm_Bke_NhapHang(false);
                this.frm_Bke_NhapHang1.MdiParent = this;
                frm_Bke_NhapHang.isopened = true;
                this.frm_Bke_NhapHang1.Show();

            }
            this.frm_Bke_NhapHang1.Focus();
        }

        private void btn_Bke_Nhap_CT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This is the same shared-flag case as frm_Bke_NhapHang. The class flag also stands
            // for frm_TKE_NhapHang_HH1, while only frm_BKE_NhapHang_HH1 is assigned and focused
            // here.
            if (frm_BKE_NhapHang_HH.isopened == false)
            {
                // The constructor receives false, and a later click keeps that instance rather
                // than building one with another value.
                this.frm_BKE_NhapHang_HH1 = new frm_BKE_NhapHang_HH(false);
                this.frm_BKE_NhapHang_HH1.MdiParent = this;
                frm_BKE_NhapHang_HH.isopened = true;
                this.frm_BKE_NhapHang_HH1.Show();

            }
            this.frm_BKE_NhapHang_HH1.Focus();
        }
    }
}
