namespace iSales.BaoCaoALNOVAN
{
    partial class frm_bc_main
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "pro_code", "Mã hàng");
            Cot(gridView1, "pro_name", "Tên hàng");
            Cot(gridView1, "slgton", "Tồn đầu", true);
            Cot(gridView1, "ttien_dk", "Tiền tồn đầu", true);
            Cot(gridView1, "slg_n", "Nhập", true);
            Cot(gridView1, "ttien_n", "Tiền nhập", true);
            Cot(gridView1, "slg_n_tra", "Nhập trả", true);
            Cot(gridView1, "slg_nc", "Nhập CH", true);
            Cot(gridView1, "slg_x", "Xuất bán", true);
            Cot(gridView1, "ttien_x", "Tiền xuất", true);
            Cot(gridView1, "slg_x_tra", "Xuất trả", true);
            Cot(gridView1, "slg_xc", "Xuất CH", true);
            Cot(gridView1, "slg_tc", "Tồn cuối", true);
            Cot(gridView1, "giavon", "Giá vốn");
            Cot(gridView1, "ttien_c", "Tiền tồn cuối", true);
            this.Name = "frm_bc_main";
            this.Text = "Báo cáo tổng hợp";
        }
    }
}
