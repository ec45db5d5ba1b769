/*
 * Lists, edits and deletes book object groups in the shared catalogue grid under rule id 62,
 * sorted by code.
 */
using System.Linq;
using BUSLayer;

namespace iSales.DoiTuongSach
{
    public partial class frm_doi_tuong : DanhMuc.frm_danh_muc<tbl_ObjectBook>
    {
        public static bool isOpened = false;

        public frm_doi_tuong() : base(62)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_ObjectBook> Xep(IQueryable<tbl_ObjectBook> q)
        {
            return q.OrderBy(x => x.objCode);
        }

        protected override string Thieu(tbl_ObjectBook m)
        {
            // A code or name that is empty or only whitespace counts as missing, so nothing is
            // saved and this message is shown.
            return string.IsNullOrWhiteSpace(m.objCode) || string.IsNullOrWhiteSpace(m.objName) ? "Chưa nhập mã hoặc tên đối tượng!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_ObjectBook m)
        {
            int? id = m.objID;
            // Only product rows are checked, so a group that any product names cannot be deleted.
            return db.tbl_product.Any(x => x.objID == id) ? "Đối tượng đã có sách!" : null;
        }
    }
}
