/*
 * A dialog, opened by the "sync-products" argument, that runs a product sync when it is built and
 * reports it as an upload. The constructor resets a 0–100 progress bar and starts syncUpload
 * without awaiting it. syncUpload calls SyncHelper.DownloadObjectAsync with the product table
 * list, the "sync-products" api name and the "products" scope. It appends a result line and
 * SyncHelper.msg to the log box, or shows any exception in the red label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalteTo
{
    public class frm_uploadproducts : Form
    {
        private IContainer components;
        private TextBox textBox1;
        private Label lblStatus;
        private ProgressBar progressBar1;

        public frm_uploadproducts()
        {
            InitializeComponent();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            lblStatus.Text = "Xin vui lòng chờ.......";
            // syncUpload is async void and takes no arguments, so the table list, api name and
            // scope are all fixed inside it. The constructor returns at its first await.
            syncUpload();
        }

        private async void syncUpload()
        {
            // Khởi tạo giá trị hiển thị
            textBox1.Text += "Đang đồng bộ..." + Environment.NewLine;
            progressBar1.Value = 0;
            try
            {
                // Cập nhật tiến độ trước
                progressBar1.Value = 50; // 50% - đang chuẩn bị
                // The 100 ms pause gives the form a chance to paint the 50% bar before the sync
                // call.
                await Task.Delay(100); // Đợi một chút để cập nhật UI
                
                // Thực hiện đồng bộ dữ liệu với server
                var (bytesDownloaded, conflictCount) = await SyncHelper.DownloadObjectAsync(SyncHelper.productsToSync, "sync-products", "products");

                // Đặt tiến độ đến 100% sau khi hoàn thành
                progressBar1.Value = 100; // 100% - hoàn thành

                // Hiển thị kết quả
                if (bytesDownloaded >= 0)
                {
                    // Reached when the first returned value is zero or more. It is shown as a
                    // record count together with the conflict count.
                    textBox1.Text += $"Upload xong: {bytesDownloaded} bản ghi, {conflictCount} xung đột giải quyết\n";
                    lblStatus.Text = $"Thành công: Đã upload thành công";
                }
                else
                {
                    // A negative first value means the sync failed, even though the bar already
                    // shows 100.
                    textBox1.Text += "Upload thất bại. Xem console để biết lỗi.\n";
                    lblStatus.Text = "Lỗi: Upload thất bại";
                }

                // Hiển thị thông điệp tổng hợp
                textBox1.Text += SyncHelper.msg;
            }
            catch (Exception ex)
            {
                // Kept in the text box as well.
                lblStatus.Text = $"Lỗi: {ex.Message}";
                textBox1.Text += lblStatus.Text + "\n";
                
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
        /// Creates the progress bar, the status label and the read-only multiline log box, then
        /// adds them to a fixed dialog with no icon and no maximize button.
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
            textBox1.Location = new Point(12, 54);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(268, 156);
            textBox1.TabIndex = 5;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(12, 35);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(109, 16);
            lblStatus.TabIndex = 4;
            lblStatus.Text = "Xin vui lòng chờ...";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(12, 7);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(268, 25);
            progressBar1.TabIndex = 3;
            // 
            // frm_uploadproducts
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(294, 215);
            Controls.Add(textBox1);
            Controls.Add(lblStatus);
            Controls.Add(progressBar1);
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frm_uploadproducts";
            ShowIcon = false;
            Text = "Đồng bộ hàng hóa";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
