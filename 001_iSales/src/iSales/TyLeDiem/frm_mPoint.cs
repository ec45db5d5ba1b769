/*
 * Configures the shared catalog form for point-conversion rates (tbl_perPoint). It supplies the
 * row order, the completeness check, the defaults for a new row and the work done just before
 * saving.
 */
using System;
using System.Linq;
using BUSLayer;

namespace iSales.TyLeDiem
{
    public partial class frm_mPoint : DanhMuc.frm_danh_muc<tbl_perPoint>
    {
        public static bool isOpened = false;

        public frm_mPoint() : base(2)
        {
            InitializeComponent();
        }

        protected override void DongCo()
        {
            isOpened = false;
        }

        protected override IQueryable<tbl_perPoint> Xep(IQueryable<tbl_perPoint> q)
        {
            return q.OrderBy(x => x.date_reg);
        }

        protected override string Thieu(tbl_perPoint m)
        {
            // A null amount also fails, because null > 0 is false. A blank point number or an
            // amount of 0 gives the message; a complete row gives null.
            return string.IsNullOrWhiteSpace(m.point_number) || !(m.moneys > 0) ? "Chưa nhập số hiệu, hoặc số tiền không lớn hơn 0!" : null;
        }

        protected override tbl_perPoint DongMoi()
        {
            return new tbl_perPoint { date_reg = DateTime.Today, apply = false };
        }

        protected override void TruocLuu(iSales_Entities db, tbl_perPoint m)
        {
            // Only rows whose Id is still empty get a new random point_id.
            if (m.Id == Guid.Empty) m.point_id = Rand.NextIn32();
            m.date_sys = DateTime.Now;
            // Sales use the one row with apply set, so applying this row withdraws the others.
            if (m.apply == true)
                foreach (var p in db.tbl_perPoint.Where(x => x.apply == true && x.point_id != m.point_id))
                    p.apply = false;
        }
    }
}
