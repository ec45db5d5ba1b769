/*
 * A customer-return voucher form: it fills its lookups (shared stores, each store's customers, the
 * signed-in employee, visible products and sizes), builds a new voucher number, and in edit mode
 * loads an existing tbl_exward header and its detail lines into the model list. The model list is
 * the working set of lines: XemPhieu fills it, and TongTien and TongCK total it over lines that
 * have a database id. DLRong checks the store, customer and voucher number before saving. The
 * constructor's ID sets Exward_id and isedit, which later decide both loading and the
 * duplicate-number check. Ds_khohang also loads customers for its default store, and model must be
 * a list before XemPhieu, TongTien or TongCK run.
 */
using BUSLayer;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace iSales.KhachTraHang
{
    public partial class frm_khachTrahang : DevExpress.XtraEditors.XtraForm
    {
        iSales_Entities db;
        private int RecoreID = 1;
        private String _XMLFile = "";
        /// <summary>
        /// Lines shown in the grid. XemPhieu clears and refills it in place, and the totals read
        /// it, so it must be a list before any of them runs.
        /// </summary>
        List<PhieuXuatKho_CT> model;
        /// <summary>
        /// True only when the constructor got an ID above zero. XemPhieu loads nothing without it,
        /// and DLRong uses it to leave this voucher's own record out of the duplicate-number check.
        /// </summary>
        private bool isedit = false;
        public static bool isOpened = false;
        /// <summary>
        /// Set to true once an existing voucher has been loaded into the form.
        /// </summary>
        private bool Saved = false;
        /// <summary>
        /// Id of the tbl_exward record being shown; stays 0 for a new voucher.
        /// </summary>
        int Exward_id = 0;
        /// <summary>
        /// Lists kept after loading so the lookup editors can share them without querying again.
        /// </summary>
        IEnumerable<tbl_customers> dsKhachHang = null;
        IEnumerable<tbl_store> cuaHang = null;
        IEnumerable<tbl_product> dshangHoa = null;

        private System.ComponentModel.IContainer components = null;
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
        private DevExpress.XtraEditors.TextEdit txt_mavach;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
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
        private DevExpress.XtraEditors.TextEdit txt_tirnthoi;
        private DevExpress.XtraEditors.TextEdit txt_khaschtra;
        private DevExpress.XtraEditors.TextEdit txt_tongcong;
        private DevExpress.XtraEditors.TextEdit txt_perDis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.PanelControl panelControl1;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.CheckEdit chk_gif;
        private DevExpress.XtraGrid.Columns.GridColumn colgifamt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraGrid.Columns.GridColumn colofficeAmt;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Any ID above zero switches the form to edit mode for that voucher; zero or a negative
        /// value leaves it in new-voucher mode with Exward_id at that value.
        /// </summary>
        public frm_khachTrahang(int ID = 0)
        {
            InitializeComponent();
            this.Exward_id = ID;
            if (ID > 0)
                isedit = true;

        }
        /// <summary>
        /// Loads the visible customers of one store, sorted by name, and binds the same list to
        /// both the code and the name lookups.
        /// </summary>
        private void Ds_KhacHang(int store_id)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // store_id is an int, so the concatenated text is always a plain numeric literal.
                string nsql = "Select * From tbl_customers where visible = 1 and store_id = " + store_id.ToString() + " Order By cus_name";
                dsKhachHang = db.Database.SqlQuery<tbl_customers>(nsql).ToListAsync().Result;
                // Both combos use cus_id as ValueMember over the same list, so picking a code or a
                // name selects the same customer id.
                cmb_makh.Properties.DataSource = (this.dsKhachHang);
                cmb_makh.Properties.DisplayMember = "cus_code";
                cmb_makh.Properties.ValueMember = "cus_id";

                cmb_tenKH.Properties.DataSource = (this.dsKhachHang);
                cmb_tenKH.Properties.DisplayMember = "cus_name";
                cmb_tenKH.Properties.ValueMember = "cus_id";
            }
        }
        /// <summary>
        /// Loads the stores that catsa_queries.rpt_getStockShared returns for the signed-in account
        /// and employee, then picks a default store and loads its customers.
        /// </summary>
        private void Ds_khohang()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string nsql = catsa_queries.rpt_getStockShared(BUSLayer.AccLogin.Acc_Full, BUSLayer.AccLogin.emp_id);
                cuaHang = db.Database.SqlQuery<tbl_store>(nsql).ToListAsync().Result;
                // Sorting happens in memory after the query, so the default picked below is the
                // store with the lowest store_code.
                cuaHang = cuaHang.OrderBy(x => x.store_code).ToList();
                cmb_kho.Properties.DataSource = (this.cuaHang);
                cmb_kho.Properties.DisplayMember = "store_name";
                cmb_kho.Properties.ValueMember = "store_id";
                // With no stores, the selection is cleared, and DLRong will later stop with the
                // choose-a-store message.
                if (cuaHang.Count() > 0)
                {

                    cmb_kho.EditValue = cuaHang.FirstOrDefault().store_id;
                    // Reads store_id.Value, so a store row with a null id throws here.
                    Ds_KhacHang(cuaHang.FirstOrDefault().store_id.Value);
                }
                else
                    cmb_kho.EditValue = null;
            }
        }
        /// <summary>
        /// Loads only the signed-in employee and preselects it, so the employee combo can show no
        /// one else.
        /// </summary>
        private void Ds_NhanVien()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // The id comes from AccLogin.emp_id and goes into the query text by string
                // interpolation; an empty result leaves the combo with no row while EditValue
                // still holds that id.
                List<tbl_employee> nv = db.Database.SqlQuery<tbl_employee>($"Select * From tbl_employee Where emp_id = {AccLogin.emp_id}").ToListAsync().Result;

                cmb_nv.Properties.DataSource = (nv);
                cmb_nv.Properties.DisplayMember = "emp_name";
                cmb_nv.Properties.ValueMember = "emp_id";
                cmb_nv.EditValue = AccLogin.emp_id;
            }
        }
        /// <summary>
        /// Loads products that are not hidden and whose clus_id matches a row in
        /// tbl_cluster_product; products without a cluster are left out of every product lookup.
        /// </summary>
        private async Task DS_HH()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {

                var ssql = $@"SELECT *
                                FROM tbl_product p
                                WHERE pro_hidden = 0
                                  AND EXISTS (
                                    SELECT 1
                                    FROM tbl_cluster_product c
                                    WHERE c.clus_id = p.clus_id
                                  );
                                ";

                // Awaited, unlike the other loaders, which wait synchronously through Result.
                dshangHoa = await db.Database.SqlQuery<tbl_product>(ssql).ToListAsync();
                // The barcode, code and name lookups all use pro_id as value over one shared list,
                // so whichever column the user edits, the line stores the same product id.
                look_mavach.DataSource = dshangHoa;
                look_mavach.DisplayMember = "barcode";
                look_mavach.ValueMember = "pro_id";



                look_maHH.DataSource = dshangHoa;
                look_maHH.DisplayMember = "pro_code";
                look_maHH.ValueMember = "pro_id";

                look_tenHH.DataSource = dshangHoa;
                look_tenHH.DisplayMember = "pro_name";
                look_tenHH.ValueMember = "pro_id";
            }
        }
        /// <summary>
        /// Loads only the sizes used by at least one non-hidden product; unlike DS_HH it has no
        /// cluster filter, so it may list sizes whose products are missing from the product
        /// lookups.
        /// </summary>
        private void DS_Size()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                var ssql = "Select * From tbl_mSize where size_id in (Select size_id from tbl_product where pro_hidden = 0)";
                var dsSize = db.Database.SqlQuery<tbl_mSize>(ssql).ToListAsync();

                look_size.DataSource = dsSize.Result;
                look_size.DisplayMember = "mSize";
                look_size.ValueMember = "size_id";

            }
        }

        /// <summary>
        /// Builds the next voucher number from the selected store. For store code "q1" with 41 rows
        /// already returned by the invoice query, the result is "TH-Q1-" plus the current two-digit
        /// year and month plus "00000042". It returns an empty string when the store id matches no
        /// store.
        /// </summary>
        private string SoCT()
        {
            string kq = string.Empty;
            var curDate = mFunctions.FormatDate(dt_ngay.Text, "dd/MM/yyyy");
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                // cmb_kho.EditValue must be set, because calling ToString on a null value throws;
                // Ds_khohang or DLRong should have made sure a store is chosen.
                var sID = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                var kho = db.tbl_store.FirstOrDefaultAsync(x => x.store_id == sID).Result;
                if (kho != null)
                {
                    // The query is built from the current system year and month, not from dt_ngay,
                    // so the number follows today's month whatever date the voucher shows.
                    var ssql = Invoice.GetInvoice(System.DateTime.Now.Year, System.DateTime.Now.Month, 8, kho.store_code.ToUpper());
                    List<tbl_typeInvoid> ivc = db.Database.SqlQuery<tbl_typeInvoid>(ssql).ToList();
                    // The sequence is the count of returned rows plus one, padded to eight digits,
                    // and the store code is upper-cased here as in the query.
                    var ct = string.Format("TH-{2}-{0:yy}{0:MM}{1:00000000}", DateTime.Now, ivc.Count() + 1, kho.store_code.ToUpper());
                    kq = ct;
                }
            }

            return kq;
        }

        /// <summary>
        /// Returns an empty line with every number at zero. Its detail_id of 0 means TongTien and
        /// TongCK skip it.
        /// </summary>
        private PhieuXuatKho_CT ThemDL()
        {
            var model = new PhieuXuatKho_CT
            {
                detail_id = 0,
                pro_id = 0,
                size_id = 0,
                amount = 0,
                gia_vat = 0,
                moneys = 0,
                gifamt = 0,
                per_discount = 0,
                val_discount = 0,
                thanhtien = 0,
                _select = false
            };

            return model;
        }

        /// <summary>
        /// In edit mode with an id above zero, copies the voucher header into the form fields and
        /// rebuilds model from its detail lines, then makes the form read-only except for the edit
        /// button. It does nothing when not in edit mode.
        /// </summary>
        private void XemPhieu(int ID)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                if (isedit && ID > 0)
                {
                    // Clears the list in place instead of replacing it, so anything already
                    // holding this list sees the reload; RefreshDataSource at the end redraws the
                    // grid.
                    model.RemoveRange(0, model.Count());
                    // Because of the inner join, a header with no detail lines returns no row, and
                    // the header fields keep their old values.
                    string ssql = @"SELECT DISTINCT e.*
                                    FROM tbl_exward e
                                    INNER JOIN tbl_exward_detail t ON e.exward_id = t.exward_id
                                    WHERE e.exward_id = " + ID.ToString();
                    var ward = db.Database.SqlQuery<tbl_exward>(ssql).ToListAsync().Result;
                    if (ward.Count() > 0)
                    {
                        var w = ward.FirstOrDefault();
                        this.cmb_nv.EditValue = w.emp_id;
                        this.cmb_makh.EditValue = w.cus_id;
                        this.cmb_kho.EditValue = w.store_id;
                        this.txt_soCT.Text = w.order_num;
                        // date_reg.Value and per_dis.Value below throw if the stored column is
                        // null.
                        this.dt_ngay.DateTime = w.date_reg.Value;
                        this.txt_ghichu.Text = w.note;
                        this.txt_diem.Text = mFunctions.ShowMoney(w.point.ToString());
                        this.txt_perDis.Text = mFunctions.ShowMoney(w.per_dis.Value);
                        this.txt_giamgia.Text = mFunctions.ShowMoney(w.val_dis.ToString());
                        this.txt_ttien.Text = mFunctions.ShowMoney(w.totals.ToString());
                        this.txt_tongcong.Text = mFunctions.ShowMoney(w.moneys.ToString());
                    }
                    ssql = @"SELECT t.*
                                    FROM tbl_exward e
                                    INNER JOIN tbl_exward_detail t ON e.exward_id = t.exward_id
                                    WHERE e.exward_id = " + ID.ToString();
                    // The same join, this time returning the detail rows of the voucher.
                    var det = db.Database.SqlQuery<tbl_exward_detail>(ssql).ToListAsync().Result;
                    if (det.Count() > 0)
                    {
                        foreach (var item in det)
                        {
                            // Runs one product lookup per line only to get size_id; a line whose
                            // product no longer exists makes p null and throws on the next step.
                            var p = db.tbl_product.FirstOrDefault(x => x.pro_id == item.pro_id);
                            // For a line with amount 3, total 50000 and val_discount 10000,
                            // thanhtien is 150000 and moneys is 140000. Because the fields are
                            // nullable, a null val_discount makes moneys null.
                            model.Add(new PhieuXuatKho_CT
                            {
                                detail_id = item.detail_id,
                                amount = item.amount.Value,
                                gifamt = item.freeAmt.Value,
                                _select = item.freeGif.Value,
                                officeAmt = item.officeAmt.Value,
                                gia_vat = item.total,
                                pro_id = item.pro_id.Value,
                                size_id = p.size_id.Value,
                                thanhtien = (item.amount * item.total),
                                per_discount = item.per_discount,
                                val_discount = item.val_discount,
                                moneys = (item.amount * item.total) - item.val_discount,
                                ghi_chu = item.note_detail
                            });
                        }
                    }
                    // A loaded voucher opens read-only: the grid is disabled, add, delete and save
                    // are off, and only edit is enabled.
                    Saved = true;
                    btn_them.Visible = false;
                    btn_them.Enabled = false;
                    btn_sua.Enabled = true;
                    btn_xoa.Enabled = false;
                    btn_luu.Enabled = false;
                    grid_ds.Enabled = false;
                    grid_ds.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Sums moneys over lines with a database id (detail_id &gt; 0), so new unsaved lines are
        /// not counted; lines with a null moneys add nothing.
        /// </summary>
        private decimal TongTien()
        {
            decimal kq = 0;
            var ward = model.Where(x => x.detail_id > 0);
            if (ward.Count() > 0)
            {
                foreach (var item in ward)
                {
                    if (item.moneys.HasValue)
                        kq += item.moneys.Value;
                }
            }
            return kq;
        }
        /// <summary>
        /// Sums val_discount over lines with a database id; unlike TongTien it reads .Value, so a
        /// saved line with a null discount throws.
        /// </summary>
        private decimal TongCK()
        {
            decimal kq = 0;

            var ward = model.Where(x => x.detail_id > 0);
            if (ward.Count() > 0)
            {
                foreach (var item in ward)
                    kq += item.val_discount.Value;
            }

            return kq;
        }
        /// <summary>
        /// Returns true, after showing a stop message and focusing the field, as soon as a required
        /// value is missing. It checks the store first, then the customer, then, only when CheckAll
        /// is true, the voucher number. Returns false when all checks pass.
        /// </summary>
        private bool DLRong(bool CheckAll = true)
        {
            bool kq = false;
            string ThongBao = "";

            ThongBao = "Xin chọn cửa hàng!";
            // A null selection and a selection that converts to 0 both count as no store.
            if (cmb_kho.EditValue == null)
            {
                kq = true;
                Alert.Stop(ThongBao);
            }
            else if (mFunctions.ToInt32(cmb_kho.EditValue.ToString()) == 0)
            {
                kq = true;
                Alert.Stop(ThongBao);
            }
            // Focus moves to the store combo even when the check passed; the customer block does
            // the same with its own combo.
            cmb_kho.Focus();
            if (kq)
            {
                cmb_kho.Focus();
                return kq;
            }

            ThongBao = "Xin chọn khách hàng!";
            // The same null-or-zero rule as the store check, applied to the customer.
            if (cmb_makh.EditValue == null)
            {
                kq = true;
                Alert.Stop(ThongBao);
            }
            else if (mFunctions.ToInt32(cmb_makh.EditValue.ToString()) == 0)
            {
                kq = true;
                Alert.Stop(ThongBao);
            }
            cmb_makh.Focus();
            if (kq)
            {
                cmb_makh.Focus();
                return kq;
            }
            if (CheckAll)
            {
                ThongBao = "Xin điền số chứng từ";
                // Only an exactly empty string fails here; a number made only of spaces goes on to
                // the duplicate check.
                if (this.txt_soCT.Text == "")
                {
                    kq = true;
                    Alert.Stop(ThongBao);
                }
                else
                {
                    ThongBao = "Số chứng từ đã được sử dụng!";
                    IEnumerable<tbl_exward> wards;
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        // In edit mode the voucher's own record is left out, so saving it again
                        // under its current number is not reported as a duplicate.
                        if (isedit == true)
                            wards = db.tbl_exward.Where(x => x.order_num == this.txt_soCT.Text && x.exward_id != this.Exward_id).ToListAsync().Result;
                        else
                            wards = db.tbl_exward.Where(x => x.order_num == this.txt_soCT.Text).ToListAsync().Result;
                    }
                    // Any other tbl_exward row with the same order_num makes the number count as
                    // used.
                    if (wards.Count() > 0)
                    {
                        kq = true;
                        Alert.Stop(ThongBao);
                        this.txt_soCT.Focus();
                        if (kq) return kq;
                    }
                }
            }
            return kq;
        }


    }
}
