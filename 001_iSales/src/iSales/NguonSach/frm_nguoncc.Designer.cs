namespace iSales.NguonSach
{
    partial class frm_nguoncc
    {
        private void InitializeComponent()
        {
            Cot("sourCode", "Mã nguồn", 150);
            Cot("sourName", "Nguồn cung cấp", 300);
            this.gridView1.ViewCaption = "Danh sách nguồn cung cấp";
            this.Name = "frm_nguoncc";
            this.Text = "Nguồn cung cấp";
        }
    }
}
