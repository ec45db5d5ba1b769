namespace iSales.XuatCH
{
    partial class frm_Bke_XuatHang
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "from_store", "Cửa hàng xuất").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số CT");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "to_store", "Cửa hàng nhận");
            Cot(gridView1, "moneys", "Thành tiền", true);
            Cot(gridView1, "recipient", "Người nhận");
            Cot(gridView1, "per_delivery", "Người giao");
            Cot(gridView1, "emp_name", "Nhân viên");
            Cot(gridView1, "note", "Ghi chú");
            Cot(gridView_ct, "barcode", "Mã vạch");
            Cot(gridView_ct, "pro_code", "Mã hàng");
            Cot(gridView_ct, "pro_name", "Tên hàng");
            Cot(gridView_ct, "mSize", "Phân loại");
            Cot(gridView_ct, "unit_name", "ĐVT");
            Cot(gridView_ct, "quanty", "SL", true);
            Cot(gridView_ct, "amount", "Đơn giá");
            Cot(gridView_ct, "totals", "Tổng cộng", true);
            Cot(gridView_ct, "per_dis", "% CK");
            Cot(gridView_ct, "val_dis", "Chiết khấu", true);
            Cot(gridView_ct, "moneys", "Thành tiền", true);
            this.Name = "frm_Bke_XuatHang";
            this.Text = "Bảng kê xuất bán đại lý";
        }
    }
}
