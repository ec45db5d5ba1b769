/*
 * Runs a form for moving goods out of one store and into another. The constructor records whether
 * an existing document is being opened. The NapDuLieu method then fills the lookup lists from the
 * database, chooses the sending and receiving stores, and either loads the document or builds a
 * new document number. It also sets the buttons from the user's role rows. The detail rows live in
 * the model list, which is bound to grid_ds. The F-keys in ProcessCmdKey reach the same button
 * handlers as the mouse. CongNoCH reads a store's current debt from a report query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BUSLayer;
using System.Threading.Tasks;
using System.Data.Entity;
using iSales.Properties;

namespace iSales.XuatCH
{
    public partial class frm_xuathang : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so the value is shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        public static bool isOpened = false;
        /// <summary>
        /// Id of the document being opened; zero or less means a new document.
        /// </summary>
        int inward_id = 0;
        /// <summary>
        /// Set only in the constructor, when inward_id is above zero; NapDuLieu uses it to choose
        /// between loading and numbering, and to pick which permission flags apply.
        /// </summary>
        bool isedit = false;
        /// <summary>
        /// Detail rows shown in grid_ds; NapDuLieu replaces it with a new list and binds the grid
        /// to that list.
        /// </summary>
        List<PhieuXuatKho_CT> model;

        bool Saved = false;
        string _XMLFile = "";

        /// <summary>
        /// When true, NapDuLieu does not add the blank starting row to the grid.
        /// </summary>
        bool CheckApply = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_chGiao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit cmb_chNhan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.TextEdit txt_ngGiao;
        private DevExpress.XtraEditors.TextEdit txt_ngNhan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit txt_ghichu;
        private DevExpress.XtraEditors.TextEdit txt_soCT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.DateEdit dt_ngay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ds;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.PanelControl panelControl_button;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.CheckEdit chk_mavach;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_button;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.TextEdit txt_mavach;
        private DevExpress.XtraEditors.TextEdit txt_soLuong;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit cmb_mavach;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit cmb_mahh;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit cmb_hh;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit cmb_size;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit cmb_dvt;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.CheckEdit CHK_APPLY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_apply;
        private DevExpress.XtraEditors.SimpleButton btn_apdung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lũuacnhan;
        private DevExpress.XtraEditors.CheckEdit chk_xemIn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_soluong;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_barcode;
        private DevExpress.XtraEditors.ButtonEdit txt_nocu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_noCu;

        /// <summary>
        /// Any Inward_ID above zero puts the form in edit mode; the default 0 opens a new document.
        /// </summary>
        public frm_xuathang(int Inward_ID = 0, bool Apply = false)
        {
            InitializeComponent();
            inward_id = Inward_ID;
            if (inward_id > 0)
                isedit = true;
            CheckApply = Apply;
        }

        /// <summary>
        /// Each shortcut calls its button handler directly, with uulti.SynLock as the sender in
        /// place of the button. The key is still passed to the base class afterwards, so it keeps
        /// its normal handling, and Escape closes the form before that happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) Close();
            if (keyData == Keys.F2) btn_them_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F6) btn_xoa_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F3) btn_sua_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F5) btn_luu_Click(uulti.SynLock, new EventArgs());
            if (keyData == Keys.F7) btn_in_Click(uulti.SynLock, new EventArgs());
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private IEnumerable<tbl_product> dshangHoa = null;
        /// <summary>
        /// Loads the products that are not hidden and whose cluster exists in tbl_cluster_product.
        /// It binds the same rows to three lookups, sorted by barcode, by code and by name. All
        /// three use pro_id as their value, so picking a row in any column refers to the same
        /// product.
        /// </summary>
        private void NapHH()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ssql = "Select * From tbl_product where pro_hidden = 0 and clus_id in (Select clus_id from tbl_cluster_product)";
                // The list is materialised before the context is disposed, so dshangHoa stays
                // usable after this method returns.
                dshangHoa = db.Database.SqlQuery<tbl_product>(ssql).ToList();
                var mavach = dshangHoa.OrderBy(x => x.barcode).ToList();
                cmb_mavach.DataSource = mavach;
                cmb_mavach.DisplayMember = "barcode";
                cmb_mavach.ValueMember = "pro_id";
                var mahh = dshangHoa.OrderBy(x => x.pro_code).ToList();
                cmb_mahh.DataSource = mahh;
                cmb_mahh.DisplayMember = "pro_code";
                cmb_mahh.ValueMember = "pro_id";
                var tenhh = dshangHoa.OrderBy(x => x.pro_name).ToList();
                cmb_hh.DataSource = tenhh;
                cmb_hh.DisplayMember = "pro_name";
                cmb_hh.ValueMember = "pro_id";
            }
        }

        /// <summary>
        /// Lists only the units that at least one product uses; .Result waits on the async query,
        /// so this runs synchronously on the UI thread.
        /// </summary>
        private void NapDVT()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ssql = "Select * From tbl_unit where unit_id in (Select unit_id from tbl_product)";
                var dvt = db.Database.SqlQuery<tbl_unit>(ssql).ToListAsync().Result;
                cmb_dvt.DataSource = dvt;
                cmb_dvt.DisplayMember = "unit_name";
                cmb_dvt.ValueMember = "unit_id";
            }
        }

        /// <summary>
        /// Lists only the sizes that at least one product uses.
        /// </summary>
        private void NapSize()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ssql = "Select * From tbl_mSize where size_id in (Select size_id from tbl_product)";
                var size = db.Database.SqlQuery<tbl_mSize>(ssql).ToList();
                cmb_size.DataSource = size;
                cmb_size.DisplayMember = "mSize";
                cmb_size.ValueMember = "size_id";
            }
        }
        private IEnumerable<tbl_store> chGiao = null;
        private IEnumerable<tbl_store> chNhan = null;
        /// <summary>
        /// Loads every store sorted by store_code and preselects the first one as the sender; if
        /// there are no stores, the selection is left as it was.
        /// </summary>
        private void NapCuaHangGiao()
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                chGiao = db.tbl_store.OrderBy(x => x.store_code).ToList();
                cmb_chGiao.Properties.DataSource = chGiao;
                cmb_chGiao.Properties.DisplayMember = "store_name";
                cmb_chGiao.Properties.ValueMember = "store_id";
                if (chGiao.Count() > 0)
                {
                    cmb_chGiao.EditValue = chGiao.FirstOrDefault().store_id ;
                }
            }
        }
        /// <summary>
        /// The store list comes from a query built from the logged-in account and employee. ID is
        /// removed so that a store cannot both send and receive. Sorting is by name here, unlike
        /// the sending list, which is sorted by code.
        /// </summary>
        private void NapCuaHangNhan(int ID)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                string ssql = catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id);
                var chnhan = db.Database.SqlQuery<tbl_store>(ssql).ToList();
                //Loại bỏ Chi nhanh giao ra khỏi cnhan
                var lstStore = chnhan.Where(x => x.store_id != ID).ToList();
                chNhan = lstStore.OrderBy(x => x.store_name).ToList();
                cmb_chNhan.Properties.DataSource = chNhan;
                cmb_chNhan.Properties.DisplayMember = "store_name";
                cmb_chNhan.Properties.ValueMember = "store_id";
                // The first store left in the list is selected; ID, the sending store, is not in it.
                if (chNhan.Count() > 0)
                    cmb_chNhan.EditValue = chNhan.FirstOrDefault().store_id;
                else cmb_chNhan.EditValue = null;
            }
        }
        /// <summary>
        /// Counts the history rows of type 10 that belong to the current employee. The lock on
        /// uulti.SynLock serialises this count with other code that locks the same object.
        /// NapDuLieu adds one to the count to form the next document number.
        /// </summary>
        private int SoCT()
        {
            lock (uulti.SynLock)
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    DateTime ngay = dt_ngay.DateTime;
                    int his_type = 10;
                    // ToListAsync().Result blocks until the rows arrive; the count is taken in
                    // memory afterwards.
                    var cts = db.tbl_C1Histories.Where(x => x.his_type == his_type && x.acc_id == AccLogin.emp_id).ToListAsync().Result;
                    return cts.Count();
                }
            }
        }
        /// <summary>
        /// Builds an empty detail row with a zero id, zero amounts and an empty note, for the user
        /// to fill in.
        /// </summary>
        private PhieuXuatKho_CT ThemDL()
        {
            var chitiet = new PhieuXuatKho_CT()
            {
                detail_id = 0,
                amount = 0,
                gia_vat = 0,
                moneys =0,
                ghi_chu = "",
            };
            return chitiet;
        }
        /// <summary>
        /// Order matters here: the grid is bound to the new list before any rows are added. The
        /// lookups are filled before NapDL can load an existing document into them. Permissions are
        /// applied last, so they override the button states set at the top.
        /// </summary>
        private void NapDuLieu()
        {
            btn_in.Enabled = false;
            btn_sua.Enabled = false;
            btn_xoa.Enabled = false;
            btn_luu.Enabled = true;
            model = new List<PhieuXuatKho_CT>();
            grid_ds.DataSource = model;
            dt_ngay.DateTime = DateTime.Now;
            NapDVT();
            NapHH();
            // Called with 0, so the receiving list removes no store unless one has store_id 0; it
            // is built before the sending store is chosen.
            NapCuaHangNhan(0);
            NapCuaHangGiao();
            NapSize();
            cmb_chNhan.Focus();
            if (isedit) NapDL(inward_id);
            else txt_soCT.Text = string.Format("{0}_XCH_{1:000000}", AccLogin.Acc_Name, SoCT() + 1);
            if (!CheckApply)
                model.Add(ThemDL());
            grid_ds.RefreshDataSource();
            chk_mavach.Checked = Settings.Default.barcode_inward;
            // Rule 17 holds the add, edit, delete and read flags used for the buttons below.
            var CurrentRule = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 17);
            // When a document is opened, saving stays off and editing follows the role. A new
            // document has editing off, and saving stays enabled from the top of the method.
            if (isedit)
            {
                btn_sua.Enabled = CurrentRule.C_edit.Value;
                btn_luu.Enabled = false;
            }
            else
                btn_sua.Enabled = false;
            btn_them.Enabled = CurrentRule.C_add.Value;
            btn_xoa.Enabled = CurrentRule.C_delete.Value;
            btn_in.Enabled = CurrentRule.@readonly.Value;

            // Rule 24 controls whether the apply button is shown: its add flag is used for new
            // documents and its edit flag for opened ones. If the user has no rule 24 row, the
            // button keeps its designed visibility.
            var roleAppInward = uulti.Role.FirstOrDefault(x => x.rule_id.GetValueOrDefault() == 24);
            if (roleAppInward != null)
            {
                if (!isedit)
                    btn_apdung.Visible = roleAppInward.C_add.Value;
                else
                    btn_apdung.Visible = roleAppInward.C_edit.Value;
            }
        }

        /// <summary>
        /// Fills the report template with today's date twice and a filter on to_store_id. For
        /// example, to_store_id 5 gives "to_store_id = 5". The rows are projected with amt_tc as
        /// curr_debt. The method returns the curr_debt of the first row for that store, or 0 when
        /// the query returns no rows.
        /// </summary>
        private decimal CongNoCH(int from_store_id,int to_store_id)
        {
            using (iSales_Entities db = uulti.iSalesUpdateContext())
            {
                DateTime Todate = DateTime.Now;
                string whereclause = string.Format("to_store_id = {0}",to_store_id);
                string ssql = string.Format(iSales.Properties.Resources.rpt_candoicongno_cuahang, Todate, Todate, whereclause);
                var model = db.Database.SqlQuery<rpt_candoicongno_Result>(ssql).ToListAsync().Result;
                var model1 = model.Select(x => new rpt_congno_cuahang
                {
                    from_store_id = x.from_store_id,
                    to_store_id = x.to_store_id,
                    amount_f = x.amount_f,
                    curr_debt = x.amt_tc,
                }).ToList();
                if (model1.Count() > 0)
                {
                    // The report is already filtered to this store in SQL, and this filter applies
                    // the same condition again in memory.
                    var congno = model1.Where(x => x.to_store_id == to_store_id);
                    var non = congno.FirstOrDefault().curr_debt.Value;
                    return non;
                }
                return 0;
            }
        }
    }
}
