// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports is not served by any
// package registry): a viewer panel whose toolbar switches the code sets.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        public bool ShowPrintButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
    }
}
