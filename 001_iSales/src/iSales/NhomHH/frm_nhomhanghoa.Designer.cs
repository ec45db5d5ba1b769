namespace iSales.NhomHH
{
    partial class frm_nhomhanghoa
    {
        private void InitializeComponent()
        {
            Cot("clus_code", "Mã nhóm", 150);
            Cot("clus_name", "Tên nhóm", 300);
            this.gridView1.ViewCaption = "Danh sách nhóm sách";
            this.Name = "frm_nhomhanghoa";
            this.Text = "Nhóm sách";
        }
    }
}
