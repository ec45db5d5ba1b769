namespace iSales.KHACHHANG
{
    partial class frm_nhom_kh
    {
        private void InitializeComponent()
        {
            Cot("grp_cus_code", "Mã nhóm", 150);
            Cot("grp_cus_name", "Tên nhóm khách hàng", 300);
            Cot("C_percent", "Theo %", 70, true);
            Cot("amount", "Chiết khấu", 100);
            this.gridView1.ViewCaption = "Danh sách nhóm khách hàng";
            this.Name = "frm_nhom_kh";
            this.Text = "Nhóm khách hàng";
        }
    }
}
