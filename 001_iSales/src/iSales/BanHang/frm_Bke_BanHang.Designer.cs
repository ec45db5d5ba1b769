namespace iSales.BanHang
{
    partial class frm_Bke_BanHang
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số CT");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "cus_code", "Mã KH");
            Cot(gridView1, "cus_name", "Tên KH");
            Cot(gridView1, "amt", "Tổng cộng", true);
            Cot(gridView1, "val_dis", "Giảm giá", true);
            Cot(gridView1, "moneys", "Thành tiền", true);
            Cot(gridView1, "point", "Điểm TL", true);
            Cot(gridView1, "group_debt", "HT thanh toán");
            Cot(gridView1, "emp_name", "Nhân viên");
            Cot(gridView1, "note", "Ghi chú");
            Cot(gridView_ct, "barcode", "Mã vạch");
            Cot(gridView_ct, "pro_code", "Mã hàng");
            Cot(gridView_ct, "pro_name", "Tên hàng");
            Cot(gridView_ct, "msize", "Phân loại");
            Cot(gridView_ct, "unit_name", "ĐVT");
            Cot(gridView_ct, "amount", "SL", true);
            Cot(gridView_ct, "freeAmt", "SL Tặng", true);
            Cot(gridView_ct, "officeAmt", "Xuất VP", true);
            Cot(gridView_ct, "total", "Đơn giá");
            Cot(gridView_ct, "totals", "Tổng cộng", true);
            Cot(gridView_ct, "per_discount", "% CK");
            Cot(gridView_ct, "val_discount", "Chiết khấu", true);
            Cot(gridView_ct, "moneys", "Thành tiền", true);
            Cot(gridView_ct, "note_detail", "Ghi chú");
            this.Name = "frm_Bke_BanHang";
            this.Text = "Bảng kê bán hàng";
        }
    }
}
