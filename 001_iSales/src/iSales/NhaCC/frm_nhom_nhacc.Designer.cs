namespace iSales.NhaCC
{
    partial class frm_nhom_nhacc
    {
        private void InitializeComponent()
        {
            Cot("grp_prov_code", "Mã nhóm", 150);
            Cot("grp_prov_name", "Tên nhóm nhà cung cấp", 300);
            this.gridView1.ViewCaption = "Danh sách nhóm nhà cung cấp";
            this.Name = "frm_nhom_nhacc";
            this.Text = "Nhóm nhà cung cấp";
        }
    }
}
