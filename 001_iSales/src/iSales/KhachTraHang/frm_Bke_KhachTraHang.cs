/*
 * Shows a master-detail grid of voucher headers from a report query, limited to a date range and a
 * set of checked stores, with each voucher's line items as an expandable detail level. After
 * construction, a one-shot timer fills the period picker, the dates, the saved grid layout and the
 * store list. The view action (button or F9) queries the headers through db and, only when rows
 * come back, loads every line item for the same range into ct_phieu. The master-row events then
 * filter ct_phieu by exward_id for each expanded row. Closing saves the grid layout to the path
 * the timer chose, and editing opens a separate voucher form for the selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;

namespace iSales.KhachTraHang
{
	public class frm_Bke_KhachTraHang : XtraForm
	{
		/// <summary>
		/// Context owned by the form. It is replaced on each view and disposed in Dispose, so the
		/// rows bound to the grid always come from the latest one.
		/// </summary>
		private iSales_Entities db;

		/// <summary>
		/// Static, so it is shared by every instance; closing the form sets it back to false.
		/// </summary>
		public static bool isopened = false;

		public static bool Rpt_Opened = false;

		/// <summary>
		/// Layout file path, empty until timer1_Tick fills it; closing saves the grid layout to
		/// whatever it holds then.
		/// </summary>
		private string _XMLFile = "";

		/// <summary>
		/// Line items for the last successful view, null until then;
		/// gridView1_MasterRowGetChildList filters it per voucher.
		/// </summary>
		private ICollection<rpt_xuat_kho_ngay> ct_phieu = null;

		/// <summary>
		/// Key passed to uulti.GetTempalte in the timer tick, so the constructor must change it
		/// before the first tick.
		/// </summary>
		private string Layout_Name = "BKE_KhachTra_Hang";

		private bool rpt_preview = false;

		private IContainer components = null;

		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.LookUpEdit cmb_tuychon;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.DateEdit txt_denngay;
		private DevExpress.XtraEditors.DateEdit txt_tungay;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.SimpleButton btn_xem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btn_excel;
		private DevExpress.XtraEditors.SimpleButton btn_xacnhan;
		private DevExpress.XtraEditors.SimpleButton btn_in;
		private DevExpress.XtraGrid.GridControl grid_ds;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colorder_num;
		private DevExpress.XtraGrid.Columns.GridColumn coldate_reg;
		private DevExpress.XtraGrid.Columns.GridColumn colnote;
		private DevExpress.XtraGrid.Columns.GridColumn coltotals;
		private DevExpress.XtraGrid.Columns.GridColumn colper_dis;
		private DevExpress.XtraGrid.Columns.GridColumn colval_dis;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_paid;
		private DevExpress.XtraGrid.Columns.GridColumn colvia_card;
		private DevExpress.XtraGrid.Columns.GridColumn colmoneys;
		private DevExpress.XtraGrid.Columns.GridColumn colpoint;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_code;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_name;
		private DevExpress.XtraGrid.Columns.GridColumn colcode;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_addr;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_email;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_phone;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_tel;
		private DevExpress.XtraGrid.Columns.GridColumn colcus_region;
		private DevExpress.XtraGrid.Columns.GridColumn colstore_name;
		private DevExpress.XtraGrid.Columns.GridColumn cols_manager;
		private DevExpress.XtraGrid.Columns.GridColumn cols_addr;
		private DevExpress.XtraGrid.Columns.GridColumn cols_phone;
		private DevExpress.XtraGrid.Columns.GridColumn cols_tel;
		private DevExpress.XtraGrid.Columns.GridColumn cols_fax;
		private DevExpress.XtraGrid.Columns.GridColumn cols_email;
		private DevExpress.XtraGrid.Columns.GridColumn colgrp_cus_code;
		private DevExpress.XtraGrid.Columns.GridColumn colgrp_cus_name;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraEditors.CheckedComboBoxEdit chkl_cuaHang;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private System.Windows.Forms.Timer timer1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_ct;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn colfreeAmt;
		private DevExpress.XtraGrid.Columns.GridColumn colofficeAmt;

		/// <summary>
		/// When TKE is true the form switches to the alternate captions and layout key and hides
		/// the edit button. Because btn_xacnhan.Enabled is then false, SuaChungTu, F3 and
		/// double-click do nothing.
		/// </summary>
		public frm_Bke_KhachTraHang(bool TKE = false)
		{
			InitializeComponent();
			rpt_preview = TKE;
			if (!rpt_preview)
			{
				return;
			}
			Text = "Thống kê bán hàng";
			gridView1.ViewCaption = "Thống kê bán hàng";
			popupContainerEdit1.Text = "Thống kê bán hàng";
			Layout_Name = "TKE_BanHang";
			btn_xacnhan.Enabled = false;
			btn_xacnhan.Visible = false;
		}

		/// <summary>
		/// Each shortcut calls the same handler as its button, passing uulti.SynLock as sender.
		/// Each handler checks its own button's Enabled flag, so a hidden or disabled action stays
		/// a no-op. The key is still passed to base processing afterwards, and F4 to F6 only do
		/// that.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
			case Keys.Escape:
				Close();
				break;
			case Keys.F9:
				btn_xem_Click(uulti.SynLock, new EventArgs());
				break;
			case Keys.F3:
				btn_xacnhan_Click(uulti.SynLock, new EventArgs());
				break;
			case Keys.F7:
				btn_in_Click(uulti.SynLock, new EventArgs());
				break;
			case Keys.F8:
				btn_excel_Click(uulti.SynLock, new EventArgs());
				break;
			case Keys.F4:
				break;
			case Keys.F5:
				break;
			case Keys.F6:
				break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void frm_xacNhannhanHang_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// func.ChonKeIn turns the chosen period number into from/to date strings through its ref
		/// arguments, and these are parsed into the two editors. A null value leaves the dates
		/// alone, which lets the timer reset the picker without side effects.
		/// </summary>
		private void cmb_tuychon_EditValueChanged(object sender, EventArgs e)
		{
			if (cmb_tuychon.EditValue != null)
			{
				string iFromDate = "";
				string iToDate = "";
				func.ChonKeIn(mFunctions.ToInt32(cmb_tuychon.EditValue.ToString()), ref iFromDate, ref iToDate);
				txt_tungay.DateTime = mFunctions.FormatDate(iFromDate);
				txt_denngay.DateTime = mFunctions.FormatDate(iToDate);
			}
		}

		/// <summary>
		/// Saves the grid layout to the file path chosen in timer1_Tick, keyed by Layout_Name.
		/// </summary>
		private void frm_xacNhannhanHang_FormClosing(object sender, FormClosingEventArgs e)
		{
			isopened = false;
			rpt_preview = false;
			uulti.DevSaveGridLayout(gridView1, _XMLFile);
		}

		private void btn_excel_Click(object sender, EventArgs e)
		{
			if (btn_excel.Enabled)
			{
				uulti.ExportExcel(grid_ds);
			}
		}

		private void btn_in_Click(object sender, EventArgs e)
		{
			if (btn_in.Enabled)
			{
				uulti.GridControlPrinter(grid_ds);
			}
		}

		/// <summary>
		/// Turns the checked-combo value into a comma list, trimming each entry and dropping any
		/// that convert to zero or less; for example "3; 5" becomes "3,5". An empty result means no
		/// store, which btn_xem_Click treats as no data.
		/// </summary>
		private string GetStoreIdList()
		{
			IEnumerable<int> ids = chkl_cuaHang.EditValue.ToString().Split(';').Select(s => mFunctions.ToInt32(s.Trim())).Where(id => id > 0);
			return string.Join(",", ids);
		}

		/// <summary>
		/// Uses its own short-lived context and the same store list, and replaces ct_phieu with all
		/// line items in the range so the detail level can be filtered locally.
		/// </summary>
		private void Nap_CT_Phieu(DateTime date1, DateTime date2)
		{
			using (iSales_Entities iSales_Update = uulti.iSalesUpdateContext())
			{
				string store_id = GetStoreIdList();
				string sqlQry = SelroVan.SQLQuries.rpt_khach_tra_theo_ngay_chitiet(store_id, date1, date2);
				var _temp = iSales_Update.Database.SqlQuery<rpt_xuat_kho_ngay>(sqlQry).ToList();
				ct_phieu = _temp.ToList();
			}
		}

		/// <summary>
		/// Runs under the shared uulti.SynLock. Only a non-empty store list and a non-empty header
		/// result bind data; every other path ends by clearing the grid.
		/// </summary>
		private void btn_xem_Click(object sender, EventArgs e)
		{
            lock (uulti.SynLock)
			{
                if (!btn_xem.Enabled)
                    return;
                // The previous context is released before a new one is made, so at most one stays
                // open per form.
                db?.Dispose();
                db = uulti.iSalesUpdateContext();
                if (db != null)
                {
                    // Both date editors are read as text and parsed, then passed through
                    // uulti.GetFullDate before the query.
                    DateTime date = uulti.GetFullDate(mFunctions.FormatDate(txt_tungay.Text));
                    DateTime date2 = uulti.GetFullDate(mFunctions.FormatDate(txt_denngay.Text));
                    string storeId = GetStoreIdList();
                    if (storeId.Length > 0)
                    {
                        var sqlQry = SelroVan.SQLQuries.rpt_khach_tra_theo_ngay(storeId, date, date2);
                        var temp = db.Database.SqlQuery<rpt_xuatkho_vat_ngay_Result>(sqlQry).ToListAsync().Result;
                        if (temp.Count() > 0)
                        {
                            // The line items are loaded first: the grid may ask for a voucher's
                            // lines as soon as the headers are bound.
                            Nap_CT_Phieu(date, date2);
                            grid_ds.DataSource = temp;
                            gridView1.ViewCaption = $"BẢNG KÊ KHÁCH TRẢ HÀNG\nTừ ngày: {date:dd/MM/yyyy} đến ngày: {date2:dd/MM/yyyy}";
                            return;
                        }
                    }
                }
                grid_ds.DataSource = null;
            }
		}

		private void btn_xacnhan_Click(object sender, EventArgs e)
		{
			SuaChungTu();
		}

		private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			if (e.ListSourceRowIndex >= 0)
			{
				if (e.Column.FieldName == "moneys")
				{
					uulti.format_money_Col(e, "moneys");
				}
				if (e.Column.FieldName == "amt")
				{
					uulti.format_money_Col(e, "amt");
				}
				if (e.Column.FieldName == "per_dis")
				{
					uulti.format_percent_Col(e, "per_dis");
				}
				if (e.Column.FieldName == "val_dis")
				{
					uulti.format_money_Col(e, "val_dis");
				}
				if (e.Column.FieldName == "point")
				{
					uulti.format_money_Col(e, "point");
				}
				if (e.Column.FieldName == "val_ck")
				{
					uulti.format_money_Col(e, "val_ck");
				}
				if (e.Column.FieldName == "totals")
				{
					uulti.format_money_Col(e, "totals");
				}
			}
		}

		/// <summary>
		/// Disables itself first so it runs only once, after the form is up. Setting the picker to
		/// null and then 2 forces EditValueChanged to fire, but both dates are then overwritten
		/// with the current date.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			IEnumerable<TuyChonBangKe> chon = func.TuyChonKeIn();
			cmb_tuychon.Properties.DataSource = chon;
			cmb_tuychon.Properties.DisplayMember = "Ten";
			cmb_tuychon.Properties.ValueMember = "STT";
			cmb_tuychon.EditValue = null;
			cmb_tuychon.EditValue = 2;
			txt_tungay.DateTime = DateTime.Now;
			txt_denngay.DateTime = DateTime.Now;
			// The layout path depends on Layout_Name, so it reflects the constructor's mode.
			_XMLFile = uulti.GetTempalte(Layout_Name);
			uulti.GridviewFont(gridView1);
			// Auto column width is turned off before the saved layout is restored, so the restored
			// layout can still set its own widths.
			gridView1.OptionsView.ColumnAutoWidth = false;
			uulti.DevRestoreGridLayout(grid_ds, gridView1, _XMLFile);
			// Caught here: an exception from a timer tick ends the program under Mono.
			try
			{
			using (iSales_Entities iSales_Update = uulti.iSalesUpdateContext())
			{
				// The store list comes from a query for the logged-in account and employee id.
				List<tbl_store> _DataSource = iSales_Update.Database.SqlQuery<tbl_store>(catsa_queries.rpt_getStockShared(AccLogin.Acc_Full, AccLogin.emp_id)).ToList();
				chkl_cuaHang.Properties.DataSource = _DataSource;
				chkl_cuaHang.Properties.DisplayMember = "store_name";
				chkl_cuaHang.Properties.ValueMember = "store_id";
				// Every store is checked by default, so the first view covers all listed stores.
				chkl_cuaHang.CheckAll();
			}
			}
			catch (Exception ex)
			{
				Alert.Stop("Lỗi tải danh sách cửa hàng!\n" + uulti.GetFullError(ex));
			}
		}

		/// <summary>
		/// Every header row is reported as having details, so each one shows an expander even when
		/// it has no line items.
		/// </summary>
		private void gridView1_MasterRowEmpty(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventArgs e)
		{
			e.IsEmpty = false;
		}

		private void gridView1_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
		{
			// Exactly one relation per header row, named to match gridLevelNode1.RelationName so
			// gridView_ct is used as its template.
			e.RelationCount = 1;
		}

		private void gridView1_MasterRowGetRelationName(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
		{
			e.RelationName = "rpt_chitiet";
		}

		/// <summary>
		/// Handles only data rows (non-negative handles). It returns the ct_phieu entries whose
		/// exward_id matches the header row; for example, a header with exward_id 42 shows only
		/// lines with exward_id 42.
		/// </summary>
		private void gridView1_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e)
		{
			if (e.RowHandle >= 0)
			{
				object _object = gridView1.GetRow(e.RowHandle);
				rpt_xuatkho_vat_ngay_Result row = _object as rpt_xuatkho_vat_ngay_Result;
				List<rpt_xuat_kho_ngay> data1 = ct_phieu.Where((rpt_xuat_kho_ngay x) => x.exward_id == row.exward_id).ToList();
				e.ChildList = data1;
			}
		}

		/// <summary>
		/// Same per-field formatting as the master view, applied to the line-item field names.
		/// </summary>
		private void gridView_ct_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			if (e.ListSourceRowIndex >= 0)
			{
				if (e.Column.FieldName == "moneys")
				{
					uulti.format_money_Col(e, "moneys");
				}
				if (e.Column.FieldName == "amount")
				{
					uulti.format_money_Col(e, "amount");
				}
				if (e.Column.FieldName == "val_discount")
				{
					uulti.format_money_Col(e, "val_discount");
				}
				if (e.Column.FieldName == "per_discount")
				{
					uulti.format_percent_Col(e, "per_discount");
				}
				if (e.Column.FieldName == "thanhtien")
				{
					uulti.format_money_Col(e, "thanhtien");
				}
				if (e.Column.FieldName == "officeAmt")
				{
					uulti.format_money_Col(e, "officeAmt");
				}
				if (e.Column.FieldName == "freeAmt")
				{
					uulti.format_money_Col(e, "freeAmt");
				}
			}
		}

		/// <summary>
		/// The detail tab caption is the voucher's order_num instead of the relation name.
		/// </summary>
		private void gridView1_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
		{
			object _object = gridView1.GetRow(e.RowHandle);
			rpt_xuatkho_vat_ngay_Result row = _object as rpt_xuatkho_vat_ngay_Result;
			e.RelationName = row.order_num;
		}

		private void gridView1_DoubleClick(object sender, EventArgs e)
		{
			SuaChungTu();
		}

		/// <summary>
		/// Acts only on the first selected row. It opens frm_khachTrahang for that row's exward_id
		/// as a child of this form's MDI parent, titled with the voucher number.
		/// </summary>
		private void SuaChungTu()
		{
            if (btn_xacnhan.Enabled)
            {
                int[] rows = gridView1.GetSelectedRows();
                if (rows.Length != 0)
                {
                    object _object = gridView1.GetRow(rows[0]);
                    rpt_xuatkho_vat_ngay_Result row = _object as rpt_xuatkho_vat_ngay_Result;
                    // A group row has no voucher behind it.
                    if (row == null) return;
                    frm_khachTrahang frm = new frm_khachTrahang(row.exward_id.Value);
                    frm.MdiParent = base.MdiParent;
                    frm.Text = row.order_num;
                    frm.Show();
                }
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The form's context is disposed only on an explicit dispose, together with the
			// designer components.
			if (disposing) db?.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. gridLevelNode1 ties relation "rpt_chitiet" to gridView_ct,
		/// gridView1 is grouped with automatic expansion, and timer1 starts enabled with a 500 ms
		/// interval, which drives the deferred setup in timer1_Tick.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			gridView_ct = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			colfreeAmt = new DevExpress.XtraGrid.Columns.GridColumn();
			colofficeAmt = new DevExpress.XtraGrid.Columns.GridColumn();
			grid_ds = new DevExpress.XtraGrid.GridControl();
			gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			colorder_num = new DevExpress.XtraGrid.Columns.GridColumn();
			coldate_reg = new DevExpress.XtraGrid.Columns.GridColumn();
			colnote = new DevExpress.XtraGrid.Columns.GridColumn();
			coltotals = new DevExpress.XtraGrid.Columns.GridColumn();
			colper_dis = new DevExpress.XtraGrid.Columns.GridColumn();
			colval_dis = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_paid = new DevExpress.XtraGrid.Columns.GridColumn();
			colvia_card = new DevExpress.XtraGrid.Columns.GridColumn();
			colmoneys = new DevExpress.XtraGrid.Columns.GridColumn();
			colpoint = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_code = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_name = new DevExpress.XtraGrid.Columns.GridColumn();
			colcode = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_addr = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_email = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_phone = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_tel = new DevExpress.XtraGrid.Columns.GridColumn();
			colcus_region = new DevExpress.XtraGrid.Columns.GridColumn();
			colstore_name = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_manager = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_addr = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_phone = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_tel = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_fax = new DevExpress.XtraGrid.Columns.GridColumn();
			cols_email = new DevExpress.XtraGrid.Columns.GridColumn();
			colgrp_cus_code = new DevExpress.XtraGrid.Columns.GridColumn();
			colgrp_cus_name = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
			dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
			dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			btn_excel = new DevExpress.XtraEditors.SimpleButton();
			btn_xacnhan = new DevExpress.XtraEditors.SimpleButton();
			btn_in = new DevExpress.XtraEditors.SimpleButton();
			popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
			popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			chkl_cuaHang = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			btn_xem = new DevExpress.XtraEditors.SimpleButton();
			txt_denngay = new DevExpress.XtraEditors.DateEdit();
			txt_tungay = new DevExpress.XtraEditors.DateEdit();
			cmb_tuychon = new DevExpress.XtraEditors.LookUpEdit();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			panelControl1 = new DevExpress.XtraEditors.PanelControl();
			timer1 = new System.Windows.Forms.Timer(components);
			((System.ComponentModel.ISupportInitialize)gridView_ct).BeginInit();
			((System.ComponentModel.ISupportInitialize)grid_ds).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
			dockPanel1.SuspendLayout();
			dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)popupContainerEdit1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)popupContainerControl1).BeginInit();
			popupContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chkl_cuaHang.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txt_denngay.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txt_denngay.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txt_tungay.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)txt_tungay.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cmb_tuychon.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			SuspendLayout();
			// 
			// gridView_ct
			// 
			gridView_ct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, colfreeAmt, colofficeAmt });
			gridView_ct.GridControl = grid_ds;
			gridView_ct.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", gridColumn7, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "thanhtien", gridColumn9, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "val_discount", gridColumn11, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", gridColumn12, "{0:#,0}")
			});
			gridView_ct.Name = "gridView_ct";
			gridView_ct.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Classic;
			gridView_ct.OptionsView.ShowAutoFilterRow = true;
			gridView_ct.OptionsView.ShowFooter = true;
			gridView_ct.OptionsView.ShowGroupPanel = false;
			gridView_ct.ViewCaption = "CHI TIẾT PHIẾU";
			gridView_ct.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridView_ct_CustomColumnDisplayText);
			// 
			// gridColumn2
			// 
			gridColumn2.Caption = "Mã vạch";
			gridColumn2.FieldName = "barcode";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn2.Visible = true;
			gridColumn2.VisibleIndex = 0;
			// 
			// gridColumn3
			// 
			gridColumn3.Caption = "Mã hàng";
			gridColumn3.FieldName = "pro_code";
			gridColumn3.Name = "gridColumn3";
			gridColumn3.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn3.Visible = true;
			gridColumn3.VisibleIndex = 1;
			// 
			// gridColumn4
			// 
			gridColumn4.Caption = "Tên hàng";
			gridColumn4.FieldName = "pro_name";
			gridColumn4.Name = "gridColumn4";
			gridColumn4.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn4.Visible = true;
			gridColumn4.VisibleIndex = 2;
			// 
			// gridColumn5
			// 
			gridColumn5.Caption = "Phân loại";
			gridColumn5.FieldName = "mSize";
			gridColumn5.Name = "gridColumn5";
			gridColumn5.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn5.Visible = true;
			gridColumn5.VisibleIndex = 3;
			// 
			// gridColumn6
			// 
			gridColumn6.Caption = "ĐVT";
			gridColumn6.FieldName = "unit_name";
			gridColumn6.Name = "gridColumn6";
			gridColumn6.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn6.Visible = true;
			gridColumn6.VisibleIndex = 4;
			// 
			// gridColumn7
			// 
			gridColumn7.Caption = "SL";
			gridColumn7.FieldName = "amount";
			gridColumn7.Name = "gridColumn7";
			gridColumn7.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:#,0}") });
			gridColumn7.Visible = true;
			gridColumn7.VisibleIndex = 5;
			// 
			// gridColumn8
			// 
			gridColumn8.Caption = "Đơn giá";
			gridColumn8.FieldName = "gia_vat";
			gridColumn8.Name = "gridColumn8";
			gridColumn8.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn8.Visible = true;
			gridColumn8.VisibleIndex = 8;
			// 
			// gridColumn9
			// 
			gridColumn9.Caption = "Tổng cộng";
			gridColumn9.FieldName = "thanhtien";
			gridColumn9.Name = "gridColumn9";
			gridColumn9.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "thanhtien", "{0:#,0}") });
			gridColumn9.Visible = true;
			gridColumn9.VisibleIndex = 9;
			// 
			// gridColumn10
			// 
			gridColumn10.Caption = "% CK";
			gridColumn10.FieldName = "per_discount";
			gridColumn10.Name = "gridColumn10";
			gridColumn10.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn10.Visible = true;
			gridColumn10.VisibleIndex = 10;
			// 
			// gridColumn11
			// 
			gridColumn11.Caption = "Chiết khấu";
			gridColumn11.FieldName = "val_discount";
			gridColumn11.Name = "gridColumn11";
			gridColumn11.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn11.Visible = true;
			gridColumn11.VisibleIndex = 11;
			// 
			// gridColumn12
			// 
			gridColumn12.Caption = "Thành tiền";
			gridColumn12.FieldName = "moneys";
			gridColumn12.Name = "gridColumn12";
			gridColumn12.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", "{0:#,0}") });
			gridColumn12.Visible = true;
			gridColumn12.VisibleIndex = 12;
			// 
			// gridColumn13
			// 
			gridColumn13.Caption = "Ghi chú";
			gridColumn13.FieldName = "ghi_chu";
			gridColumn13.Name = "gridColumn13";
			gridColumn13.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			gridColumn13.Visible = true;
			gridColumn13.VisibleIndex = 13;
			// 
			// colfreeAmt
			// 
			colfreeAmt.Caption = "SL Tặng";
			colfreeAmt.FieldName = "freeAmt";
			colfreeAmt.Name = "colfreeAmt";
			colfreeAmt.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colfreeAmt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "freeAmt", "{0:#,0}") });
			colfreeAmt.Visible = true;
			colfreeAmt.VisibleIndex = 6;
			// 
			// colofficeAmt
			// 
			colofficeAmt.Caption = "Xuất VP";
			colofficeAmt.FieldName = "officeAmt";
			colofficeAmt.Name = "colofficeAmt";
			colofficeAmt.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colofficeAmt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "officeAmt", "{0:#,0}") });
			colofficeAmt.Visible = true;
			colofficeAmt.VisibleIndex = 7;
			// 
			// grid_ds
			// 
			grid_ds.Dock = System.Windows.Forms.DockStyle.Fill;
			grid_ds.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1);
			gridLevelNode1.LevelTemplate = gridView_ct;
			gridLevelNode1.RelationName = "rpt_chitiet";
			grid_ds.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
			grid_ds.Location = new System.Drawing.Point(0, 62);
			grid_ds.MainView = gridView1;
			grid_ds.Name = "grid_ds";
			grid_ds.Size = new System.Drawing.Size(989, 421);
			grid_ds.TabIndex = 5;
			grid_ds.UseEmbeddedNavigator = true;
			grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1, gridView_ct });
			// 
			// gridView1
			// 
			gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colorder_num, coldate_reg, colnote, coltotals, colper_dis, colval_dis, colcus_paid, colvia_card, colmoneys, colpoint, colcus_code, colcus_name, colcode, colcus_addr, colcus_email, colcus_phone, colcus_tel, colcus_region, colstore_name, cols_manager, cols_addr, cols_phone, cols_tel, cols_fax, cols_email, colgrp_cus_code, colgrp_cus_name, gridColumn1, gridColumn14 });
			gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(365, 308, 216, 178);
			gridView1.GridControl = grid_ds;
			gridView1.GroupCount = 1;
			gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amt", coltotals, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "val_dis", colval_dis, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", colmoneys, "{0:#,0}"),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "point", colpoint, "{0:#,0}")
			});
			gridView1.Name = "gridView1";
			gridView1.OptionsBehavior.AutoExpandAllGroups = true;
			gridView1.OptionsBehavior.Editable = false;
			gridView1.OptionsBehavior.ReadOnly = true;
			gridView1.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Classic;
			gridView1.OptionsView.ShowAutoFilterRow = true;
			gridView1.OptionsView.ShowFooter = true;
			gridView1.OptionsView.ShowViewCaption = true;
			gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colstore_name, DevExpress.Data.ColumnSortOrder.Ascending) });
			gridView1.ViewCaption = "Bảng kê khách trả hàng";
			gridView1.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(gridView1_MasterRowEmpty);
			gridView1.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(gridView1_MasterRowGetChildList);
			gridView1.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(gridView1_MasterRowGetRelationName);
			gridView1.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(gridView1_MasterRowGetRelationDisplayCaption);
			gridView1.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(gridView1_MasterRowGetRelationCount);
			gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridView1_CustomColumnDisplayText);
			gridView1.DoubleClick += new System.EventHandler(gridView1_DoubleClick);
			// 
			// colorder_num
			// 
			colorder_num.Caption = "Số CT";
			colorder_num.FieldName = "order_num";
			colorder_num.Name = "colorder_num";
			colorder_num.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colorder_num.Visible = true;
			colorder_num.VisibleIndex = 0;
			colorder_num.Width = 71;
			// 
			// coldate_reg
			// 
			coldate_reg.Caption = "Ngày";
			coldate_reg.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
			coldate_reg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			coldate_reg.FieldName = "date_reg";
			coldate_reg.Name = "coldate_reg";
			coldate_reg.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			coldate_reg.Visible = true;
			coldate_reg.VisibleIndex = 1;
			coldate_reg.Width = 74;
			// 
			// colnote
			// 
			colnote.Caption = "Ghi chú";
			colnote.FieldName = "note";
			colnote.Name = "colnote";
			colnote.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colnote.Visible = true;
			colnote.VisibleIndex = 4;
			colnote.Width = 210;
			// 
			// coltotals
			// 
			coltotals.Caption = "Tổng cộng";
			coltotals.FieldName = "amt";
			coltotals.Name = "coltotals";
			coltotals.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			coltotals.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "totals", "{0:#,0}") });
			coltotals.Width = 102;
			// 
			// colper_dis
			// 
			colper_dis.Caption = "% Giảm giá";
			colper_dis.FieldName = "per_dis";
			colper_dis.Name = "colper_dis";
			colper_dis.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colper_dis.Width = 68;
			// 
			// colval_dis
			// 
			colval_dis.Caption = "Giảm giá";
			colval_dis.FieldName = "val_dis";
			colval_dis.Name = "colval_dis";
			colval_dis.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colval_dis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "val_dis", "{0:#,0}") });
			colval_dis.Width = 57;
			// 
			// colcus_paid
			// 
			colcus_paid.Caption = "Khách trả";
			colcus_paid.DisplayFormat.FormatString = "#,0";
			colcus_paid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			colcus_paid.FieldName = "cus_paid";
			colcus_paid.Name = "colcus_paid";
			colcus_paid.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colvia_card
			// 
			colvia_card.Caption = "Trả qua thẻ";
			colvia_card.FieldName = "via_card";
			colvia_card.Name = "colvia_card";
			colvia_card.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colmoneys
			// 
			colmoneys.Caption = "Thành tiền";
			colmoneys.FieldName = "moneys";
			colmoneys.Name = "colmoneys";
			colmoneys.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colmoneys.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "moneys", "{0:#,0}") });
			colmoneys.Visible = true;
			colmoneys.VisibleIndex = 3;
			colmoneys.Width = 83;
			// 
			// colpoint
			// 
			colpoint.Caption = "Điểm TL";
			colpoint.FieldName = "point";
			colpoint.Name = "colpoint";
			colpoint.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colpoint.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "point", "{0:#,0}") });
			// 
			// colcus_code
			// 
			colcus_code.Caption = "Mã KH";
			colcus_code.FieldName = "cus_code";
			colcus_code.Name = "colcus_code";
			colcus_code.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_name
			// 
			colcus_name.Caption = "Tên KH";
			colcus_name.FieldName = "cus_name";
			colcus_name.Name = "colcus_name";
			colcus_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colcus_name.Visible = true;
			colcus_name.VisibleIndex = 2;
			colcus_name.Width = 275;
			// 
			// colcode
			// 
			colcode.Caption = "MST";
			colcode.FieldName = "code";
			colcode.Name = "colcode";
			colcode.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_addr
			// 
			colcus_addr.Caption = "Địa chỉ KH";
			colcus_addr.FieldName = "cus_addr";
			colcus_addr.Name = "colcus_addr";
			colcus_addr.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_email
			// 
			colcus_email.Caption = "Email KH";
			colcus_email.FieldName = "cus_email";
			colcus_email.Name = "colcus_email";
			colcus_email.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_phone
			// 
			colcus_phone.Caption = "Điện thoại KH";
			colcus_phone.FieldName = "cus_phone";
			colcus_phone.Name = "colcus_phone";
			colcus_phone.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_tel
			// 
			colcus_tel.Caption = "Di động KH";
			colcus_tel.FieldName = "cus_tel";
			colcus_tel.Name = "colcus_tel";
			colcus_tel.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colcus_region
			// 
			colcus_region.Caption = "Tỉnh";
			colcus_region.FieldName = "cus_region";
			colcus_region.Name = "colcus_region";
			colcus_region.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colstore_name
			// 
			colstore_name.Caption = "Cửa hàng";
			colstore_name.FieldName = "store_name";
			colstore_name.Name = "colstore_name";
			colstore_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			colstore_name.Visible = true;
			colstore_name.VisibleIndex = 0;
			// 
			// cols_manager
			// 
			cols_manager.Caption = "Quản lý kho";
			cols_manager.FieldName = "s_manager";
			cols_manager.Name = "cols_manager";
			cols_manager.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// cols_addr
			// 
			cols_addr.Caption = "Địa chỉ CH";
			cols_addr.FieldName = "s_addr";
			cols_addr.Name = "cols_addr";
			cols_addr.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// cols_phone
			// 
			cols_phone.Caption = "Điện thoại CH";
			cols_phone.FieldName = "s_phone";
			cols_phone.Name = "cols_phone";
			cols_phone.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// cols_tel
			// 
			cols_tel.Caption = "Di động CH";
			cols_tel.FieldName = "s_tel";
			cols_tel.Name = "cols_tel";
			cols_tel.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// cols_fax
			// 
			cols_fax.Caption = "Fax CH";
			cols_fax.FieldName = "s_fax";
			cols_fax.Name = "cols_fax";
			cols_fax.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// cols_email
			// 
			cols_email.Caption = "Email CH";
			cols_email.FieldName = "s_email";
			cols_email.Name = "cols_email";
			cols_email.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colgrp_cus_code
			// 
			colgrp_cus_code.Caption = "Mã nhóm KH";
			colgrp_cus_code.FieldName = "grp_cus_code";
			colgrp_cus_code.Name = "colgrp_cus_code";
			colgrp_cus_code.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// colgrp_cus_name
			// 
			colgrp_cus_name.Caption = "Nhóm KH";
			colgrp_cus_name.FieldName = "grp_cus_name";
			colgrp_cus_name.Name = "colgrp_cus_name";
			colgrp_cus_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColumn1
			// 
			gridColumn1.Caption = "CK";
			gridColumn1.FieldName = "val_ck";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.Width = 31;
			// 
			// gridColumn14
			// 
			gridColumn14.Caption = "HT thanh toán";
			gridColumn14.FieldName = "group_debt";
			gridColumn14.Name = "gridColumn14";
			gridColumn14.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// dockManager1
			// 
			dockManager1.DockingOptions.ShowCloseButton = false;
			dockManager1.DockingOptions.ShowMaximizeButton = false;
			dockManager1.Form = this;
			dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
			dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
			// 
			// dockPanel1
			// 
			dockPanel1.Controls.Add(dockPanel1_Container);
			dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
			dockPanel1.ID = new System.Guid("56391722-0608-4fe7-8079-5f6c1510ef58");
			dockPanel1.Location = new System.Drawing.Point(0, 0);
			dockPanel1.Name = "dockPanel1";
			dockPanel1.OriginalSize = new System.Drawing.Size(255, 62);
			dockPanel1.Size = new System.Drawing.Size(989, 62);
			dockPanel1.Text = "Bán hàng theo ngày";
			// 
			// dockPanel1_Container
			// 
			dockPanel1_Container.Controls.Add(btn_excel);
			dockPanel1_Container.Controls.Add(btn_xacnhan);
			dockPanel1_Container.Controls.Add(btn_in);
			dockPanel1_Container.Controls.Add(popupContainerEdit1);
			dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
			dockPanel1_Container.Name = "dockPanel1_Container";
			dockPanel1_Container.Size = new System.Drawing.Size(981, 34);
			dockPanel1_Container.TabIndex = 0;
			// 
			// btn_excel
			// 
			btn_excel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn_excel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btn_excel.Appearance.Options.UseFont = true;
			btn_excel.Image = Properties.Resources.Export;
			btn_excel.Location = new System.Drawing.Point(889, 2);
			btn_excel.Name = "btn_excel";
			btn_excel.Size = new System.Drawing.Size(85, 30);
			btn_excel.TabIndex = 22;
			btn_excel.Text = "Excel";
			btn_excel.ToolTip = "F8";
			btn_excel.Click += new System.EventHandler(btn_excel_Click);
			// 
			// btn_xacnhan
			// 
			btn_xacnhan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn_xacnhan.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btn_xacnhan.Appearance.ForeColor = System.Drawing.Color.Black;
			btn_xacnhan.Appearance.Options.UseFont = true;
			btn_xacnhan.Appearance.Options.UseForeColor = true;
			btn_xacnhan.Image = Properties.Resources.Data;
			btn_xacnhan.Location = new System.Drawing.Point(708, 2);
			btn_xacnhan.Name = "btn_xacnhan";
			btn_xacnhan.Size = new System.Drawing.Size(85, 30);
			btn_xacnhan.TabIndex = 22;
			btn_xacnhan.Text = "Sửa";
			btn_xacnhan.ToolTip = "F3";
			btn_xacnhan.Click += new System.EventHandler(btn_xacnhan_Click);
			// 
			// btn_in
			// 
			btn_in.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn_in.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btn_in.Appearance.Options.UseFont = true;
			btn_in.Image = Properties.Resources.Report_18;
			btn_in.Location = new System.Drawing.Point(799, 2);
			btn_in.Name = "btn_in";
			btn_in.Size = new System.Drawing.Size(85, 30);
			btn_in.TabIndex = 22;
			btn_in.Text = "In";
			btn_in.ToolTip = "F7";
			btn_in.Click += new System.EventHandler(btn_in_Click);
			// 
			// popupContainerEdit1
			// 
			popupContainerEdit1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			popupContainerEdit1.EditValue = "Bảng kê khách trả hàng";
			popupContainerEdit1.Location = new System.Drawing.Point(8, 5);
			popupContainerEdit1.Name = "popupContainerEdit1";
			popupContainerEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
			popupContainerEdit1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			popupContainerEdit1.Properties.AppearanceFocused.Options.UseFont = true;
			popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			popupContainerEdit1.Properties.NullText = "Bảng kê nhập hàng";
			popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
			popupContainerEdit1.Size = new System.Drawing.Size(266, 26);
			popupContainerEdit1.TabIndex = 24;
			// 
			// popupContainerControl1
			// 
			popupContainerControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			popupContainerControl1.Appearance.Options.UseFont = true;
			popupContainerControl1.Controls.Add(layoutControl1);
			popupContainerControl1.Location = new System.Drawing.Point(138, 316);
			popupContainerControl1.Name = "popupContainerControl1";
			popupContainerControl1.Size = new System.Drawing.Size(308, 179);
			popupContainerControl1.TabIndex = 25;
			// 
			// layoutControl1
			// 
			layoutControl1.Appearance.Control.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			layoutControl1.Appearance.Control.Options.UseFont = true;
			layoutControl1.Appearance.ControlDropDownHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			layoutControl1.Appearance.ControlDropDownHeader.Options.UseFont = true;
			layoutControl1.Appearance.ControlFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			layoutControl1.Appearance.ControlFocused.Options.UseFont = true;
			layoutControl1.Controls.Add(chkl_cuaHang);
			layoutControl1.Controls.Add(btn_xem);
			layoutControl1.Controls.Add(txt_denngay);
			layoutControl1.Controls.Add(txt_tungay);
			layoutControl1.Controls.Add(cmb_tuychon);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(62, 195, 250, 350);
			layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(308, 179);
			layoutControl1.TabIndex = 1;
			layoutControl1.Text = "layoutControl1";
			// 
			// chkl_cuaHang
			// 
			chkl_cuaHang.EditValue = "";
			chkl_cuaHang.Location = new System.Drawing.Point(91, 102);
			chkl_cuaHang.Name = "chkl_cuaHang";
			chkl_cuaHang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			chkl_cuaHang.Properties.HideSelection = false;
			chkl_cuaHang.Properties.IncrementalSearch = true;
			chkl_cuaHang.Properties.NullText = "Chọn cửa hàng";
			chkl_cuaHang.Properties.SelectAllItemCaption = "(Chọn tất cả)";
			chkl_cuaHang.Properties.SeparatorChar = ';';
			chkl_cuaHang.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			chkl_cuaHang.Size = new System.Drawing.Size(205, 26);
			chkl_cuaHang.StyleController = layoutControl1;
			chkl_cuaHang.TabIndex = 36;
			// 
			// btn_xem
			// 
			btn_xem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btn_xem.Appearance.Options.UseFont = true;
			btn_xem.Image = Properties.Resources.Search;
			btn_xem.Location = new System.Drawing.Point(211, 132);
			btn_xem.MaximumSize = new System.Drawing.Size(85, 35);
			btn_xem.MinimumSize = new System.Drawing.Size(85, 35);
			btn_xem.Name = "btn_xem";
			btn_xem.Size = new System.Drawing.Size(85, 35);
			btn_xem.StyleController = layoutControl1;
			btn_xem.TabIndex = 2;
			btn_xem.Text = "Xem";
			btn_xem.ToolTip = "F9";
			btn_xem.Click += new System.EventHandler(btn_xem_Click);
			// 
			// txt_denngay
			// 
			txt_denngay.EditValue = null;
			txt_denngay.Location = new System.Drawing.Point(91, 72);
			txt_denngay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			txt_denngay.Name = "txt_denngay";
			txt_denngay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_denngay.Properties.Appearance.Options.UseFont = true;
			txt_denngay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_denngay.Properties.AppearanceFocused.Options.UseFont = true;
			txt_denngay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txt_denngay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			txt_denngay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			txt_denngay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txt_denngay.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			txt_denngay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txt_denngay.Properties.Mask.EditMask = "dd/MM/yyyy";
			txt_denngay.Size = new System.Drawing.Size(205, 26);
			txt_denngay.StyleController = layoutControl1;
			txt_denngay.TabIndex = 33;
			// 
			// txt_tungay
			// 
			txt_tungay.EditValue = null;
			txt_tungay.Location = new System.Drawing.Point(91, 42);
			txt_tungay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			txt_tungay.Name = "txt_tungay";
			txt_tungay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_tungay.Properties.Appearance.Options.UseFont = true;
			txt_tungay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_tungay.Properties.AppearanceFocused.Options.UseFont = true;
			txt_tungay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txt_tungay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			txt_tungay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			txt_tungay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txt_tungay.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			txt_tungay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			txt_tungay.Properties.Mask.EditMask = "dd/MM/yyyy";
			txt_tungay.Size = new System.Drawing.Size(205, 26);
			txt_tungay.StyleController = layoutControl1;
			txt_tungay.TabIndex = 34;
			// 
			// cmb_tuychon
			// 
			cmb_tuychon.Location = new System.Drawing.Point(91, 12);
			cmb_tuychon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cmb_tuychon.Name = "cmb_tuychon";
			cmb_tuychon.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmb_tuychon.Properties.Appearance.Options.UseFont = true;
			cmb_tuychon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cmb_tuychon.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("STT", "STT", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tùy chọn")
			});
			cmb_tuychon.Properties.NullText = "Thời gian sao kê";
			cmb_tuychon.Properties.NullValuePrompt = "Thời gian sao kê";
			cmb_tuychon.Properties.NullValuePromptShowForEmptyValue = true;
			cmb_tuychon.Size = new System.Drawing.Size(205, 26);
			cmb_tuychon.StyleController = layoutControl1;
			cmb_tuychon.TabIndex = 29;
			cmb_tuychon.EditValueChanged += new System.EventHandler(cmb_tuychon_EditValueChanged);
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
			layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, layoutControlItem5, layoutControlItem3 });
			layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Size = new System.Drawing.Size(308, 179);
			layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
			layoutControlItem1.Control = cmb_tuychon;
			layoutControlItem1.CustomizationFormText = "Thời gian";
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(288, 30);
			layoutControlItem1.Text = "Thời gian";
			layoutControlItem1.TextSize = new System.Drawing.Size(76, 19);
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = txt_tungay;
			layoutControlItem2.CustomizationFormText = "Từ ngày";
			layoutControlItem2.Location = new System.Drawing.Point(0, 30);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(288, 30);
			layoutControlItem2.Text = "Từ ngày";
			layoutControlItem2.TextSize = new System.Drawing.Size(76, 19);
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = btn_xem;
			layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			layoutControlItem4.Location = new System.Drawing.Point(0, 120);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new System.Drawing.Size(288, 39);
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = chkl_cuaHang;
			layoutControlItem5.CustomizationFormText = "Cửa hàng";
			layoutControlItem5.Location = new System.Drawing.Point(0, 90);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new System.Drawing.Size(288, 30);
			layoutControlItem5.Text = "Kho";
			layoutControlItem5.TextSize = new System.Drawing.Size(76, 19);
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = txt_denngay;
			layoutControlItem3.CustomizationFormText = "Đến ngày";
			layoutControlItem3.Location = new System.Drawing.Point(0, 60);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new System.Drawing.Size(288, 30);
			layoutControlItem3.Text = "Đến ngày";
			layoutControlItem3.TextSize = new System.Drawing.Size(76, 19);
			// 
			// panelControl1
			// 
			panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panelControl1.Location = new System.Drawing.Point(0, 483);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new System.Drawing.Size(989, 40);
			panelControl1.TabIndex = 4;
			// 
			// timer1
			// 
			timer1.Enabled = true;
			timer1.Interval = 500;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			// 
			// frm_Bke_KhachTraHang
			// 
			Appearance.Options.UseFont = true;
			AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(989, 523);
			Controls.Add(popupContainerControl1);
			Controls.Add(grid_ds);
			Controls.Add(panelControl1);
			Controls.Add(dockPanel1);
			Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Margin = new System.Windows.Forms.Padding(4);
			Name = "frm_Bke_KhachTraHang";
			ShowIcon = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Bảng kê khách trả hàng";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_xacNhannhanHang_FormClosing);
			Load += new System.EventHandler(frm_xacNhannhanHang_Load);
			((System.ComponentModel.ISupportInitialize)gridView_ct).EndInit();
			((System.ComponentModel.ISupportInitialize)grid_ds).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
			dockPanel1.ResumeLayout(false);
			dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)popupContainerEdit1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)popupContainerControl1).EndInit();
			popupContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)chkl_cuaHang.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)txt_denngay.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txt_denngay.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)txt_tungay.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)txt_tungay.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cmb_tuychon.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			ResumeLayout(false);
		}
	}
}
