/*
 * Edits one debt receipt between two stores in a dialog. Load lists the stores shared to the user
 * as collectors and all stores as payers; for an existing receipt it copies the row into the
 * fields and keeps its amount in daThu. Changing either store recomputes noCu and, for a new
 * receipt, the number; each change of amount refreshes the remainder through ConLai. Saving writes
 * the row in a transaction through GanPhieu, and a new receipt's number is then registered so the
 * next SoCT count moves on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.CongNo
{
    /// <summary>
    /// Money a store pays against its debt for the goods dispatched to it (tbl_stock_paid_detail, one row per receipt;
    /// its detail_id is the receipt's id). The debt is the store balance of rpt_candoicongno_cuahang.
    /// </summary>
    public partial class frm_thuno : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The id of the row being edited; 0 for a new receipt until the first save stores the
        /// generated detail_id here.
        /// </summary>
        int paid_id = 0;
        bool isedit = false;
        // The debt before this receipt: the balance up to today plus what this receipt already holds.
        decimal noCu = 0, daThu = 0;
        tbl_ruledETAIL _Role;

        /// <summary>
        /// ID above 0 opens that receipt. The main window owns the dialog.
        /// </summary>
        public frm_thuno(int ID, Form main)
        {
            InitializeComponent();
            paid_id = ID;
            // An ID of 0 or below opens a blank receipt.
            isedit = ID > 0;
            Owner = main;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The shortcuts call the handlers directly, and the handlers check their button's
            // Enabled, so F5 and F6 follow the rights set at load. The key is still passed to the
            // base class.
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, EventArgs.Empty);
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock, EventArgs.Empty);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_thuno_Load(object sender, EventArgs e)
        {
            // Rule 26 holds the rights on receipts.
            _Role = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 26);
            // Save follows the edit right for an existing receipt and the add right for a new one.
            // Delete needs both an existing receipt and the delete right.
            btn_luu.Enabled = isedit ? _Role.C_edit.Value : _Role.C_add.Value;
            btn_xoa.Enabled = isedit && _Role.C_delete.Value;
            // The default for a new receipt; an opened receipt overwrites it below.
            dt_ngay.DateTime = DateTime.Now;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_chGiao.Properties.DataSource = kho;
                    cmb_chNhan.Properties.DataSource = db.tbl_store.OrderBy(x => x.store_name).ToList();
                    if (isedit)
                    {
                        // daThu is set before the combos change because their handler adds it into
                        // noCu. The amount is set last, which refreshes the remaining debt.
                        var M = db.tbl_stock_paid_detail.First(x => x.detail_id == paid_id);
                        daThu = M.paid.GetValueOrDefault();
                        cmb_chGiao.EditValue = M.from_store_id;
                        cmb_chNhan.EditValue = M.to_store_id;
                        txt_soCT.Text = M.order_num;
                        dt_ngay.DateTime = M.date_reg.Value;
                        txt_nguoinop.Text = M.person_paid;
                        txt_nguoithu.Text = M.recipient;
                        txt_chungtu.Text = M.debt_number;
                        txt_ghichu.Text = M.note;
                        txt_sotien.Text = daThu.ToString("0");
                    }
                    else cmb_chGiao.EditValue = kho.Select(x => (int?)x.store_id).FirstOrDefault();
                }
            }
            catch (Exception ex) { Alert.Stop(string.Format("Có lỗi xãy ra trong khi nạp phiếu thu nợ.\n\n({0})", uulti.GetFullError(ex))); }
        }

        /// <summary>
        /// The paying store's balance towards the collecting one, up to today (as frm_xuathang.CongNoCH).
        /// </summary>
        private decimal CongNoCH(int from_store_id, int to_store_id)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // Today is both the start and the end, and the filter names exactly this pair, so
                // amt_tc is the pair's closing balance up to now. If no row comes back, the result
                // is 0.
                string whereclause = string.Format("from_store_id = {0} and to_store_id = {1}", from_store_id, to_store_id);
                string ssql = string.Format(iSales.Properties.Resources.rpt_candoicongno_cuahang, DateTime.Now, DateTime.Now, whereclause);
                var no = db.Database.SqlQuery<rpt_candoicongno_Result>(ssql).FirstOrDefault();
                return no == null ? 0 : no.amt_tc.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Number "PTN-{store code}-yyMM########", one more than the receipts registered this month for the paying store.
        /// </summary>
        private string SoCT(tbl_store ch)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // If 7 numbers are already registered this month for the store code, the next
                // suffix is 00000008, after the yyMM of today.
                int n = db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, (int)func.C1RegType.IncomeDebt, ch.store_code)).Count();
                return string.Format("PTN-{0}-{1:yy}{1:MM}{2:00000000}", ch.store_code, DateTime.Now, n + 1);
            }
        }

        /// <summary>
        /// A debt of 1,500,000 and a payment of 400,000 leave 1,100,000.
        /// </summary>
        private decimal ConLai()
        {
            return noCu - txt_sotien.Text.ToDecimal();
        }

        private bool DLRong()
        {
            string tb = null;
            int tu = Convert.ToString(cmb_chGiao.EditValue).ToInt32(), den = Convert.ToString(cmb_chNhan.EditValue).ToInt32();
            // Choosing the same store on both sides is rejected as if no paying store were chosen.
            // The checks run in order, and only the first failure is shown.
            if (tu == 0) tb = "Xin chọn cửa hàng thu!";
            else if (den == 0 || den == tu) tb = "Xin chọn cửa hàng nộp tiền!";
            else if (txt_soCT.Text == "") tb = "Xin điền số chứng từ";
            else if (txt_sotien.Text.ToDecimal() <= 0) tb = "Số tiền phải lớn hơn 0.";
            if (tb != null) Alert.Stop(tb);
            return tb != null;
        }

        private void GanPhieu(tbl_stock_paid_detail M)
        {
            // The receipt row points to itself as its own head through its detail_id.
            M.paid_id = M.detail_id;
            M.from_store_id = cmb_chGiao.EditValue.ToString().ToInt32();
            M.to_store_id = cmb_chNhan.EditValue.ToString().ToInt32();
            M.date_reg = uulti.GetFullDate(dt_ngay.DateTime);
            M.date_sys = DateTime.Now;
            M.order_num = txt_soCT.Text;
            M.person_paid = txt_nguoinop.Text;
            M.recipient = txt_nguoithu.Text;
            M.debt_number = txt_chungtu.Text;
            M.note = txt_ghichu.Text;
            // The row keeps a snapshot of the debt before (amount) and after (curr_debt) the
            // payment, so noCu must already hold the value computed by the store change handler.
            M.amount = noCu;
            M.paid = txt_sotien.Text.ToDecimal();
            M.curr_debt = ConLai();
            M.type_debt = 1;
            M.emp_id = AccLogin.emp_id;
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // Enabled is checked because F5 reaches this handler without the button.
            if (!btn_luu.Enabled || DLRong()) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();
                    using (var scope = db.Database.BeginTransaction())
                    {
                        // A new row gets a random detail_id from Rand.NextIn32, not an id made by
                        // the database.
                        var M = isedit ? db.tbl_stock_paid_detail.First(x => x.detail_id == paid_id) : db.tbl_stock_paid_detail.Add(new tbl_stock_paid_detail { detail_id = Rand.NextIn32() });
                        GanPhieu(M);
                        db.SaveChanges();
                        scope.Commit();
                        // Kept so that a delete in the same dialog targets the row that was just
                        // inserted.
                        paid_id = M.detail_id.Value;
                    }
                }
                // The number is registered only for a new receipt and only after the commit, and
                // it then counts toward the next SoCT.
                if (!isedit)
                {
                    Invoice.getConnection(uulti.SqlConnString);
                    Invoice.Insert_tbl_typeInvoid(txt_soCT.Text, DateTime.Now, (int)func.C1RegType.IncomeDebt, AccLogin.Acc_Name, (cmb_chNhan.GetSelectedDataRow() as tbl_store)?.store_code);
                }
                isedit = true;
                // Save stays off after success, so pressing again cannot insert a second row.
                btn_luu.Enabled = false;
                Alert.Okie("Đã lưu thành công!");
            }
            catch (Exception ex) { Alert.Stop(uulti.GetFullError(ex)); }
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            // The Enabled check covers F6, which calls this handler without the button.
            if (!btn_xoa.Enabled || !Alert.YesNo("Bạn có đồng ý xóa không?")) return;
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // Only the receipt row is removed; nothing is done to the number registered
                    // for it.
                    db.tbl_stock_paid_detail.Remove(db.tbl_stock_paid_detail.First(x => x.detail_id == paid_id));
                    db.SaveChanges();
                }
                Alert.Okie("Đã xóa thành công!");
                Close();
            }
            catch (Exception ex) { Alert.Stop(string.Format("Lỗi phát sinh trong khi xóa phiếu thu nợ\n\n({0})", uulti.GetFullError(ex))); }
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmb_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing the stores shows the debt between them and, for a new receipt, its number.
            try
            {
                // Both stores must be chosen, and the pattern match also supplies the paying
                // store's row.
                if (cmb_chGiao.EditValue == null || !(cmb_chNhan.GetSelectedDataRow() is tbl_store ch)) return;
                // When editing, a stored balance of 1,100,000 plus the receipt's own 400,000 shows
                // an old debt of 1,500,000.
                noCu = CongNoCH(cmb_chGiao.EditValue.ToString().ToInt32(), ch.store_id.GetValueOrDefault()) + daThu;
                txt_nocu.Text = noCu.ShowMoney();
                if (!isedit) txt_soCT.Text = SoCT(ch);
            }
            catch { }
            // Runs even when the lookup above failed and was ignored, so the remainder always
            // matches the debt shown.
            txt_sotien_EditValueChanged(sender, e);
        }

        private void txt_sotien_EditValueChanged(object sender, EventArgs e)
        {
            txt_conlai.Text = ConLai().ShowMoney();
        }
    }
}
