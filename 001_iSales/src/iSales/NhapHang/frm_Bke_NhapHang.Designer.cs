namespace iSales.NhapHang
{
    partial class frm_Bke_NhapHang
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số CT");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "prov_code", "Mã NCC");
            Cot(gridView1, "prov_name", "Nhà cung cấp");
            Cot(gridView1, "total_bill", "Tiền hàng", true);
            Cot(gridView1, "per_vat", "% VAT");
            Cot(gridView1, "vat_val", "Tiền VAT", true);
            Cot(gridView1, "moneys", "Thành tiền", true);
            Cot(gridView1, "debtor", "Công nợ");
            Cot(gridView1, "emp_name", "Nhân viên");
            Cot(gridView1, "order_note", "Ghi chú");
            Cot(gridView_ct, "barcode", "Mã vạch");
            Cot(gridView_ct, "pro_code", "Mã hàng");
            Cot(gridView_ct, "pro_name", "Tên hàng");
            Cot(gridView_ct, "mSize", "Phân loại");
            Cot(gridView_ct, "unit_name", "ĐVT");
            Cot(gridView_ct, "amount", "SL", true);
            Cot(gridView_ct, "total", "Đơn giá");
            Cot(gridView_ct, "totals", "Tổng cộng", true);
            Cot(gridView_ct, "per_discount", "% CK");
            Cot(gridView_ct, "val_discount", "Chiết khấu", true);
            Cot(gridView_ct, "moneys", "Thành tiền", true);
            Cot(gridView_ct, "note_detail", "Ghi chú");
            this.Name = "frm_Bke_NhapHang";
            this.Text = "Bảng kê nhập hàng";
        }
    }
}
