namespace iSales.CongNo
{
    partial class frm_bang_ke_thutien
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "from_store_name", "Cửa hàng xuất").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số phiếu");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "to_store_name", "Cửa hàng nhận");
            Cot(gridView1, "moneys", "Số tiền thu", true);
            Cot(gridView1, "recipient", "Người thu");
            Cot(gridView1, "person_paid", "Người nộp");
            Cot(gridView1, "debt_number", "Số chứng từ");
            Cot(gridView1, "note", "Ghi chú");
            this.Name = "frm_bang_ke_thutien";
            this.Text = "Bảng kê phiếu thu cửa hàng";
        }
    }
}
