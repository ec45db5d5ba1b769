namespace iSales.BanHang
{
    partial class frm_tke_congno_kh
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "cus_code", "Mã KH");
            Cot(gridView1, "cus_name", "Tên KH");
            Cot(gridView1, "grp_cus_name", "Nhóm KH");
            Cot(gridView1, "amount_f", "Nợ đầu kỳ", true);
            Cot(gridView1, "amount", "Phát sinh", true);
            Cot(gridView1, "paid", "Đã trả", true);
            Cot(gridView1, "remain", "Còn nợ", true);
            this.Name = "frm_tke_congno_kh";
            this.Text = "Tổng hợp công nợ khách hàng";
        }
    }
}
