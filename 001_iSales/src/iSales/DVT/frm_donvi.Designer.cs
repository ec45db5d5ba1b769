namespace iSales.DVT
{
    partial class frm_donvi
    {
        private void InitializeComponent()
        {
            Cot("unit_code", "Mã ĐV", 150);
            Cot("unit_name", "Đơn vị tính", 300);
            this.gridView1.ViewCaption = "Danh sách đơn vị tính";
            this.Name = "frm_donvi";
            this.Text = "Đơn vị tính";
        }
    }
}
