namespace iSales.TyLeDiem
{
    partial class frm_mPoint
    {
        private void InitializeComponent()
        {
            Cot("point_number", "Số hiệu", 150);
            Cot("moneys", "Số tiền", 150);
            Cot("cus_point", "Số điểm", 100);
            Cot("date_reg", "Ngày áp dụng", 130);
            Cot("apply", "Áp dụng", 80, true);
            this.gridView1.ViewCaption = "Tỷ lệ quy đổi điểm tích lũy";
            this.Name = "frm_mPoint";
            this.Text = "Tỷ lệ điểm tích lũy";
        }
    }
}
