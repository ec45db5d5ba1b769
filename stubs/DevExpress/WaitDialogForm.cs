// Stand-in for DevExpress.Utils.WaitDialogForm (DevExpress is not served by any package registry):
// a small borderless window that shows its caption while the caller works.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitDialogForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 80);
            Controls.Add(label);
            Caption = "Loading...";
        }

        public string Caption
        {
            get { return label.Text; }
            set { label.Text = value; Text = value; Refresh(); }
        }
    }
}
