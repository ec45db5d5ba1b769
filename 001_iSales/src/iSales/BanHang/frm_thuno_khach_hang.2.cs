/*
 * Runs a customer debt-collection form. Picking a customer, directly or by code, loads that
 * customer's open debt invoices and a fresh PTN document number. Rows in the shared model list,
 * bound to the grid, are then stored as payment-detail records against the chosen debt invoice.
 * Startup is split: Nap_Danh_Muc fills the lookups and arms timer1, whose first tick runs Init to
 * reset the form, apply the rule-51 permissions and, in edit mode, load an existing invoice. After
 * every save or update KhoaCT_No recomputes whether that invoice is fully paid, and locked
 * invoices drop out of the debt list. The grid layout is restored on load and saved on close
 * through one XML template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using iSales.Properties;


namespace iSales.BanHang
{
    public partial class frm_thuno_khach_hang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Escape closes the form and Enter recomputes totals by calling the totals timer handler
        /// directly with dummy arguments. In both cases the key still reaches base processing, so
        /// it is not swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.Enter)
                timer_tinhtong_Tick(new object(), new EventArgs());

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frm_banhang_Load(object sender, EventArgs e)
        {

            lock (uulti.SynLock)
            {

                // The same template file is read here to restore the layout and written again in
                // FormClosing, so column changes persist between openings.
                _XMLFile = uulti.GetTempalte("form_thu_no-ban_hang_khachhang");

                // Fix column width ko tu chinh lai
                gridView_ds.OptionsView.ColumnAutoWidth = false;

                uulti.DevRestoreGridLayout(grid_ds, gridView_ds, _XMLFile);

                txt_ngay.EditValue = DateTime.Now;

            }
        }

        private void frm_banhang_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Clearing isOpened marks the form as closed.
            isOpened = false;

            uulti.DevSaveGridLayout(gridView_ds, _XMLFile);

            // Saving and then reloading keeps the in-memory settings in step with what was just
            // written.
            Settings.Default.Save();
            Settings.Default.Reload();
        }

        /// <summary>
        /// Builds the receipt number from the selected customer's code, the current two-digit year
        /// and month, and one more than the number of type-7 documents that Invoice.GetInvoice
        /// returns for that customer this month. For example, customer code "kh01" with 4 existing
        /// documents gives "PTN-KH01-" followed by yy, MM and "00000005".
        /// </summary>
        private string SoCT()
        {
            string ret;

            lock (uulti.SynLock)
            {
                using (var db = uulti.iSalesUpdateContext())
                {
                    // With no customer chosen the result is an empty string, which callers write
                    // straight into txt_soct_no.
                    if (cmb_tenKH.EditValue == null) return "";

                    var sID = cmb_tenKH.EditValue.ToString().ToInt32();
                    //Lấy custommer
                    var cus = db.tbl_customers.FirstOrDefaultAsync(x => x.cus_id == sID).Result;

                    var sCTno = string.Format("PTN-{2}-{0:yy}{0:MM}{1:00000000}", DateTime.Now, (db.Database.SqlQuery<tbl_typeInvoid>(Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, 7, cus.cus_code.ToUpper())).ToList().Count + 1), cus.cus_code.ToUpper());
                    ret = sCTno;
                }
            }
            return ret;
        }

        /// <summary>
        /// Init is not called here. Enabling timer1 defers it to the first tick, after the lookups
        /// and number are in place.
        /// </summary>
        private void Nap_Danh_Muc()
        {
            NapDM();
            txt_soct_no.Text = SoCT();
            timer1.Enabled = true;
        }

        private void NapDM()
        {
            Ds_khohang();
            Ds_NhanVien();
        }

        /// <summary>
        /// Resets the form to an empty model list bound to the grid and zeroed totals, then sets
        /// the buttons from the rule-51 permission row.
        /// </summary>
        private void Init()
        {
            using (uulti.iSalesUpdateContext())
            {
                model = new List<PhieuXuatKho_CT>();

                grid_ds.DataSource = model;

                btn_sua.Enabled = false;
                btn_xoa.Enabled = false;
                btn_in.Enabled = false;

                cmb_tenKH.Enabled = true;
                cmb_makh.Enabled = true;
                btn_luu.Enabled = true;

                txt_diem.Text = "0";
                txt_doanhso.Text = "0";
                txt_perDis.Text = "0";
                txt_tongcong.Text = "0";
                txt_giamgia.Text = "0";
                txt_ttien.Text = "0";



                //Phân quyền 
                var CRUD = uulti.Role.First(x => x.rule_id == 51);
                // In edit mode saving is replaced by editing, so only one of btn_luu and btn_sua
                // can be enabled.
                if (isedit)
                {
                    btn_sua.Enabled = CRUD.C_edit.Value;
                    btn_luu.Enabled = false;
                }
                else
                {
                    btn_sua.Enabled = false;
                    btn_luu.Enabled = CRUD.C_add.Value;
                }
                btn_them.Enabled = CRUD.C_add.Value;
                btn_xoa.Enabled = CRUD.C_delete.Value;
                // Printing follows the permission's readonly flag, not its add or edit flags.
                btn_in.Enabled = CRUD.@readonly.Value;
                if (isedit)
                {
                    using (var db = uulti.iSalesUpdateContext())
                    {
                        var d = db.tbl_exward.FirstOrDefaultAsync(x => x.exward_id == Exward_id).Result;
                        // The customer must be set before the debt. Changing the customer fires
                        // cmb_tenKH_EditValueChanged, which reloads the debt list, clears cmb_debt
                        // and unbinds the grid. Setting the debt afterwards, then calling
                        // XemPhieu, restores both.
                        cmb_tenKH.EditValue = d.cus_id;
                        cmb_debt.EditValue = d.exward_id;
                        XemPhieu(d.exward_id);
                        btn_xoa.Enabled = CRUD.C_delete.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The timer acts as a one-shot: it disables itself before running Init, so Init runs once
        /// per Nap_Danh_Muc.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Init();
        }

        /// <summary>
        /// Removes the first model row whose detail_id matches and does nothing when none does. The
        /// grid is not refreshed here.
        /// </summary>
        private void XoaDong(int id)
        {
            if (model.Count() > 0)
            {

                var enume = model.Where(x => x.detail_id == id);
                if (enume.Count() > 0)
                    model.Remove(enume.FirstOrDefault());

            }
        }
        //Khóa công nợ
        private void KhoaCT_No(int ID)
        {
            // Sums every payment recorded against the invoice and locks it only when the sum
            // equals its total. For example, moneys 500 with payments of 200 and 300 gives 500, so
            // it is locked; payments of 200 only leave it unlocked. This runs in its own context
            // after the caller's commit.
            using (var db = uulti.iSalesUpdateContext())
            {
                decimal debtsPaid = 0;
                var debt = db.tbl_exward.FirstOrDefault(x => x.exward_id == ID);
                var debtPaid = db.tbl_cus_stock_paid_detail.Where(x => x.exwardID == ID).ToList();
                foreach (var item in debtPaid)
                {
                    debtsPaid += item.paid.Value;
                }
                if (debt.moneys == debtsPaid)
                    db.Database.ExecuteSqlCommand("update  tbl_exward set debtLocked = 1 where  exward_id = {0}", ID);
                else
                    db.Database.ExecuteSqlCommand("update  tbl_exward set debtLocked = 0 where  exward_id = {0}", ID);
            }
        }

        private void napChuTuNo(int CusID)
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                // Only the customer's debt invoices that are not yet locked are offered, newest
                // first. The combo shows order_num but yields exward_id, and the selection is
                // cleared so a stale invoice from another customer cannot stay selected.
                var @do = db.tbl_exward.Where(x => x.cus_id == CusID && x.debtor == true && x.debtLocked == false).OrderByDescending(x => x.date_reg).ToListAsync().Result;
                cmb_debt.Properties.DataSource = @do;
                cmb_debt.Properties.DisplayMember = "order_num";
                cmb_debt.Properties.ValueMember = "exward_id";
                cmb_debt.EditValue = null;
            }

        }
        /// <summary>
        /// Inserts one payment-detail row per model row. The rows are saved in one transaction, and
        /// then the invoice's lock state and the receipt number are recorded.
        /// </summary>
        private void LuuDL()
        {
            if (model.Count() > 0)
            {
                if (cmb_tenKH.EditValue == null)
                {
                    Alert.Stop("Xin vui lòng chọn khách hàng!");
                    return;
                }
                // Without a chosen debt invoice, the method returns with no message, unlike the
                // missing-customer case.
                if (cmb_debt.EditValue == null)
                    return;
                List<PhieuXuatKho_CT> NewPhieuList = new List<PhieuXuatKho_CT>();
                // Only rows with a product and a positive amount are saved.
                var newModel = model.Where(x => x.pro_id > 0 && x.amount > 0);
                foreach (var item in newModel)
                {
                    NewPhieuList.Add(item);
                }
                using (var db = uulti.iSalesUpdateContext())
                {

                    db.Database.Connection.Open();

                    using (var transaction = db.Database.BeginTransaction())
                    {
                        foreach (PhieuXuatKho_CT item in NewPhieuList)
                        {

                            tbl_cus_stock_paid_detail M = new tbl_cus_stock_paid_detail();

                            // Both keys are taken from Rand.NextIn32 rather than from the
                            // database.
                            M.detail_id = Rand.NextIn32();
                            M.paid_id = Rand.NextIn32();
                            M.date_reg = txt_ngay.DateTime;
                            M.date_sys = DateTime.Now;
                            M.order_num = txt_soct_no.Text;
                            M.note = "";
                            // The grid's fields map as follows: gia_von becomes the paid value,
                            // sl_ton the amount, and gia_vat the current debt.
                            M.paid = item.gia_von;
                            M.store_id = cmb_kho.EditValue.ToString().ToInt32();
                            M.emp_id = cmb_nv.EditValue.ToString().ToInt32();
                            M.recipient = "";
                            M.person_paid = "";
                            M.debt_number = txt_soCT.Text;
                            M.exwardID = cmb_debt.EditValue.ToString().ToInt32(); 
                            M.cus_id = cmb_tenKH.EditValue.ToString().ToInt32();
                            M.amount = item.sl_ton;
                            M.curr_debt = item.gia_vat;
                            M.exward_id = 1;
                            M.type_debt = 1;
                            M.pro_id = item.pro_id;
                            db.tbl_cus_stock_paid_detail.Add(M);
                        }
                        // If no rows passed the filter, nothing is inserted, but the commit, the
                        // success message and the document registration below still run.
                        db.SaveChanges();
                        transaction.Commit();
                        //Khóa công nợ
                        KhoaCT_No(cmb_debt.EditValue.ToString().ToInt32());
                        // The Tag keeps the id of the invoice that was just saved.
                        cmb_debt.Tag = cmb_debt.EditValue;
                        Alert.Okie("Đã lưu thành công!");
                        btn_luu.Enabled = false;
                        btn_in.Visible = true;

                        //Chứng từ-Invoid
                        Invoice.getConnection(uulti.SqlConnString);
                        var S_ID = cmb_tenKH.EditValue.ToString().ToInt32();
                        var cus = db.tbl_customers.First(x => x.cus_id == S_ID);
                        // The document is registered as type 7, the same type SoCT counts. This
                        // makes the next generated number one higher. It runs after Commit, so it
                        // is outside that transaction.
                        Invoice.Insert_tbl_typeInvoid(this.txt_soct_no.Text, DateTime.Now, 7, this.cmb_nv.Text, cus.cus_code);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the existing payment-detail rows for the chosen customer and invoice, matched
        /// per product. Unlike LuuDL, it does not register a document number.
        /// </summary>
        private void CapNhatDL()
        {
            if (model.Count() > 0)
            {
                decimal debtPay = 0;
                if (cmb_tenKH.EditValue == null)
                {
                    Alert.Stop("Xin vui lòng chọn khách hàng!");
                    return;
                }
                if (cmb_debt.EditValue == null)
                    return;
                List<PhieuXuatKho_CT> NewPhieuList = new List<PhieuXuatKho_CT>();
                var newModel = model.Where(x => x.pro_id > 0 && x.amount > 0);
                foreach (var item in newModel)
                {
                    NewPhieuList.Add(item);
                }
                using (var db = uulti.iSalesUpdateContext())
                {
                    db.Database.Connection.Open();

                    using (var transaction = db.Database.BeginTransaction())
                    {
                        foreach (PhieuXuatKho_CT item in NewPhieuList)
                        {

                            int CusID = cmb_tenKH.EditValue.ToString().ToInt32();
                            int exID = cmb_debt.EditValue.ToString().ToInt32();
                            var d = db.tbl_cus_stock_paid_detail.Where(x => x.cus_id == CusID && x.pro_id == item.pro_id && x.exwardID == exID);
                            // A row with no stored match is skipped, not inserted, and only the
                            // first match is changed.
                            if (d.Count() > 0)
                            {

                                tbl_cus_stock_paid_detail dt = d.FirstOrDefault();
                                dt.date_reg = txt_ngay.DateTime;
                                dt.note = "";
                                dt.paid = item.gia_von;
                                dt.store_id = cmb_kho.EditValue.ToString().ToInt32();
                                dt.emp_id = cmb_nv.EditValue.ToString().ToInt32();
                                dt.recipient = "";
                                dt.person_paid = "";
                                dt.debt_number = txt_soCT.Text;
                                dt.exwardID = cmb_debt.EditValue.ToString().ToInt32();
                                dt.cus_id = cmb_tenKH.EditValue.ToString().ToInt32();
                                dt.amount = item.sl_ton;
                                dt.curr_debt = item.gia_vat;
                                dt.exward_id = 1;
                                dt.type_debt = 1;
                                // debtPay sums the updated amounts, which come from sl_ton, to
                                // decide below whether there is anything to print.
                                debtPay += dt.amount.Value;

                            }

                        }
                        db.SaveChanges();
                        transaction.Commit();
                        //Khóa công nợ
                        KhoaCT_No(cmb_debt.EditValue.ToString().ToInt32());
                        btn_in.Visible = true;
                        Alert.Okie("Đã cập nhật thành công!");
                        btn_luu.Enabled = false;
                        // For example, if two matched rows have sl_ton 3 and 0, debtPay is 3 and
                        // printing is enabled. If every matched amount is 0, or nothing matched,
                        // printing stays disabled.
                        if (debtPay > 0)
                            btn_in.Enabled = true;
                        else
                            btn_in.Enabled = false;
                    }
                }
            }
        }

        private void cmb_tenKH_EditValueChanged(object sender, EventArgs e)
        {
            // SoCT takes the same lock again on this thread; C# locks are re-entrant, so this does
            // not block.
            lock (uulti.SynLock)
            {

                if (cmb_tenKH.EditValue != null)
                {
                    Alert.Wait("Nạp công nợ...");
                    var cusID = cmb_tenKH.EditValue.ToString().ToInt32();
                    using (var db = uulti.iSalesUpdateContext())
                    {


                        napChuTuNo(cusID);

                        txt_soct_no.Text = SoCT();

                        // Unbinding the grid drops rows entered for the previous customer.
                        grid_ds.DataSource = null;
                        grid_ds.RefreshDataSource();
                        Alert.SropWait();
                    }
                }
            }
        }

        /// <summary>
        /// Selecting by code mirrors the id into cmb_tenKH, which runs that combo's handler. The
        /// handler reloads the debts and receipt number. This method then shows the customer's
        /// yearly points and sales.
        /// </summary>
        private void cmb_makh_EditValueChanged(object sender, EventArgs e)
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                if (cmb_makh.EditValue != null)
                {
                    var ID = cmb_makh.EditValue.ToString().ToInt32();
                    cmb_tenKH.EditValue = ID;
                    decimal diemByYear = 0;
                    decimal doanhSoByYear = 0;
                    // Invoices dated today or earlier in the current year.
                    var listByYear = db.tbl_exward.Where(x => x.cus_id == ID && DbFunctions.DiffDays(x.date_reg, DateTime.Now) >= 0 && DbFunctions.DiffYears(x.date_reg, DateTime.Now) == 0);
                    foreach (var item in listByYear)
                    {
                        diemByYear += item.point.Value;
                        doanhSoByYear += item.moneys.Value;
                    }

                    var cus = db.tbl_customers.FirstOrDefaultAsync(x => x.cus_id == ID).Result;
                    // Displayed points are the sum of this year's invoice points plus the
                    // customer's stored cus_point balance.
                    txt_diem.Text = (diemByYear + cus.cus_point).ToString().ShowMoney();
                    txt_doanhso.Text = doanhSoByYear.ToString().ShowMoney();
                }
            }
        }
      
     



        /// <summary>
        /// Applies money formatting to the amount, price, discount-value and stock columns, and
        /// percent formatting to per_discount.
        /// </summary>
        private void gridView_ds_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Negative list indexes, which do not belong to data rows, are left unformatted.
            if (e.ListSourceRowIndex >= 0)
            {

                if (e.Column.FieldName == "amount")
                    uulti.format_money_Col(e, "amount");
                if (e.Column.FieldName == "gifamt")
                    uulti.format_money_Col(e, "gifamt");
                if (e.Column.FieldName == "officeAmt")
                    uulti.format_money_Col(e, "officeAmt");
                if (e.Column.FieldName == "gia_vat")
                    uulti.format_money_Col(e, "gia_vat");
                if (e.Column.FieldName == "moneys")
                    uulti.format_money_Col(e, "moneys");
                if (e.Column.FieldName == "thanhtien")
                    uulti.format_money_Col(e, "thanhtien");
                if (e.Column.FieldName == "per_discount")
                    uulti.format_percent_Col(e, "per_discount");
                if (e.Column.FieldName == "val_discount")
                    uulti.format_money_Col(e, "val_discount");
                if (e.Column.FieldName == "gia_von")
                    uulti.format_money_Col(e, "gia_von");
                if (e.Column.FieldName == "sl_ton")
                    uulti.format_money_Col(e, "sl_ton");
            }


        }
    }
}
