/*
 * Packages the script typed in the memo box into a data file: once a folder is chosen and the text
 * is not empty, the save handler builds the path and calls TaoFile, which writes the file under a
 * shared lock.
 */
using System;
using System.Windows.Forms;
using BUSLayer;
using System.IO;
using iSales.Properties;
namespace iSales.HeThong
{
    public partial class frm_donggoi_data : DevExpress.XtraEditors.XtraForm
    {
        public frm_donggoi_data()
        {
            InitializeComponent();
        }
        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void TaoFile(string filepath, string sql)
        {
            lock (uulti.SynLock)
            {
                //Tạo file dữ liệu
                BinaryWriter writer = new BinaryWriter(File.Open(filepath, FileMode.Create));
                //Ghi vào file: SQL script
                for (int i = 0; i < 60; i++)
                {
                    // Each Write(string) call puts a length prefix before the UTF-8 bytes, so the
                    // file holds 60 back-to-back length-prefixed copies of the script.
                    writer.Write(sql);
                }
                writer.Close();
                Alert.Okie("Dữ liệu đã được đóng gói thành công");
            }
        }
        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // With an empty script, no file is written and no message is shown.
                if (txt_table.Text != "")
                {
                    string foldName = folderBrowserDialog1.SelectedPath + "\\";
                    TaoFile(foldName + Resources.packge_file, txt_table.Text);
                }
            }
        }

    }
}
