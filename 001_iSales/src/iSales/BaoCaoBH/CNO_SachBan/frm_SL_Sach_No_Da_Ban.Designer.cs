namespace iSales.BaoCaoBH.CNO_SachBan
{
    partial class frm_SL_Sach_No_Da_Ban
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_name", "Tên sách");
            Cot(gridView1, "slg_dk", "Nợ đầu kỳ", true);
            Cot(gridView1, "slg_x", "Bán nợ", true);
            Cot(gridView1, "slg_xt", "Đã thanh toán", true);
            Cot(gridView1, "slg_tc", "Còn nợ", true);
            this.Name = "frm_SL_Sach_No_Da_Ban";
            this.Text = "Công nợ số lượng sách đã bán";
        }
    }
}
