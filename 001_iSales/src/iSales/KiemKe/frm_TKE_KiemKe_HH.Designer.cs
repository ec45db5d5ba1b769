namespace iSales.KiemKe
{
    partial class frm_TKE_KiemKe_HH
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "order_num", "Số phiếu");
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_code", "Mã hàng");
            Cot(gridView1, "pro_name", "Tên hàng");
            Cot(gridView1, "unit_name", "ĐVT");
            Cot(gridView1, "slg_ton", "SL tồn", true);
            Cot(gridView1, "slg_kk", "SL kiểm", true);
            Cot(gridView1, "slg_cl", "Chênh lệch", true);
            Cot(gridView1, "note_detail", "Ghi chú");
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.Name = "frm_TKE_KiemKe_HH";
            this.Text = "Bảng kê kiểm kê";
        }
    }
}
