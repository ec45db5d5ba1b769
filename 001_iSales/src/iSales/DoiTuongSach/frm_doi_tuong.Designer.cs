namespace iSales.DoiTuongSach
{
    partial class frm_doi_tuong
    {
        private void InitializeComponent()
        {
            Cot("objCode", "Mã đối tượng", 150);
            Cot("objName", "Đối tượng", 300);
            this.gridView1.ViewCaption = "Danh sách đối tượng sách";
            this.Name = "frm_doi_tuong";
            this.Text = "Đối tượng sách";
        }
    }
}
