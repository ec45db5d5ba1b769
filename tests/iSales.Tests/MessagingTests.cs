/*
 * Drives the email, SMS, import, packaging, note and work-log screens through their private
 * handlers by reflection, with no database or mail server behind them. Click runs a handler while
 * a 100 ms WinForms timer reads and closes every modal box and collects its text. Open shows a
 * screen, stops its timer1, binds the given customers to its grid and selects every row. The email
 * test pairs the screen with SmtpServer, a loopback listener that records the whole SMTP dialogue.
 * Tests that change the static uulti.Role or AccLogin.emp_id save them first and put them back in
 * finally, so later tests see the old values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using MappingContext;
using Xunit;

namespace iSales.Tests
{
    public class MessagingTests
    {
        /// <summary>
        /// Reads a private instance field by its name. If no such field exists, GetField returns
        /// null and the call throws, so a renamed field fails the test at once instead of passing
        /// silently.
        /// </summary>
        static T Get<T>(object form, string field) { return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }

        /// <summary>Clicks the button through its handler and answers the message boxes it shows; returns their texts.</summary>
        static List<string> Click(Form form, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, as if the event had fired.
            // Anything it throws reaches the test wrapped in a TargetInvocationException.
            return Click(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// A WinForms Timer ticks on the UI thread's message loop. A modal box runs its own loop,
        /// so the tick still fires while act is blocked inside ShowDialog and can answer the box.
        /// </summary>
        static List<string> Click(Action act)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The modal forms are copied with ToList first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // msgbox_text is read from the message-box form when that field exists.
                        // Any other modal form is recorded by its window title instead.
                        shown.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text));
                        box.Close();
                    }
                };
                timer.Start();
                // act runs synchronously. The timer is disposed as soon as act returns, so a box
                // shown afterwards is neither answered nor recorded.
                act();
            }
            return shown;
        }

        /// <summary>
        /// timer1 is switched off right after Show, so its own tick handler does not run during the
        /// test. The grid is then bound to the given customers and every row is selected, which is
        /// the selection the send handler works on.
        /// </summary>
        static T Open<T>(params tbl_customers[] customers) where T : XtraForm, new()
        {
            var form = new T();
            form.Show();
            Get<Timer>(form, "timer1").Enabled = false;
            Get<DevExpress.XtraGrid.GridControl>(form, "grid_ds").DataSource = customers.ToList();
            Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1").SelectAll();
            Get<SimpleButton>(form, "btn_gui").Enabled = true;
            return form;
        }

        /// <summary>A one-connection SMTP server on 127.0.0.1 that returns every line the client sent.</summary>
        static Task<string> SmtpServer(TcpListener listener)
        {
            // Runs on a pool thread because AcceptTcpClient blocks until the form connects. It
            // accepts one client only, so a second send within the same test would find no one
            // listening.
            return Task.Run(() =>
            {
                var said = new StringBuilder();
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    // SMTP requires CRLF line ends. AutoFlush makes each reply reach the client
                    // before the server blocks on its next read.
                    var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                    // The client waits for the 220 greeting before it sends anything, so it must
                    // be written before the read loop starts.
                    writer.WriteLine("220 localhost");
                    bool data = false;
                    // Every line is recorded. Inside DATA, lines are only collected until a lone
                    // "." ends the message, which is answered with 250. DATA itself gets 354, QUIT
                    // gets 221 and ends the session, and every other command (EHLO, MAIL FROM,
                    // RCPT TO) gets 250. The recorded text therefore holds both the envelope and
                    // the message's headers and body.
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        said.AppendLine(line);
                        if (data) { if (line == ".") { data = false; writer.WriteLine("250 OK"); } }
                        else if (line.StartsWith("DATA")) { data = true; writer.WriteLine("354 Go on"); }
                        else if (line.StartsWith("QUIT")) { writer.WriteLine("221 Bye"); break; }
                        else writer.WriteLine("250 OK");
                    }
                }
                // The task completes only after QUIT or after the client closes the connection, so
                // a finished task means the session ended.
                return said.ToString();
            });
        }

        [Fact]
        public async Task An_email_entered_on_frm_email_reaches_the_listener_for_the_valid_addresses_only()
        {
            // Port 0 lets the system pick a free port. The actual port is read back from
            // LocalEndpoint and typed into txt_port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<string> received = SmtpServer(listener);
                // The first customer has no email and the second has one without an @. Neither
                // address is usable, so the first send must be refused.
                using (var form = Open<EmailMaketing.frm_email>(new tbl_customers { cus_name = "Không email" }, new tbl_customers { cus_name = "Sai", email = "khong-hop-le" }))
                {
                    Get<TextEdit>(form, "txt_smtp").Text = "127.0.0.1";
                    Get<TextEdit>(form, "txt_port").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                    Get<TextEdit>(form, "txt_email").Text = "cuahang@example.com";
                    Get<TextEdit>(form, "txt_tieude").Text = "Khuyen mai";
                    Get<MemoEdit>(form, "txt_noidung").Text = "<b>Giam 10%</b>";

                    Assert.Equal(new[] { "Khách hàng được chọn không có email hợp lệ!" }, Click(form, "btn_gui_Click"));
                    // The server task is still running, so no SMTP session was carried through to
                    // QUIT by the refused send.
                    Assert.False(received.IsCompleted);

                    // The grid is rebound to one invalid address and one valid address padded with
                    // spaces. Exactly one mail must go out, and the asserts below expect the
                    // trimmed address as its recipient.
                    Get<DevExpress.XtraGrid.GridControl>(form, "grid_ds").DataSource = new List<tbl_customers> { new tbl_customers { email = "khong-hop-le" }, new tbl_customers { email = " an@example.com " } };
                    Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1").SelectAll();
                    Assert.Equal(new[] { "Đã gửi email đến 1 địa chỉ!" }, Click(form, "btn_gui_Click"));
                }
                // Racing against a 10-second delay bounds the wait. If the server never sees QUIT,
                // Assert.Same fails instead of the test hanging.
                Assert.Same(received, await Task.WhenAny(received, Task.Delay(10000)));
                string mail = await received;
                Assert.Contains("MAIL FROM:<cuahang@example.com>", mail);
                // Exactly one RCPT TO line, so the invalid address never became a recipient.
                Assert.Single(mail.Split('\n'), l => l.StartsWith("RCPT TO:"));
                Assert.Contains("RCPT TO:<an@example.com>", mail);
                Assert.Contains("Subject: Khuyen mai", mail);
                Assert.Contains("Content-Type: text/html", mail);
                // The HTML body is checked as the Base64 of its UTF-8 bytes, which is how the
                // message carries it on the wire.
                Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("<b>Giam 10%</b>")), mail);
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void frm_sms_refuses_customers_without_a_phone_and_reports_a_port_it_cannot_open()
        {
            // A phone made only of spaces counts as no phone, so the customer is refused.
            using (var form = Open<SmsMarketing.frm_sms>(new tbl_customers { cus_name = "Không số", phone = " " }))
            {
                Assert.Equal(new[] { "Khách hàng được chọn không có số điện thoại!" }, Click(form, "btn_gui_Click"));

                // This customer has only cel_phone set, so it passes the phone check and the
                // handler goes on to open the port.
                Get<DevExpress.XtraGrid.GridControl>(form, "grid_ds").DataSource = new List<tbl_customers> { new tbl_customers { cel_phone = "0909000111" } };
                Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1").SelectAll();
                Get<ComboBoxEdit>(form, "cmb_port").Text = "/dev/khong_co_cong";
                // The port name cannot exist, so opening it fails. StartsWith is used because the
                // message may add details after the port name.
                Assert.StartsWith("Không mở được cổng /dev/khong_co_cong!", Click(form, "btn_gui_Click").Single());
            }
        }

        [Fact]
        public void Import_refuses_the_workbook_rows_whose_code_column_was_not_mapped()
        {
            // The workbook is read from the Data folder next to the test binaries.
            var excel = new ExcelContext(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "hanghoa.xlsx"));
            excel.OpenSheet(0);
            var map = excel.DefaultColumns(DefaultTable.GetTable(DefColumns.Stocks));
            // Only row 1 of the default map is marked Selected. The other columns, including, by
            // the asserts below, the warehouse-code column, stay unmapped.
            map.Rows[1]["Selected"] = "1";
            DataTable rows = excel.GetTable(map);
            rows.Columns.Add("RowNum", typeof(int));
            rows.Columns.Add("DevNum", typeof(int));
            // DevNum numbers the rows from 1, and those are the numbers NumberError reports.
            for (int i = 0; i < rows.Rows.Count; i++) rows.Rows[i]["DevNum"] = i + 1;

            var import = new ImportContext();
            int errors = 0;
            iSales_Entities db = uulti.iSalesUpdate();
            // SaveData still returns true although every row is rejected. The rejections are
            // counted in errors, and their row numbers and texts go to NumberError and SomeError.
            Assert.True(import.SaveData(ref db, DefColumns.Stocks, ref errors, rows));
            Assert.Equal(3, errors);
            Assert.Equal(new[] { 1, 2, 3 }, import.NumberError);
            // SomeError[1] is the second error, the one for row 2.
            Assert.Equal("Dòng 2, mã kho rỗng!", import.SomeError[1]);
        }

        [Theory]
        [InlineData(DialogResult.No, true)]
        [InlineData(DialogResult.Yes, false)]
        public void The_import_wizard_Cancel_closes_it_only_when_the_user_answers_Yes(DialogResult answer, bool staysOpen)
        {
            using (var form = new HeThong.frm_import())
            {
                form.Show();
                var wizard = Get<DevExpress.XtraWizard.WizardControl>(form, "wizardControl1");
                Func<Control, IEnumerable<Control>> all = null;
                // The lambda is declared as null first so that it can call itself. It flattens the
                // whole control tree depth-first, reaching the wizard's nested Cancel button.
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                // The Cancel button is found by matching its text to the wizard's CancelText.
                // Single fails if there is no such button or more than one.
                Button cancel = all(wizard).OfType<Button>().Single(b => b.Text == wizard.CancelText);
                var asked = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            asked.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                            // Setting DialogResult on a modal form ends its dialog with that
                            // answer. Close would end it as Cancel instead.
                            box.DialogResult = answer;
                        }
                    };
                    timer.Start();
                    cancel.PerformClick();
                }
                // DoEvents processes pending messages, so a close requested after the answer takes
                // effect before visibility is checked.
                Application.DoEvents();

                Assert.Equal(new[] { "Tiền trình nhập khẩu sẽ kết thúc?" }, asked);
                // Answering No must leave the wizard shown and not disposed. Answering Yes must
                // close it.
                Assert.Equal(staysOpen, form.Visible && !form.IsDisposed);
            }
        }

        [Fact]
        public void The_script_package_holds_the_script_the_database_setup_reads_first()
        {
            const string script = "CREATE TABLE tbl_unit (unit_id int)\nGO\nCREATE TABLE tbl_size (size_id int)";
            // A fresh GUID name keeps parallel or repeated runs from sharing a package file.
            string file = Path.Combine(Path.GetTempPath(), "isales_pkg_" + Guid.NewGuid().ToString("N"));
            try
            {
                // What Đóng gói writes into the folder its folder dialog returns.
                using (var form = new HeThong.frm_donggoi_data())
                    Assert.Equal(new[] { "Dữ liệu đã được đóng gói thành công" }, Click(() => form.GetType().GetMethod("TaoFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file, script })));

                // SetupData.RunScript (it needs the server) reads the package's first length-prefixed string.
                using (var reader = new BinaryReader(File.OpenRead(file)))
                    Assert.Equal(script, reader.ReadString());
            }
            finally
            {
                // Runs even when an assert fails. File.Delete does not throw when the file was
                // never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void A_note_is_not_saved_without_the_note_add_right()
        {
            var role = uulti.Role;
            // Rights 46 and 47 are granted with every flag true except C_add on rule 47, so only
            // the add right for notes is missing.
            uulti.Role = new[] { 46, 47 }.Select(i => new tbl_ruledETAIL { rule_id = i, C_add = i != 47, C_edit = true, C_delete = true, @readonly = true }).ToList();
            var seen = new HashSet<string>();
            // Message boxes are read and closed; the busy dialogs run their work and close themselves.
            var timer = new Timer { Interval = 50, Enabled = true };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(box.GetType().Name);
                    if (box.GetType().Name == "MessageBoxForm") box.Close();
                }
            };
            try
            {
                using (var form = new Sticky.frm_sticky())
                {
                    form.Show();
                    Get<Timer>(form, "timer1").Enabled = false;
                    // The rights, then the employee list, whose loading fails without a server.
                    form.GetType().GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Get<DevExpress.XtraRichEdit.RichEditControl>(form, "richEdit_note").Text = "Gọi lại khách hàng";
                    // Forms seen while loading are forgotten, so only forms raised by the save
                    // count.
                    seen.Clear();
                    var save = Get<DevExpress.XtraBars.BarButtonItem>(form, "btn_luu");
                    // The save handler is invoked directly with an ItemClickEventArgs for btn_luu
                    // and no link, as a ribbon click would pass it.
                    form.GetType().GetMethod("btn_luu_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { save, new DevExpress.XtraBars.ItemClickEventArgs(save, null) });

                    // Without the right the save neither starts its busy dialog nor reaches the database.
                    Assert.Empty(seen);
                }
            }
            finally
            {
                timer.Dispose();
                // The static role list is restored for the tests that run afterwards.
                uulti.Role = role;
            }
        }

        [Fact]
        public void The_screens_open_as_mdi_children_and_clear_their_flag_on_closing()
        {
            using (var main = new Form { IsMdiContainer = true })
            {
                main.Show();
                var screens = new List<Tuple<Form, Func<bool>>>
                {
                    Tuple.Create<Form, Func<bool>>(new EmailMaketing.frm_email(), () => EmailMaketing.frm_email.isOpened),
                    Tuple.Create<Form, Func<bool>>(new SmsMarketing.frm_sms(), () => SmsMarketing.frm_sms.isOpened),
                    Tuple.Create<Form, Func<bool>>(new Sticky.frm_stick_list(), () => Sticky.frm_stick_list.isopened),
                    Tuple.Create<Form, Func<bool>>(new HeThong.frm_import(), () => HeThong.frm_import.isOpened),
                };
                // Every flag is set to true beforehand, so Assert.False after Close proves each
                // screen's closing cleared its own flag. frm_stick_list's flag is the lowercase
                // isopened.
                EmailMaketing.frm_email.isOpened = SmsMarketing.frm_sms.isOpened = Sticky.frm_stick_list.isopened = HeThong.frm_import.isOpened = true;
                foreach (var screen in screens)
                {
                    // MdiParent must be set before Show for the screen to open inside the
                    // container.
                    screen.Item1.MdiParent = main;
                    screen.Item1.Show();
                    Assert.True(screen.Item1.Visible);
                    screen.Item1.Close();
                    Assert.False(screen.Item2());
                }
            }
        }

        [Fact]
        public void Every_stop_bit_offered_for_the_modem_can_be_set_on_its_port()
        {
            // GetStopBit returns the stop-bit choices offered to the user, each with an ID.
            var offered = SmsMarketing.DRASALIA_SMS.GetStopBit();
            Assert.NotEmpty(offered);
            // Each offered ID is passed to the DRASALIA_SMS constructor with COM1 settings. The
            // test passes only if no constructor throws.
            foreach (var stop in offered)
                new SmsMarketing.DRASALIA_SMS(new tbl_sms { port_com = "COM1", baute_rate = 9600, data_bit = 8, stop_bit = stop.ID, party = 0 });
        }

        [Fact]
        public void A_note_without_its_rights_closes_at_the_message_and_loads_nothing()
        {
            var role = uulti.Role;
            try
            {
                // Each run removes one of the two note rights in turn: first 47, then 46.
                foreach (int missing in new[] { 47, 46 })
                {
                    uulti.Role = new[] { 46, 47 }.Where(i => i != missing).Select(i => new tbl_ruledETAIL { rule_id = i, C_add = true, C_edit = true, C_delete = true, @readonly = true }).ToList();
                    // The form is opened for note 5 and is not wrapped in using. Its handler is
                    // expected to dispose it after showing the message, which the next assert
                    // checks.
                    var form = new Sticky.frm_sticky(5);
                    form.Show();
                    Get<Timer>(form, "timer1").Enabled = false;
                    // The expected message depends on which right was removed in this run.
                    Assert.Equal(new[] { missing == 47 ? "Bạn chưa phân quyền ghi chú." : "Bạn chưa phân quyền xem hết ghi chú." }, Click(form, "timer1_Tick"));
                    Assert.True(form.IsDisposed);
                }
            }
            finally
            {
                uulti.Role = role;
            }
        }

        [Fact]
        public void The_work_log_opens_the_note_of_the_employee_logged_in()
        {
            var role = uulti.Role;
            int emp = AccLogin.emp_id;
            // Only rule 48 is granted.
            uulti.Role = new List<tbl_ruledETAIL> { new tbl_ruledETAIL { rule_id = 48, C_add = true, C_edit = true, C_delete = true, @readonly = true } };
            // Employee 7001 is a value easy to find as a query parameter in the SQL.
            AccLogin.emp_id = 7001;
            try
            {
                using (var form = new Task_Note.frm_task_note())
                {
                    form.Show();
                    Get<Timer>(form, "timer1").Enabled = false;
                    // SalesScreensTests.Db records the SQL that timer1_Tick sends, with no server
                    // answering it.
                    var sent = SalesScreensTests.Db(() => form.GetType().GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
                    // Another employee's note is not opened (and so not saved over).
                    Assert.Contains(sent, q => q.Contains("[tbl_taskNote]") && q.Contains("WHERE [Extent1].[emp_id] = @p__linq__0") && q.EndsWith("p__linq__0=7001"));
                }
            }
            finally
            {
                uulti.Role = role;
                AccLogin.emp_id = emp;
            }
        }
    }
}
