namespace iSales.BanHang
{
    partial class frm_bang_ke_thu_tien
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "order_num", "Số phiếu").GroupIndex = 0;
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "store_name", "Cửa hàng");
            Cot(gridView1, "cus_code", "Mã KH");
            Cot(gridView1, "cus_name", "Tên KH");
            Cot(gridView1, "grp_cus_name", "Nhóm KH");
            Cot(gridView1, "moneys", "Tiền hóa đơn");
            Cot(gridView1, "paid", "Số tiền thu", true);
            Cot(gridView1, "recipient", "Người thu");
            Cot(gridView1, "person_paid", "Người nộp");
            Cot(gridView1, "debt_number", "Số chứng từ");
            Cot(gridView1, "note", "Ghi chú");
            this.Name = "frm_bang_ke_thu_tien";
            this.Text = "Bảng kê phiếu thu khách hàng";
        }
    }
}
