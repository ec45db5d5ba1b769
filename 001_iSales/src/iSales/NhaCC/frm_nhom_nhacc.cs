/*
 * Gives the generic frm_danh_muc list the parts specific to supplier groups: rows ordered by code,
 * a required-field check, and an in-use check. Each check returns a message, or null when it
 * passes.
 */
using System.Linq;
using BUSLayer;

namespace iSales.NhaCC
{
    public partial class frm_nhom_nhacc : DanhMuc.frm_danh_muc<tbl_group_provider>
    {
        public static bool isOpened = false;

        public frm_nhom_nhacc() : base(12)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_group_provider> Xep(IQueryable<tbl_group_provider> q)
        {
            return q.OrderBy(x => x.grp_prov_code);
        }

        protected override string Thieu(tbl_group_provider m)
        {
            return string.IsNullOrWhiteSpace(m.grp_prov_code) || string.IsNullOrWhiteSpace(m.grp_prov_name) ? "Chưa nhập mã hoặc tên nhóm!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_group_provider m)
        {
            // A group counts as in use as soon as any provider row carries its id.
            int? id = m.grp_prov_id;
            return db.tbl_provider.Any(x => x.grp_prov_id == id) ? "Nhóm đã có nhà cung cấp!" : null;
        }
    }
}
