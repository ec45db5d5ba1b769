/*
 * Sends one SMS text through a serial modem to the customers ticked in the grid. Load fills the
 * port, stop-bit and parity pickers and starts the timer. The timer's first tick loads the saved
 * modem settings and the customers, then enables the buttons from the role. CauHinh copies the
 * modem fields into a tbl_sms, which is used both to store the settings row and to open the port.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.SmsMarketing
{
    public partial class frm_sms : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        public frm_sms()
        {
            InitializeComponent();
        }

        private void frm_sms_Load(object sender, EventArgs e)
        {
            uulti.GridviewFont(gridView1);
            cmb_port.Properties.Items.AddRange(DRASALIA_SMS.GetPort());
            cmb_stopbit.Properties.DataSource = DRASALIA_SMS.GetStopBit();
            cmb_party.Properties.DataSource = DRASALIA_SMS.GetParty();
            // The database load runs on the first tick, after Load has returned.
            timer1.Enabled = true;
        }

        private void frm_sms_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
        }

        private void XemDS()
        {
            // Any exception, from the settings read or the customer read, ends with an empty
            // customer list.
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Only the first settings row is read; with none, the fields keep their
                    // designer defaults.
                    tbl_sms sms = db.tbl_sms.FirstOrDefaultAsync().Result;
                    if (sms != null)
                    {
                        cmb_port.Text = sms.port_com;
                        txt_baudrate.Text = sms.baute_rate.ToString();
                        txt_databit.Text = sms.data_bit.ToString();
                        cmb_stopbit.EditValue = sms.stop_bit;
                        cmb_party.EditValue = sms.party;
                    }
                    grid_ds.DataSource = db.tbl_customers.OrderBy(x => x.cus_name).ToListAsync().Result;
                }
            }
            catch { grid_ds.DataSource = new List<tbl_customers>(); }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first, so the load and the role check run only once.
            timer1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            XemDS();
            this.Cursor = Cursors.Default;
            // The buttons follow the add and edit rights of the role entry whose rule_id is 61.
            tbl_ruledETAIL role = uulti.Role.First(x => x.rule_id.GetValueOrDefault() == 61);
            btn_gui.Enabled = role.C_add.Value;
            btn_luu.Enabled = role.C_edit.Value;
        }

        private tbl_sms CauHinh(tbl_sms sms)
        {
            // Fills the given entity in place and returns it, so a caller can pass a tracked row
            // or a new one; a null stop-bit or parity value converts to 0.
            sms.port_com = cmb_port.Text;
            sms.baute_rate = mFunctions.ToInt32(txt_baudrate.Text);
            sms.data_bit = mFunctions.ToInt32(txt_databit.Text);
            sms.stop_bit = Convert.ToInt32(cmb_stopbit.EditValue);
            sms.party = Convert.ToInt32(cmb_party.EditValue);
            return sms;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (!btn_luu.Enabled) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Updates the first settings row, or adds one when the table is empty, so
                    // repeated saves keep updating that row.
                    CauHinh(db.tbl_sms.FirstOrDefault() ?? db.tbl_sms.Add(new tbl_sms()));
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
        /// The mobile number of each chosen customer, or the phone number when it has none.
        /// </summary>
        private List<string> DanhSachDienThoai()
        {
            // Rows that are not customers drop out; numbers are trimmed before Distinct, so ' 123'
            // and '123' count once.
            return gridView1.GetSelectedRows().Select(i => gridView1.GetRow(i) as tbl_customers).Where(x => x != null)
                .Select(x => string.IsNullOrWhiteSpace(x.cel_phone) ? x.phone : x.cel_phone)
                .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).Distinct().ToList();
        }

        private void btn_gui_Click(object sender, EventArgs e)
        {
            if (!btn_gui.Enabled) return;
            List<string> phones = DanhSachDienThoai();
            if (phones.Count == 0)
            {
                Alert.Stop("Khách hàng được chọn không có số điện thoại!");
                return;
            }
            DRASALIA_SMS sms;
            try
            {
                // The port is built from the fields on screen, not from the stored row, so unsaved
                // edits apply; if the port fails to open, nothing is sent.
                sms = new DRASALIA_SMS(CauHinh(new tbl_sms()));
                sms.ComOpen();
            }
            catch (Exception ex)
            {
                Alert.Stop(string.Format("Không mở được cổng {0}!\n{1}", cmb_port.Text, ex.Message));
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int sent = 0;
            foreach (string phone in phones)
            {
                // Stops at the first failed send; with 5 numbers and the third failing, sent is 2
                // and the report shows 2/5 with the port error.
                if (!sms.Send(phone, txt_noidung.Text)) break;
                sent++;
            }
            sms.ComClose();
            this.Cursor = Cursors.Default;
            if (sent == phones.Count) Alert.Okie(string.Format("Đã gửi tin nhắn đến {0} số điện thoại!", sent));
            else Alert.Stop(string.Format("Đã gửi {0}/{1} tin nhắn.\n{2}", sent, phones.Count, sms.PortError));
        }

        private void frm_sms_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
