/*
 * A fixed-size dialog that starts one sync call as soon as it is built and reports it as a
 * download. The constructor resets a 0–100 progress bar and starts syncUpload without awaiting it.
 * syncUpload calls SyncHelper.UploadTrancDataAsync with the product table list, the "get-products"
 * api name and the "ProductsScope" scope. It then appends a result line and SyncHelper.msg to the
 * log box, or shows any exception in the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalteTo
{
    public class frm_uploadcate : Form
    {
        private IContainer components;
        private TextBox textBox1;
        private Label lblStatus;
        private ProgressBar progressBar1;

        public frm_uploadcate()
        {
            InitializeComponent();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            lblStatus.Text = "Xin vui lòng chờ.......";
            // The call is not awaited, so the constructor finishes at syncUpload's first await and
            // the rest of the work resumes afterwards.
            syncUpload(SyncHelper.productsToSync, "get-products");
        }

        /// <summary>
        /// tables and api are passed straight through, but the scope name is fixed inside the
        /// method.
        /// </summary>
        private async void syncUpload(string[] tables, string api)
        {
            // Khởi tạo giá trị hiển thị
            textBox1.Text += "Đang đồng bộ...\n";
            progressBar1.Value = 0;
            try
            {
                // Cập nhật tiến độ trước
                progressBar1.Value = 50; // 50% - đang chuẩn bị
                // The delay yields once so the 50% value can be drawn before the server call
                // starts.
                await Task.Delay(100); // Đợi một chút để cập nhật UI
                
                // Thực hiện đồng bộ dữ liệu với server
                var (bytesDownloaded, conflictCount) = await SyncHelper.UploadTrancDataAsync(tables, api, "ProductsScope");

                // Đặt tiến độ đến 100% sau khi hoàn thành
                progressBar1.Value = 100; // 100% - hoàn thành

                // Hiển thị kết quả
                if (bytesDownloaded >= 0)
                {
                    // A first value of zero or more counts as success and is printed as the record
                    // count next to the conflict count.
                    textBox1.Text += $"Download xong: {bytesDownloaded} bản ghi, {conflictCount} xung đột giải quyết" + Environment.NewLine;
                    lblStatus.Text = $"Thành công: Đã download thành công";
                }
                else
                {
                    // A negative first value is the failure signal. The progress bar has already
                    // been set to 100 at this point.
                    textBox1.Text += "Download thất bại. Xem console để biết lỗi." + Environment.NewLine;
                    lblStatus.Text = "Lỗi: Download thất bại";
                }

                // Hiển thị thông điệp tổng hợp
                textBox1.Text += SyncHelper.msg;
            }
            catch (Exception ex)
            {
                // The message is written to the text box too.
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
        /// Lays out the progress bar, status label and read-only multiline log box in code. The
        /// form opens centered on screen and cannot be resized or maximized.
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
            textBox1.Location = new Point(26, 57);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(268, 156);
            textBox1.TabIndex = 11;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(26, 38);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(109, 16);
            lblStatus.TabIndex = 10;
            lblStatus.Text = "Xin vui lòng chờ...";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(26, 10);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(268, 25);
            progressBar1.TabIndex = 9;
            // 
            // frm_uploadcate
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(312, 223);
            Controls.Add(textBox1);
            Controls.Add(lblStatus);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frm_uploadcate";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Upload Danh mục";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
