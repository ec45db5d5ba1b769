/*
 * Sets up the shared list form for customer groups. Rows sort by group code, and a row lacking
 * code or name gets a message from Thieu. DaDung returns a message when any customer points to the
 * group, and null otherwise.
 */
using System.Linq;
using BUSLayer;

namespace iSales.KHACHHANG
{
    public partial class frm_nhom_kh : DanhMuc.frm_danh_muc<tbl_group_customer>
    {
        public static bool isOpened = false;

        public frm_nhom_kh() : base(19)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            // Resets the static open flag when the list closes.
            isOpened = false;
        }

        protected override IQueryable<tbl_group_customer> Xep(IQueryable<tbl_group_customer> q)
        {
            return q.OrderBy(x => x.grp_cus_code);
        }

        protected override string Thieu(tbl_group_customer m)
        {
            // Whitespace-only text counts as missing, and a null result means the row is complete.
            return string.IsNullOrWhiteSpace(m.grp_cus_code) || string.IsNullOrWhiteSpace(m.grp_cus_name) ? "Chưa nhập mã hoặc tên nhóm!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_group_customer m)
        {
            int? id = m.grp_cus_id;
            // Copying the id to a local keeps the entity itself out of the query expression sent
            // to the database.
            return db.tbl_customers.Any(x => x.grp_cus_id == id) ? "Nhóm đã có khách hàng!" : null;
        }
    }
}
