namespace iSales.NhapHang
{
    partial class frm_bang_ke_tra_tien
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "from_store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số phiếu");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "per_code", "Mã NCC");
            Cot(gridView1, "provider", "Nhà cung cấp");
            Cot(gridView1, "moneys", "Số tiền chi", true);
            Cot(gridView1, "recipient", "Người nhận");
            Cot(gridView1, "person_paid", "Người chi");
            Cot(gridView1, "debt_number", "Số chứng từ");
            Cot(gridView1, "note", "Ghi chú");
            this.Name = "frm_bang_ke_tra_tien";
            this.Text = "Bảng kê phiếu chi nhà cung cấp";
        }
    }
}
