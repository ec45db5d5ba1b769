namespace iSales.NXT
{
    partial class frm_TKE_TON_KHO
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_code", "Mã hàng");
            Cot(gridView1, "pro_name", "Tên hàng");
            Cot(gridView1, "slg_dk", "Tồn đầu", true);
            Cot(gridView1, "slg_n", "Nhập", true);
            Cot(gridView1, "slg_nt", "Nhập trả", true);
            Cot(gridView1, "slg_nx", "Nhập CH", true);
            Cot(gridView1, "slg_xt", "Xuất trả", true);
            Cot(gridView1, "slg_xch", "Xuất CH", true);
            Cot(gridView1, "slg_x", "Bán", true);
            Cot(gridView1, "slg_kk", "Kiểm kê", true);
            Cot(gridView1, "slg_tc", "Tồn cuối", true);
            this.Name = "frm_TKE_TON_KHO";
            this.Text = "Thống kê tồn kho";
        }
    }
}
