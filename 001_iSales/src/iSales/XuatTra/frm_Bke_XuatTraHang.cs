/*
 * Shows the returns list by overriding frm_Bke_XuatHang's loading hooks with the return report
 * queries, and sets ChungTu so a row opens as a frm_xuatTraHang slip in normal mode.
 */
using System;
using System.Collections;
using System.Linq;
using BUSLayer;

namespace iSales.XuatTra
{
    /// <summary>
    /// The returns from the stores: the same vouchers and columns as frm_Bke_XuatHang, restock 1.
    /// </summary>
    public partial class frm_Bke_XuatTraHang : XuatCH.frm_Bke_XuatHang
    {
        /// <summary>
        /// Hides the base's static flag so this list is tracked apart; DongCo resets it.
        /// </summary>
        public static new bool isopened = false;

        public frm_Bke_XuatTraHang()
        {
            InitializeComponent();
            // The row is cast to the return report type, so it must be a row that Nap returned.
            ChungTu = row => new frm_xuatTraHang(((rpt_xuatTraCuaHang_Result)row).chward_id, false);
        }

        protected override void DongCo()
        {
            isopened = false;
        }

        protected override IList Nap(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // Keeps a return when either its sending or its receiving store is in Kho.
            return db.rpt_xuatTraCuaHang(tu, den).Where(x => Kho.Contains(x.store_id_from) || Kho.Contains(x.store_id_to)).ToList();
        }

        protected override IList NapChiTiet(iSales_Entities db, DateTime tu, DateTime den, string ids)
        {
            // Item lines come for the whole date range with no store filter.
            return db.rpt_xuatTracuahang_hanghoa(tu, den).ToList();
        }
    }
}
