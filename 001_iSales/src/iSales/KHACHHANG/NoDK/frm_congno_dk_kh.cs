/*
 * Lets a user view and replace the customer opening debts of one store. On Load the stores this
 * account may use fill the store picker, and picking the first one raises EditValueChanged, which
 * runs NapDS to rebuild model, the list bound to the grid, so amounts typed in the grid land in
 * model's rows. Saving reads model back: in one transaction it deletes all of the store's
 * tbl_debt_cus rows and inserts the non-zero amounts under one new voucher number, then registers
 * that number and writes a log entry. The grid layout is restored from a template file on Load and
 * saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.KHACHHANG.NoDK
{
    /// <summary>
    /// Opening debt of a store's customers (tbl_debt_cus). The grid lists the customers that have one and, with 0,
    /// those that have none (rpt_chon_kh_no_dk); saving keeps the amounts that are not 0 as the store's opening debts.
    /// </summary>
    public partial class frm_congno_dk_kh : DevExpress.XtraEditors.XtraForm
    {
        public static bool isOpened = false;
        /// <summary>
        /// Layout file path, set on Load and written to again on closing.
        /// </summary>
        string _XMLFile = "";
        /// <summary>
        /// Rows bound to the grid; each NapDS replaces the list, and DongPhieu reads it when
        /// saving, so it carries the amounts as edited.
        /// </summary>
        List<rpt_cong_no_dk_khachhang> model = new List<rpt_cong_no_dk_khachhang>();

        public frm_congno_dk_kh()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The shortcuts call the handlers directly; each of the save, print and export
            // handlers checks its button's Enabled state itself. The key is still passed on to the
            // base class.
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F8) btn_excel_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_congno_dk_kh_Load(object sender, EventArgs e)
        {
            // Rule 53 holds the rights on customers' opening debt.
            var role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 53);
            // Saving needs the add or the edit right of rule 53, printing its read right and
            // export its export right.
            btn_luu.Enabled = role.C_add.Value || role.C_edit.Value;
            btn_in.Enabled = role.@readonly.Value;
            btn_excel.Enabled = role.export.GetValueOrDefault();
            _XMLFile = uulti.GetTempalte("NoDauKy_KhachHang");
            uulti.GridviewFont(gridView_ds);
            uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Choosing the first store raises cmb_kho_EditValueChanged, which loads the
                    // grid; with no store the value becomes null.
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    cmb_kho.EditValue = kho.Select(x => x.store_id).FirstOrDefault();
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp công nợ đầu kỳ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void NapDS()
        {
            model = new List<rpt_cong_no_dk_khachhang>();
            // Only a positive store id loads rows; otherwise the grid is bound to an empty list.
            int store_id = Convert.ToString(cmb_kho.EditValue).ToInt32();
            if (store_id > 0)
            {
                model.AddRange(gowUltimate_queries.rpt_cong_no_dk_khachhang(store_id));
                // Customers without an opening debt are appended with amount 0 so one can be typed
                // in; DongPhieu drops them again if left at 0.
                model.AddRange(gowUltimate_queries.rpt_chon_kh_no_dk(store_id).Select(x => new rpt_cong_no_dk_khachhang { cus_id = x.cus_id, cus_code = x.cus_code, cus_name = x.cus_name, amount = 0 }));
            }
            grid_ds.DataSource = model;
        }

        /// <summary>
        /// Number "NDK-{store code}-yyMM####" of this declaration.
        /// </summary>
        private string SoCT(iSales_Entities db, string ma)
        {
            // n counts the rows of Invoice.GetInvoice's query for the current year and month, type
            // FDebt and this store code; the number is n + 1, so with code CH01 and 4 such rows
            // the result is NDK-CH01-yyMM0005.
            int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.FDebt, ma)).Count();
            return string.Format("NDK-{0}-{1:yy}{1:MM}{2:0000}", ma, DateTime.Now, n + 1);
        }

        private List<tbl_debt_cus> DongPhieu(int store_id, string debt_code)
        {
            // Each non-zero row becomes one tbl_debt_cus with a random debt_id and the shared
            // debt_code; the amount goes to amount_f.
            return model.Where(x => x.amount.GetValueOrDefault() != 0).Select(x => new tbl_debt_cus { debt_id = Rand.NextIn32(), debt_code = debt_code, cus_id = x.cus_id, store_id = store_id, amount_f = x.amount, note = "" }).ToList();
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // F5 reaches here without the button, so the right is checked again.
            if (!btn_luu.Enabled) return;
            if (!(cmb_kho.GetSelectedDataRow() is tbl_store kho))
            {
                Alert.Stop("Xin chọn cửa hàng!");
                return;
            }
            try
            {
                string code;
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    code = SoCT(db, kho.store_code);
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // Removal and insertion go through one SaveChanges inside the transaction,
                        // so a failure before Commit keeps the old rows.
                        db.tbl_debt_cus.RemoveRange(db.tbl_debt_cus.Where(x => x.store_id == kho.store_id));
                        db.tbl_debt_cus.AddRange(DongPhieu(kho.store_id.Value, code));
                        db.SaveChanges();
                        scope.Commit();
                    }
                }
                // The number is registered only after the commit and outside the transaction;
                // these registrations are what SoCT counts for the next number.
                Invoice.getConnection(uulti.SqlConnString);
                Invoice.Insert_tbl_typeInvoid(code, DateTime.Now, (int)func.C1RegType.FDebt, AccLogin.Acc_Name, kho.store_code);
                uulti.RegLogs.RegInvoid(DateTime.Now, code, string.Format("Nhân viên '{0}' khai báo công nợ đầu kỳ khách hàng", AccLogin.Acc_Name), AccLogin.emp_id, C1Histories.C1Type.TON_DAU, kho.store_id.Value);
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
            // Only data rows, with ListSourceRowIndex 0 or more, get the money format on amount.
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

        private void frm_congno_dk_kh_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpened = false;
            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);
        }
    }
}
