namespace iSales.KV_KH
{
    partial class frm_khuvuc_kh
    {
        private void InitializeComponent()
        {
            Cot("localCode", "Mã khu vực", 150);
            Cot("localName", "Tên khu vực", 300);
            Cot("localNumber", "Số hiệu", 100);
            this.gridView1.ViewCaption = "Danh sách khu vực khách hàng";
            this.Name = "frm_khuvuc_kh";
            this.Text = "Khu vực khách hàng";
        }
    }
}
