/*
 * Sets up the shared list form for customer locations. Rows sort by location code, and a row
 * lacking code or name gets a message from Thieu. DaDung returns a message when any customer
 * points to the location, and null otherwise.
 */
using System.Linq;
using BUSLayer;

namespace iSales.KV_KH
{
    public partial class frm_khuvuc_kh : DanhMuc.frm_danh_muc<tbl_CusLocation>
    {
        public static bool isOpened = false;

        public frm_khuvuc_kh() : base(63)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            // Resets the static open flag when the list closes.
            isOpened = false;
        }

        protected override IQueryable<tbl_CusLocation> Xep(IQueryable<tbl_CusLocation> q)
        {
            return q.OrderBy(x => x.localCode);
        }

        protected override string Thieu(tbl_CusLocation m)
        {
            // Whitespace-only text counts as missing, and a null result means the row is complete.
            return string.IsNullOrWhiteSpace(m.localCode) || string.IsNullOrWhiteSpace(m.localName) ? "Chưa nhập mã hoặc tên khu vực!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_CusLocation m)
        {
            int? id = m.localID;
            // Copying the id to a local keeps the entity itself out of the query expression sent
            // to the database.
            return db.tbl_customers.Any(x => x.localID == id) ? "Khu vực đã có khách hàng!" : null;
        }
    }
}
