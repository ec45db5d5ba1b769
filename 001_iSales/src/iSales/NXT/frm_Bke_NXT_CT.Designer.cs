namespace iSales.NXT
{
    partial class frm_Bke_NXT_CT
    {
        private void InitializeComponent()
        {
            Cot(gridView1, "store_name", "Cửa hàng").GroupIndex = 0;
            Cot(gridView1, "group_pro_name", "Nhóm hàng");
            Cot(gridView1, "barcode", "Mã vạch");
            Cot(gridView1, "pro_code", "Mã hàng");
            Cot(gridView1, "pro_name", "Tên hàng");
            Cot(gridView1, "slg_dk", "Tồn đầu", true);
            Cot(gridView1, "slg_n", "Nhập hàng", true);
            Cot(gridView1, "slg_nt", "Nhập trả CH", true);
            Cot(gridView1, "slg_nx", "Nhập từ CH", true);
            Cot(gridView1, "slg_xt", "Xuất trả CH", true);
            Cot(gridView1, "slg_xch", "Xuất CH", true);
            Cot(gridView1, "slg_x", "Bán lẻ", true);
            Cot(gridView1, "slg_xvp", "Xuất VP", true);
            Cot(gridView1, "slg_xqt", "Quà tặng", true);
            Cot(gridView1, "slg_xcn", "Xuất công nợ", true);
            Cot(gridView1, "slg_kk", "Kiểm kê (+/-)", true);
            Cot(gridView1, "slg_tc", "Tồn cuối", true);
            this.Name = "frm_Bke_NXT_CT";
            this.Text = "Thống kê nhập xuất tồn chi tiết";
        }
    }
}
