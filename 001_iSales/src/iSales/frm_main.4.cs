/*
 * Handles ribbon button clicks on the main MDI form, mostly by opening child windows inside it.
 * Most handlers keep one window per kind: a static open flag on the child class is set after
 * construction, and while it is true a click only focuses the instance stored in this form's
 * field. A few handlers show modal dialogs instead. Two handlers do maintenance: one bulk-updates
 * customer and provider tables and then runs an external sync program, the other archives saved
 * layout files and deletes them.
 */
using BUSLayer;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using iSales.BaoCaoBH.CNO_SachBan;
using iSales.BaoCaoBH.DoanhThu;
using iSales.BaoCaoBH.SLDaBan;
using iSales.BaoCaoALNOVAN;
using iSales.DoiTuongSach;
using iSales.EmailMaketing;
using iSales.HeThong;
using iSales.KhachTraHang;
using iSales.KV_KH;
using iSales.NguonSach;
using iSales.SmsMarketing;
using Ionic.Utils.Zip;
using System;
using System.Data.Entity;

using System.IO;
using System.Windows.Forms;

namespace iSales
{
    public partial class frm_main : RibbonForm
    {
        private void btn_gui_email_ItemClick(object sender, ItemClickEventArgs e)
        {
            // While the flag is true, no new form is built and the stored frm_email1 is only
            // focused.
            if (!frm_email.isOpened)
            {
                frm_email1 = new frm_email() { MdiParent = this };
                // The flag is set before Show, so a second click cannot create a duplicate window.
                frm_email.isOpened = true;
                frm_email1.Show();
            }
            frm_email1.Focus();
        }

