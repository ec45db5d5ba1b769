/*
 * Collects a new customer's details, checks the three required fields and passes a filled
 * tbl_customers to whatever handler the caller put in _themmoi; the form itself writes nothing to
 * the database. Passing true to the protected constructor builds the shorter layout. When the form
 * is shown, it fills the store, group, location and employee lookups from one short-lived context,
 * picks defaults and proposes a code. btn_luu_Click then reads those editors, so a save can only
 * pass validation once the lookups are loaded.
 */
using System;
using System.Linq;
using BUSLayer;
using DevExpress.XtraLayout.Utils;

namespace iSales.KHACHHANG
{
    /// <summary>
    /// Thêm khách hàng: builds the new tbl_customers and hands it to _themmoi; the caller saves it.
    /// </summary>
    public partial class frm_kh_themmoi : DevExpress.XtraEditors.XtraForm
    {
        public delegate void ThemMoi(tbl_customers model);
        /// <summary>
        /// Set by the caller before the form is shown, and invoked at most once, from btn_luu_Click
        /// after validation passes. If it is left null, a save just closes the form and the built
        /// customer is dropped.
        /// </summary>
        public ThemMoi _themmoi;

        public frm_kh_themmoi() : this(false) { }

        /// <summary>The quick form (frm_kh_themNhanh) keeps only name, phones, address, shop and group.</summary>
        protected frm_kh_themmoi(bool nhanh)
        {
            InitializeComponent();
            if (nhanh)
            {
                // Hiding only changes layout visibility, so the editors stay on the form. They
                // keep the defaults set in the Shown handler and are still read by btn_luu_Click.
                foreach (var item in new[] { layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem11 })
                    item.Visibility = LayoutVisibility.Never;
                // Only the height shrinks, to fit the remaining rows; the width is kept.
                ClientSize = new System.Drawing.Size(ClientSize.Width, 230);
                Text = "Thêm nhanh khách hàng";
            }
        }

        private void frm_kh_themmoi_Shown(object sender, EventArgs e)
        {
            try
            {
                // Each list is turned into a List with ToList before the context is disposed, so
                // the bound data sources outlive it.
                using (var db = uulti.iSalesUpdateContext())
                {
                    // Stores come from a raw SQL query built from the logged-in account and
                    // employee, so this list may be narrower than the whole store table.
                    var kho = db.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
                    cmb_kho.Properties.DataSource = kho;
                    cmb_kho.Properties.DisplayMember = "store_name";
                    cmb_kho.Properties.ValueMember = "store_id";
                    // Store and group default to their first entry so a plain save passes
                    // validation. With an empty list the value stays null, and btn_luu_Click stops
                    // on it.
                    if (kho.Count > 0) cmb_kho.EditValue = kho[0].store_id;
                    var nhom = db.tbl_group_customer.OrderBy(x => x.grp_cus_name).ToList();
                    cmb_nhom.Properties.DataSource = nhom;
                    cmb_nhom.Properties.DisplayMember = "grp_cus_name";
                    cmb_nhom.Properties.ValueMember = "grp_cus_id";
                    if (nhom.Count > 0) cmb_nhom.EditValue = nhom[0].grp_cus_id;
                    // Location gets no default. Left empty, it saves as a null localID and an
                    // empty cus_region.
                    cmb_khuvuc.Properties.DataSource = db.tbl_CusLocation.OrderBy(x => x.localName).ToList();
                    cmb_khuvuc.Properties.DisplayMember = "localName";
                    cmb_khuvuc.Properties.ValueMember = "localID";
                    cmb_nv.Properties.DataSource = db.tbl_employee.OrderBy(x => x.emp_name).ToList();
                    cmb_nv.Properties.DisplayMember = "emp_name";
                    cmb_nv.Properties.ValueMember = "emp_id";
                    // The employee defaults to the logged-in one, which is also the fallback on
                    // save when none is picked.
                    cmb_nv.EditValue = AccLogin.emp_id;
                    // The proposed code comes from the prefix and the customer row count, read
                    // once when the form is shown.
                    txt_ma.Text = func.TaoMaTuTang("KH", db.tbl_customers.Count());
                }
            }
            catch (Exception ex)
            {
                // A failure keeps the lookups bound before it, and the save checks still guard
                // store and group.
                Alert.Stop("Lỗi nạp dữ liệu!\n" + uulti.GetFullError(ex));
            }
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // The checks run in the order name, store, group. Each one focuses the missing field
            // and returns before any later check.
            if (txt_ten.Text.Trim() == "") { Alert.Stop("Xin điền tên khách hàng!"); txt_ten.Focus(); return; }
            if (cmb_kho.EditValue == null) { Alert.Stop("Xin chọn cửa hàng!"); cmb_kho.Focus(); return; }
            if (cmb_nhom.EditValue == null) { Alert.Stop("Xin chọn nhóm khách hàng!"); cmb_nhom.Focus(); return; }
            // Defaults as the customer import sets them (ImportContext.SaveCustomer); cus_id comes from the database.
            var model = new tbl_customers
            {
                cus_code = txt_ma.Text,
                cus_name = txt_ten.Text.Trim(),
                phone = txt_dienthoai.Text,
                cel_phone = txt_didong.Text,
                addr = txt_diachi.Text,
                email = txt_email.Text,
                cus_note = txt_ghichu.Text,
                store_id = cmb_kho.EditValue.ToString().ToInt32(),
                grp_cus_id = cmb_nhom.EditValue.ToString().ToInt32(),
                localID = cmb_khuvuc.EditValue == null ? (int?)null : cmb_khuvuc.EditValue.ToString().ToInt32(),
                cus_region = cmb_khuvuc.EditValue == null ? "" : cmb_khuvuc.Text,
                emp_id = cmb_nv.EditValue == null ? AccLogin.emp_id : cmb_nv.EditValue.ToString().ToInt32(),
                cus_point = 0,
                min_debt = 0,
                visible = 1,
                costs_colA = 2,
                costs_colE = 1,
                code = "",
                contact_name = "",
                fax = "",
                cus_account = "",
                bank = "",
                ship_addr = "",
                locked_point = false,
                type_ex_price = 0
            };
            if (_themmoi != null) _themmoi(model);
            // After a valid save the form closes whether or not a handler was attached.
            Close();
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
