namespace iSales.BaoCaoBH.SLDaBan
{
    partial class frm_SL_Sach_Da_Ban
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_name", "Tên sách");
            Cot(gridView1, "amount", "SL bán", true);
            Cot(gridView1, "freeAmt", "SL tặng", true);
            Cot(gridView1, "officeAmt", "Xuất VP", true);
            Cot(gridView1, "debtAmt", "SL bán nợ", true);
            this.Name = "frm_SL_Sach_Da_Ban";
            this.Text = "Số lượng sách đã bán";
        }
    }
}
