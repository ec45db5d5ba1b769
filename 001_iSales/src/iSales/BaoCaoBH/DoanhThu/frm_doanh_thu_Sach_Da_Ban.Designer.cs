namespace iSales.BaoCaoBH.DoanhThu
{
    partial class frm_doanh_thu_Sach_Da_Ban
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "StatePay", "Hình thức thu").GroupIndex = 0;
            Cot(gridView1, "store_name", "Cửa hàng");
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_name", "Tên sách");
            Cot(gridView1, "amount", "Số lượng", true);
            Cot(gridView1, "total", "Thành tiền", true);
            this.Name = "frm_doanh_thu_Sach_Da_Ban";
            this.Text = "Tổng thành tiền phiếu xuất";
        }
    }
}
