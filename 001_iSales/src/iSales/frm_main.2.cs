/*
 * Ribbon click handlers for the main MDI window that open child forms, show modal dialogs, and
 * handle exit, restart, backup and restore. Most handlers share one pattern: a static open flag on
 * the child form class decides whether a new instance is created. If one is created, it is stored
 * in a field of this form, attached as an MDI child, flagged and shown. The stored instance then
 * gets focus either way, so a second click brings the existing window forward instead of opening a
 * copy.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using iSales.HangHoa;
using BUSLayer;
using DevExpress.XtraBars.Ribbon;
using System.Diagnostics;


namespace iSales
{
    public partial class frm_main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Uses frm_Bke_BanHang's isopened flag and the frm_Bke_BanHang1 field, with the
        /// constructor argument false. btn_TKE_BanHang uses the same class with Rpt_Opened, a
        /// separate field and true, so both instances can be open at once.
        /// </summary>
        private void btn_bke_BanHang_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When the flag is already true, the new-instance block is skipped and only the
            // instance held in frm_Bke_BanHang1 is focused.
            if (!iSales.BanHang.frm_Bke_BanHang.isopened)
            {
                frm_Bke_BanHang1 = new BanHang.frm_Bke_BanHang(false);
                // Setting MdiParent before Show makes the form open inside the main window rather
                // than as a separate top-level window.
                frm_Bke_BanHang1.MdiParent = this;
                BanHang.frm_Bke_BanHang.isopened = true;
                frm_Bke_BanHang1.Show();
            }
            frm_Bke_BanHang1.Focus();
        }

        /// <summary>
        /// Same pattern for frm_BKE_BanHang_HH with the isopened flag and argument false.
        /// btn_TKE_BanHang_hanghoa opens the same class through Rpt_Opened with true, in a separate
        /// field.
        /// </summary>
        private void btn_Bke_BanHang_CT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_BKE_BanHang_HH.isopened)
            {
                frm_BKE_BanHang_HH1 = new BanHang.frm_BKE_BanHang_HH(false);
                frm_BKE_BanHang_HH1.MdiParent = this;
                BanHang.frm_BKE_BanHang_HH.isopened = true;
                frm_BKE_BanHang_HH1.Show();
            }
            frm_BKE_BanHang_HH1.Focus();
        }

        /// <summary>
        /// Opens the receipt form modally with 0 and this form as arguments. The using block
        /// disposes it once ShowDialog returns, so no field or open flag is needed.
        /// </summary>
        private void btn_thuno_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (CongNo.frm_thuno thu = new iSales.CongNo.frm_thuno(0, this))
                thu.ShowDialog();
        }

        private void btn_TKE_phieuthu_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.CongNo.frm_bang_ke_thutien.isOpened)
            {
                frm_bang_ke_thutien1 = new CongNo.frm_bang_ke_thutien();
                frm_bang_ke_thutien1.MdiParent = this;
                iSales.CongNo.frm_bang_ke_thutien.isOpened = true;
                frm_bang_ke_thutien1.Show();
            }
            frm_bang_ke_thutien1.Focus();
        }

        /// <summary>
        /// Uses the rpt_Opened flag of frm_Bke_NhapHang with the argument true, storing the
        /// instance in frm_Tke_NhapHang1.
        /// </summary>
        private void btn_tkeNhap_hang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NhapHang.frm_Bke_NhapHang.rpt_Opened)
            {
                frm_Tke_NhapHang1 = new NhapHang.frm_Bke_NhapHang(true);
                frm_Tke_NhapHang1.MdiParent = this;
                iSales.NhapHang.frm_Bke_NhapHang.rpt_Opened = true;
                frm_Tke_NhapHang1.Show();
            }
            frm_Tke_NhapHang1.Focus();
        }

        private void btn_TKE_NhapHang_CT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NhapHang.frm_BKE_NhapHang_HH.Rpt_Opened)
            {
                frm_TKE_NhapHang_HH1 = new NhapHang.frm_BKE_NhapHang_HH(true);
                frm_TKE_NhapHang_HH1.MdiParent = this;
                iSales.NhapHang.frm_BKE_NhapHang_HH.Rpt_Opened = true;
                frm_TKE_NhapHang_HH1.Show();
            }
            frm_TKE_NhapHang_HH1.Focus();
        }

        /// <summary>
        /// Second entry point to frm_Bke_BanHang. It is tracked by Rpt_Opened and the
        /// frm_Tke_BanHang field, independent of the isopened/false instance above.
        /// </summary>
        private void btn_TKE_BanHang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_Bke_BanHang.Rpt_Opened)
            {
                frm_Tke_BanHang = new BanHang.frm_Bke_BanHang(true);
                frm_Tke_BanHang.MdiParent = this;
                iSales.BanHang.frm_Bke_BanHang.Rpt_Opened = true;
                frm_Tke_BanHang.Show();
            }
            frm_Tke_BanHang.Focus();
        }

        private void btn_TKE_BanHang_hanghoa_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_BKE_BanHang_HH.Rpt_Opened)
            {
                frm_TKE_BanHang_HH1 = new BanHang.frm_BKE_BanHang_HH(true);
                frm_TKE_BanHang_HH1.MdiParent = this;
                iSales.BanHang.frm_BKE_BanHang_HH.Rpt_Opened = true;
                frm_TKE_BanHang_HH1.Show();
            }
            frm_TKE_BanHang_HH1.Focus();
        }

        private void btn_TKE_NXT_CT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NXT.frm_Bke_NXT_CT.isopened)
            {
                frm_Bke_NXT_CT1 = new NXT.frm_Bke_NXT_CT();
                frm_Bke_NXT_CT1.MdiParent = this;
                iSales.NXT.frm_Bke_NXT_CT.isopened = true;
                frm_Bke_NXT_CT1.Show();
            }
            frm_Bke_NXT_CT1.Focus();
        }

        private void btn_TKE_CongNo_TH_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.CongNo.frm_Bke_Congno.isopened)
            {
                frm_Bke_Congno1 = new CongNo.frm_Bke_Congno();
                frm_Bke_Congno1.MdiParent = this;
                iSales.CongNo.frm_Bke_Congno.isopened = true;
                frm_Bke_Congno1.Show();
            }
            frm_Bke_Congno1.Focus();
        }

        private void btn_banhang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.BanHang.frm_banhang.isOpened)
            {
                frm_banhang1 = new BanHang.frm_banhang(0);
                frm_banhang1.MdiParent = this;
                iSales.BanHang.frm_banhang.isOpened = true;
                frm_banhang1.Show();
            }
            frm_banhang1.Focus();
        }

        private void btn_TonSoLuong_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.HangHoa.SLDK.frm_SoLuongDK.isOpened)
            {
                frm_SoLuongDK1 = new HangHoa.SLDK.frm_SoLuongDK();
                frm_SoLuongDK1.MdiParent = this;
                iSales.HangHoa.SLDK.frm_SoLuongDK.isOpened = true;
                frm_SoLuongDK1.Show();
            }
            frm_SoLuongDK1.Focus();
        }

        private void btn_GroupAcc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.NGUOIDUNG.frm_nhom_taikhoan.isOpen)
            {
                frm_nhom_taikhoan1 = new NGUOIDUNG.frm_nhom_taikhoan();
                frm_nhom_taikhoan1.MdiParent = this;
                iSales.NGUOIDUNG.frm_nhom_taikhoan.isOpen = true;
                frm_nhom_taikhoan1.Show();
            }
            frm_nhom_taikhoan1.Focus();
        }

        /// <summary>
        /// Closing through base.Close raises frm_main_FormClosing, so the exit confirmation still
        /// applies.
        /// </summary>
        private void btn_thoat_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Starts a fresh copy of the running executable, then ends this process with exit code 0.
        /// If Process.Start throws, Exit is not reached, and the current instance stays open and
        /// shows the error text.
        /// </summary>
        private void btn_dangXuat_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Đường dẫn tới file exe hiện tại
                string exePath = Application.ExecutablePath;

                // Khởi động lại ứng dụng
                System.Diagnostics.Process.Start(exePath);

                // Đóng ứng dụng hiện tại
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không thể khởi động lại ứng dụng: " + ex.Message);
            }
        }

        /// <summary>
        /// The prompt runs only for CloseReason.UserClosing. Other close reasons, such as the
        /// Application.Exit call in this handler, pass straight through, so that call does not
        /// prompt a second time.
        /// </summary>
        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // On Yes, the active skin name is saved to settings first, so it is stored whether
                // or not the backup dialog runs. On No, e.Cancel keeps the window open.
                if (Alert.YesNo("Bạn có muốn thoát không?"))
                {
                    Properties.Settings.Default.skin = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName;
                    Properties.Settings.Default.Save();
                    // Check sao lưu
                    if (Properties.Settings.Default.auto_bak)
                    {
                        // When auto_bak is set, the backup form runs modally with true. Closing is
                        // not canceled, so the shutdown continues after the dialog returns.
                        iSales.HeThong.frm_autoBackup f = new HeThong.frm_autoBackup(true);
                        f.ShowDialog();
                    }
                    else Application.Exit();
                }
                else e.Cancel = true;
            }
        }

        /// <summary>
        /// Forwards the click with the same sender and arguments to the license button handler.
        /// </summary>
        private void btn_appVersion_ItemClick(object sender, ItemClickEventArgs e)
        {
            btn_giayPhep_ItemClick(sender, e);
        }

        /// <summary>
        /// Forwards to the database configuration handler.
        /// </summary>
        private void btn_server_ItemClick(object sender, ItemClickEventArgs e)
        {
            btn_cauHinhCSDL_ItemClick(sender, e);
        }

        private void btn_kiemke_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.KiemKe.frm_kiemke.isOpened)
            {
                frm_kiemke1 = new KiemKe.frm_kiemke(0);
                frm_kiemke1.MdiParent = this;
                iSales.KiemKe.frm_kiemke.isOpened = true;
                frm_kiemke1.Show();
            }
            frm_kiemke1.Focus();
        }

        /// <summary>
        /// Tracked by frm_TKE_KiemKe_HH.isopened and constructed with false.
        /// </summary>
        private void btn_TKE_kiemke_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.KiemKe.frm_TKE_KiemKe_HH.isopened)
            {
                frm_TKE_KiemKe_HH1 = new KiemKe.frm_TKE_KiemKe_HH(false);
                frm_TKE_KiemKe_HH1.MdiParent = this;
                iSales.KiemKe.frm_TKE_KiemKe_HH.isopened = true;
                frm_TKE_KiemKe_HH1.Show();
            }
            frm_TKE_KiemKe_HH1.Focus();
        }

        private void btn_phucHoi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing when the restore button is disabled.
            if (btn_phucHoi.Enabled)
            {
                // The user must confirm before a file is chosen. Answering No, or cancelling the
                // file dialog, leaves the data untouched.
                if (Alert.YesNo("Bạn có đồng ý phục hồi dữ liệu không?\nChú ý: Tất cả dữ liệu hiện tại sẽ bị xóa."))
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.FileName = "";
                    dialog.Filter = "File Sao Lưu|*.bak";
                    if (dialog.ShowDialog()== DialogResult.OK)
                    {
                        Alert.Wait("Bắt đầu phục hồi dữ liệu...");
                        // Connects to the "master" database rather than the target database,
                        // because SQL Server cannot restore a database over a connection that is
                        // using it. The credentials come from the MySQL settings.
                        DRASALIASqlHelper sql = new DRASALIASqlHelper(MySQL.Server, MySQL.UserID, MySQL.Password, "master");
                        // Restores MySQL.Database from the chosen .bak file. On failure, the
                        // helper's SqlExeption text is appended to the error message.
                        bool isSucc = sql.Restore(MySQL.Database, dialog.FileName);
                        if (isSucc) Alert.Okie("Đã phục hồi thành công!");
                        else Alert.Stop("Lỗi phục hồi dữ liệu!\n" + sql.SqlExeption);
                        // The wait indicator is removed and the application restarts whether the
                        // restore succeeded or failed.
                        Alert.SropWait();
                        NortaRa.RestartApp();
                    }                 
                }
            }
        }

        private void btn_saoLuu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the backup form modally with false, whereas the exit path passes true. It does
            // nothing while the button is disabled.
            if (btn_saoLuu.Enabled)
            {              
                iSales.HeThong.frm_autoBackup f = new HeThong.frm_autoBackup(false);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Import form, opened with the same single-instance flag, field, MDI parent and focus
        /// pattern as the other child forms.
        /// </summary>
        private void btn_nhapkhauDM_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!iSales.HeThong.frm_import.isOpened)
            {
                frm_import1 = new HeThong.frm_import();
                frm_import1.MdiParent = this;
                HeThong.frm_import.isOpened = true;
                frm_import1.Show();
            }
            frm_import1.Focus();
        }
    }
}
