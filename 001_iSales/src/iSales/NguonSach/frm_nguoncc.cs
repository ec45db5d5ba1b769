/*
 * Book sources (tbl_SourceBook) shown on the generic catalogue form, which asks this class how to
 * order rows, what is missing and whether a row is in use. Rows sort by sourCode, and a source
 * that any product refers to is reported as used.
 */
using System.Linq;
using BUSLayer;

namespace iSales.NguonSach
{
    public partial class frm_nguoncc : DanhMuc.frm_danh_muc<tbl_SourceBook>
    {
        public static bool isOpened = false;

        public frm_nguoncc() : base(64)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_SourceBook> Xep(IQueryable<tbl_SourceBook> q)
        {
            return q.OrderBy(x => x.sourCode);
        }

        protected override string Thieu(tbl_SourceBook m)
        {
            // Null means nothing is missing; an empty or whitespace-only code or name counts as
            // missing.
            return string.IsNullOrWhiteSpace(m.sourCode) || string.IsNullOrWhiteSpace(m.sourName) ? "Chưa nhập mã hoặc tên nguồn cung cấp!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_SourceBook m)
        {
            int? id = m.sourID;
            // Any product with this sourID makes the whole source count as used, so one product is
            // enough.
            return db.tbl_product.Any(x => x.sourID == id) ? "Nguồn cung cấp đã có sách!" : null;
        }
    }
}
