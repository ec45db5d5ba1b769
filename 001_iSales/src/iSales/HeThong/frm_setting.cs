/*
 * Fills the controls from the account's ConfigApp values and this machine's Settings.Default when
 * the form loads, and writes them back when Lưu is clicked. The store lookup is filled from
 * tbl_store through a context that is disposed right after the query. Saving writes each account
 * setting under the logged-in account ID, then saves Settings.Default, and closes the form only
 * when every account write reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;

namespace iSales.HeThong
{
    /// <summary>
    /// The application settings: per account in tbl_appSeting (ConfigApp: paper size of each slip, sale on
    /// credit, default store, bank account) and on this machine (Properties.Settings: printer, image folder,
    /// backup on exit).
    /// </summary>
    public partial class frm_setting : DevExpress.XtraEditors.XtraForm
    {
        public frm_setting()
        {
            InitializeComponent();
        }

        private void frm_setting_Load(object sender, EventArgs e)
        {
            // A slip counts as A4 only when its stored value is exactly "a4" (case-sensitive); any
            // other value, null included, leaves the box unchecked and is written as "k80" on
            // save.
            chk_page_inward.Checked = ConfigApp.Page_inward == "a4";
            chk_page_exward.Checked = ConfigApp.Page_exward == "a4";
            chk_page_restock.Checked = ConfigApp.Page_restock == "a4";
            chk_page_sell.Checked = ConfigApp.Page_sell == "a4";
            chk_banno.Checked = ConfigApp.def_sell_menthod;
            txt_taikhoan.Text = ConfigApp.account_bank;
            try
            {
                // If reading tbl_store throws, the lookup gets an empty list so the form still
                // opens; the stored store ID then matches no row.
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                    lk_cuahang.Properties.DataSource = db.tbl_store.ToList();
            }
            catch
            {
                lk_cuahang.Properties.DataSource = new List<tbl_store>();
            }
            lk_cuahang.EditValue = ConfigApp.mySettingItem("def_store_sell");
            txt_mayin.Text = Settings.Default.printer_name;
            txt_thumuc_anh.Text = Settings.Default.Pro_Image;
            chk_autobak.Checked = Settings.Default.auto_bak;
        }

        private void txt_thumuc_anh_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cancelling the dialog keeps the current folder text.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) txt_thumuc_anh.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            string acc = AccLogin.Acc_ID.ToString();
            // Single & rather than && runs every Insert_Setting, so one failed write does not skip
            // the rest; ok is true only if all seven succeed.
            bool ok = ConfigApp.Insert_Setting("page_inward", "Khổ giấy phiếu nhập hàng", chk_page_inward.Checked ? "a4" : "k80", acc)
                & ConfigApp.Insert_Setting("page_exward", "Khổ giấy phiếu xuất cửa hàng", chk_page_exward.Checked ? "a4" : "k80", acc)
                & ConfigApp.Insert_Setting("page_restock", "Khổ giấy phiếu xuất trả hàng", chk_page_restock.Checked ? "a4" : "k80", acc)
                & ConfigApp.Insert_Setting("page_sell", "Khổ giấy hóa đơn bán hàng", chk_page_sell.Checked ? "a4" : "k80", acc)
                & ConfigApp.Insert_Setting("def_sell_paymethod", "Bán hàng mặc định ghi nợ", chk_banno.Checked.ToString(), acc)
                // def_store_sell is always written, 0 when no store is chosen.
                & ConfigApp.Insert_Setting("def_store_sell", "Cửa hàng bán mặc định", Convert.ToString(lk_cuahang.EditValue ?? 0), acc)
                & ConfigApp.Insert_Setting("acc_bank", "Tài khoản ngân hàng", txt_taikhoan.Text, acc);
            // Machine settings are saved even when an account write failed; the form then stays
            // open with the error.
            Settings.Default.printer_name = txt_mayin.Text;
            Settings.Default.Pro_Image = txt_thumuc_anh.Text;
            Settings.Default.auto_bak = chk_autobak.Checked;
            Settings.Default.Save();
            if (ok)
            {
                Alert.Okie("Lưu thành công!");
                Close();
            }
            else Alert.Stop("Lỗi lưu dữ liệu!");
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
