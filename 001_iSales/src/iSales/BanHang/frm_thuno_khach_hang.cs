/*
 * A form that loads a customer's outstanding goods-issue record and lays it out for collecting a
 * debt. Ds_KhacHang, Ds_khohang, Ds_NhanVien, DS_HH and DS_Size each open their own short-lived
 * context and fill one or more lookup editors. XemPhieu reads a record's header into the editors
 * and rebuilds the shared model list from its detail rows, replacing amounts with figures already
 * recorded in tbl_cus_stock_paid_detail. TongTien and TongCK total that list, and DLRong checks
 * the header fields before anything is stored. XemPhieu sets cusEditID, so it has to run before
 * Ds_KhacHang if the customer is to be preselected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.Entity;
using iSales.BanHang;
using System.Runtime.Caching;

namespace iSales.BanHang
{
    public partial class frm_thuno_khach_hang : DevExpress.XtraEditors.XtraForm
    {
        #region Declaration
        /// <summary>
        /// Khai báo
        /// </summary>
        private BUSLayer.iSales_Entities db;
        /// <summary>
        /// Rows bound to grid_ds. XemPhieu clears it with RemoveRange and then refills it, so it
        /// must already exist before that call. TongTien and TongCK count only rows whose detail_id
        /// is above zero.
        /// </summary>
        private List<BUSLayer.PhieuXuatKho_CT> model;
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// </summary>
        public static bool isOpened;
        string _XMLFile = "";

        private DevExpress.XtraLayout.LayoutControl layout_cuahang;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_nv;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_kho;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_makh;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txt_soLuong;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl layout_chungTu;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.DateEdit dt_ngay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.TextEdit txt_diem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit txt_doanhso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControl layoutTHanhtien;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.TextEdit txt_ttien;
        private DevExpress.XtraEditors.TextEdit txt_tongcong;
        private DevExpress.XtraEditors.TextEdit txt_perDis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControl layout_main;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.TextEdit txt_giamgia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ds;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_mavach;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_maHH;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_tenHH;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit look_size;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_tenKH;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private System.Windows.Forms.Timer timer_tinhtong;
        private DevExpress.XtraEditors.ButtonEdit txt_soCT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private System.Windows.Forms.Timer timer_DanhMuc;
        private DevExpress.XtraGrid.Columns.GridColumn colgifamt;
        private DevExpress.XtraEditors.SimpleButton btn_napDL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_debt;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit txt_soct_no;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.DateEdit txt_ngay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraGrid.Columns.GridColumn colsl_ton;
        private DevExpress.XtraGrid.Columns.GridColumn colval_discount;
        private DevExpress.XtraGrid.Columns.GridColumn colgia_von;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Procedures

        /// <summary>
        /// isedit is true when the constructor gets a positive ID, and XemPhieu also sets it once
        /// any paid-detail row is found. It decides which buttons are enabled and whether DLRong
        /// leaves the current record out of the duplicate order-number check. Saved is set only by
        /// XemPhieu.
        /// </summary>
        bool isedit = false, Saved = false;
        /// <summary>
        /// The record id this form works on. The constructor sets it, and XemPhieu may overwrite it
        /// from cmb_debt. DLRong compares against it to skip the record being edited.
        /// </summary>
        int Exward_id = 0;
        /// <summary>
        /// Lists cached after each load. The lookups that bind to them keep referring to the same
        /// list after the context is disposed.
        /// </summary>
        IEnumerable<BUSLayer.tbl_customers> dsKhachHang = null;
        IEnumerable<BUSLayer.tbl_store> cuaHang = null;
        IEnumerable<BUSLayer.tbl_product> dshangHoa = null;
        /// <summary>
        /// Customer id of the loaded record. XemPhieu sets it, and Ds_KhacHang selects it in both
        /// customer combos when it is above zero.
        /// </summary>
        int cusEditID = 0;
        /// <summary>
        /// An ID of 0, the default, means a new entry. Any positive ID switches isedit on before
        /// any data is loaded.
        /// </summary>
        public frm_thuno_khach_hang(int ID = 0)
        {
            InitializeComponent();
            Exward_id = ID;
            if (ID > 0) isedit = true;
        }
        /// <summary>
        /// the Ds_KhacHang
        /// </summary>
        /// <param name="store_id">The store_id<see cref="int"/></param>
        private void Ds_KhacHang(int store_id)
        {
            // The context is disposed when the using block ends. The ToList calls pull every row
            // into memory first, so the bound lists stay usable afterwards.
            using (var Db = BUSLayer.uulti.iSalesUpdateContext())
            {
                // Keeps customers of the given store with visible = 1 who appear on at least one
                // tbl_exward row with debtor = 1. The subquery does not filter by store, so a
                // debtor row in any store qualifies. For store 3 the text reads "...where store_id
                // =3 and visible = 1...".
                dsKhachHang = Db.Database
                 .SqlQuery<BUSLayer.tbl_customers>("Select * From tbl_customers where store_id =" + store_id + " and visible = 1 and cus_id in (select cus_id from tbl_exward where debtor = 1)").ToList();
                var ds = dsKhachHang;

                // Both combos bind to the same list and key on cus_id. Choosing a customer by code
                // or by name therefore gives the same value.
                cmb_makh.Properties.DataSource = ds;
                cmb_makh.Properties.DisplayMember = "cus_code";
                cmb_makh.Properties.ValueMember = "cus_id";
                var ds1 = dsKhachHang;
                cmb_tenKH.Properties.DataSource = ds1;
                cmb_tenKH.Properties.DisplayMember = "cus_name";
                cmb_tenKH.Properties.ValueMember = "cus_id";
                // Nothing is preselected unless XemPhieu has already set cusEditID.
                if(cusEditID > 0)
                {
                    cmb_makh.EditValue = cusEditID;
                    cmb_tenKH.EditValue = cusEditID;
                }
            }
        }
        /// <summary>
        /// the Ds_khohang
        /// </summary>
        private void Ds_khohang()
        {
            using (var Db = BUSLayer.uulti.iSalesUpdateContext())
            {
                // The query text comes from rpt_getStockShared, built from the logged-in account
                // flag and employee id. The result is materialized before the context closes.
                var ds = Db.Database
                .SqlQuery<BUSLayer.tbl_store>(BUSLayer.catsa_queries.rpt_getStockShared(BUSLayer.AccLogin.Acc_Full, BUSLayer.AccLogin.emp_id)).ToList();
                cuaHang = ds;
                cmb_kho.Properties.DataSource = cuaHang;
                cmb_kho.Properties.DisplayMember = "store_name";
                cmb_kho.Properties.ValueMember = "store_id";

                // The first store returned becomes the default. An empty result leaves the combo
                // null, which DLRong then reports as a missing store.
                if (cuaHang.Count() > 0)
                    cmb_kho.EditValue = cuaHang.FirstOrDefault().store_id;
                else
                    cmb_kho.EditValue = null;
            }
        }
        /// <summary>
        /// the Ds_NhanVien
        /// </summary>
        private void Ds_NhanVien()
        {
            using (var Db = BUSLayer.uulti.iSalesUpdateContext())
            {
                // Loads only the logged-in employee's own row and preselects it, so the combo
                // holds that single choice.
                var ds = Db.Database
                .SqlQuery<BUSLayer.tbl_employee>("Select * From tbl_employee Where emp_id = " + BUSLayer.AccLogin.emp_id).ToList();

                cmb_nv.Properties.DataSource = ds;
                cmb_nv.Properties.DisplayMember = "emp_name";
                cmb_nv.Properties.ValueMember = "emp_id";
                cmb_nv.EditValue = BUSLayer.AccLogin.emp_id;
            }
        }
        /// <summary>
        /// the DS_HH
        /// </summary>
        /// <param name="ExwardID">The ExwardID<see cref="int"/></param>
        private void DS_HH(int ExwardID)
        {

            using (var Db = BUSLayer.uulti.iSalesUpdateContext())
            {
                // Loads only the products used by the detail lines of the given record, not the
                // full catalogue.
                string ssql = "Select *  From tbl_product where  pro_id in (Select pro_id from tbl_exward_detail where exward_id = " + ExwardID + ")";
                // Result blocks the calling thread until the query finishes, so this runs
                // synchronously despite ToListAsync.
                dshangHoa = Db.Database.SqlQuery<BUSLayer.tbl_product>(ssql).ToListAsync().Result;

                var ds = dshangHoa;
                // The barcode, code and name lookups share one list keyed on pro_id. A grid cell
                // holding a pro_id can therefore show any of the three columns.
                look_mavach.DataSource = ds;
                look_mavach.DisplayMember = "barcode";
                look_mavach.ValueMember = "pro_id";
                var ds1 = dshangHoa;
                look_maHH.DataSource = ds1;
                look_maHH.DisplayMember = "pro_code";
                look_maHH.ValueMember = "pro_id";

                var ds2 = dshangHoa;
                look_tenHH.DataSource = ds2;
                look_tenHH.DisplayMember = "pro_name";
                look_tenHH.ValueMember = "pro_id";

            }

        }
        /// <summary>
        /// the DS_Size
        /// </summary>
        private async Task DS_Size()
        {
            // Lists the sizes used by at least one product with pro_hidden = 0.
            using (var db = BUSLayer.uulti.iSalesUpdateContext())
            {

                string ssql = "Select * From tbl_mSize where size_id in (Select size_id from tbl_product where pro_hidden = 0)";
                var unit = await db.Database.SqlQuery<BUSLayer.tbl_mSize>(ssql).ToListAsync();

                // This assignment runs after the await. When the method is started from the UI
                // thread, WinForms resumes it on that thread, so touching the editor there is
                // allowed.
                look_size.DataSource = unit;
                look_size.DisplayMember = "mSize";
                look_size.ValueMember = "size_id";
            }
        }
        /// <summary>
        /// The ThemDL
        /// </summary>
        /// <returns>The <see cref="BUSLayer.PhieuXuatKho_CT"/></returns>
        private BUSLayer.PhieuXuatKho_CT ThemDL()
        {
            // A blank line with every amount at zero. Its detail_id of 0 keeps it out of TongTien
            // and TongCK.
            return new BUSLayer.PhieuXuatKho_CT()
            {
                detail_id = 0,
                pro_id = 0,
                size_id = 0,
                sl_ton = 0,
                amount = 0,
                gifamt = 0,
                gia_vat = 0,
                per_discount = 0,
                val_discount = 0,
                thanhtien = 0,
                moneys = 0,
                _select = false
            };
        }

        /// <summary>
        /// the XemPhieu
        /// </summary>
        /// <param name="ID">The ID<see cref="int"/></param>
        private void XemPhieu(int ID)
        {
            using (var Db = BUSLayer.uulti.iSalesUpdateContext())
            {
                // Any ID of zero or below leaves the form and the model untouched.
                if (ID > 0)
                {
                    // Clears the list in place so grid_ds keeps the same bound object.
                    model.RemoveRange(0, model.Count());
                    grid_ds.DataSource = model;

                    var PhieuXK = Db.tbl_exward.FirstOrDefault(x => x.exward_id == ID);
                    if (PhieuXK != null)
                    {
                        // Keeps the record id on cmb_debt.Tag.
                        cmb_debt.Tag = ID;
                        // The explicit casts on cus_id and date_reg, and per_dis.Value, throw if
                        // the header holds nulls in those columns.
                        cusEditID = (int)PhieuXK.cus_id;
                        cmb_kho.EditValue = PhieuXK.store_id;
                        txt_soCT.Text = PhieuXK.order_num;
                        dt_ngay.DateTime = (DateTime)PhieuXK.date_reg;
                        txt_ghichu.Text = PhieuXK.note;
                        txt_diem.EditValue = PhieuXK.point;
                        txt_perDis.EditValue = PhieuXK.per_dis.Value;
                        txt_giamgia.EditValue = PhieuXK.val_dis;
                        txt_ttien.EditValue = PhieuXK.totals;
                        txt_tongcong.EditValue = PhieuXK.moneys;
                    }


                    // Detail rows are read even when no header was found, so their lines can still
                    // be listed.
                    var ds = Db.tbl_exward_detail.Where(x => x.exward_id == ID).ToListAsync().Result;
                    if (ds.Count() > 0)
                    {
                        foreach (var item in ds)
                        {
                            // A detail whose product row no longer exists is skipped and never
                            // added to the model.
                            var pro = Db.tbl_product.Where(x => x.pro_id == item.pro_id).ToListAsync().Result;
                            if (pro.Count() > 0)
                            {
                                var p = pro.FirstOrDefault();
                                var newrow = new BUSLayer.PhieuXuatKho_CT();
                                newrow.detail_id = item.detail_id;
                                // Example: amount 2, total 50, val_discount 10 gives thanhtien
                                // 100, moneys 90, gia_von 90 and sl_ton 2. A negative amount sets
                                // sl_ton to 0.
                                newrow.amount = (decimal)item.amount;
                                newrow.val_discount = item.val_discount;
                                newrow.gia_vat = item.total;
                                newrow.pro_id = (int)item.pro_id;
                                newrow.thanhtien = item.amount * item.total;
                                newrow.moneys = item.amount * item.total - item.val_discount;
                                newrow.gia_von = (decimal)item.amount * (decimal)item.total - (decimal)item.val_discount;
                                newrow.sl_ton = item.amount > 0 ? (decimal)item.amount : 0;
                                // Looks for amounts already recorded against this record and this
                                // product.
                                var debts = Db.tbl_cus_stock_paid_detail.Where(x => x.exwardID == ID && x.pro_id == item.pro_id).ToList();
                                if (debts.Count() > 0)
                                {
                                    isedit = true;
                                    // Requires cmb_debt.EditValue to be non-null, because ToString
                                    // is called on it. Exward_id becomes that parsed value.
                                    Exward_id = BUSLayer.mFunctions.ToInt32(cmb_debt.EditValue.ToString());
                                    var dt = debts.FirstOrDefault();

                                    // Only a nonzero paid value replaces the computed figures. For
                                    // example, paid 40 with amount 1 sets gia_von to 40 and sl_ton
                                    // to 1 in place of 90 and 2, while paid 0 keeps the computed
                                    // ones.
                                    if (dt.paid != 0)
                                    {
                                        newrow.gia_von = (decimal)dt.paid;
                                        newrow.sl_ton = (decimal)dt.amount;
                                    }
                                }
                                model.Add(newrow);
                            }

                        }
                    }

                    // The add button is always hidden. When isedit is true, edit is shown and
                    // delete and save are disabled; otherwise edit is hidden and delete and save
                    // are enabled. Print is always enabled.
                    Saved = true;
                    btn_them.Visible = false;
                    btn_them.Enabled = false;
                    btn_sua.Visible = isedit;
                    btn_sua.Enabled = isedit;
                    btn_xoa.Enabled = !isedit;
                    btn_luu.Enabled = !isedit;
                    btn_in.Enabled = true;

                    // List<T> raises no change notifications, so the grid must be told to reread
                    // the rows.
                    grid_ds.RefreshDataSource();
                }
            }
        }


        /// <summary>
        /// The TongTien
        /// </summary>
        /// <returns>The <see cref="decimal"/></returns>
        private decimal TongTien()
        {
            // Sums gia_von over saved rows, so any paid override from XemPhieu feeds the total.
            // Example: rows of 90 and 40 plus a blank ThemDL row give 130.
            decimal result = 0;
            var temp = model.Where(x => x.detail_id > 0);
            if (temp.Count() > 0)
                foreach (var item in temp)
                {
                    result += item.gia_von;
                }
            return result;
        }
        /// <summary>
        /// the TongCK
        /// </summary>
        /// <returns>The <see cref="decimal"/></returns>
        private decimal TongCK()
        {
            // Sums val_discount over rows with a positive detail_id. The cast to decimal throws if
            // any such value is null.
            decimal result = 0;
            var temp = model.Where(x => x.detail_id > 0);
            if (temp.Count() > 0)
                foreach (var item in temp)
                    result += (decimal)item.val_discount;
            return result;
        }
        /// <summary>
        /// the DLRong
        /// </summary>
        /// <param name="CheckAll">The CheckAll<see cref="bool"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool DLRong(bool CheckAll = true)
        {
            // Returns true when input is missing or invalid, false when the checks pass. The
            // checks run in order (store, then customer, then order number) and stop at the first
            // failure, after showing its alert.
            bool result = false;
            string sms = "";

            sms = "Xin chọn cửa hàng!";
            if (cmb_kho.EditValue == null)
            {
                result = true;
                BUSLayer.Alert.Stop(sms);
            }
            else if (BUSLayer.mFunctions.ToInt32(cmb_kho.EditValue.ToString()) == 0)
            {
                result = true;
                BUSLayer.Alert.Stop(sms);
            }
            // Focus moves to each field as it is checked, even when it passes. A successful call
            // therefore leaves focus on cmb_makh.
            cmb_kho.Focus();
            if (result)
            {
                cmb_kho.Focus();
                return result;
            }

            // An empty selection and a value that parses to 0 count the same: no customer chosen.
            sms = "Xin chọn khách hàng!";
            if (cmb_makh.EditValue == null)
            {
                result = true;
                BUSLayer.Alert.Stop(sms);
            }
            else if (BUSLayer.mFunctions.ToInt32(cmb_makh.EditValue.ToString()) == 0)
            {
                result = true;
                BUSLayer.Alert.Stop(sms);
            }
            cmb_makh.Focus();
            if (result)
            {
                cmb_makh.Focus();
                return result;
            }

            // Passing false checks only the store and the customer.
            if (CheckAll)
            {
                // kiem tra so chung tu
                sms = "Xin điền số chứng từ";
                // An empty number sets result and, after the alert, falls through to the final
                // return.
                if (txt_soCT.Text == "")
                {
                    result = true;
                    BUSLayer.Alert.Stop(sms);
                }
                else
                {
                    using (var Db = BUSLayer.uulti.iSalesUpdateContext())
                    {

                        sms = "Số chứng từ đã được sử dụng!";
                        // In edit mode the record whose id equals Exward_id is excluded, so it can
                        // keep its own number. Example: when editing record 15, which alone holds
                        // a number, no match is found. In new mode any existing row with that
                        // number is a duplicate.
                        var so_ctu = isedit ? Db.tbl_exward.Where(x => x.order_num == txt_soCT.Text && x.exward_id != Exward_id).ToListAsync().Result : Db.tbl_exward.Where(x => x.order_num == txt_soCT.Text).ToListAsync().Result;
                        if (so_ctu.Count() > 0)
                        {
                            result = true;
                            BUSLayer.Alert.Stop(sms);
                            txt_soCT.Focus();
                            if (result)
                            {
                                return result;
                            }
                        }

                    }
                }
            }
            // Reaching this line means store and customer passed. It returns false unless CheckAll
            // found an empty order number.
            return result;
        }
    }

    #endregion
}
