/*
 * Edits the opening debts that every other store owes to one chosen supplying store. Load reads
 * all stores once and offers the stores shared to the user as suppliers. Choosing a supplier
 * rebuilds model with one row per other store, summing any existing tbl_stockDebt rows for that
 * pair. Saving replaces all of that supplier's rows in one transaction with the grid's non-zero
 * amounts. The grid layout is restored from a template file on load and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.CuaHang.NoDK
{
    /// <summary>
    /// Opening debt of the stores towards a supplying store (tbl_stockDebt, read by rpt_candoicongno_cuahang as
    /// amount_f). The grid lists every other store with its opening debt; saving keeps the amounts that are not 0.
    /// </summary>
    public partial class frm_congno_dk : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        string _XMLFile = "";
        /// <summary>
        /// Read once at load, so stores added later appear only after the form is reopened.
        /// </summary>
        List<tbl_store> dsCuaHang = new List<tbl_store>();
        /// <summary>
        /// Bound to the grid, so amounts typed into the grid change these objects, and DongPhieu
        /// reads them back from here.
        /// </summary>
        List<rpt_candoicongno> model = new List<rpt_candoicongno>();

        public frm_congno_dk()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F8) btn_excel_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_congno_dk_Load(object sender, EventArgs e)
        {
            // Rule 33 holds the rights on opening balances.
            var role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 33);
            // Save needs either the add or the edit right; printing uses the readonly right.
            btn_luu.Enabled = role.C_add.Value || role.C_edit.Value;
            btn_in.Enabled = role.@readonly.Value;
            btn_excel.Enabled = role.export.GetValueOrDefault();
            _XMLFile = uulti.GetTempalte("NoDauKy_CuaHang");
            uulti.GridviewFont(gridView_ds);
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    dsCuaHang = db.tbl_store.OrderBy(x => x.store_name).ToList();
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    // Setting EditValue fires cmb_kho_EditValueChanged, which loads the grid. With
                    // no shared store, the value becomes 0.
                    cmb_kho.EditValue = kho.Select(x => x.store_id).FirstOrDefault();
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp công nợ đầu kỳ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void NapDS()
        {
            int id = Convert.ToString(cmb_kho.EditValue).ToInt32();
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                var no = db.tbl_stockDebt.Where(x => x.from_store_id == id).ToList();
                // The supplier itself is left out. Rows of 200,000 and 50,000 for one pair show as
                // 250,000, and a pair with no rows shows 0.
                model = dsCuaHang.Where(x => x.store_id != id).Select(x => new rpt_candoicongno { from_store_id = id, to_store_id = x.store_id, to_store_name = x.store_name, amount_f = no.Where(d => d.to_store_id == x.store_id).Sum(d => d.amount_f) }).ToList();
            }
            grid_ds.DataSource = model;
        }

        private List<tbl_stockDebt> DongPhieu()
        {
            // Zero amounts are dropped, so setting a cell to 0 and saving removes that pair's
            // debt. Each kept row gets a new random debt_id.
            return model.Where(x => x.amount_f.GetValueOrDefault() != 0).Select(x => new tbl_stockDebt { debt_id = Rand.NextIn32(), from_store_id = x.from_store_id, to_store_id = x.to_store_id, amount_f = x.amount_f, date_sys = DateTime.Now }).ToList();
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (!btn_luu.Enabled) return;
            int id = Convert.ToString(cmb_kho.EditValue).ToInt32();
            // 0 means no supplying store is chosen.
            if (id == 0)
            {
                Alert.Stop("Xin chọn cửa hàng!");
                return;
            }
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // The delete and the insert share one transaction; if SaveChanges fails,
                        // nothing is committed and the old debts stay. Saving also merges several
                        // rows for one pair into one.
                        db.tbl_stockDebt.RemoveRange(db.tbl_stockDebt.Where(x => x.from_store_id == id));
                        db.tbl_stockDebt.AddRange(DongPhieu());
                        db.SaveChanges();
                        scope.Commit();
                    }
                }
                Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }

        private void cmb_kho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                NapDS();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp công nợ đầu kỳ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only data rows, which have a non-negative list index, get money formatting.
            if (e.ListSourceRowIndex >= 0) uulti.format_money_Col(e, "amount_f");
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled) uulti.GridControlPrinter(grid_ds);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled) uulti.ExportExcel(grid_ds);
        }

        private void frm_congno_dk_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The static flag is cleared and the current column layout is saved to the template
            // file.
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }
    }
}
