/*
 * Loads, edits and saves the opening debts owed to suppliers in one grid. On load, the rights of
 * rule 54 decide which buttons work, the saved grid layout is restored, and NapDS fills model, the
 * list the grid is bound to, so amounts typed in the grid change its rows. Saving takes a number
 * from SoCT and replaces every tbl_debt_prov row with the rows DongPhieu builds, in one
 * transaction; it then registers the number and writes a log. Closing resets the static flag and
 * saves the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NhaCC.NoDK
{
    /// <summary>
    /// Opening debt owed to suppliers (tbl_debt_prov). The grid lists the suppliers that have one and, with 0, those
    /// that have none (rpt_chon_nhacc_no_dk); saving keeps the amounts that are not 0 as the opening debts.
    /// </summary>
    public partial class frm_congno_dk_nhacc : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        /// <summary>
        /// Layout file path from GetTempalte; Load restores the grid from it and FormClosing saves
        /// the grid back to it.
        /// </summary>
        string _XMLFile = "";
        /// <summary>
        /// Rows bound to the grid; edits to amount land here, and DongPhieu reads them when saving.
        /// </summary>
        List<rpt_cong_no_dk_nhacc> model = new List<rpt_cong_no_dk_nhacc>();

        public frm_congno_dk_nhacc()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The hotkeys call the handlers directly. Each handler checks its own button's
            // Enabled, so a hotkey cannot do more than the user's rights allow. Base key
            // processing still runs afterwards.
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F8) btn_excel_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_congno_dk_nhacc_Load(object sender, EventArgs e)
        {
            // Rule 54 holds the rights on suppliers' opening debt.
            var role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 54);
            // Saving needs the add or edit right, printing follows the readonly flag, and export
            // treats a null right as false.
            btn_luu.Enabled = role.C_add.Value || role.C_edit.Value;
            btn_in.Enabled = role.@readonly.Value;
            btn_excel.Enabled = role.export.GetValueOrDefault();
            _XMLFile = uulti.GetTempalte("NoDauKy_NhaCungCap");
            uulti.GridviewFont(gridView_ds);
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            try
            {
                NapDS();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp công nợ đầu kỳ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void NapDS()
        {
            // Both queries report a failure only as an empty list, so the connection is tried first.
            using (iSales_Entities db = uulti.iSalesUpdateContext())
                db.Database.Connection.Open();
            // Suppliers that already have a debt come first. Those without one follow with amount
            // 0 so a debt can be typed in. A row left at 0 is dropped by DongPhieu and stores
            // nothing.
            model = gowUltimate_queries.rpt_cong_no_dk_nhacc().ToList();
            model.AddRange(gowUltimate_queries.rpt_chon_nhacc_no_dk().Select(x => new rpt_cong_no_dk_nhacc { prov_id = x.prov_id, prov_code = x.prov_code, prov_name = x.prov_name, amount = 0 }));
            grid_ds.DataSource = model;
        }

        /// <summary>
        /// Number "NDK-NCC-yyMM####" of this declaration.
        /// </summary>
        private string SoCT(iSales_Entities db)
        {
            // Counts this month's registered FDebt numbers with code NCC. With 4 already
            // registered, n + 1 = 5, and the new number ends in yyMM0005.
            int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.FDebt, MaNCC)).Count();
            return string.Format("NDK-{0}-{1:yy}{1:MM}{2:0000}", MaNCC, DateTime.Now, n + 1);
        }

        const string MaNCC = "NCC";

        private List<tbl_debt_prov> DongPhieu(string debt_code)
        {
            // A null amount counts as 0 and is skipped. For example, rows of 5,000,000, 0 and
            // -200,000 give two debt rows. Every row of one save shares debt_code and gets its own
            // id from Rand.NextIn32.
            return model.Where(x => x.amount.GetValueOrDefault() != 0).Select(x => new tbl_debt_prov { debt_id = Rand.NextIn32(), debt_code = debt_code, prov_id = x.prov_id, amount_f = x.amount, note = "" }).ToList();
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // F5 reaches this method even when the button is disabled, so the right is checked
            // here.
            if (!btn_luu.Enabled) return;
            try
            {
                string code;
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    // The number is taken on the open connection before the transaction starts.
                    code = SoCT(db);
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // Deletes every existing opening debt, not only the rows shown, before
                        // adding the nonzero ones. Commit makes the delete and the insert take
                        // effect together. An exception before Commit disposes the transaction
                        // uncommitted, which leaves the old rows in place.
                        db.tbl_debt_prov.RemoveRange(db.tbl_debt_prov);
                        db.tbl_debt_prov.AddRange(DongPhieu(code));
                        db.SaveChanges();
                        scope.Commit();
                    }
                }
                // Registering the number and writing the log run after the commit, outside the
                // transaction. If either throws, the catch shows an error, but the debts are
                // already saved.
                Invoice.getConnection(uulti.SqlConnString);
                Invoice.Insert_tbl_typeInvoid(code, DateTime.Now, (int)func.C1RegType.FDebt, AccLogin.Acc_Name, MaNCC);
                uulti.RegLogs.RegInvoid(DateTime.Now, code, string.Format("Nhân viên '{0}' khai báo công nợ đầu kỳ nhà cung cấp", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.TON_DAU, 0);
                Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }

        private void gridView_ds_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only data rows, with an index of 0 or more, get money formatting; other rows keep
            // their text.
            if (e.ListSourceRowIndex >= 0) uulti.format_money_Col(e, "amount");
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            if (btn_in.Enabled) uulti.GridControlPrinter(grid_ds);
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (btn_excel.Enabled) uulti.ExportExcel(grid_ds);
        }

        private void frm_congno_dk_nhacc_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            // Writes the layout to the same path Load restored it from.
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }
    }
}
