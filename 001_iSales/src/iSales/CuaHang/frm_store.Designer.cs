namespace iSales.CuaHang
{
    partial class frm_store
    {
        private void InitializeComponent()
        {
            Cot("store_code", "Mã CH", 90);
            Cot("store_name", "Tên CH", 180);
            Cot("per_dis", "CK cố định (%)", 80);
            Cot("contact", "Người quản lý", 120);
            Cot("addr", "Địa chỉ", 180);
            Cot("phone", "Điện thoại", 100);
            Cot("cellhphone", "Di động", 100);
            Cot("fax", "Fax", 90);
            Cot("email", "Email", 120);
            Cot("note", "Ghi chú", 120);
            Cot("pri_stock", "Kho chính", 70, true);
            this.gridView1.ViewCaption = "Danh sách kho và cửa hàng";
            this.ClientSize = new System.Drawing.Size(1000, 356);
            this.Name = "frm_store";
            this.Text = "Kho và Cửa hàng";
        }
    }
}
