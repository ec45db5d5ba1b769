namespace iSales.KHACHHANG
{
    /// <summary>
    /// Thêm nhanh khách hàng (from the sales counter): frm_kh_themmoi with only the fields a sale needs.
    /// </summary>
    public class frm_kh_themNhanh : frm_kh_themmoi
    {
        public frm_kh_themNhanh() : base(true) { }
    }
}
