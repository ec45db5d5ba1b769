using CrystalDecisions.CrystalReports.Engine;

namespace iSales.Model.QReport
{
    /// <summary>The store dispatch slip on A4 paper (data: Qdata.ds_store).</summary>
    public class rpt_xuat_cuahang_a4 : ReportDocument
    {
        public rpt_xuat_cuahang_a4() { Load("rpt_xuat_cuahang_a4.rpt"); }
    }

    /// <summary>The store dispatch slip on an 80 mm roll (data: Qdata.ds_store).</summary>
    public class rpt_xuat_cuahang_K80 : ReportDocument
    {
        public rpt_xuat_cuahang_K80() { Load("rpt_xuat_cuahang_K80.rpt"); }
    }
}
