namespace iSales.BanHang
{
    partial class frm_BKE_BanHang_HH
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số CT");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "cus_code", "Mã KH");
            Cot(gridView1, "cus_name", "Tên KH");
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_code", "Mã hàng");
            Cot(gridView1, "pro_name", "Tên hàng");
            Cot(gridView1, "unit_name", "ĐVT");
            Cot(gridView1, "amount", "SL", true);
            Cot(gridView1, "freeAmt", "SL Tặng", true);
            Cot(gridView1, "officeAmt", "Xuất VP", true);
            Cot(gridView1, "total", "Đơn giá");
            Cot(gridView1, "totals", "Tổng cộng", true);
            Cot(gridView1, "val_discount", "Chiết khấu", true);
            Cot(gridView1, "moneys", "Thành tiền", true);
            Cot(gridView1, "emp_name", "Nhân viên");
            this.Name = "frm_BKE_BanHang_HH";
            this.Text = "Bảng kê bán hàng theo hàng hóa";
        }
    }
}
