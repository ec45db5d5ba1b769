namespace iSales.Size
{
    partial class frm_size
    {
        private void InitializeComponent()
        {
            Cot("mSize", "Phân nhóm", 300);
            this.gridView1.ViewCaption = "Danh sách phân loại";
            this.Name = "frm_size";
            this.Text = "Phân loại";
        }
    }
}
