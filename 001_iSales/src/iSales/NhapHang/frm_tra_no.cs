/*
 * Dialog that records a new payment to a supplier or opens an existing one to change or delete it.
 * Loading fills the store and supplier lookups and, when editing, the saved fields. Choosing a
 * supplier fetches the old debt into noCu and, for a new payment, proposes a number. Every change
 * to the amount recomputes the remainder from noCu. Saving runs GanPhieu inside a transaction, and
 * a new payment also registers its number. After that the dialog is in edit mode for the saved
 * row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NhapHang
{
    /// <summary>
    /// Money paid to a supplier against the goods bought on credit (tbl_prov_stock_paid_detail, one row per payment;
    /// its detail_id is the payment's id). The debt is rpt_no_cu_nhacc_phieu_chi, which leaves this payment out.
    /// </summary>
    public partial class frm_tra_no : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Is 0 for a new payment until the first save, then holds the saved row's detail_id.
        /// </summary>
        int paid_id = 0;
        /// <summary>
        /// Turns true after the first save, so a later save or delete targets that row.
        /// </summary>
        bool isedit = false;
        // The supplier's debt before this payment.
        decimal noCu = 0;
        /// <summary>
        /// Rights row for the logged-in user, read only while the form loads.
        /// </summary>
        tbl_ruledETAIL _Role;

        /// <summary>
        /// ID above 0 opens that payment. The main window owns the dialog.
        /// </summary>
        public frm_tra_no(int ID, Form main)
        {
            InitializeComponent();
            paid_id = ID;
            isedit = ID > 0;
            Owner = main;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_tra_no_Load(object sender, EventArgs e)
        {
            // Rule 49 holds the rights on payments to suppliers.
            _Role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 49);
            // Save depends on the edit right when a payment is opened, and on the add right
            // otherwise. Delete needs an opened payment and the delete right.
            btn_luu.Enabled = isedit ? _Role.C_edit.Value : _Role.C_add.Value;
            btn_xoa.Enabled = isedit && _Role.C_delete.Value;
            dt_ngay.DateTime = DateTime.Now;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Lists only the stores that rpt_getStockShared returns for the logged-in
                    // account and employee.
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    cmb_ncc.Properties.DataSource = db.tbl_provider.OrderBy(x => x.prov_name).ToList();
                    if (isedit)
                    {
                        // First throws when no payment has this id; the catch below then shows the
                        // load error.
                        var M = db.tbl_prov_stock_paid_detail.First(x => x.detail_id == paid_id);
                        cmb_kho.EditValue = M.store_id;
                        // Setting the supplier raises cmb_EditValueChanged, which loads noCu.
                        // Because isedit is already true, it leaves the number alone.
                        cmb_ncc.EditValue = M.prov_id;
                        txt_soCT.Text = M.order_num;
                        dt_ngay.DateTime = M.date_reg.Value;
                        txt_nguoichi.Text = M.person_paid;
                        txt_nguoinhan.Text = M.recipient;
                        txt_chungtu.Text = M.debt_number;
                        txt_ghichu.Text = M.note;
                        // The amount is set after the supplier, so its change handler computes the
                        // remainder from the freshly loaded noCu.
                        txt_sotien.Text = M.paid.GetValueOrDefault().ToString("0");
                    }
                    else cmb_kho.EditValue = kho.Select(x => (int?)x.store_id).FirstOrDefault();
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu trả nợ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        /// <summary>
        /// Number "PCN-{supplier code}-yyMM########", one more than the payments registered this month for the supplier.
        /// </summary>
        private string SoCT(tbl_provider ncc)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // Counts the numbers already registered this year and month for this supplier
                // under the OutMoney type. For example, 3 rows give a counter of 4, padded as
                // 00000004 after the two-digit year and month.
                int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.OutMoney, ncc.prov_code)).Count();
                return string.Format("PCN-{0}-{1:yy}{1:MM}{2:00000000}", ncc.prov_code, DateTime.Now, n + 1);
            }
        }

        /// <summary>
        /// A debt of 1,500,000 and a payment of 400,000 leave 1,100,000.
        /// </summary>
        private decimal ConLai()
        {
            // DLRong only requires a positive amount, so a payment larger than noCu gives a
            // negative remainder.
            return noCu - txt_sotien.Text.ToDecimal();
        }

        private bool DLRong()
        {
            // Checks run in order and only the first problem is shown. A true result means the
            // form is incomplete. An empty lookup converts to 0 and counts as not chosen.
            string tb = null;
            if (Convert.ToString(cmb_kho.EditValue).ToInt32() == 0) tb = "Xin chọn cửa hàng!";
            else if (Convert.ToString(cmb_ncc.EditValue).ToInt32() == 0) tb = "Xin chọn nhà cung cấp!";
            else if (txt_soCT.Text == "") tb = "Xin điền số chứng từ";
            else if (txt_sotien.Text.ToDecimal() <= 0) tb = "Số tiền phải lớn hơn 0.";
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        private void GanPhieu(tbl_prov_stock_paid_detail M)
        {
            // A new row already carries its random detail_id here, so paid_id always equals the
            // row's own id.
            M.paid_id = M.detail_id;
            M.store_id = cmb_kho.EditValue.ToString().ToInt32();
            M.prov_id = cmb_ncc.EditValue.ToString().ToInt32();
            M.date_reg = uulti.GetFullDate(dt_ngay.DateTime);
            M.date_sys = DateTime.Now;
            M.order_num = txt_soCT.Text;
            M.person_paid = txt_nguoichi.Text;
            M.recipient = txt_nguoinhan.Text;
            M.debt_number = txt_chungtu.Text;
            M.note = txt_ghichu.Text;
            // The row keeps the debt before the payment, the amount paid and the debt left after
            // it, all computed on this form.
            M.amount = noCu;
            M.paid = txt_sotien.Text.ToDecimal();
            M.curr_debt = ConLai();
            M.type_debt = 1;
            M.emp_id = AccLogin.emp_id;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // The Enabled check also stops F5 when the user lacks the right or has just saved.
            if (!btn_luu.Enabled || DLRong()) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // A new row gets a random id from Rand.NextIn32 rather than one from the
                        // database.
                        var M = isedit ? db.tbl_prov_stock_paid_detail.First(x => x.detail_id == paid_id) : db.tbl_prov_stock_paid_detail.Add(new tbl_prov_stock_paid_detail { detail_id = Rand.NextIn32() });
                        GanPhieu(M);
                        db.SaveChanges();
                        scope.Commit();
                        paid_id = M.detail_id.Value;
                    }
                }
                // Only a new payment registers its number, after the commit and outside the
                // transaction. Later SoCT counts include it.
                if (!isedit)
                {
                    Invoice.getConnection(uulti.SqlConnString);
                    Invoice.Insert_tbl_typeInvoid(txt_soCT.Text, DateTime.Now, (int)func.C1RegType.OutMoney, AccLogin.Acc_Name, (cmb_ncc.GetSelectedDataRow() as tbl_provider)?.prov_code);
                }
                isedit = true;
                // Nothing on this form enables save again, so each opening of the dialog saves at
                // most once.
                btn_luu.Enabled = false;
                Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // Besides the confirmation, the Enabled check stops F6 when the delete right is
            // missing or no payment is open.
            if (!btn_xoa.Enabled || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // First throws if the row is gone; the catch shows the delete error and the
                    // dialog stays open.
                    db.tbl_prov_stock_paid_detail.Remove(db.tbl_prov_stock_paid_detail.First(x => x.detail_id == paid_id));
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                Close();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu trả nợ\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmb_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing the supplier shows its debt and, for a new payment, the number.
            try
            {
                // With no supplier row selected, this returns before the remainder refresh below.
                if (!(cmb_ncc.GetSelectedDataRow() is tbl_provider ncc)) return;
                // Takes the first row's amount, or 0 when the query returns no rows.
                noCu = gowUltimate_queries.rpt_no_cu_nhacc_phieu_chi(ncc.prov_id, paid_id).Select(x => x.amount.GetValueOrDefault()).FirstOrDefault();
                txt_nocu.Text = noCu.ShowMoney();
                if (!isedit) txt_soCT.Text = SoCT(ncc);
            }
            catch { }
            txt_sotien_EditValueChanged(sender, e);
        }

        private void txt_sotien_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on each amount change and after each supplier change.
            txt_conlai.Text = ConLai().ShowMoney();
        }
    }
}
