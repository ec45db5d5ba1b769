/*
 * Lists, edits and deletes units of measure in the shared catalogue grid under rule id 23. Saves
 * need both a code and a name, and deletes are refused while any product, document detail, cost or
 * conversion row uses the unit.
 */
using System.Linq;
using BUSLayer;

namespace iSales.DVT
{
    public partial class frm_donvi : DanhMuc.frm_danh_muc<tbl_unit>
    {
        public static bool isOpened = false;

        public frm_donvi() : base(23)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_unit> Xep(IQueryable<tbl_unit> q)
        {
            // Rows come back sorted by code, and the base then appends the blank row for Thêm, so
            // that row stays last.
            return q.OrderBy(x => x.unit_code);
        }

        protected override string Thieu(tbl_unit m)
        {
            return string.IsNullOrWhiteSpace(m.unit_code) || string.IsNullOrWhiteSpace(m.unit_name) ? "Chưa nhập mã hoặc tên đơn vị tính!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_unit m)
        {
            int? id = m.unit_id;
            // A unit counts as used on either side of a conversion, as unit_id or as unit_pare.
            return db.tbl_product.Any(x => x.unit_id == id) || db.tbl_inward_detail.Any(x => x.unit_id == id)
                || db.tbl_exward_detail.Any(x => x.unit_id == id) || db.tbl_chward_detail.Any(x => x.unit_id == id)
                || db.tbl_exim_detail.Any(x => x.unit_id == id) || db.tbl_costs_product.Any(x => x.unit_id == id)
                || db.tbl_unit_Conv.Any(x => x.unit_id == id || x.unit_pare == id)
                ? "Đơn vị tính đã được sử dụng!" : null;
        }
    }
}
