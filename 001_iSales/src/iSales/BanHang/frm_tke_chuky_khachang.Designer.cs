namespace iSales.BanHang
{
    partial class frm_tke_chuky_khachang
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "cus_code", "Mã KH");
            Cot(gridView1, "cus_name", "Tên KH").Summary.Add(DevExpress.Data.SummaryItemType.Count, "cus_name", "{0:#,0}");
            Cot(gridView1, "contact_name", "Người liên hệ");
            Cot(gridView1, "cus_tel", "Di động");
            Cot(gridView1, "cus_phone", "Điện thoại");
            Cot(gridView1, "order_num", "Phiếu cuối");
            Cot(gridView1, "date_reg", "Ngày mua cuối");
            Cot(gridView1, "moneys", "Thành tiền", true);
            Cot(gridView1, "time_aground", "Chu kỳ (ngày)");
            Cot(gridView1, "date_f", "Ngày mua kế tiếp");
            this.Name = "frm_tke_chuky_khachang";
            this.Text = "Chu kỳ mua hàng";
        }
    }
}
