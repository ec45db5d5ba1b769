/*
 * Part of the main ribbon window. It reveals ribbon commands according to the logged-in account's
 * role rows, and it opens the windows behind those commands. Lock_Pages reads the rule list from
 * uulti.Role and switches on each row's rule_id, then turns on matching bar items depending on the
 * add, edit, delete and readonly flags. Most click handlers open report or list forms as MDI
 * children inside this window. Each of those forms has a static open flag on its class and a field
 * on frm_main that holds the instance. A few handlers open a modal dialog or a fresh window on
 * every click instead. The password dialog calls DoiMK back when it finishes.
 */
using BUSLayer;
using SelroVan;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using iSales.BanHang;
using iSales.KHACHHANG;
using iSales.NGUOIDUNG;
using iSales.Sticky;
using iSales.Task_Note;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace iSales
{
    public partial class frm_main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shows ribbon items that the current role permits. It only ever sets Visibility to Always
        /// and never back to hidden, so any item that is already visible stays visible. For report
        /// items it also sets Enabled from the readonly flag, which can turn Enabled either on or
        /// off.
        /// </summary>
        private void Lock_Pages()
        {
            try
            {
                // The role collection is copied into a list once, so the loop below works on a
                // fixed snapshot of rows.
                List<tbl_ruledETAIL> All_Role = uulti.Role.ToList();
                // Each row is handled on its own. If two rows share a rule_id, both run, and for
                // the Enabled-based report cases the later row's readonly value is the one left in
                // Enabled.
                foreach (tbl_ruledETAIL item in All_Role)
                {
                    // The cast lets the nullable rule_id match the integer value of each _Rule
                    // case. Reading .Value on a null flag in any case throws
                    // InvalidOperationException, which ends the whole loop.
                    switch ((int)item.rule_id)
                    {
                        // Editing screens such as sales are shown when at least one of add, delete
                        // or edit is granted. For example, add = true, edit = false, delete =
                        // false is enough to show btn_banhang.
                        case (int)sellavan_rule._Rule.BANLE:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_banhang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.KHACHTRA:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_khachtra.Visibility = BarItemVisibility.Always;
                            break;
                        // Report and listing items follow one pattern: Enabled is copied from
                        // readonly, then the item is made visible only if it ended up enabled.
                        // With readonly false the item is disabled, and it is not made visible by
                        // this row.
                        case (int)sellavan_rule._Rule.TKE_KHACHTRA:
                            this.bke_khachtrahang.Enabled = item.@readonly.Value;
                            if (this.bke_khachtrahang.Enabled)
                                this.bke_khachtrahang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.BKE_KIEMKE:
                            this.btn_BKe_kiemke.Enabled = item.@readonly.Value;
                            if (this.btn_BKe_kiemke.Enabled)
                                this.btn_BKe_kiemke.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.BKE_MUA:
                            this.mnu_Bke_NhapHang.Enabled = item.@readonly.Value;
                            if (this.mnu_Bke_NhapHang.Enabled)
                                this.mnu_Bke_NhapHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.BKE_BANHANG:
                            this.btn_BKE_BanHnag.Enabled = item.@readonly.Value;
                            if (this.btn_BKE_BanHnag.Enabled)
                                this.btn_BKE_BanHnag.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.BKE_XUAT_CH:
                            this.btn_bkeXuatHang.Enabled = item.@readonly.Value;
                            if (this.btn_bkeXuatHang.Enabled)
                                this.btn_bkeXuatHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.BKE_XUATTRA:
                            this.Bke_xuatTra.Enabled = item.@readonly.Value;
                            if (this.Bke_xuatTra.Enabled)
                                this.Bke_xuatTra.Visibility = BarItemVisibility.Always;
                            break;
                        // App settings, database settings, import, restore and backup need all
                        // three of add, delete and edit. For example, add = true, edit = true,
                        // delete = false leaves btn_cauHInhApp untouched.
                        case ((int)sellavan_rule._Rule.CAIDAT_UD):
                            if (item.C_add.Value
                                && item.C_delete.Value
                                && item.C_edit.Value)
                                this.btn_cauHInhApp.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.CSDL:
                            if (item.C_add.Value
                                && item.C_delete.Value
                                && item.C_edit.Value)
                                this.btn_cauHinhCSDL.Visibility = BarItemVisibility.Always;
                            break;
                        // Catalog lists such as goods, customers, suppliers, groups, unit, size
                        // and warehouse also accept readonly, so a read-only role still sees them.
                        case (int)sellavan_rule._Rule.HANGHOA:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_DmHangHoa.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.KHACHHANG:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_KhachHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.KIEMKE:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_kiemke.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHACC:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_nhaCC.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHANVIEN:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_nhanvien.Visibility = BarItemVisibility.Always;
                            break;

                        case (int)sellavan_rule._Rule.NHAP_HANG:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_NhapHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHAPKHAU:
                            if (item.C_add.Value
                                && item.C_delete.Value
                                && item.C_edit.Value)
                                this.mnu_nhapkhau.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHOM_HH:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_nhomHH.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHOM_USR:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_GroupAcc.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHOMCC:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_nhomNhaCC.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NHOMKH:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_nhomKH.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.NODAU:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_noDK_CH.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.PHUCHOI:
                            if (item.C_add.Value
                                && item.C_delete.Value
                                && item.C_edit.Value)
                                this.btn_phucHoi.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QL_DVT:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_DVT.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QL_NHANHANG:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_xacnhanhang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QLKHO:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_kho.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QLNGUOIDUNG:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_ngdung.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QLSIZE:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value || item.@readonly.Value)
                                this.btn_size.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.SAOLUU:
                            if (item.C_add.Value && item.C_delete.Value && item.C_edit.Value)
                                this.btn_saoLuu.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.THUNO:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_thuno.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.THUNO_KH:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_thu_no_banHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TRA_NO:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_tra_no.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_BANLE:
                            this.mnu_Tke_BanHang.Enabled = item.@readonly.Value;
                            if (this.mnu_Tke_BanHang.Enabled)
                                this.mnu_Tke_BanHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_TRA_NO:
                            this.btn_tke_phieu_chi.Enabled = item.@readonly.Value;
                            if (this.btn_tke_phieu_chi.Enabled)
                                this.btn_tke_phieu_chi.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.QL_GHICHU:
                            // Notes are shown for any of add, edit or delete.
                            if (item.C_add.Value
                                || item.C_edit.Value
                                 || item.C_delete.Value)
                                this.btn_ghichu.Visibility = BarItemVisibility.Always;
                            break;
                        // Tasks look at add and edit only. A role that has only delete set does
                        // not reveal btn_congviec.
                        case (int)sellavan_rule._Rule.QL_CONGVIEC:
                            if (item.C_add.Value
                                || item.C_edit.Value)
                                this.btn_congviec.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_MUA:
                            this.mnu_TkeNhapHang.Enabled = item.@readonly.Value;
                            if (this.mnu_TkeNhapHang.Enabled)
                                this.mnu_TkeNhapHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_NO:
                            this.btn_TKE_CongNo_TH.Enabled = item.@readonly.Value;
                            if (this.btn_TKE_CongNo_TH.Enabled)
                                this.btn_TKE_CongNo_TH.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_NXT:
                            this.btn_TKE_NXT_CT.Enabled = item.@readonly.Value;
                            if (this.btn_TKE_NXT_CT.Enabled)
                                this.btn_TKE_NXT_CT.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TONDAU:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_TonSoLuong.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TRA_CH:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_xuatTraHang.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TYLEDIEM_TL:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_TyLeDiem.Visibility = BarItemVisibility.Always;
                            break;
                        // From here on, several statistics items check readonly alone and only
                        // change Visibility, not Enabled.
                        case (int)sellavan_rule._Rule.TKE_CHUKY_KH:
                            if (item.@readonly.Value)
                                this.btn_tke_chuky_mua.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.XUAT_CH:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_xuatCH.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_PHIEUTHU:
                            if (item.@readonly.Value)
                                this.btn_TKE_phieuthu.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_TONKHO:
                            if (item.@readonly.Value)
                                this.btn_TKE_tonkho.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_DT_DiemTL:
                            if (item.@readonly.Value)
                                this.btn_TKE_doanhthu_DiemTL.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_THU_NO_KH:
                            if (item.@readonly.Value)
                                this.btn_tke_thu_tien_KH.Visibility = BarItemVisibility.Always;
                            break;

                        case (int)sellavan_rule._Rule.TKE_CONG_NO_KH:
                            if (item.@readonly.Value)
                                this.mnu_congno_kh.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_CONG_NO_NHACC:
                            if (item.@readonly.Value)
                                this.mnu_congno_nhacc.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.TKE_CONG_NO_CUAHANG:
                            if (item.@readonly.Value)
                                this.mnu_tke_no_cuahang.Visibility = BarItemVisibility.Always;
                            break;
                        // Email and SMS sending are shown when any of add, delete or edit is
                        // granted. Readonly alone is not enough.
                        case (int)sellavan_rule._Rule.GUI_EMAIL:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_gui_email.Visibility = BarItemVisibility.Always;
                            break;
                        case (int)sellavan_rule._Rule.GUI_SMS:
                            if (item.C_add.Value || item.C_delete.Value || item.C_edit.Value)
                                this.btn_gui_sms.Visibility = BarItemVisibility.Always;
                            break;
                        // Rule ids without a case are skipped. Since nothing follows the switch,
                        // continue has the same effect as break here.
                        default:
                            continue;
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so it reaches whoever called Lock_Pages,
                // with its original stack trace.
                throw;
            }
        }

        private void btn_hotroOnline_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The tool is looked for in the program's folder, whatever the working directory. The
            // file name comes from the Teamviews resource.
            string dir = string.Format("{0}\\{1}", Application.StartupPath, Properties.Resources.Teamviews);
            // If the file is missing, the click does nothing and shows no message. Otherwise the
            // shell starts the file with its default handler.
            if (System.IO.File.Exists(dir)) Process.Start(dir);
        }

        /// <summary>
        /// Opens the stock-on-hand report as a single MDI child. While frm_TKE_TON_KHO.isopened is
        /// true, later clicks skip creation and only bring the existing window, held in
        /// frm_TKE_TON_KHO1, to the front.
        /// </summary>
        private void btn_TKE_tonkho_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!NXT.frm_TKE_TON_KHO.isopened)
            {
                frm_TKE_TON_KHO1 = new NXT.frm_TKE_TON_KHO();
                // The flag is set to true right after construction and before Show. This method
                // never clears it, so the window stays "open" as far as this check is concerned
                // until something else resets the flag.
                NXT.frm_TKE_TON_KHO.isopened = true;
                frm_TKE_TON_KHO1.MdiParent = this;
                frm_TKE_TON_KHO1.Show();
            }
            // Runs on both paths, so a fresh window and an existing one both receive focus.
            frm_TKE_TON_KHO1.Focus();
        }

        #region Doi mat khau
        /// <summary>
        /// Callback handed to the account-edit dialog as sua_thong_tin. When the dialog reports
        /// success, an alert is shown and then the application restarts. When it reports false,
        /// nothing happens.
        /// </summary>
        private void DoiMK(bool Oki)
        {
            if (Oki)
            {
                Alert.Okie("Mật khẩu đã được thay đổi.");
                // The restart comes after the alert, so the user sees the confirmation before the
                // process is relaunched.
                NortaRa.RestartApp();
            }
        }

        /// <summary>
        /// Opens the account-edit dialog for the logged-in account, identified by AccLogin.Acc_ID.
        /// It is opened modally, so the main window is blocked until the dialog closes.
        /// </summary>
        private void btn_doiMK_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The constructor argument true and the DoiMK callback are passed together. Whatever
            // the dialog does on success is reported back through sua_thong_tin.
            var f = new frm_taikhoan_sua(true)
            {
                sua_thong_tin = DoiMK,
                acc_id = AccLogin.Acc_ID
            };
            f.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Single-instance MDI opening for the loyalty-points revenue report. It follows the same
        /// flag-then-focus pattern as the stock report, using frm_TKE_KH_DiemTL.isOpened and the
        /// frm_TKE_KH_DiemTL1 field.
        /// </summary>
        private void btn_TKE_doanhthu_DiemTL_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.KHACHHANG.frm_TKE_KH_DiemTL.isOpened)
            {
                frm_TKE_KH_DiemTL1 = new KHACHHANG.frm_TKE_KH_DiemTL();
                iSales.KHACHHANG.frm_TKE_KH_DiemTL.isOpened = true;
                frm_TKE_KH_DiemTL1.MdiParent = this;
                frm_TKE_KH_DiemTL1.Show();
            }
            frm_TKE_KH_DiemTL1.Focus();
        }

        private void btn_linhe_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Single-instance opening of the customer purchase-cycle report. It uses the static
        /// isOpened flag on frm_tke_chuky_khachang and keeps the window in frm_tke_chuky_khachang1.
        /// </summary>
        private void btn_tke_chuky_mua_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_tke_chuky_khachang.isOpened)
            {
                frm_tke_chuky_khachang1 = new BanHang.frm_tke_chuky_khachang();
                iSales.BanHang.frm_tke_chuky_khachang.isOpened = true;
                frm_tke_chuky_khachang1.MdiParent = this;
                frm_tke_chuky_khachang1.Show();
            }
            frm_tke_chuky_khachang1.Focus();
        }

        /// <summary>
        /// Opens the sticky-note list as a single MDI child.
        /// </summary>
        private void btn_ghichu_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.Sticky.frm_stick_list.isopened)
            {
                frm_stick_list1 = new Sticky.frm_stick_list();
                iSales.Sticky.frm_stick_list.isopened = true;
                frm_stick_list1.MdiParent = this;
                frm_stick_list1.Show();
            }
            frm_stick_list1.Focus();
        }

        /// <summary>
        /// Uses the same flag and the same field as btn_ghichu_ItemClick. Whichever of the two
        /// buttons is clicked first creates the window, and the other one only focuses it.
        /// </summary>
        private void btn_thongke_ghichu_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.Sticky.frm_stick_list.isopened)
            {
                frm_stick_list1 = new Sticky.frm_stick_list();
                iSales.Sticky.frm_stick_list.isopened = true;
                frm_stick_list1.MdiParent = this;
                frm_stick_list1.Show();
            }
            frm_stick_list1.Focus();
        }

        /// <summary>
        /// Single-instance opening of the task list. The static flag on frm_task_note is spelled
        /// isOpênd and must be referred to exactly that way.
        /// </summary>
        private void btn_congviec_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.Task_Note.frm_task_note.isOpênd)
            {
                // The task form is built with the argument 0. Any other value would be passed
                // straight to its constructor.
                frm_task_note1 = new Task_Note.frm_task_note(0);
                iSales.Task_Note.frm_task_note.isOpênd = true;
                frm_task_note1.MdiParent = this;
                frm_task_note1.Show();
            }
            frm_task_note1.Focus();
        }

        /// <summary>
        /// Opens the supplier repayment form as a modal dialog. A new instance is made on each
        /// click and is not tracked in a field.
        /// </summary>
        private void btn_tra_no_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form receives 0 and this main window as constructor arguments. ShowDialog blocks
            // this handler until the form closes.
            var frm = new NhapHang.frm_tra_no(0, this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Single-instance MDI opening of the payment-voucher listing. It is tracked by
        /// frm_bang_ke_tra_tien.isOpened and the frm_bang_ke_tra_tien1 field.
        /// </summary>
        private void btn_tke_phieu_chi_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NhapHang.frm_bang_ke_tra_tien.isOpened)
            {
                frm_bang_ke_tra_tien1 = new NhapHang.frm_bang_ke_tra_tien();
                iSales.NhapHang.frm_bang_ke_tra_tien.isOpened = true;
                frm_bang_ke_tra_tien1.MdiParent = this;
                frm_bang_ke_tra_tien1.Show();
            }
            frm_bang_ke_tra_tien1.Focus();
        }

        /// <summary>
        /// Opens the customer debt-collection form as an MDI child without any open flag. Each
        /// click creates another window.
        /// </summary>
        private void btn_thu_no_banHang_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The local variable hides any field with the same name, so frm_main keeps no
            // reference to this window after the handler returns.
            var frm_thuno_khach_hang1 = new iSales.BanHang.frm_thuno_khach_hang(0);
            frm_thuno_khach_hang1.MdiParent = this;
            frm_thuno_khach_hang1.Show();
        }

        /// <summary>
        /// Single-instance opening of the customer receipt listing. Unlike most handlers, the open
        /// flag is set before the form is constructed, so it is already true while the constructor
        /// runs.
        /// </summary>
        private void btn_tke_thu_tien_KH_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_bang_ke_thu_tien.isOpened)
            {
                iSales.BanHang.frm_bang_ke_thu_tien.isOpened = true;
                frm_bang_ke_thu_tien1 = new BanHang.frm_bang_ke_thu_tien();
                frm_bang_ke_thu_tien1.MdiParent = this;
                frm_bang_ke_thu_tien1.Show();
            }
            frm_bang_ke_thu_tien1.Focus();
        }

        /// <summary>
        /// Single-instance opening of the summary customer-debt report. As in the handler above,
        /// the flag is set before the form is built.
        /// </summary>
        private void btn_tke_nongno_kh_th_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_tke_congno_kh.isOpened)
            {
                iSales.BanHang.frm_tke_congno_kh.isOpened = true;
                frm_tke_congno_kh1 = new BanHang.frm_tke_congno_kh();
                frm_tke_congno_kh1.MdiParent = this;
                frm_tke_congno_kh1.Show();
            }
            frm_tke_congno_kh1.Focus();
        }

        /// <summary>
        /// Single-instance opening of the summary supplier-debt report. It is tracked by the
        /// isOpened flag on frm_tke_congno_nhacc and the frm_tke_congno_nhacc1 field.
        /// </summary>
        private void btn_tke_cong_no_nhacc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NhapHang.frm_tke_congno_nhacc.isOpened)
            {
                frm_tke_congno_nhacc1 = new NhapHang.frm_tke_congno_nhacc();
                iSales.NhapHang.frm_tke_congno_nhacc.isOpened = true;
                frm_tke_congno_nhacc1.MdiParent = this;
                frm_tke_congno_nhacc1.Show();
            }
            frm_tke_congno_nhacc1.Focus();
        }

        /// <summary>
        /// Single-instance opening of the detailed customer-debt report. The field shares the
        /// form's class name, so the full namespace is written out on the right-hand side of the
        /// assignment.
        /// </summary>
        private void btn_tke_no_kh_chitiet_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_congno_khachang_chitiet.isOpened)
            {
                frm_congno_khachang_chitiet = new iSales.BanHang.frm_congno_khachang_chitiet();
                iSales.BanHang.frm_congno_khachang_chitiet.isOpened = true;
                frm_congno_khachang_chitiet.MdiParent = this;
                frm_congno_khachang_chitiet.Show();
            }
            frm_congno_khachang_chitiet.Focus();
        }

        /// <summary>
        /// Single-instance opening of the detailed supplier-debt report. It is tracked by
        /// frm_congno_nhacc_chitiet.isOpened and the frm_congno_nhacc_chitiet1 field.
        /// </summary>
        private void btn_no_nhacc_chitiet_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NhapHang.frm_congno_nhacc_chitiet.isOpened)
            {
                frm_congno_nhacc_chitiet1 = new iSales.NhapHang.frm_congno_nhacc_chitiet();
                iSales.NhapHang.frm_congno_nhacc_chitiet.isOpened = true;
                frm_congno_nhacc_chitiet1.MdiParent = this;
                frm_congno_nhacc_chitiet1.Show();
            }
            frm_congno_nhacc_chitiet1.Focus();
        }

        #region la gia tri dau
        /// <summary>
        /// Opens the customer opening-debt window as a single MDI child, using the flag on
        /// KHACHHANG.NoDK.frm_congno_dk_kh.
        /// </summary>
        private void btn_no_dk_khachHang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!KHACHHANG.NoDK.frm_congno_dk_kh.isOpened)
            {
                frm_congno_dk_kh1 = new KHACHHANG.NoDK.frm_congno_dk_kh();
                frm_congno_dk_kh1.MdiParent = this;
                // Here MdiParent is assigned before the flag is set. The form is still not shown
                // until both have been done, so it opens inside this window.
                KHACHHANG.NoDK.frm_congno_dk_kh.isOpened = true;
                frm_congno_dk_kh1.Show();
            }
            frm_congno_dk_kh1.Focus();
        }

        /// <summary>
        /// Same opening-debt pattern for suppliers. The field frm_congno_dk_nhacc has the same name
        /// as its class and holds the single instance that later clicks focus.
        /// </summary>
        private void btn_no_dk_nhacc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!NhaCC.NoDK.frm_congno_dk_nhacc.isOpened)
            {
                frm_congno_dk_nhacc = new NhaCC.NoDK.frm_congno_dk_nhacc();
                frm_congno_dk_nhacc.MdiParent = this;
                NhaCC.NoDK.frm_congno_dk_nhacc.isOpened = true;
                frm_congno_dk_nhacc.Show();
            }
            frm_congno_dk_nhacc.Focus();
        }
        #endregion
    }
}
