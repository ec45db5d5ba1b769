/*
 * Builds the main ribbon window, whose buttons open child forms as tabs inside it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace iSales
{
    public partial class frm_main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The ribbon starts disabled, and many buttons start hidden with Visibility.Never.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.btn_kho = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DVT = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nhomHH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DmHangHoa = new DevExpress.XtraBars.BarButtonItem();
            this.btn_size = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nhomNhaCC = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nhaCC = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nhomKH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_KhachHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_cauHinhCSDL = new DevExpress.XtraBars.BarButtonItem();
            this.btn_giayPhep = new DevExpress.XtraBars.BarButtonItem();
            this.btn_cauHInhApp = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TyLeDiem = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ngdung = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nhanvien = new DevExpress.XtraBars.BarButtonItem();
            this.btn_NhapHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_noDK_CH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xuatCH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xacnhanhang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xuatTraHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BkeNhapHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_bkeXuatHang = new DevExpress.XtraBars.BarButtonItem();
            this.Bke_xuatTra = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_NhapHang = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_banhang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_kiemke = new DevExpress.XtraBars.BarButtonItem();
            this.btn_thuno = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_phieuthu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_theoCHungTu = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_Bke_NhapHang = new DevExpress.XtraBars.BarSubItem();
            this.btn_Bke_Nhap_CT = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BKE_BanHnag = new DevExpress.XtraBars.BarSubItem();
            this.btn_Bke_BanHang_CT = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_TkeNhapHang = new DevExpress.XtraBars.BarSubItem();
            this.btn_tkeNhap_hang = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_Tke_BanHang = new DevExpress.XtraBars.BarSubItem();
            this.btn_TKE_BanHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_BanHang_hanghoa = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_dudau = new DevExpress.XtraBars.BarSubItem();
            this.btn_no_dk_khachHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_no_dk_nhacc = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TonSoLuong = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_NXT_CT = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_CongNo_TH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_GroupAcc = new DevExpress.XtraBars.BarButtonItem();
            this.btn_dangXuat = new DevExpress.XtraBars.BarButtonItem();
            this.btn_thoat = new DevExpress.XtraBars.BarButtonItem();
            this.btn_appVersion = new DevExpress.XtraBars.BarButtonItem();
            this.btn_database = new DevExpress.XtraBars.BarButtonItem();
            this.btn_User = new DevExpress.XtraBars.BarButtonItem();
            this.btn_server = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BKe_kiemke = new DevExpress.XtraBars.BarButtonItem();
            this.btn_saoLuu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_phucHoi = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_nhapkhau = new DevExpress.XtraBars.BarSubItem();
            this.btn_nhapkhauDM = new DevExpress.XtraBars.BarButtonItem();
            this.btn_hotroOnline = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_tonkho = new DevExpress.XtraBars.BarButtonItem();
            this.btn_doiMK = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TKE_doanhthu_DiemTL = new DevExpress.XtraBars.BarButtonItem();
            this.btn_linhe = new DevExpress.XtraBars.BarButtonItem();
            this.btn_tke_chuky_mua = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ghichu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_thongke_ghichu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_congviec = new DevExpress.XtraBars.BarButtonItem();
            this.btn_tra_no = new DevExpress.XtraBars.BarButtonItem();
            this.btn_tke_phieu_chi = new DevExpress.XtraBars.BarButtonItem();
            this.btn_thu_no_banHang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_tke_thu_tien_KH = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_congno_kh = new DevExpress.XtraBars.BarSubItem();
            this.btn_tke_nongno_kh_th = new DevExpress.XtraBars.BarButtonItem();
            this.btn_tke_no_kh_chitiet = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_skin = new DevExpress.XtraBars.BarSubItem();
            this.mnu_tke_no_cuahang = new DevExpress.XtraBars.BarSubItem();
            this.mnu_congno_nhacc = new DevExpress.XtraBars.BarSubItem();
            this.btn_tke_cong_no_nhacc = new DevExpress.XtraBars.BarButtonItem();
            this.btn_no_nhacc_chitiet = new DevExpress.XtraBars.BarButtonItem();
            this.btn_gui_email = new DevExpress.XtraBars.BarButtonItem();
            this.btn_gui_sms = new DevExpress.XtraBars.BarButtonItem();
            this.btn_objectBook = new DevExpress.XtraBars.BarButtonItem();
            this.btn_cusLocation = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xuatVP = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_baocao = new DevExpress.XtraBars.BarSubItem();
            this.btn_SL_sach_ban = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SL_sach_ban_CT = new DevExpress.XtraBars.BarButtonItem();
            this.btn_bc_doanh_thu = new DevExpress.XtraBars.BarButtonItem();
            this.btn_cong_no_sl_sach_daBan = new DevExpress.XtraBars.BarButtonItem();
            this.btn_nguon_cc = new DevExpress.XtraBars.BarButtonItem();
            this.btn_changeInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_sshtunnel = new DevExpress.XtraBars.BarButtonItem();
            this.btn_baocaoTH = new DevExpress.XtraBars.BarButtonItem();
            this.btn_khachtra = new DevExpress.XtraBars.BarButtonItem();
            this.bke_khachtrahang = new DevExpress.XtraBars.BarButtonItem();
            this.btn_dongboCT = new DevExpress.XtraBars.BarButtonItem();
            this.btn_syncCusProv = new DevExpress.XtraBars.BarButtonItem();
            this.btn_xoaLayout = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage_chucnang = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon.ApplicationButtonImageOptions.Image")));
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.Enabled = false;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btn_kho,
            this.btn_DVT,
            this.btn_nhomHH,
            this.btn_DmHangHoa,
            this.btn_size,
            this.btn_nhomNhaCC,
            this.btn_nhaCC,
            this.btn_nhomKH,
            this.btn_KhachHang,
            this.btn_cauHinhCSDL,
            this.btn_giayPhep,
            this.btn_cauHInhApp,
            this.btn_TyLeDiem,
            this.btn_ngdung,
            this.btn_nhanvien,
            this.btn_NhapHang,
            this.btn_noDK_CH,
            this.btn_xuatCH,
            this.btn_xacnhanhang,
            this.btn_xuatTraHang,
            this.btn_BkeNhapHang,
            this.btn_bkeXuatHang,
            this.Bke_xuatTra,
            this.btn_TKE_NhapHang,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.btn_banhang,
            this.btn_kiemke,
            this.btn_thuno,
            this.btn_TKE_phieuthu,
            this.btn_theoCHungTu,
            this.mnu_Bke_NhapHang,
            this.btn_Bke_Nhap_CT,
            this.btn_BKE_BanHnag,
            this.btn_Bke_BanHang_CT,
            this.mnu_TkeNhapHang,
            this.mnu_Tke_BanHang,
            this.btn_tkeNhap_hang,
            this.barButtonItem5,
            this.btn_TKE_BanHang,
            this.btn_TKE_BanHang_hanghoa,
            this.mnu_dudau,
            this.btn_TonSoLuong,
            this.btn_TKE_NXT_CT,
            this.btn_TKE_CongNo_TH,
            this.btn_GroupAcc,
            this.btn_dangXuat,
            this.btn_thoat,
            this.btn_appVersion,
            this.btn_database,
            this.btn_User,
            this.btn_server,
            this.btn_BKe_kiemke,
            this.btn_saoLuu,
            this.btn_phucHoi,
            this.mnu_nhapkhau,
            this.btn_nhapkhauDM,
            this.btn_hotroOnline,
            this.btn_TKE_tonkho,
            this.btn_doiMK,
            this.btn_TKE_doanhthu_DiemTL,
            this.btn_linhe,
            this.btn_tke_chuky_mua,
            this.barButtonItem1,
            this.btn_ghichu,
            this.btn_thongke_ghichu,
            this.btn_congviec,
            this.btn_tra_no,
            this.btn_tke_phieu_chi,
            this.btn_thu_no_banHang,
            this.btn_tke_thu_tien_KH,
            this.mnu_congno_kh,
            this.btn_tke_nongno_kh_th,
            this.mnu_skin,
            this.mnu_tke_no_cuahang,
            this.mnu_congno_nhacc,
            this.btn_tke_cong_no_nhacc,
            this.btn_tke_no_kh_chitiet,
            this.btn_no_nhacc_chitiet,
            this.btn_no_dk_khachHang,
            this.btn_no_dk_nhacc,
            this.btn_gui_email,
            this.btn_gui_sms,
            this.btn_objectBook,
            this.btn_cusLocation,
            this.btn_xuatVP,
            this.mnu_baocao,
            this.btn_SL_sach_ban,
            this.btn_bc_doanh_thu,
            this.btn_cong_no_sl_sach_daBan,
            this.btn_nguon_cc,
            this.btn_SL_sach_ban_CT,
            this.btn_changeInfo,
            this.btn_sshtunnel,
            this.btn_baocaoTH,
            this.btn_khachtra,
            this.bke_khachtrahang,
            this.btn_dongboCT,
            this.btn_syncCusProv,
            this.btn_xoaLayout});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(4);
            this.ribbon.MaxItemId = 119;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2,
            this.ribbonPage_chucnang,
            this.ribbonPage3,
            this.ribbonPage4});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbon.Size = new System.Drawing.Size(1270, 97);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseFont = true;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Pressed.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesBar.BarAppearance.Pressed.Options.UseFont = true;
            this.barAndDockingController1.AppearancesBar.Dock.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesBar.Dock.Options.UseFont = true;
            this.barAndDockingController1.AppearancesBar.ItemsFont = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesBar.SubMenu.MenuBar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesBar.SubMenu.MenuBar.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.FormCaption.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barAndDockingController1.AppearancesRibbon.FormCaption.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.Item.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.Item.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionDisabled.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionDisabled.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionHovered.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionHovered.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionPressed.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemDescriptionPressed.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDisabled.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemDisabled.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageCategory.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.barAndDockingController1.AppearancesRibbon.PageCategory.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageGroupCaption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.barAndDockingController1.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseFont = true;
            this.barAndDockingController1.PaintStyleName = "Skin";
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // btn_kho
            // 
            this.btn_kho.Caption = "Kho và\r\nCửa hàng";
            this.btn_kho.Id = 3;
            this.btn_kho.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_kho.ImageOptions.Image")));
            this.btn_kho.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_kho.Name = "btn_kho";
            this.btn_kho.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_kho.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_kho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_kho_ItemClick);
            // 
            // btn_DVT
            // 
            this.btn_DVT.Caption = "Đơn vị tính";
            this.btn_DVT.Id = 4;
            this.btn_DVT.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_DVT.ImageOptions.Image")));
            this.btn_DVT.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_DVT.Name = "btn_DVT";
            this.btn_DVT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_DVT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_DVT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_DVT_ItemClick);
            // 
            // btn_nhomHH
            // 
            this.btn_nhomHH.Caption = "Nhóm  sách";
            this.btn_nhomHH.Id = 5;
            this.btn_nhomHH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nhomHH.ImageOptions.Image")));
            this.btn_nhomHH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_nhomHH.Name = "btn_nhomHH";
            this.btn_nhomHH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nhomHH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_nhomHH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhomHH_ItemClick);
            // 
            // btn_DmHangHoa
            // 
            this.btn_DmHangHoa.Caption = "Danh mục\r\nsách";
            this.btn_DmHangHoa.Id = 6;
            this.btn_DmHangHoa.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_DmHangHoa.ImageOptions.Image")));
            this.btn_DmHangHoa.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_DmHangHoa.Name = "btn_DmHangHoa";
            this.btn_DmHangHoa.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_DmHangHoa.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_DmHangHoa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_DmHangHoa_ItemClick);
            // 
            // btn_size
            // 
            this.btn_size.Caption = "Phân\r\nloại";
            this.btn_size.Id = 7;
            this.btn_size.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_size.ImageOptions.Image")));
            this.btn_size.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_size.Name = "btn_size";
            this.btn_size.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_size.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_size.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_size_ItemClick);
            // 
            // btn_nhomNhaCC
            // 
            this.btn_nhomNhaCC.Caption = "Nhóm\r\nnhà cung cấp";
            this.btn_nhomNhaCC.Id = 8;
            this.btn_nhomNhaCC.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nhomNhaCC.ImageOptions.Image")));
            this.btn_nhomNhaCC.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_nhomNhaCC.Name = "btn_nhomNhaCC";
            this.btn_nhomNhaCC.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nhomNhaCC.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_nhomNhaCC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhomNhaCC_ItemClick);
            // 
            // btn_nhaCC
            // 
            this.btn_nhaCC.Caption = "Nhà\r\ncung cấp";
            this.btn_nhaCC.Id = 9;
            this.btn_nhaCC.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nhaCC.ImageOptions.Image")));
            this.btn_nhaCC.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_nhaCC.Name = "btn_nhaCC";
            this.btn_nhaCC.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nhaCC.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_nhaCC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhaCC_ItemClick);
            // 
            // btn_nhomKH
            // 
            this.btn_nhomKH.Caption = "Nhóm  khách hàng";
            this.btn_nhomKH.Id = 10;
            this.btn_nhomKH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nhomKH.ImageOptions.Image")));
            this.btn_nhomKH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_nhomKH.Name = "btn_nhomKH";
            this.btn_nhomKH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nhomKH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_nhomKH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhomKH_ItemClick);
            // 
            // btn_KhachHang
            // 
            this.btn_KhachHang.Caption = "Khách hàng";
            this.btn_KhachHang.Id = 11;
            this.btn_KhachHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_KhachHang.ImageOptions.Image")));
            this.btn_KhachHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_KhachHang.Name = "btn_KhachHang";
            this.btn_KhachHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_KhachHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_KhachHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_KhachHang_ItemClick);
            // 
            // btn_cauHinhCSDL
            // 
            this.btn_cauHinhCSDL.Caption = "Cấu hình dữ liệu";
            this.btn_cauHinhCSDL.Id = 12;
            this.btn_cauHinhCSDL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_cauHinhCSDL.ImageOptions.Image")));
            this.btn_cauHinhCSDL.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_cauHinhCSDL.Name = "btn_cauHinhCSDL";
            this.btn_cauHinhCSDL.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_cauHinhCSDL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_cauHinhCSDL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_cauHinhCSDL_ItemClick);
            // 
            // btn_giayPhep
            // 
            this.btn_giayPhep.Caption = "Giấy phép";
            this.btn_giayPhep.Id = 13;
            this.btn_giayPhep.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_giayPhep.ImageOptions.Image")));
            this.btn_giayPhep.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_giayPhep.Name = "btn_giayPhep";
            this.btn_giayPhep.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_giayPhep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_giayPhep_ItemClick);
            // 
            // btn_cauHInhApp
            // 
            this.btn_cauHInhApp.Caption = "Cấu hình ứng dụng";
            this.btn_cauHInhApp.Id = 14;
            this.btn_cauHInhApp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_cauHInhApp.ImageOptions.Image")));
            this.btn_cauHInhApp.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_cauHInhApp.Name = "btn_cauHInhApp";
            this.btn_cauHInhApp.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_cauHInhApp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_cauHInhApp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_cauHInhApp_ItemClick);
            // 
            // btn_TyLeDiem
            // 
            this.btn_TyLeDiem.Caption = "Tỷ lệ điểm tích lũy";
            this.btn_TyLeDiem.Id = 15;
            this.btn_TyLeDiem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_TyLeDiem.ImageOptions.Image")));
            this.btn_TyLeDiem.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TyLeDiem.Name = "btn_TyLeDiem";
            this.btn_TyLeDiem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TyLeDiem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TyLeDiem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TyLeDiem_ItemClick);
            // 
            // btn_ngdung
            // 
            this.btn_ngdung.Caption = "Người dùng";
            this.btn_ngdung.Id = 16;
            this.btn_ngdung.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ngdung.ImageOptions.Image")));
            this.btn_ngdung.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_ngdung.Name = "btn_ngdung";
            this.btn_ngdung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_ngdung.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_ngdung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ngdung_ItemClick);
            // 
            // btn_nhanvien
            // 
            this.btn_nhanvien.Caption = "Nhân viên";
            this.btn_nhanvien.Id = 17;
            this.btn_nhanvien.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nhanvien.ImageOptions.Image")));
            this.btn_nhanvien.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_nhanvien.Name = "btn_nhanvien";
            this.btn_nhanvien.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nhanvien.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_nhanvien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhanvien_ItemClick);
            // 
            // btn_NhapHang
            // 
            this.btn_NhapHang.Caption = "Nhập\r\nhàng";
            this.btn_NhapHang.Id = 18;
            this.btn_NhapHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_NhapHang.ImageOptions.Image")));
            this.btn_NhapHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_NhapHang.Name = "btn_NhapHang";
            this.btn_NhapHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_NhapHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_NhapHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_NhapHang_ItemClick);
            // 
            // btn_noDK_CH
            // 
            this.btn_noDK_CH.Caption = "Công nợ cửa hàng";
            this.btn_noDK_CH.Id = 19;
            this.btn_noDK_CH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_noDK_CH.Name = "btn_noDK_CH";
            this.btn_noDK_CH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_noDK_CH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_noDK_CH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_noDK_CH_ItemClick);
            // 
            // btn_xuatCH
            // 
            this.btn_xuatCH.Caption = "Xuất bán đại lý";
            this.btn_xuatCH.Id = 20;
            this.btn_xuatCH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_xuatCH.ImageOptions.Image")));
            this.btn_xuatCH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_xuatCH.Name = "btn_xuatCH";
            this.btn_xuatCH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_xuatCH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_xuatCH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_xuatCH_ItemClick);
            // 
            // btn_xacnhanhang
            // 
            this.btn_xacnhanhang.Caption = "Xác nhận\r\n hàng nhập kho";
            this.btn_xacnhanhang.Id = 21;
            this.btn_xacnhanhang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_xacnhanhang.ImageOptions.Image")));
            this.btn_xacnhanhang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_xacnhanhang.Name = "btn_xacnhanhang";
            this.btn_xacnhanhang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_xacnhanhang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_xacnhanhang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_bkeXuatCH_ItemClick);
            // 
            // btn_xuatTraHang
            // 
            this.btn_xuatTraHang.Caption = "Trả hàng";
            this.btn_xuatTraHang.Id = 22;
            this.btn_xuatTraHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_xuatTraHang.ImageOptions.Image")));
            this.btn_xuatTraHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_xuatTraHang.Name = "btn_xuatTraHang";
            this.btn_xuatTraHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_xuatTraHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_xuatTraHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_xuatTraHang_ItemClick);
            // 
            // btn_BkeNhapHang
            // 
            this.btn_BkeNhapHang.Caption = "Theo chứng từ";
            this.btn_BkeNhapHang.Id = 23;
            this.btn_BkeNhapHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_BkeNhapHang.Name = "btn_BkeNhapHang";
            this.btn_BkeNhapHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_BkeNhapHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_BkeNhapHang_ItemClick);
            // 
            // btn_bkeXuatHang
            // 
            this.btn_bkeXuatHang.Caption = "Xuất bán đại lý";
            this.btn_bkeXuatHang.Id = 24;
            this.btn_bkeXuatHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_bkeXuatHang.ImageOptions.Image")));
            this.btn_bkeXuatHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_bkeXuatHang.Name = "btn_bkeXuatHang";
            this.btn_bkeXuatHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_bkeXuatHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_bkeXuatHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_bkeXuatHang_ItemClick);
            // 
            // Bke_xuatTra
            // 
            this.Bke_xuatTra.Caption = "Bảng kê\r\n trả hàng";
            this.Bke_xuatTra.Id = 25;
            this.Bke_xuatTra.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("Bke_xuatTra.ImageOptions.Image")));
            this.Bke_xuatTra.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.Bke_xuatTra.Name = "Bke_xuatTra";
            this.Bke_xuatTra.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.Bke_xuatTra.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.Bke_xuatTra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bke_xuatTra_ItemClick);
            // 
            // btn_TKE_NhapHang
            // 
            this.btn_TKE_NhapHang.Caption = "Nhập hàng";
            this.btn_TKE_NhapHang.Id = 28;
            this.btn_TKE_NhapHang.Name = "btn_TKE_NhapHang";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Xuất cửa hàng";
            this.barButtonItem2.Id = 29;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Xuất trả cửa hàng";
            this.barButtonItem3.Id = 30;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Nhập xuất tồn ";
            this.barButtonItem4.Id = 31;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // btn_banhang
            // 
            this.btn_banhang.Caption = "Bán hàng";
            this.btn_banhang.Id = 32;
            this.btn_banhang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_banhang.ImageOptions.Image")));
            this.btn_banhang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_banhang.Name = "btn_banhang";
            this.btn_banhang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_banhang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_banhang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_banhang_ItemClick);
            // 
            // btn_kiemke
            // 
            this.btn_kiemke.Caption = "Kiểm kê";
            this.btn_kiemke.Id = 33;
            this.btn_kiemke.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_kiemke.ImageOptions.Image")));
            this.btn_kiemke.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_kiemke.Name = "btn_kiemke";
            this.btn_kiemke.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_kiemke.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_kiemke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_kiemke_ItemClick);
            // 
            // btn_thuno
            // 
            this.btn_thuno.Caption = "Thu nợ cửa hàng";
            this.btn_thuno.Id = 34;
            this.btn_thuno.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_thuno.ImageOptions.Image")));
            this.btn_thuno.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_thuno.Name = "btn_thuno";
            this.btn_thuno.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_thuno.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_thuno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_thuno_ItemClick);
            // 
            // btn_TKE_phieuthu
            // 
            this.btn_TKE_phieuthu.Caption = "Phiếu thu";
            this.btn_TKE_phieuthu.Id = 36;
            this.btn_TKE_phieuthu.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TKE_phieuthu.Name = "btn_TKE_phieuthu";
            this.btn_TKE_phieuthu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TKE_phieuthu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TKE_phieuthu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_phieuthu_ItemClick);
            // 
            // btn_theoCHungTu
            // 
            this.btn_theoCHungTu.Caption = "Theo chứng từ";
            this.btn_theoCHungTu.Id = 38;
            this.btn_theoCHungTu.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_theoCHungTu.Name = "btn_theoCHungTu";
            this.btn_theoCHungTu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_theoCHungTu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_bke_BanHang_ItemClick);
            // 
            // mnu_Bke_NhapHang
            // 
            this.mnu_Bke_NhapHang.Caption = "Bảng kê nhập hàng";
            this.mnu_Bke_NhapHang.Id = 39;
            this.mnu_Bke_NhapHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_Bke_NhapHang.ImageOptions.Image")));
            this.mnu_Bke_NhapHang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_BkeNhapHang),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Bke_Nhap_CT)});
            this.mnu_Bke_NhapHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_Bke_NhapHang.Name = "mnu_Bke_NhapHang";
            this.mnu_Bke_NhapHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_Bke_NhapHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_Bke_Nhap_CT
            // 
            this.btn_Bke_Nhap_CT.Caption = "Theo hàng hóa";
            this.btn_Bke_Nhap_CT.Id = 40;
            this.btn_Bke_Nhap_CT.Name = "btn_Bke_Nhap_CT";
            this.btn_Bke_Nhap_CT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Bke_Nhap_CT_ItemClick);
            // 
            // btn_BKE_BanHnag
            // 
            this.btn_BKE_BanHnag.Caption = "Bảng kê bán hàng";
            this.btn_BKE_BanHnag.Id = 41;
            this.btn_BKE_BanHnag.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_BKE_BanHnag.ImageOptions.Image")));
            this.btn_BKE_BanHnag.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_theoCHungTu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Bke_BanHang_CT)});
            this.btn_BKE_BanHnag.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_BKE_BanHnag.Name = "btn_BKE_BanHnag";
            this.btn_BKE_BanHnag.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_BKE_BanHnag.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_Bke_BanHang_CT
            // 
            this.btn_Bke_BanHang_CT.Caption = "Theo hàng hóa";
            this.btn_Bke_BanHang_CT.Id = 42;
            this.btn_Bke_BanHang_CT.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_Bke_BanHang_CT.Name = "btn_Bke_BanHang_CT";
            this.btn_Bke_BanHang_CT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_Bke_BanHang_CT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Bke_BanHang_CT_ItemClick);
            // 
            // mnu_TkeNhapHang
            // 
            this.mnu_TkeNhapHang.Caption = "Thống kê nhập hàng";
            this.mnu_TkeNhapHang.Id = 44;
            this.mnu_TkeNhapHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_TkeNhapHang.ImageOptions.Image")));
            this.mnu_TkeNhapHang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tkeNhap_hang),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5)});
            this.mnu_TkeNhapHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_TkeNhapHang.Name = "mnu_TkeNhapHang";
            this.mnu_TkeNhapHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_TkeNhapHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_tkeNhap_hang
            // 
            this.btn_tkeNhap_hang.Caption = "Theo chứng từ";
            this.btn_tkeNhap_hang.Id = 47;
            this.btn_tkeNhap_hang.Name = "btn_tkeNhap_hang";
            this.btn_tkeNhap_hang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tkeNhap_hang_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Theo hàng hóa";
            this.barButtonItem5.Id = 48;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_NhapHang_CT_ItemClick);
            // 
            // mnu_Tke_BanHang
            // 
            this.mnu_Tke_BanHang.Caption = "Thống kê bán hàng";
            this.mnu_Tke_BanHang.Id = 46;
            this.mnu_Tke_BanHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_Tke_BanHang.ImageOptions.Image")));
            this.mnu_Tke_BanHang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TKE_BanHang),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TKE_BanHang_hanghoa)});
            this.mnu_Tke_BanHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_Tke_BanHang.Name = "mnu_Tke_BanHang";
            this.mnu_Tke_BanHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_Tke_BanHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_TKE_BanHang
            // 
            this.btn_TKE_BanHang.Caption = "Theo chứng từ";
            this.btn_TKE_BanHang.Id = 49;
            this.btn_TKE_BanHang.Name = "btn_TKE_BanHang";
            this.btn_TKE_BanHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_BanHang_ItemClick);
            // 
            // btn_TKE_BanHang_hanghoa
            // 
            this.btn_TKE_BanHang_hanghoa.Caption = "Theo hàng hóa";
            this.btn_TKE_BanHang_hanghoa.Id = 50;
            this.btn_TKE_BanHang_hanghoa.Name = "btn_TKE_BanHang_hanghoa";
            this.btn_TKE_BanHang_hanghoa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_BanHang_hanghoa_ItemClick);
            // 
            // mnu_dudau
            // 
            this.mnu_dudau.Caption = "Khai báo tồn đầu";
            this.mnu_dudau.Id = 52;
            this.mnu_dudau.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_dudau.ImageOptions.Image")));
            this.mnu_dudau.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_noDK_CH),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_no_dk_khachHang),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_no_dk_nhacc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TonSoLuong)});
            this.mnu_dudau.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_dudau.Name = "mnu_dudau";
            this.mnu_dudau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_no_dk_khachHang
            // 
            this.btn_no_dk_khachHang.Caption = "Công nợ khách hàng";
            this.btn_no_dk_khachHang.Id = 93;
            this.btn_no_dk_khachHang.Name = "btn_no_dk_khachHang";
            this.btn_no_dk_khachHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_no_dk_khachHang_ItemClick);
            // 
            // btn_no_dk_nhacc
            // 
            this.btn_no_dk_nhacc.Caption = "Công nợ nhà cung cấp";
            this.btn_no_dk_nhacc.Id = 94;
            this.btn_no_dk_nhacc.Name = "btn_no_dk_nhacc";
            this.btn_no_dk_nhacc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_no_dk_nhacc_ItemClick);
            // 
            // btn_TonSoLuong
            // 
            this.btn_TonSoLuong.Caption = "Số lượng hàng hóa";
            this.btn_TonSoLuong.Id = 53;
            this.btn_TonSoLuong.Name = "btn_TonSoLuong";
            this.btn_TonSoLuong.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TonSoLuong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TonSoLuong_ItemClick);
            // 
            // btn_TKE_NXT_CT
            // 
            this.btn_TKE_NXT_CT.Caption = "Thống kê NXT";
            this.btn_TKE_NXT_CT.Id = 54;
            this.btn_TKE_NXT_CT.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_TKE_NXT_CT.ImageOptions.Image")));
            this.btn_TKE_NXT_CT.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TKE_NXT_CT.Name = "btn_TKE_NXT_CT";
            this.btn_TKE_NXT_CT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TKE_NXT_CT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TKE_NXT_CT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_NXT_CT_ItemClick);
            // 
            // btn_TKE_CongNo_TH
            // 
            this.btn_TKE_CongNo_TH.Caption = "Công nợ cửa hàng";
            this.btn_TKE_CongNo_TH.Id = 55;
            this.btn_TKE_CongNo_TH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TKE_CongNo_TH.Name = "btn_TKE_CongNo_TH";
            this.btn_TKE_CongNo_TH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TKE_CongNo_TH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TKE_CongNo_TH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_CongNo_TH_ItemClick);
            // 
            // btn_GroupAcc
            // 
            this.btn_GroupAcc.Caption = "Nhóm\r\nphân quyền";
            this.btn_GroupAcc.Id = 56;
            this.btn_GroupAcc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_GroupAcc.ImageOptions.Image")));
            this.btn_GroupAcc.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_GroupAcc.Name = "btn_GroupAcc";
            this.btn_GroupAcc.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_GroupAcc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_GroupAcc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_GroupAcc_ItemClick);
            // 
            // btn_dangXuat
            // 
            this.btn_dangXuat.Caption = "Đăng xuất";
            this.btn_dangXuat.Id = 57;
            this.btn_dangXuat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_dangXuat.ImageOptions.Image")));
            this.btn_dangXuat.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_dangXuat.Name = "btn_dangXuat";
            this.btn_dangXuat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_dangXuat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_dangXuat_ItemClick);
            // 
            // btn_thoat
            // 
            this.btn_thoat.Caption = "Thoát";
            this.btn_thoat.Id = 58;
            this.btn_thoat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_thoat.ImageOptions.Image")));
            this.btn_thoat.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_thoat.Name = "btn_thoat";
            this.btn_thoat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_thoat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_thoat_ItemClick);
            // 
            // btn_appVersion
            // 
            this.btn_appVersion.Caption = "PM ALNOVAN 2025";
            this.btn_appVersion.Id = 59;
            this.btn_appVersion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_appVersion.ImageOptions.Image")));
            this.btn_appVersion.Name = "btn_appVersion";
            this.btn_appVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_appVersion_ItemClick);
            // 
            // btn_database
            // 
            this.btn_database.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btn_database.Caption = "Database";
            this.btn_database.Id = 60;
            this.btn_database.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_database.ImageOptions.Image")));
            this.btn_database.Name = "btn_database";
            toolTipTitleItem1.Text = "Dữ liệu";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btn_database.SuperTip = superToolTip1;
            // 
            // btn_User
            // 
            this.btn_User.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btn_User.Caption = "admin";
            this.btn_User.Id = 61;
            this.btn_User.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_User.ImageOptions.Image")));
            this.btn_User.Name = "btn_User";
            toolTipTitleItem2.Text = "Tên đăng nhập";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btn_User.SuperTip = superToolTip2;
            // 
            // btn_server
            // 
            this.btn_server.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btn_server.Caption = "Server";
            this.btn_server.Id = 62;
            this.btn_server.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_server.ImageOptions.Image")));
            this.btn_server.Name = "btn_server";
            toolTipTitleItem3.Text = "Máy chủ";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.btn_server.SuperTip = superToolTip3;
            this.btn_server.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_server_ItemClick);
            // 
            // btn_BKe_kiemke
            // 
            this.btn_BKe_kiemke.Caption = "Bảng kê kiểm kê";
            this.btn_BKe_kiemke.Id = 63;
            this.btn_BKe_kiemke.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_BKe_kiemke.ImageOptions.Image")));
            this.btn_BKe_kiemke.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.btn_BKe_kiemke.Name = "btn_BKe_kiemke";
            this.btn_BKe_kiemke.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_BKe_kiemke.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_BKe_kiemke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_kiemke_ItemClick);
            // 
            // btn_saoLuu
            // 
            this.btn_saoLuu.Caption = "Sao lưu";
            this.btn_saoLuu.Id = 64;
            this.btn_saoLuu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_saoLuu.ImageOptions.Image")));
            this.btn_saoLuu.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_saoLuu.Name = "btn_saoLuu";
            this.btn_saoLuu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_saoLuu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_saoLuu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_saoLuu_ItemClick);
            // 
            // btn_phucHoi
            // 
            this.btn_phucHoi.Caption = "Phục hồi";
            this.btn_phucHoi.Id = 65;
            this.btn_phucHoi.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_phucHoi.ImageOptions.Image")));
            this.btn_phucHoi.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_phucHoi.Name = "btn_phucHoi";
            this.btn_phucHoi.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_phucHoi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_phucHoi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_phucHoi_ItemClick);
            // 
            // mnu_nhapkhau
            // 
            this.mnu_nhapkhau.Caption = "Nhập khẩu dữ liệu";
            this.mnu_nhapkhau.Id = 67;
            this.mnu_nhapkhau.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_nhapkhau.ImageOptions.Image")));
            this.mnu_nhapkhau.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_nhapkhauDM)});
            this.mnu_nhapkhau.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_nhapkhau.Name = "mnu_nhapkhau";
            this.mnu_nhapkhau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_nhapkhau.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_nhapkhauDM
            // 
            this.btn_nhapkhauDM.Caption = "Danh mục";
            this.btn_nhapkhauDM.Id = 68;
            this.btn_nhapkhauDM.Name = "btn_nhapkhauDM";
            this.btn_nhapkhauDM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nhapkhauDM_ItemClick);
            // 
            // btn_hotroOnline
            // 
            this.btn_hotroOnline.Caption = "Hỗ trợ trực tuyến";
            this.btn_hotroOnline.Id = 69;
            this.btn_hotroOnline.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_hotroOnline.ImageOptions.Image")));
            this.btn_hotroOnline.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_hotroOnline.Name = "btn_hotroOnline";
            this.btn_hotroOnline.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_hotroOnline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_hotroOnline_ItemClick);
            // 
            // btn_TKE_tonkho
            // 
            this.btn_TKE_tonkho.Caption = "Thống kê tồn kho";
            this.btn_TKE_tonkho.Id = 70;
            this.btn_TKE_tonkho.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_TKE_tonkho.ImageOptions.Image")));
            this.btn_TKE_tonkho.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TKE_tonkho.Name = "btn_TKE_tonkho";
            this.btn_TKE_tonkho.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TKE_tonkho.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TKE_tonkho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_tonkho_ItemClick);
            // 
            // btn_doiMK
            // 
            this.btn_doiMK.Caption = "Đổi\r\nmật khẩu";
            this.btn_doiMK.Id = 71;
            this.btn_doiMK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_doiMK.ImageOptions.Image")));
            this.btn_doiMK.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_doiMK.Name = "btn_doiMK";
            this.btn_doiMK.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_doiMK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_doiMK_ItemClick);
            // 
            // btn_TKE_doanhthu_DiemTL
            // 
            this.btn_TKE_doanhthu_DiemTL.Caption = "Thống kê điểm KH";
            this.btn_TKE_doanhthu_DiemTL.Id = 72;
            this.btn_TKE_doanhthu_DiemTL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_TKE_doanhthu_DiemTL.ImageOptions.Image")));
            this.btn_TKE_doanhthu_DiemTL.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_TKE_doanhthu_DiemTL.Name = "btn_TKE_doanhthu_DiemTL";
            this.btn_TKE_doanhthu_DiemTL.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_TKE_doanhthu_DiemTL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_TKE_doanhthu_DiemTL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_TKE_doanhthu_DiemTL_ItemClick);
            // 
            // btn_linhe
            // 
            this.btn_linhe.Caption = "Liên hệ";
            this.btn_linhe.Id = 73;
            this.btn_linhe.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_linhe.ImageOptions.Image")));
            this.btn_linhe.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_linhe.Name = "btn_linhe";
            this.btn_linhe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_linhe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_linhe_ItemClick);
            // 
            // btn_tke_chuky_mua
            // 
            this.btn_tke_chuky_mua.Caption = "Chu kỳ mua hàng";
            this.btn_tke_chuky_mua.Id = 74;
            this.btn_tke_chuky_mua.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_tke_chuky_mua.ImageOptions.Image")));
            this.btn_tke_chuky_mua.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_tke_chuky_mua.Name = "btn_tke_chuky_mua";
            this.btn_tke_chuky_mua.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_tke_chuky_mua.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_tke_chuky_mua.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_chuky_mua_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 75;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btn_ghichu
            // 
            this.btn_ghichu.Caption = "Ghi chú";
            this.btn_ghichu.Id = 76;
            this.btn_ghichu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ghichu.ImageOptions.Image")));
            this.btn_ghichu.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_ghichu.Name = "btn_ghichu";
            this.btn_ghichu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_ghichu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_ghichu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ghichu_ItemClick);
            // 
            // btn_thongke_ghichu
            // 
            this.btn_thongke_ghichu.Caption = "Thống kê ghi chú";
            this.btn_thongke_ghichu.Id = 77;
            this.btn_thongke_ghichu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_thongke_ghichu.ImageOptions.Image")));
            this.btn_thongke_ghichu.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_thongke_ghichu.Name = "btn_thongke_ghichu";
            this.btn_thongke_ghichu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_thongke_ghichu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_thongke_ghichu_ItemClick);
            // 
            // btn_congviec
            // 
            this.btn_congviec.Caption = "Thông báo";
            this.btn_congviec.Id = 78;
            this.btn_congviec.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_congviec.ImageOptions.Image")));
            this.btn_congviec.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_congviec.Name = "btn_congviec";
            this.btn_congviec.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_congviec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_congviec_ItemClick);
            // 
            // btn_tra_no
            // 
            this.btn_tra_no.Caption = "Trả nợ nhà cung cấp";
            this.btn_tra_no.Id = 80;
            this.btn_tra_no.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_tra_no.ImageOptions.Image")));
            this.btn_tra_no.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_tra_no.Name = "btn_tra_no";
            this.btn_tra_no.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_tra_no.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_tra_no.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tra_no_ItemClick);
            // 
            // btn_tke_phieu_chi
            // 
            this.btn_tke_phieu_chi.Caption = "Phiếu chi";
            this.btn_tke_phieu_chi.Id = 81;
            this.btn_tke_phieu_chi.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_tke_phieu_chi.Name = "btn_tke_phieu_chi";
            this.btn_tke_phieu_chi.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_tke_phieu_chi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_tke_phieu_chi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_phieu_chi_ItemClick);
            // 
            // btn_thu_no_banHang
            // 
            this.btn_thu_no_banHang.Caption = "Thu nợ bán hàng";
            this.btn_thu_no_banHang.Id = 82;
            this.btn_thu_no_banHang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_thu_no_banHang.ImageOptions.Image")));
            this.btn_thu_no_banHang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_thu_no_banHang.Name = "btn_thu_no_banHang";
            this.btn_thu_no_banHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_thu_no_banHang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_thu_no_banHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_thu_no_banHang_ItemClick);
            // 
            // btn_tke_thu_tien_KH
            // 
            this.btn_tke_thu_tien_KH.Caption = "Phiếu thu";
            this.btn_tke_thu_tien_KH.Id = 83;
            this.btn_tke_thu_tien_KH.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_tke_thu_tien_KH.Name = "btn_tke_thu_tien_KH";
            this.btn_tke_thu_tien_KH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_tke_thu_tien_KH.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_tke_thu_tien_KH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_thu_tien_KH_ItemClick);
            // 
            // mnu_congno_kh
            // 
            this.mnu_congno_kh.Caption = "Công nợ khách hàng";
            this.mnu_congno_kh.Id = 84;
            this.mnu_congno_kh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_congno_kh.ImageOptions.Image")));
            this.mnu_congno_kh.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tke_thu_tien_KH),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tke_nongno_kh_th),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tke_no_kh_chitiet)});
            this.mnu_congno_kh.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_congno_kh.Name = "mnu_congno_kh";
            this.mnu_congno_kh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_congno_kh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_tke_nongno_kh_th
            // 
            this.btn_tke_nongno_kh_th.Caption = "Tổng hợp";
            this.btn_tke_nongno_kh_th.Id = 85;
            this.btn_tke_nongno_kh_th.Name = "btn_tke_nongno_kh_th";
            this.btn_tke_nongno_kh_th.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_nongno_kh_th_ItemClick);
            // 
            // btn_tke_no_kh_chitiet
            // 
            this.btn_tke_no_kh_chitiet.Caption = "Chi tiết";
            this.btn_tke_no_kh_chitiet.Id = 91;
            this.btn_tke_no_kh_chitiet.Name = "btn_tke_no_kh_chitiet";
            this.btn_tke_no_kh_chitiet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_no_kh_chitiet_ItemClick);
            // 
            // mnu_skin
            // 
            this.mnu_skin.Caption = "Giao diện";
            this.mnu_skin.Id = 86;
            this.mnu_skin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_skin.ImageOptions.Image")));
            this.mnu_skin.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_skin.Name = "mnu_skin";
            this.mnu_skin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // mnu_tke_no_cuahang
            // 
            this.mnu_tke_no_cuahang.Caption = "Công nợ đại lý";
            this.mnu_tke_no_cuahang.Id = 87;
            this.mnu_tke_no_cuahang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_tke_no_cuahang.ImageOptions.Image")));
            this.mnu_tke_no_cuahang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TKE_phieuthu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TKE_CongNo_TH)});
            this.mnu_tke_no_cuahang.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_tke_no_cuahang.Name = "mnu_tke_no_cuahang";
            this.mnu_tke_no_cuahang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_tke_no_cuahang.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mnu_congno_nhacc
            // 
            this.mnu_congno_nhacc.Caption = "Công nợ\r\nnhà cung cấp";
            this.mnu_congno_nhacc.Id = 89;
            this.mnu_congno_nhacc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_congno_nhacc.ImageOptions.Image")));
            this.mnu_congno_nhacc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tke_phieu_chi),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_tke_cong_no_nhacc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_no_nhacc_chitiet)});
            this.mnu_congno_nhacc.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.mnu_congno_nhacc.Name = "mnu_congno_nhacc";
            this.mnu_congno_nhacc.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnu_congno_nhacc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_tke_cong_no_nhacc
            // 
            this.btn_tke_cong_no_nhacc.Caption = "Tổng hợp";
            this.btn_tke_cong_no_nhacc.Id = 90;
            this.btn_tke_cong_no_nhacc.Name = "btn_tke_cong_no_nhacc";
            this.btn_tke_cong_no_nhacc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_tke_cong_no_nhacc_ItemClick);
            // 
            // btn_no_nhacc_chitiet
            // 
            this.btn_no_nhacc_chitiet.Caption = "Chi tiết";
            this.btn_no_nhacc_chitiet.Id = 92;
            this.btn_no_nhacc_chitiet.Name = "btn_no_nhacc_chitiet";
            this.btn_no_nhacc_chitiet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_no_nhacc_chitiet_ItemClick);
            // 
            // btn_gui_email
            // 
            this.btn_gui_email.Caption = "Email marketing";
            this.btn_gui_email.Id = 98;
            this.btn_gui_email.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_gui_email.ImageOptions.Image")));
            this.btn_gui_email.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_gui_email.Name = "btn_gui_email";
            this.btn_gui_email.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_gui_email.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_gui_email.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_gui_email_ItemClick);
            // 
            // btn_gui_sms
            // 
            this.btn_gui_sms.Caption = "SMS\r\nmarketing";
            this.btn_gui_sms.Id = 99;
            this.btn_gui_sms.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_gui_sms.ImageOptions.Image")));
            this.btn_gui_sms.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.btn_gui_sms.Name = "btn_gui_sms";
            this.btn_gui_sms.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_gui_sms.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btn_gui_sms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_gui_sms_ItemClick);
            // 
            // btn_objectBook
            // 
            this.btn_objectBook.Caption = "Đối tượng sách";
            this.btn_objectBook.Id = 100;
            this.btn_objectBook.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_objectBook.ImageOptions.Image")));
            this.btn_objectBook.Name = "btn_objectBook";
            this.btn_objectBook.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_objectBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_objectBook_ItemClick);
            // 
            // btn_cusLocation
            // 
            this.btn_cusLocation.Caption = "Khu vực\r\nkhách hàng";
            this.btn_cusLocation.Id = 101;
            this.btn_cusLocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_cusLocation.ImageOptions.Image")));
            this.btn_cusLocation.Name = "btn_cusLocation";
            this.btn_cusLocation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_cusLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_cusLocation_ItemClick);
            // 
            // btn_xuatVP
            // 
            this.btn_xuatVP.Caption = "Xuất\r\nvăn phòng";
            this.btn_xuatVP.Id = 102;
            this.btn_xuatVP.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_xuatVP.ImageOptions.Image")));
            this.btn_xuatVP.Name = "btn_xuatVP";
            this.btn_xuatVP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_xuatVP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_xuatVP_ItemClick);
            // 
            // mnu_baocao
            // 
            this.mnu_baocao.Caption = "Báo cáo bán hàng";
            this.mnu_baocao.Id = 103;
            this.mnu_baocao.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_baocao.ImageOptions.Image")));
            this.mnu_baocao.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SL_sach_ban),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SL_sach_ban_CT),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_bc_doanh_thu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_cong_no_sl_sach_daBan)});
            this.mnu_baocao.Name = "mnu_baocao";
            this.mnu_baocao.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_SL_sach_ban
            // 
            this.btn_SL_sach_ban.Caption = "Số lượng sách đã bán";
            this.btn_SL_sach_ban.Id = 104;
            this.btn_SL_sach_ban.Name = "btn_SL_sach_ban";
            this.btn_SL_sach_ban.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_SL_sach_ban_ItemClick);
            // 
            // btn_SL_sach_ban_CT
            // 
            this.btn_SL_sach_ban_CT.Caption = "Số lượng sách đã bán chi tiết";
            this.btn_SL_sach_ban_CT.Id = 108;
            this.btn_SL_sach_ban_CT.Name = "btn_SL_sach_ban_CT";
            this.btn_SL_sach_ban_CT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_SL_sach_ban_CT_ItemClick);
            // 
            // btn_bc_doanh_thu
            // 
            this.btn_bc_doanh_thu.Caption = "Tổng thành tiền phiếu xuất";
            this.btn_bc_doanh_thu.Id = 105;
            this.btn_bc_doanh_thu.Name = "btn_bc_doanh_thu";
            this.btn_bc_doanh_thu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_bc_doanh_thu_ItemClick);
            // 
            // btn_cong_no_sl_sach_daBan
            // 
            this.btn_cong_no_sl_sach_daBan.Caption = "Công nợ số lượng sách đã bán";
            this.btn_cong_no_sl_sach_daBan.Id = 106;
            this.btn_cong_no_sl_sach_daBan.Name = "btn_cong_no_sl_sach_daBan";
            this.btn_cong_no_sl_sach_daBan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_cong_no_sl_sach_daBan_ItemClick);
            // 
            // btn_nguon_cc
            // 
            this.btn_nguon_cc.Caption = "Nguồn\r\ncung cấp";
            this.btn_nguon_cc.Id = 107;
            this.btn_nguon_cc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_nguon_cc.ImageOptions.Image")));
            this.btn_nguon_cc.Name = "btn_nguon_cc";
            this.btn_nguon_cc.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_nguon_cc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_nguon_cc_ItemClick);
            // 
            // btn_changeInfo
            // 
            this.btn_changeInfo.Caption = "Thay đổi thống tin";
            this.btn_changeInfo.Id = 109;
            this.btn_changeInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_changeInfo.ImageOptions.Image")));
            this.btn_changeInfo.Name = "btn_changeInfo";
            this.btn_changeInfo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_changeInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_changeInfo_ItemClick);
            // 
            // btn_sshtunnel
            // 
            this.btn_sshtunnel.Caption = "SSH";
            this.btn_sshtunnel.Id = 110;
            this.btn_sshtunnel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_sshtunnel.ImageOptions.Image")));
            this.btn_sshtunnel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn_sshtunnel.ImageOptions.LargeImage")));
            this.btn_sshtunnel.Name = "btn_sshtunnel";
            this.btn_sshtunnel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_sshtunnel_ItemClick);
            // 
            // btn_baocaoTH
            // 
            this.btn_baocaoTH.Caption = "Báo cáo tổng hợp";
            this.btn_baocaoTH.Id = 111;
            this.btn_baocaoTH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_baocaoTH.ImageOptions.Image")));
            this.btn_baocaoTH.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn_baocaoTH.ImageOptions.LargeImage")));
            this.btn_baocaoTH.Name = "btn_baocaoTH";
            this.btn_baocaoTH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_baocaoTH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_baocaoTH_ItemClick);
            // 
            // btn_khachtra
            // 
            this.btn_khachtra.Caption = "Khách trả hàng";
            this.btn_khachtra.Id = 112;
            this.btn_khachtra.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_khachtra.ImageOptions.Image")));
            this.btn_khachtra.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn_khachtra.ImageOptions.LargeImage")));
            this.btn_khachtra.Name = "btn_khachtra";
            this.btn_khachtra.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_khachtra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_khachtra_ItemClick);
            // 
            // bke_khachtrahang
            // 
            this.bke_khachtrahang.Caption = "Bảng kê khách trả hàng";
            this.bke_khachtrahang.Id = 113;
            this.bke_khachtrahang.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bke_khachtrahang.ImageOptions.Image")));
            this.bke_khachtrahang.Name = "bke_khachtrahang";
            this.bke_khachtrahang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bke_khachtrahang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bke_khachtrahang_ItemClick);
            // 
            // btn_dongboCT
            // 
            this.btn_dongboCT.Caption = "Đông bộ chứng từ";
            this.btn_dongboCT.Id = 114;
            this.btn_dongboCT.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_dongboCT.ImageOptions.Image")));
            this.btn_dongboCT.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn_dongboCT.ImageOptions.LargeImage")));
            this.btn_dongboCT.Name = "btn_dongboCT";
            this.btn_dongboCT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_dongboCT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // btn_syncCusProv
            // 
            this.btn_syncCusProv.Caption = "Đông bộ Khách & Nhà cung cấp";
            this.btn_syncCusProv.Id = 115;
            this.btn_syncCusProv.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_syncCusProv.ImageOptions.Image")));
            this.btn_syncCusProv.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn_syncCusProv.ImageOptions.LargeImage")));
            this.btn_syncCusProv.Name = "btn_syncCusProv";
            this.btn_syncCusProv.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_syncCusProv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_syncCusProv_ItemClick);
            // 
            // btn_xoaLayout
            // 
            this.btn_xoaLayout.Caption = "Xóa Layout";
            this.btn_xoaLayout.Id = 118;
            this.btn_xoaLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_xoaLayout.ImageOptions.Image")));
            this.btn_xoaLayout.Name = "btn_xoaLayout";
            this.btn_xoaLayout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_xoaLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_xoaLayout_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroup1,
            this.ribbonPageGroup11});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Hệ thống";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.btn_giayPhep);
            this.ribbonPageGroup8.ItemLinks.Add(this.btn_changeInfo);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_cauHinhCSDL);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_cauHInhApp);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_nhanvien);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_GroupAcc);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_ngdung);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_doiMK);
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_TyLeDiem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.btn_saoLuu);
            this.ribbonPageGroup11.ItemLinks.Add(this.btn_phucHoi);
            this.ribbonPageGroup11.ItemLinks.Add(this.btn_dangXuat);
            this.ribbonPageGroup11.ItemLinks.Add(this.btn_thoat);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5,
            this.ribbonPageGroup6,
            this.ribbonPageGroup7});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Danh mục";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btn_kho);
            this.ribbonPageGroup5.ItemLinks.Add(this.btn_nhomNhaCC);
            this.ribbonPageGroup5.ItemLinks.Add(this.btn_nhaCC);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_nhomKH);
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_KhachHang);
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_cusLocation);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_DVT);
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_nhomHH);
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_size);
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_objectBook);
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_nguon_cc);
            this.ribbonPageGroup7.ItemLinks.Add(this.btn_DmHangHoa);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            // 
            // ribbonPage_chucnang
            // 
            this.ribbonPage_chucnang.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup9,
            this.ribbonPageGroup4});
            this.ribbonPage_chucnang.Name = "ribbonPage_chucnang";
            this.ribbonPage_chucnang.Text = "Chức năng";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_NhapHang);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_xuatCH);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_xacnhanhang);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_banhang, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_khachtra);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_xuatTraHang);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_kiemke);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_tra_no);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_thuno);
            this.ribbonPageGroup3.ItemLinks.Add(this.btn_thu_no_banHang);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.mnu_Bke_NhapHang);
            this.ribbonPageGroup9.ItemLinks.Add(this.btn_bkeXuatHang);
            this.ribbonPageGroup9.ItemLinks.Add(this.Bke_xuatTra);
            this.ribbonPageGroup9.ItemLinks.Add(this.btn_BKE_BanHnag);
            this.ribbonPageGroup9.ItemLinks.Add(this.bke_khachtrahang);
            this.ribbonPageGroup9.ItemLinks.Add(this.btn_BKe_kiemke);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btn_ghichu);
            this.ribbonPageGroup4.ItemLinks.Add(this.btn_congviec);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup10,
            this.ribbonPageGroup13});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "Thống kê";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btn_TKE_tonkho);
            this.ribbonPageGroup2.ItemLinks.Add(this.btn_TKE_NXT_CT);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.ItemLinks.Add(this.mnu_TkeNhapHang);
            this.ribbonPageGroup10.ItemLinks.Add(this.mnu_Tke_BanHang);
            this.ribbonPageGroup10.ItemLinks.Add(this.mnu_tke_no_cuahang);
            this.ribbonPageGroup10.ItemLinks.Add(this.mnu_congno_kh);
            this.ribbonPageGroup10.ItemLinks.Add(this.btn_tke_chuky_mua);
            this.ribbonPageGroup10.ItemLinks.Add(this.btn_TKE_doanhthu_DiemTL);
            this.ribbonPageGroup10.ItemLinks.Add(this.mnu_congno_nhacc);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.ItemLinks.Add(this.btn_baocaoTH);
            this.ribbonPageGroup13.ItemLinks.Add(this.mnu_baocao);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup12});
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "Tiện ích";
            // 
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.ItemLinks.Add(this.mnu_dudau);
            this.ribbonPageGroup12.ItemLinks.Add(this.mnu_nhapkhau);
            this.ribbonPageGroup12.ItemLinks.Add(this.btn_gui_email);
            this.ribbonPageGroup12.ItemLinks.Add(this.btn_gui_sms);
            this.ribbonPageGroup12.ItemLinks.Add(this.mnu_skin);
            this.ribbonPageGroup12.ItemLinks.Add(this.btn_xoaLayout);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.btn_appVersion);
            this.ribbonStatusBar.ItemLinks.Add(this.btn_server);
            this.ribbonStatusBar.ItemLinks.Add(this.btn_database);
            this.ribbonStatusBar.ItemLinks.Add(this.btn_User);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 402);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1270, 26);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;
            this.xtraTabbedMdiManager1.Controller = this.barAndDockingController1;
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // frm_main
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1270, 428);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frm_main.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_main";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "UB ALNOVAN - PM THONG KE SACH BAN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
