namespace iSales.BaoCaoBH.SLDaBan
{
    partial class frm_SL_Sach_Da_Ban_CT
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "date_reg", "Ngày");
            Cot(gridView1, "order_num", "Số CT");
            Cot(gridView1, "cus_name", "Khách hàng");
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_name", "Tên sách");
            Cot(gridView1, "amount", "SL bán", true);
            Cot(gridView1, "freeAmt", "SL tặng", true);
            Cot(gridView1, "officeAmt", "Xuất VP", true);
            Cot(gridView1, "total", "Đơn giá");
            Cot(gridView1, "moneys", "Thành tiền", true);
            this.Name = "frm_SL_Sach_Da_Ban_CT";
            this.Text = "Số lượng sách đã bán chi tiết";
        }
    }
}
