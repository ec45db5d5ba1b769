namespace iSales.XuatTra
{
    partial class frm_Bke_XuatTraHang
    {
        private void InitializeComponent()
        {
            this.Name = "frm_Bke_XuatTraHang";
            this.Text = "Bảng kê trả hàng";
        }
    }
}
