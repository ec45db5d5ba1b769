namespace iSales.BanHang
{
    /// <summary>
    /// The sale on the 80 mm receipt layout whatever ConfigApp.Page_sell says (frm_banhang prints the warranty slip with it).
    /// </summary>
    public class frm_rpt_inhoadon_k80 : iSales.BaoCaoBH.InBill.frm_rpt_in_bill
    {
        public frm_rpt_inhoadon_k80(int Exward, bool Viewer, bool baohanh) : base(Exward, Viewer, baohanh, false)
        {
            K80 = true;
        }
    }
}
