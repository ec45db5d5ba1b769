/*
 * Configures the shared catalogue form for product groups: rows sort by code, a group needs both a
 * code and a name, and a group that any product still references is reported as in use. Each check
 * returns a message, or null when it passes.
 */
using System.Linq;
using BUSLayer;

namespace iSales.NhomHH
{
    public partial class frm_nhomhanghoa : DanhMuc.frm_danh_muc<tbl_cluster_product>
    {
        public static bool isOpened = false;

        public frm_nhomhanghoa() : base(16)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_cluster_product> Xep(IQueryable<tbl_cluster_product> q)
        {
            return q.OrderBy(x => x.clus_code);
        }

        protected override string Thieu(tbl_cluster_product m)
        {
            return string.IsNullOrWhiteSpace(m.clus_code) || string.IsNullOrWhiteSpace(m.clus_name) ? "Chưa nhập mã hoặc tên nhóm!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_cluster_product m)
        {
            int? id = m.clus_id;
            // Any runs as a single existence query, so no products are loaded.
            return db.tbl_product.Any(x => x.clus_id == id) ? "Nhóm đã có sách!" : null;
        }
    }
}
