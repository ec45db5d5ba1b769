/*
 * A DevExpress sales form that fills its lookups with stores, customers, employees, products and
 * sizes from the database, builds a new document number, and, when opened with a positive id,
 * loads that document's header into the editors and its detail lines into `model` for the grid.
 * Ds_khohang must run first: it picks the first store and starts loading that store's customers.
 * SoCT reads `cmb_kho.EditValue`, so it needs a selected store. Customer and product lists are
 * kept in MyAppCaching for 120, and the static `newCus` flag forces the next customer load to
 * bypass the cache. TongTien and TongCK total only the `model` rows whose detail_id is positive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Management.Instrumentation;
using System.Threading.Tasks;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using iSales;
using System.Data.Entity;
using System.Collections.Concurrent;
using DevExpress.Utils;
namespace iSales.BanHang
{
    public partial class frm_banhang : DevExpress.XtraEditors.XtraForm
    {
        private int RecoreID = 1;
        /// <summary>
        /// Detail rows shown in grid_ds. XemPhieu clears and refills this list, and TongTien and
        /// TongCK read it, so it must be assigned before either of them runs.
        /// </summary>
        List<PhieuXuatKho_CT> model;
        string _XMLFile = "";
        /// <summary>
        /// Static, so it is shared by every open instance of this form. When it is true, the next
        /// Ds_KhacHang call drops the cached customer list for the store, reloads it, and then
        /// clears the flag.
        /// </summary>
        static bool newCus;
        public static bool isOpened;
        /// <summary>
        /// Set only by the constructor. XemPhieu loads a document only when this is true and its ID
        /// is positive.
        /// </summary>
        bool isedit = false;
        bool Saved = false;
        int Exward_id = 0;
        /// <summary>
        /// These three hold the lists last bound to the lookups. For customers and products this
        /// may be the very object stored in MyAppCaching.
        /// </summary>
        IEnumerable<tbl_customers> dsKhachHang = null;
        IEnumerable<tbl_store> cuaHang = null;
        IEnumerable<tbl_product> dshangHoa = null;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layout_cuahang;
        private LayoutControlGroup layoutControlGroup1;
        private GridLookUpEdit cmb_nv;
        private GridView gridLookUpEdit3View;
        private GridColumn gridColumn12;
        private LayoutControlItem layoutControlItem1;
        private GridLookUpEdit cmb_kho;
        private GridView gridLookUpEdit1View;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private LayoutControlItem layoutControlItem2;
        private GridLookUpEdit cmb_makh;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem3;
        private TextEdit txt_mavach;
        private LayoutControlItem layoutControlItem5;
        private TextEdit txt_soLuong;
        private LayoutControlItem layoutControlItem6;
        private LayoutControl layout_chungTu;
        private LayoutControlGroup layoutControlGroup2;
        private DateEdit dt_ngay;
        private LayoutControlItem layoutControlItem8;
        private TextEdit txt_ghichu;
        private LayoutControlItem layoutControlItem9;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup3;
        private TextEdit txt_diem;
        private LayoutControlItem layoutControlItem10;
        private TextEdit txt_doanhso;
        private LayoutControlItem layoutControlItem11;
        private LayoutControl layoutTHanhtien;
        private LayoutControlGroup layoutControlGroup4;
        private TextEdit txt_ttien;
        private TextEdit txt_tirnthoi;
        private TextEdit txt_khaschtra;
        private TextEdit txt_tongcong;
        private TextEdit txt_perDis;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControl layout_main;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private TextEdit txt_giamgia;
        private LayoutControlItem layoutControlItem20;
        private GridControl grid_ds;
        private GridView gridView_ds;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem22;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn13;
        private PanelControl panelControl1;
        private SimpleButton btn_in;
        private LayoutControlItem layoutControlItem23;
        private SimpleButton btn_them;
        private SimpleButton btn_sua;
        private SimpleButton btn_luu;
        private SimpleButton btn_xoa;
        private RepositoryItemGridLookUpEdit look_mavach;
        private GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit look_maHH;
        private GridView repositoryItemGridLookUpEdit2View;
        private RepositoryItemGridLookUpEdit look_tenHH;
        private GridView repositoryItemGridLookUpEdit3View;
        private RepositoryItemGridLookUpEdit look_size;
        private GridView repositoryItemGridLookUpEdit4View;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridLookUpEdit cmb_tenKH;
        private GridView gridView2;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private LayoutControlItem layoutControlItem4;
        private GridColumn gridColumn18;
        private System.Windows.Forms.Timer timer1;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private System.Windows.Forms.Timer timer_tinhtong;
        private CheckEdit chk_xemtruoc;
        private ButtonEdit btn_themKH;
        private ButtonEdit txt_soCT;
        private LayoutControlItem layoutControlItem26;
        private System.Windows.Forms.Timer timer_DanhMuc;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem24;
        private SimpleButton btn_napDL;
        private RadioGroup rdo_congno;
        private LayoutControlItem layoutControlItem25;
        private GridColumn gridColumn29;
        private CheckEdit chk_gif;
        private GridColumn colgifamt;
        private LayoutControlItem layoutControlItem27;
        private GridColumn colofficeAmt;
        private SimpleButton btn_inphieuNo;

        /// <summary>
        /// An ID of 0 means a new document. Any positive ID is kept in Exward_id and switches the
        /// form into edit mode.
        /// </summary>
        public frm_banhang(int ID = 0)
        {
            InitializeComponent();
            Exward_id = ID;
            if (ID > 0) isedit = true;
        }

        /// <summary>
        /// Loads the customers of one store, using a cache key built from the store id: store 7
        /// gives "bh_ds_khach_s7". The same list feeds both customer lookups, one showing the name
        /// and one the code, and both use cus_id as their value. Errors are caught and shown
        /// through Alert.Stop, so callers never see an exception from here.
        /// </summary>
        async Task Ds_KhacHang(int store_id)
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                try
                {
                    if (newCus)
                    {
                        MyAppCaching.Remove("bh_ds_khach_s" + store_id.ToString());
                        newCus = false;
                    }
                 
                    // On a cache miss the customers are queried sorted by name and cached under
                    // the same key, so a later call for that store skips the database.
                    if (!MyAppCaching.Contains("bh_ds_khach_s"+ store_id.ToString()))
                    {
                        dsKhachHang = await db.tbl_customers.Where(x => x.store_id == store_id).OrderBy(x => x.cus_name).ToListAsync();
                        MyAppCaching.Set("bh_ds_khach_s" + store_id.ToString(), dsKhachHang, 120);
                    }
                    else
                        dsKhachHang = MyAppCaching.Get("bh_ds_khach_s" + store_id.ToString()) as IEnumerable<tbl_customers>;
               
                    cmb_tenKH.Properties.DataSource = dsKhachHang;
                    cmb_tenKH.Properties.DisplayMember = "cus_name";
                    cmb_tenKH.Properties.ValueMember = "cus_id";
                    cmb_makh.Properties.DataSource = dsKhachHang;
                    cmb_makh.Properties.DisplayMember = "cus_code";
                    cmb_makh.Properties.ValueMember = "cus_id";
                }
                catch (Exception ex)
                {
                    Alert.Stop("Lỗi nạp danh sách khách hàng!\n" + uulti.GetFullError(ex));
                }
            }
        }

        /// <summary>
        /// The store query from catsa_queries depends on AccLogin.Acc_Full and the employee id.
        /// When it returns any rows, the first store is preselected and the loading of its
        /// customers is started.
        /// </summary>
        async Task Ds_khohang()
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                string ssql = catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id);
                cuaHang = await db.Database.SqlQuery<tbl_store>(ssql).ToListAsync();
                if (cuaHang.Count() > 0)
                {
                    cmb_kho.Properties.DataSource = cuaHang;
                    cmb_kho.Properties.DisplayMember = "store_name";
                    cmb_kho.Properties.ValueMember = "store_id";
                    cmb_kho.EditValue = cuaHang.FirstOrDefault().store_id;
                    Ds_KhacHang(cuaHang.FirstOrDefault().store_id.Value);
                } 
                else
                    cmb_kho.EditValue = null;
            }
        }
        /// <summary>
        /// A full-access account sees every employee; any other account sees only its own row. The
        /// logged-in employee is preselected either way.
        /// </summary>
        async Task Ds_NhanVien()
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                String ssql = $"Select * From tbl_employee Where emp_id = {AccLogin.emp_id}";
                if (AccLogin.Acc_Full) ssql = $"Select * From tbl_employee";
                List<tbl_employee> nhan_vien = await db.Database.SqlQuery<tbl_employee>(ssql).ToListAsync();
                if (nhan_vien.Count() > 0)
                {
                    cmb_nv.Properties.DataSource = nhan_vien;
                    cmb_nv.Properties.DisplayMember = "emp_name";
                    cmb_nv.Properties.ValueMember = "emp_id";
                    cmb_nv.EditValue = AccLogin.emp_id;
                }
                
            }
        }
        /// <summary>
        /// Loads the products that are not hidden and whose clus_id matches a row in
        /// tbl_cluster_product. They are cached under one fixed key that does not depend on the
        /// store. The barcode, code and name lookups all bind this same list with pro_id as their
        /// value, so each column shows a different field of the product held in the row.
        /// </summary>
        async Task DS_HH()
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                if (!MyAppCaching.Contains("bh_dshanghoa"))
                {
                    string ssql = "SELECT *\r\n                                FROM tbl_product p\r\n                                WHERE pro_hidden = 0\r\n                                  AND EXISTS (\r\n                                    SELECT 1\r\n                                    FROM tbl_cluster_product c\r\n                                    WHERE c.clus_id = p.clus_id\r\n                                  );\r\n                                ";
                    dshangHoa = await db.Database.SqlQuery<tbl_product>(ssql).ToListAsync();
                    MyAppCaching.Set("bh_dshanghoa", dshangHoa, 120);
                }
                else dshangHoa = MyAppCaching.Get("bh_dshanghoa") as IEnumerable<tbl_product>;
                if (dshangHoa.Count() > 0)
                {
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
        }
        /// <summary>
        /// Loads only the sizes used by at least one product that is not hidden, and binds them to
        /// the size lookup. This list is not cached.
        /// </summary>
        async Task DS_Size()
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                string ssql = "Select * From tbl_mSize where size_id in (Select size_id from tbl_product where pro_hidden = 0)";
                List<tbl_mSize> mSize = await db.Database.SqlQuery<tbl_mSize>(ssql).ToListAsync();
                if (mSize.Count() > 0)
                {
                    look_size.DataSource = mSize;
                    look_size.DisplayMember = "mSize";
                    look_size.ValueMember = "size_id";
                }
            }
        }

        /// <summary>
        /// Runs synchronously by waiting on each query's result. The number is "X-", then the
        /// upper-cased store code, then the current clock's two-digit year and month, then the
        /// count of rows from Invoice.GetInvoice plus one, padded to eight digits. For store code
        /// "hn" with 41 rows it ends in "00000042". It returns an empty string when the store id
        /// does not match a store.
        /// </summary>
        string SoCT()
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                DateTime Invoice_date = dt_ngay.DateTime;
                int sID = mFunctions.ToInt32(cmb_kho.EditValue.ToString());
                var store = db.tbl_store.Where(x => x.store_id == sID).ToListAsync().Result.FirstOrDefault();
                if(store!=null)
                {
                    string ssql = Invoice.GetInvoice(DateTime.Now.Year, DateTime.Now.Month, 5, store.store_code.ToUpper());
                    var list = db.Database.SqlQuery<tbl_typeInvoid>(ssql).ToListAsync().Result;
                    string num = $"X-{store.store_code.ToUpper()}-{DateTime.Now:yy}{DateTime.Now:MM}{(list.Count() + 1):00000000}";
                    return num;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// A blank detail row with every number set to zero. Because its detail_id is 0, TongTien
        /// and TongCK leave it out until it gets a positive id.
        /// </summary>
        PhieuXuatKho_CT ThemDL()
        {
            PhieuXuatKho_CT DL = new PhieuXuatKho_CT
            {
                detail_id = 0,
                pro_id = 0,
                size_id = 0,
                amount = 0,
                gifamt = 0,
                _select = false,
                gia_vat = 0,
                per_discount = 0,
                val_discount = 0,
                thanhtien = 0,
                moneys = 0
            };
            return DL;
        }
        /// <summary>
        /// Does nothing unless the form is in edit mode and the ID is positive. The header query
        /// uses an inner join to the detail table, so a document with no detail lines returns no
        /// header, and the editors keep their current values.
        /// </summary>
        void XemPhieu(int ID)
        {
            using (var db = uulti.iSalesUpdateContext())
            {
                if (isedit && ID > 0)
                {
                    // Empties the list in place rather than replacing it, so anything already
                    // bound to this list object keeps seeing the rows.
                    model.RemoveRange(0, model.Count());
                    string ssql = "SELECT DISTINCT e.*\r\n                                    FROM tbl_exward e\r\n                                    INNER JOIN tbl_exward_detail t ON e.exward_id = t.exward_id\r\n                                    WHERE e.exward_id = " + ID.ToString();
                    var phieu = db.Database.SqlQuery<tbl_exward>(ssql).ToList();
                    if (phieu.Count() > 0)
                    {
                        var ph = phieu.FirstOrDefault();
                        cmb_nv.EditValue = ph.emp_id;
                        cmb_makh.EditValue = ph.cus_id;
                        cmb_kho.EditValue = ph.store_id;
                        txt_soCT.Text = ph.order_num;
                        dt_ngay.DateTime = ph.date_reg.Value;
                        txt_ghichu.Text = ph.note;
                        txt_diem.Text = mFunctions.ShowMoney(ph.point.ToString());
                        txt_perDis.EditValue = ph.per_dis.Value;
                        txt_giamgia.EditValue = ph.val_dis;
                        txt_ttien.EditValue = ph.totals;
                        txt_tongcong.EditValue = ph.moneys;
                        // The radio holds 1 for a debtor document and 0 otherwise. An exOffice
                        // document overrides it with 2 and also shows the officeAmt column.
                        rdo_congno.EditValue = (ph.debtor==true?1:0);
                        if(ph.exOffice== true)
                        {
                            rdo_congno.EditValue = 2;
                            gridView_ds.Columns["officeAmt"].Visible = true;
                        }
                        if (ph.debtor == true) btn_inphieuNo.Visible = true;
                    }
                    ssql = "SELECT t.*\r\n                                    FROM tbl_exward e\r\n                                    INNER JOIN tbl_exward_detail t ON e.exward_id = t.exward_id\r\n                                    WHERE e.exward_id = " + ID.ToString();
                    var ct = db.Database.SqlQuery<tbl_exward_detail>(ssql).ToList();
                    if (ct.Count() > 0)
                    {
                        // Each line's product is looked up to get its size_id, and lines whose
                        // product is not found are skipped. For amount 3, total 50,000 and
                        // val_discount 10,000, thanhtien is 150,000 and moneys is 140,000. A null
                        // val_discount makes moneys null, and TongTien then leaves that row out.
                        foreach (var item in ct)
                        {
                            var hh = db.tbl_product.FirstOrDefault(x => x.pro_id == item.pro_id);
                            if (hh != null)
                            {
                                model.Add(new PhieuXuatKho_CT
                                {
                                    detail_id = item.detail_id,
                                    amount = item.amount.Value,
                                    gifamt = item.freeAmt ?? 0,
                                    _select = item.freeGif == true,
                                    officeAmt = item.officeAmt ?? 0,
                                    gia_vat = item.total,
                                    pro_id = item.pro_id.Value,
                                    size_id = hh.size_id.Value,
                                    thanhtien = item.amount * item.total,
                                    per_discount = item.per_discount,
                                    val_discount = item.val_discount,
                                    moneys = (item.amount * item.total) - item.val_discount,
                                    ghi_chu = item.note_detail
                                });
                            }
                        }
                    }

                    // Once a document is loaded the form is read-only: the grid is disabled and
                    // only the edit button stays enabled, until that button's handler changes the
                    // state.
                    Saved = true;
                    btn_them.Visible = false;
                    btn_them.Enabled = false;
                    btn_sua.Enabled = true;
                    btn_xoa.Enabled = false;
                    btn_luu.Enabled = false;
                    btn_in.Enabled = false;
                    grid_ds.Enabled = false;
                    grid_ds.RefreshDataSource();

                    // This is matched on Exward_id from the constructor, not on the ID parameter.
                    // When a row in tbl_cus_stock_paid_detail points to this document, editing is
                    // hidden and both print buttons are enabled instead.
                    var datcoc = db.tbl_cus_stock_paid_detail.FirstOrDefault(x=>x.exwardID==Exward_id);
                    if(datcoc!=null)
                    {
                        btn_sua.Enabled = false;
                        btn_sua.Visible = false;
                        btn_xoa.Enabled = false;
                        btn_in.Enabled = true;
                        btn_inphieuNo.Visible=true;
                        btn_inphieuNo.Enabled = true;
                    }    
   
                }
            }
        }
    

        /// <summary>
        /// Adds up moneys over rows with a positive detail_id and skips rows whose moneys is null.
        /// With no such rows it returns 0. Rows with moneys 140,000 and 60,000 give 200,000.
        /// </summary>
        decimal TongTien()
        {
            decimal d = 0;
            IEnumerable<PhieuXuatKho_CT> rows = model.Where(x => x.detail_id > 0);
            if (rows.Count() > 0)
            {
                foreach (PhieuXuatKho_CT row in rows)
                {
                    if (row.moneys.HasValue)
                        d += row.moneys.Value;
                }
            }
            return d;
        }
        /// <summary>
        /// Adds up val_discount over rows with a positive detail_id, counting null as 0. Rows with
        /// 10,000, null and 5,000 give 15,000.
        /// </summary>
        decimal TongCK()
        {
            decimal d = 0;
            IEnumerable<PhieuXuatKho_CT> rows = model.Where(x => x.detail_id > 0);
            if (rows.Count() > 0)
            {
                foreach (PhieuXuatKho_CT row in rows)
                    d += row.val_discount ?? 0;
            }
            return d;
        }
    }
}
