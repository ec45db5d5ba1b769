/*
 * Lists, edits and deletes store and warehouse rows in the shared catalogue grid. The base loads
 * rows through Xep, checks each save with Thieu and each delete with DaDung, and clears isOpened
 * through DongCo when the form closes.
 */
using System.Linq;
using BUSLayer;

namespace iSales.CuaHang
{
    public partial class frm_store : DanhMuc.frm_danh_muc<tbl_store>
    {
        public static bool isOpened = false;

        /// <summary>
        /// Rule id 10 selects the uulti.Role entry whose add, edit, delete and print rights enable
        /// the buttons.
        /// </summary>
        public frm_store() : base(10)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_store> Xep(IQueryable<tbl_store> q)
        {
            return q.OrderBy(x => x.store_code);
        }

        protected override string Thieu(tbl_store m)
        {
            return string.IsNullOrWhiteSpace(m.store_code) || string.IsNullOrWhiteSpace(m.store_name) ? "Chưa nhập mã hoặc tên cửa hàng!" : null;
        }

        protected override string DaDung(iSales_Entities db, tbl_store m)
        {
            int? id = m.store_id;
            // A customer, document, inventory or debt row that names this store blocks the delete,
            // and a transfer counts at either end, from or to.
            return db.tbl_customers.Any(x => x.store_id == id) || db.tbl_inward.Any(x => x.store_id == id)
                || db.tbl_exward.Any(x => x.store_id == id) || db.tbl_chward.Any(x => x.store_id_from == id || x.store_id_to == id)
                || db.tbl_exim.Any(x => x.store_id == id) || db.tbl_inventory.Any(x => x.store_id == id)
                || db.tbl_debt_cus.Any(x => x.store_id == id)
                ? "Cửa hàng đã được lưu chứng từ!" : null;
        }
    }
}
