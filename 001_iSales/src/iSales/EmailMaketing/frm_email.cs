/*
 * Lets the user edit the SMTP settings kept in tbl_smtp and send one subject and body to the
 * customers selected in the grid. Load only starts timer1. Its first tick turns the timer off,
 * reads the settings and the customer list, then enables the send and save buttons from role rule
 * 60. Saving writes the text boxes back to the first tbl_smtp row. Sending passes the boxes'
 * current values, not the saved row, to DRASALIAEmail.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.EmailMaketing
{
    public partial class frm_email : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        public frm_email()
        {
            InitializeComponent();
        }

        private void frm_email_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            // The loading happens in timer1_Tick, which disables the timer first so it runs only
            // once.
            timer1.Enabled = true;
        }

        private void frm_email_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }

        private void XemDS()
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Only the first tbl_smtp row is read. With no row, the text boxes keep their
                    // designer values. .Result blocks the UI thread until the query ends.
                    tbl_smtp smtp = db.tbl_smtp.FirstOrDefaultAsync().Result;
                    if (smtp != null)
                    {
                        txt_smtp.Text = smtp.smtp;
                        txt_email.Text = smtp.email;
                        txt_pwd.Text = smtp.pwd;
                        txt_port.Text = smtp.port.ToString();
                        txt_sleep.Text = smtp.sleep.ToString();
                        chk_ssl.Checked = smtp.ssl;
                    }
                    // Customers are ordered by name. An exception anywhere in this block,
                    // including the settings read, leaves the grid with an empty list.
                    grid_ds.DataSource = db.tbl_customers.OrderBy(x => x.cus_name).ToListAsync().Result;
                }
            }
            catch { grid_ds.DataSource = new List<tbl_customers>(); }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // First throws if uulti.Role has no rule 60, and .Value throws if a flag is null.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 60);
            btn_gui.Enabled = role.C_add.Value;
            btn_luu.Enabled = role.C_edit.Value;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // Returns without saving when the role check left the button disabled.
            if (!btn_luu.Enabled) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Updates the first row, or adds one when the table is empty, so the form only
                    // ever writes a single settings row.
                    tbl_smtp smtp = db.tbl_smtp.FirstOrDefault() ?? db.tbl_smtp.Add(new tbl_smtp());
                    smtp.smtp = txt_smtp.Text;
                    smtp.email = txt_email.Text;
                    smtp.pwd = txt_pwd.Text;
                    smtp.port = mFunctions.ToInt32(txt_port.Text);
                    smtp.sleep = mFunctions.ToInt32(txt_sleep.Text);
                    smtp.ssl = chk_ssl.Checked;
                    db.SaveChanges();
                    Alert.Okie("Lưu thành công!");
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message);
            }
        }

        /// <summary>
        /// The valid addresses of the chosen customers, each once.
        /// </summary>
        private List<string> DanhSachEmail()
        {
            return gridView1.GetSelectedRows().Select(i => Convert.ToString(gridView1.GetRowCellValue(i, "email")).Trim())
                .Where(uulti.IsEmail).Distinct().ToList();
        }

        private void btn_gui_Click(object sender, EventArgs e)
        {
            if (!btn_gui.Enabled) return;
            List<string> emails = DanhSachEmail();
            // Nothing is sent when no selected row has a valid address.
            if (emails.Count == 0)
            {
                Alert.Stop("Khách hàng được chọn không có email hợp lệ!");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            new DRASALIAEmail(txt_smtp.Text, txt_email.Text, txt_pwd.Text, mFunctions.ToInt32(txt_port.Text), chk_ssl.Checked);
            bool sent = DRASALIAEmail.Send(txt_tieude.Text, txt_noidung.Text, emails, mFunctions.ToInt32(txt_sleep.Text));
            this.Cursor = Cursors.Default;
            // The count shown is distinct valid addresses, not selected rows.
            if (sent) Alert.Okie(string.Format("Đã gửi email đến {0} địa chỉ!", emails.Count));
            else Alert.Stop("Gửi email không thành công!");
        }

        private void frm_email_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