        private void btn_gui_sms_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_sms.isOpened)
            {
                frm_sms1 = new frm_sms() { MdiParent = this };
                frm_sms.isOpened = true;
                frm_sms1.Show();
            }
            frm_sms1.Focus();
        }

        private void btn_nguon_cc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_nguoncc.isOpened)
            {
                frm_nguoncc1 = new frm_nguoncc() { MdiParent = this };
                frm_nguoncc.isOpened = true;
                frm_nguoncc1.Show();
            }
            frm_nguoncc1.Focus();
        }

        private void btn_objectBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_doi_tuong.isOpened)
            {
                frm_doi_tuong1 = new frm_doi_tuong() { MdiParent = this };
                frm_doi_tuong.isOpened = true;
                frm_doi_tuong1.Show();
            }
            frm_doi_tuong1.Focus();
        }

        private void btn_cusLocation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_khuvuc_kh.isOpened)
            {
                frm_khuvuc_kh1 = new frm_khuvuc_kh() { MdiParent = this };
                frm_khuvuc_kh.isOpened = true;
                frm_khuvuc_kh1.Show();
            }
            frm_khuvuc_kh1.Focus();
        }


        private void btn_xuatVP_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void btn_SL_sach_ban_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_SL_Sach_Da_Ban.isopened)
            {
                // The same pattern as above, but this report class uses a lowercase isopened flag
                // and is built with a false argument.
                frm_SL_Sach_Da_Ban1 = new frm_SL_Sach_Da_Ban(false) { MdiParent = this };
                frm_SL_Sach_Da_Ban.isopened = true;
                frm_SL_Sach_Da_Ban1.Show();
            }
            frm_SL_Sach_Da_Ban1.Focus();
        }

        private void btn_bc_doanh_thu_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_doanh_thu_Sach_Da_Ban.isopened)
            {
                frm_doanh_thu_Sach_Da_Ban1 = new frm_doanh_thu_Sach_Da_Ban(false) { MdiParent = this };
                frm_doanh_thu_Sach_Da_Ban.isopened = true;
                frm_doanh_thu_Sach_Da_Ban1.Show();
            }
            frm_doanh_thu_Sach_Da_Ban1.Focus();
        }

        private void btn_cong_no_sl_sach_daBan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_SL_Sach_No_Da_Ban.isopened)
            {
                frm_SL_Sach_No_Da_Ban1 = new frm_SL_Sach_No_Da_Ban(false) { MdiParent = this };
                frm_SL_Sach_No_Da_Ban.isopened = true;
                frm_SL_Sach_No_Da_Ban1.Show();
            }
            frm_SL_Sach_No_Da_Ban1.Focus();
        }

        private void btn_SL_sach_ban_CT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_SL_Sach_Da_Ban_CT.isopened)
            {
                frm_SL_Sach_Da_Ban_CT1 = new frm_SL_Sach_Da_Ban_CT() { MdiParent = this };
                frm_SL_Sach_Da_Ban_CT.isopened = true;
                frm_SL_Sach_Da_Ban_CT1.Show();
            }
            frm_SL_Sach_Da_Ban_CT1.Focus();
        }

        private void btn_changeInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The modal dialog blocks the ribbon until it closes, and no reference is kept, so
            // each click builds a fresh dialog.
            new frm_chàge_info().ShowDialog();
        }

        /// <summary>
        /// StartSSH returns whether the tunnel came up. If MessageManager.LastMessage is null, the
        /// ?. yields null and only the fixed error text is shown.
        /// </summary>
        private void btn_sshtunnel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Starts (or restarts) the tunnel from the saved SSH settings (ssh_config.dat).
            if (frm_welcome.SshTunnel.StartSSH()) Alert.Okie("SSH tunnel đã được thiết lập.");
            else Alert.Stop("Không thể mở tunnel SSH!\n" + MessageManager.LastMessage?.Detail);
        }

        private void btn_baocaoTH_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This report window has no static flag. It is reused while the stored instance exists
            // and is not disposed, and rebuilt after it has been closed.
            if (frm_bc_main == null || frm_bc_main.IsDisposed)
            {
                frm_bc_main = new frm_bc_main() { MdiParent = this };
                frm_bc_main.Show();
            }
            else
            {
                // A minimized window is restored first, because BringToFront alone would leave it
                // minimized.
                if (frm_bc_main.WindowState == FormWindowState.Minimized)
                    frm_bc_main.WindowState = FormWindowState.Normal;
                frm_bc_main.BringToFront();
                frm_bc_main.Focus();
            }
        }

        private void btn_khachtra_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_khachTrahang.isOpened)
            {
                // Built with the argument 0; otherwise the same single-instance pattern as the
                // other windows.
                frm_khachTrahang1 = new frm_khachTrahang(0) { MdiParent = this };
                frm_khachTrahang.isOpened = true;
                frm_khachTrahang1.Show();
            }
            frm_khachTrahang1.Focus();
        }

        private void bke_khachtrahang_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!frm_Bke_KhachTraHang.isopened)
            {
                frm_Bke_KhachTraHan1 = new frm_Bke_KhachTraHang(false) { MdiParent = this };
                frm_Bke_KhachTraHang.isopened = true;
                frm_Bke_KhachTraHan1.Show();
            }
            frm_Bke_KhachTraHan1.Focus();
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frm_dongbo_chungtu().ShowDialog();
        }

        private void btn_syncCusProv_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is written unless the user confirms. The prompt tells them not to close the
            // form until the sync finishes.
            if (Alert.YesNo("Bạn có muốn đồng bộ khách hàng và nhà cung cấp không?\nChú ý: Bạn cần chờ cho đến khi thành công mới được đóng form."))
            {
                // Each ExecuteSqlCommand below runs at once as its own statement, and none has a
                // WHERE clause, so every row of each table is updated.
                iSales_Entities isalesCtx = uulti.iSalesUpdateContext();
                // Entity Framework turns the {0} placeholder into a SQL parameter, so the random
                // number's text is passed as a value rather than spliced into the SQL.
                isalesCtx.Database.ExecuteSqlCommand("Update tbl_CusLocation set localCode= {0}", Rand.NextIn32().ToString());
                // The date is written as two-digit day, two-digit month and four-digit year,
                // joined by dashes.
                isalesCtx.Database.ExecuteSqlCommand("Update tbl_customers set post_name= {0}", "Cập nhật ngày " + String.Format("{0:dd-MM-yyyy}", DateTime.Now));
                // Assigning a column to itself leaves the data unchanged but still writes every
                // row of the group tables.
                isalesCtx.Database.ExecuteSqlCommand("Update tbl_group_customer set grp_cus_code=grp_cus_code");
                isalesCtx.Database.ExecuteSqlCommand("Update tbl_group_provider set grp_prov_code=grp_prov_code");
                isalesCtx.Database.ExecuteSqlCommand("Update tbl_provider set prov_note= {0}", "Cập nhật ngày " + String.Format("{0:dd-MM-yyyy}", DateTime.Now));

                // The sync program path is built as startup folder, then the sync subfolder from
                // resources, then the program name from resources.
                String sync_cus_prov_path = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, Properties.Resources.folderSync), Properties.Resources.appSyncName);
                // The string returned by RunProcess is shown to the user as it is, whether it
                // reports success or not.
                String cmdlineResult = uulti.RunProcess(sync_cus_prov_path, Properties.Resources.paramsync_object_sync, false);
                Alert.Okie(cmdlineResult);
            }
        }

        private void btn_xoaLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The reset runs only after the user agrees to reload the default layout.
            if(Alert.YesNo("Hệ thống sẽ nạp lại cấu hình giao diện mặc định, bạn có đồng ý không?"))
            {
                // Saved layouts are the *.frm files in the Layout folder under the application's
                // startup path.
                string folderPath = $@"{Application.StartupPath}\Layout";
                // The archive name is timestamped to the second. A second reset within the same
                // second would produce the same name, which the check below handles by deleting
                // the older archive.
                string zipFilePath = Path.Combine(folderPath, $@"layoutXML_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.zip");
                try
                {
                    if (System.IO.File.Exists(zipFilePath))
                        File.Delete(zipFilePath);
                    // If the Layout folder does not exist, Directory.GetFiles throws, and the
                    // catch below reports the error.
                    var filesToZip = Directory.GetFiles(folderPath, "*.frm");
                    using (ZipFile zip = new ZipFile(zipFilePath))
                    {
                        foreach (var file in filesToZip)
                        {
                            // The empty directory argument puts each file at the root of the
                            // archive rather than under its full path.
                            zip.AddFile(file, "");
                        }
                        zip.Save(zipFilePath);
                    }

                    // The folder is listed again only after the zip is saved, so layouts are
                    // deleted only once the backup exists. A failed save jumps to the catch and
                    // leaves every layout file in place. The .zip archive does not match *.frm, so
                    // it survives.
                    var filesToDelete = Directory.GetFiles(folderPath, "*.frm");
                    foreach (var file in filesToDelete)
                    {
                        File.Delete(file);
                    }
                    // If one delete throws partway through, the files already removed stay removed
                    // and the catch shows the error.
                    Alert.Okie("Đã về mặc định, thành công");
                }
                catch (Exception ex)
                {
                    Alert.Stop("Lỗi: " + ex.Message);
                }
            }  
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and always before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
