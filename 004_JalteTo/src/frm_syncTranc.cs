/*
 * A fixed-size dialog that uploads the transaction tables as soon as it is built and reports the
 * result. The constructor sets up the controls and a 0–100 progress bar, then starts syncUpload
 * without awaiting it. syncUpload moves the bar to 50, calls SyncHelper.UploadDataAsync with the
 * "tranc_sync" scope, sets the bar to 100, and appends a result line plus SyncHelper.msg to the
 * read-only text box. Exceptions appear in the red status label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalteTo
{
    public class frm_syncTranc : Form
    {
        private IContainer components;
        private TextBox textBox1;
        private Label lblStatus;
        private ProgressBar progressBar1;

        public frm_syncTranc()
        {
            InitializeComponent();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            lblStatus.Text = "Xin vui lòng chờ.......";
            // syncUpload is async void, so the constructor returns at its first await and the
            // remaining work resumes later. Errors raised inside its try block reach the user only
            // through its own catch.
            syncUpload(SyncHelper.trancToSync, "tranc-sync");
        }

        private async void syncUpload(string[] tables, string api)
        {
            // Khởi tạo giá trị hiển thị
            textBox1.Text += "Đang đồng bộ..." + Environment.NewLine;
            progressBar1.Value = 0;
            try
            {
                // Cập nhật tiến độ trước
                progressBar1.Value = 50; // 50% - đang chuẩn bị
                // The short yield lets the 50% value be painted before the upload call, which may
                // hold the UI for a while.
                await Task.Delay(100); // Đợi một chút để cập nhật UI
                
                // Thực hiện upload dữ liệu đến server
                var (bytesDownloaded, conflictCount) = await SyncHelper.UploadDataAsync(tables, api, "tranc_sync");

                // Đặt tiến độ đến 100% sau khi hoàn thành
                progressBar1.Value = 100; // 100% - hoàn thành

                // Hiển thị kết quả
                if (bytesDownloaded >= 0)
                {
                    // This branch runs when the first returned value is zero or more. That value
                    // is shown as a record count, e.g. 12 and 0 give "12 bản ghi, 0 xung đột".
                    textBox1.Text += $"Đồng bộ chứng từ xong: {bytesDownloaded} bản ghi, {conflictCount} xung đột giải quyết" + Environment.NewLine;
                    lblStatus.Text = $"Thành công: Đã đồng bộ chứng từ thành công" + Environment.NewLine;
                }
                else
                {
                    // A negative first value is how UploadDataAsync signals failure here. The bar
                    // still reads 100 because it is set before this check.
                    textBox1.Text += "Đồng bộ chứng từ thất bại. Xem console để biết lỗi." + Environment.NewLine;
                    lblStatus.Text = "Lỗi: Đồng bộ chứng từ thất bại";
                }

                // Hiển thị thông điệp tổng hợp
                textBox1.Text += SyncHelper.msg;
            }
            catch (Exception ex)
            {
                // The error is also copied into the text box.
                lblStatus.Text = $"Lỗi: {ex.Message}";
                textBox1.Text += lblStatus.Text + Environment.NewLine;                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three controls in code: the progress bar on top, the red status label under it,
        /// and the multiline log box below. SuspendLayout and ResumeLayout batch the layout work
        /// while they are added.
        /// </summary>
        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            lblStatus = new Label();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Location = new Point(25, 59);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(268, 156);
            textBox1.TabIndex = 8;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(25, 40);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(109, 16);
            lblStatus.TabIndex = 7;
            lblStatus.Text = "Xin vui lòng chờ...";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(25, 12);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(268, 25);
            progressBar1.TabIndex = 6;
            // 
            // frm_syncTranc
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(311, 225);
            Controls.Add(textBox1);
            Controls.Add(lblStatus);
            Controls.Add(progressBar1);
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frm_syncTranc";
            Text = "Đồng bộ chứng từ";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
