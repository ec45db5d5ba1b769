using System.ComponentModel;
using System.Drawing;

namespace JalteTo;
/// <summary>
/// The window of frm_download_cate, frm_getProducts and frm_objectsTable: like frm_uploadcate, a progress
/// bar, a status label and a log, with the sync started by the derived form's constructor.
/// </summary>
public class SyncForm : Form
{
    private IContainer components;
    private TextBox textBox1;
    private Label lblStatus;
    private ProgressBar progressBar1;

    protected SyncForm(string caption)
    {
        InitializeComponent();
        Text = caption;
        lblStatus.Text = "Xin vui lòng chờ.......";
    }

    /// <summary>
    /// Async void, started from the constructor: the window shows while the sync runs. The download
    /// methods return -1 on failure and leave the error in SyncHelper.msg.
    /// </summary>
    protected async void syncDownload(Func<string[], string, string, Task<(long, long)>> sync, string[] tables, string api, string scopeName)
    {
        textBox1.Text += "Đang đồng bộ..." + Environment.NewLine;
        progressBar1.Value = 50;
        await Task.Delay(100); // Đợi một chút để cập nhật UI
        var (rows, conflicts) = await sync(tables, api, scopeName);
        progressBar1.Value = 100;
        if (rows >= 0)
        {
            textBox1.Text += $"Download xong: {rows} bản ghi, {conflicts} xung đột giải quyết" + Environment.NewLine;
            lblStatus.Text = "Thành công: Đã đồng bộ thành công";
        }
        else
        {
            textBox1.Text += "Download thất bại." + Environment.NewLine;
            lblStatus.Text = "Lỗi: Đồng bộ thất bại";
        }
        textBox1.Text += SyncHelper.msg;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        textBox1 = new TextBox();
        lblStatus = new Label();
        progressBar1 = new ProgressBar();
        SuspendLayout();
        textBox1.Location = new Point(26, 57);
        textBox1.Multiline = true;
        textBox1.Name = "textBox1";
        textBox1.ReadOnly = true;
        textBox1.Size = new Size(268, 156);
        textBox1.TabIndex = 2;
        lblStatus.AutoSize = true;
        lblStatus.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblStatus.ForeColor = Color.Red;
        lblStatus.Location = new Point(26, 38);
        lblStatus.Name = "lblStatus";
        lblStatus.TabIndex = 1;
        progressBar1.Location = new Point(26, 10);
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new Size(268, 25);
        progressBar1.TabIndex = 0;
        AutoScaleDimensions = new SizeF(7F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(320, 225);
        Controls.Add(textBox1);
        Controls.Add(lblStatus);
        Controls.Add(progressBar1);
        Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        ResumeLayout(false);
        PerformLayout();
    }
}
