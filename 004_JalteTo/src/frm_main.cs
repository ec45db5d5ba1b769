/*
 * Builds a fixed dialog with one button per sync mode. Each click creates a new form from its
 * factory, shows it modally over this window and disposes it once it closes, so a mode can run
 * again in a fresh window.
 */
using System.Drawing;

namespace JalteTo;
/// <summary>
/// Opened when JalteTo starts with no argument: one button per mode of Program.Main.
/// </summary>
public class frm_main : Form
{
    public frm_main()
    {
        // These are factories, not forms: the sync forms shown here start syncing in their
        // constructors, so each form is built only when its button is clicked.
        var modes = new (string, Func<Form>)[]
        {
            ("Tải danh mục", () => new frm_download_cate()),
            ("Đồng bộ hàng hóa", () => new frm_uploadproducts()),
            ("Tải hàng hóa", () => new frm_getProducts()),
            ("Đồng bộ chứng từ", () => new frm_syncTranc()),
            ("Đồng bộ khách hàng và nhà cung cấp", () => new frm_objectsTable()),
        };
        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
        foreach (var (caption, open) in modes)
        {
            var button = new Button { Text = caption, Size = new Size(280, 32) };
            button.Click += (s, e) => { using (var f = open()) f.ShowDialog(this); };
            panel.Controls.Add(button);
        }
        Controls.Add(panel);
        Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        ClientSize = new Size(310, 225);
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Đồng bộ dữ liệu";
    }
}
