/*
 * Declares a parameterless void callback type and a public frm_sticky field holding one.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace iSales.Sticky
{
    public partial class frm_sticky : DevExpress.XtraEditors.XtraForm
    {
        public delegate void Xem_Ghi_Chu();
        public Xem_Ghi_Chu _xemGhiChu;
    }
}
