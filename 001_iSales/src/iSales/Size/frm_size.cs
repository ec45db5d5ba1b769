/*
 * Configures the shared catalogue form for classifications: rows sort by name, the name must not
 * be blank, and a classification that any product still references is reported as in use, with
 * null meaning the check passed.
 */
using System.Linq;
using BUSLayer;

namespace iSales.Size
{
    public partial class frm_size : DanhMuc.frm_danh_muc<tbl_mSize>
    {
        public static bool isOpened = false;

        public frm_size() : base(8)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_mSize> Xep(IQueryable<tbl_mSize> q)
        {
            return q.OrderBy(x => x.mSize);
        }

        protected override string Thieu(tbl_mSize m)
        {
            return string.IsNullOrWhiteSpace(m.mSize) ? "Chưa nhập tên phân loại!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_mSize m)
        {
            int? id = m.size_id;
            // Checked in the database through Any, without loading products.
            return db.tbl_product.Any(x => x.size_id == id) ? "Phân loại đã có sách!" : null;
        }
    }
}
