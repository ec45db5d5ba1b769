namespace iSales.CongNo
{
    partial class frm_Bke_Congno
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "from_store_name", "Cửa hàng xuất").GroupIndex = 0;
            Cot(gridView1, "to_store_name", "Cửa hàng nhận");
            Cot(gridView1, "amount_f", "Nợ đầu kỳ", true);
            Cot(gridView1, "amt_x", "Xuất hàng", true);
            Cot(gridView1, "amt_t", "Trả hàng", true);
            Cot(gridView1, "paid", "Đã trả", true);
            Cot(gridView1, "amt_tc", "Nợ cuối kỳ", true);
            this.Name = "frm_Bke_Congno";
            this.Text = "Công nợ cửa hàng";
        }
    }
}
