#pragma warning disable 1591

namespace iSales.KhachTraHang
{
    partial class frm_khachTrahang : DevExpress.XtraEditors.XtraForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmb_kho = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmb_nv = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmb_makh = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmb_tenKH = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layout_cuahang = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_soCT = new DevExpress.XtraEditors.ButtonEdit();
            this.dt_ngay = new DevExpress.XtraEditors.DateEdit();
            this.txt_ghichu = new DevExpress.XtraEditors.TextEdit();
            this.txt_soLuong = new DevExpress.XtraEditors.TextEdit();
            this.layout_chungTu = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_diem = new DevExpress.XtraEditors.TextEdit();
            this.txt_khaschtra = new DevExpress.XtraEditors.TextEdit();
            this.txt_tirnthoi = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.look_mavach = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.look_maHH = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.look_tenHH = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.look_size = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView_ds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.txt_ttien = new DevExpress.XtraEditors.TextEdit();
            this.txt_perDis = new DevExpress.XtraEditors.TextEdit();
            this.txt_giamgia = new DevExpress.XtraEditors.TextEdit();
            this.txt_tongcong = new DevExpress.XtraEditors.TextEdit();
            this.layoutTHanhtien = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_them = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_luu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.layout_main = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_tinhtong = new System.Windows.Forms.Timer(this.components);
            this.timer_DanhMuc = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.cmb_kho.Location = new System.Drawing.Point(110, 6);
            this.cmb_kho.Name = "cmb_kho";
            this.cmb_kho.Size = new System.Drawing.Size(310, 26);
            this.cmb_kho.Properties.View = this.gridLookUpEdit1View;
            this.cmb_kho.EditValueChanged += new System.EventHandler(this.cmb_kho_EditValueChanged);
            this.cmb_nv.Location = new System.Drawing.Point(110, 38);
            this.cmb_nv.Name = "cmb_nv";
            this.cmb_nv.Size = new System.Drawing.Size(310, 26);
            this.cmb_nv.Properties.View = this.gridLookUpEdit3View;
            this.cmb_makh.Location = new System.Drawing.Point(110, 70);
            this.cmb_makh.Name = "cmb_makh";
            this.cmb_makh.Size = new System.Drawing.Size(310, 26);
            this.cmb_makh.Properties.View = this.gridView1;
            this.cmb_makh.EditValueChanged += new System.EventHandler(this.cmb_makh_EditValueChanged);
            this.cmb_tenKH.Location = new System.Drawing.Point(110, 102);
            this.cmb_tenKH.Name = "cmb_tenKH";
            this.cmb_tenKH.Size = new System.Drawing.Size(310, 26);
            this.cmb_tenKH.Properties.View = this.gridView2;
            this.cmb_tenKH.EditValueChanged += new System.EventHandler(this.cmb_tenKH_EditValueChanged);
            this.layoutControlItem2.Control = this.cmb_kho;
            this.layoutControlItem2.Text = "Cửa hàng";
            this.layoutControlItem1.Control = this.cmb_nv;
            this.layoutControlItem1.Text = "Nhân viên";
            this.layoutControlItem3.Control = this.cmb_makh;
            this.layoutControlItem3.Text = "Mã KH";
            this.layoutControlItem4.Control = this.cmb_tenKH;
            this.layoutControlItem4.Text = "Khách hàng";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem2, this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem4 });
            this.layout_cuahang.Size = new System.Drawing.Size(426, 136);
            this.layout_cuahang.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmb_kho, this.cmb_nv, this.cmb_makh, this.cmb_tenKH });
            this.layout_cuahang.Location = new System.Drawing.Point(4, 4);
            this.layout_cuahang.Name = "layout_cuahang";
            this.layout_cuahang.Root = this.layoutControlGroup1;
            this.txt_soCT.Location = new System.Drawing.Point(100, 6);
            this.txt_soCT.Name = "txt_soCT";
            this.txt_soCT.Size = new System.Drawing.Size(290, 26);
            this.txt_soCT.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) { Tag = "Nap" });
            this.txt_soCT.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_soCT_Properties_ButtonClick);
            this.dt_ngay.Location = new System.Drawing.Point(100, 38);
            this.dt_ngay.Name = "dt_ngay";
            this.dt_ngay.Size = new System.Drawing.Size(290, 26);
            this.txt_ghichu.Location = new System.Drawing.Point(100, 70);
            this.txt_ghichu.Name = "txt_ghichu";
            this.txt_ghichu.Size = new System.Drawing.Size(290, 26);
            this.txt_soLuong.Location = new System.Drawing.Point(100, 102);
            this.txt_soLuong.Name = "txt_soLuong";
            this.txt_soLuong.Size = new System.Drawing.Size(90, 26);
            this.txt_soLuong.EditValue = "1";
            this.layoutControlItem26.Control = this.txt_soCT;
            this.layoutControlItem26.Text = "Số CT";
            this.layoutControlItem8.Control = this.dt_ngay;
            this.layoutControlItem8.Text = "Ngày";
            this.layoutControlItem9.Control = this.txt_ghichu;
            this.layoutControlItem9.Text = "Ghi chú";
            this.layoutControlItem6.Control = this.txt_soLuong;
            this.layoutControlItem6.Text = "Số lượng";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem26, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem6 });
            this.layout_chungTu.Size = new System.Drawing.Size(396, 136);
            this.layout_chungTu.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_soCT, this.dt_ngay, this.txt_ghichu, this.txt_soLuong });
            this.layout_chungTu.Location = new System.Drawing.Point(434, 4);
            this.layout_chungTu.Name = "layout_chungTu";
            this.layout_chungTu.Root = this.layoutControlGroup2;
            this.txt_diem.Location = new System.Drawing.Point(120, 6);
            this.txt_diem.Name = "txt_diem";
            this.txt_diem.Size = new System.Drawing.Size(210, 26);
            this.txt_diem.Properties.ReadOnly = true;
            this.txt_khaschtra.Location = new System.Drawing.Point(120, 38);
            this.txt_khaschtra.Name = "txt_khaschtra";
            this.txt_khaschtra.Size = new System.Drawing.Size(210, 26);
            this.txt_khaschtra.Properties.ReadOnly = true;
            this.txt_tirnthoi.Location = new System.Drawing.Point(120, 70);
            this.txt_tirnthoi.Name = "txt_tirnthoi";
            this.txt_tirnthoi.Size = new System.Drawing.Size(210, 26);
            this.txt_tirnthoi.Properties.ReadOnly = true;
            this.layoutControlItem10.Control = this.txt_diem;
            this.layoutControlItem10.Text = "Điểm";
            this.layoutControlItem14.Control = this.txt_khaschtra;
            this.layoutControlItem14.Text = "Nợ hiện tại";
            this.layoutControlItem13.Control = this.txt_tirnthoi;
            this.layoutControlItem13.Text = "Còn nợ";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem10, this.layoutControlItem14, this.layoutControlItem13 });
            this.layoutControl1.Size = new System.Drawing.Size(342, 136);
            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_diem, this.txt_khaschtra, this.txt_tirnthoi });
            this.layoutControl1.Location = new System.Drawing.Point(834, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup3;
            this.look_mavach.View = this.repositoryItemGridLookUpEdit1View;
            this.look_maHH.View = this.repositoryItemGridLookUpEdit2View;
            this.look_tenHH.View = this.repositoryItemGridLookUpEdit3View;
            this.look_size.View = this.repositoryItemGridLookUpEdit4View;
            this.gridColumn1.Caption = "Mã vạch";
            this.gridColumn1.ColumnEdit = this.look_mavach;
            this.gridColumn1.FieldName = "pro_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 130;
            this.gridColumn2.Caption = "Mã hàng";
            this.gridColumn2.ColumnEdit = this.look_maHH;
            this.gridColumn2.FieldName = "pro_id";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 110;
            this.gridColumn3.Caption = "Tên hàng";
            this.gridColumn3.ColumnEdit = this.look_tenHH;
            this.gridColumn3.FieldName = "pro_id";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 220;
            this.gridColumn4.Caption = "Size";
            this.gridColumn4.ColumnEdit = this.look_size;
            this.gridColumn4.FieldName = "size_id";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn5.Caption = "Số lượng";
            this.gridColumn5.FieldName = "amount";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn6.Caption = "Đơn giá";
            this.gridColumn6.FieldName = "gia_vat";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 110;
            this.gridColumn7.Caption = "Thành tiền";
            this.gridColumn7.FieldName = "thanhtien";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 120;
            this.gridColumn8.Caption = "CK (%)";
            this.gridColumn8.FieldName = "per_discount";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn9.Caption = "Tiền CK";
            this.gridColumn9.FieldName = "val_discount";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 100;
            this.gridColumn13.Caption = "Thanh toán";
            this.gridColumn13.FieldName = "moneys";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.ReadOnly = true;
            this.gridColumn13.VisibleIndex = 9;
            this.gridColumn13.Width = 120;
            this.gridColumn29.Caption = "Ghi chú";
            this.gridColumn29.FieldName = "ghi_chu";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.VisibleIndex = 10;
            this.gridColumn29.Width = 150;
            this.gridView_ds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn13, this.gridColumn29 });
            this.gridView_ds.GridControl = this.grid_ds;
            this.gridView_ds.Name = "gridView_ds";
            this.gridView_ds.OptionsView.ShowGroupPanel = false;
            this.gridView_ds.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_ds_CustomColumnDisplayText);
            this.gridView_ds.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_ds_CellValueChanged);
            this.gridView_ds.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_ds_RowStyle);
            this.grid_ds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grid_ds.Location = new System.Drawing.Point(4, 144);
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.Size = new System.Drawing.Size(1172, 376);
            this.grid_ds.MainView = this.gridView_ds;
            this.grid_ds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.look_mavach, this.look_maHH, this.look_tenHH, this.look_size });
            this.grid_ds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_ds_KeyDown);
            this.txt_ttien.Location = new System.Drawing.Point(110, 6);
            this.txt_ttien.Name = "txt_ttien";
            this.txt_ttien.Size = new System.Drawing.Size(200, 26);
            this.txt_ttien.Properties.ReadOnly = true;
            this.txt_perDis.Location = new System.Drawing.Point(110, 38);
            this.txt_perDis.Name = "txt_perDis";
            this.txt_perDis.Size = new System.Drawing.Size(200, 26);
            this.txt_perDis.Leave += new System.EventHandler(this.txt_perDis_Leave);
            this.txt_giamgia.Location = new System.Drawing.Point(440, 6);
            this.txt_giamgia.Name = "txt_giamgia";
            this.txt_giamgia.Size = new System.Drawing.Size(220, 26);
            this.txt_giamgia.Leave += new System.EventHandler(this.txt_giamgia_Leave);
            this.txt_tongcong.Location = new System.Drawing.Point(440, 38);
            this.txt_tongcong.Name = "txt_tongcong";
            this.txt_tongcong.Size = new System.Drawing.Size(220, 26);
            this.txt_tongcong.Properties.ReadOnly = true;
            this.layoutControlItem12.Control = this.txt_ttien;
            this.layoutControlItem12.Text = "Thành tiền";
            this.layoutControlItem16.Control = this.txt_perDis;
            this.layoutControlItem16.Text = "Giảm (%)";
            this.layoutControlItem20.Control = this.txt_giamgia;
            this.layoutControlItem20.Text = "Giảm giá";
            this.layoutControlItem15.Control = this.txt_tongcong;
            this.layoutControlItem15.Text = "Tiền trả lại";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem12, this.layoutControlItem16, this.layoutControlItem20, this.layoutControlItem15 });
            this.layoutTHanhtien.Size = new System.Drawing.Size(1172, 68);
            this.layoutTHanhtien.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_ttien, this.txt_perDis, this.txt_giamgia, this.txt_tongcong });
            this.layoutTHanhtien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layoutTHanhtien.Location = new System.Drawing.Point(4, 524);
            this.layoutTHanhtien.Name = "layoutTHanhtien";
            this.layoutTHanhtien.Root = this.layoutControlGroup4;
            this.btn_them.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_them.Location = new System.Drawing.Point(758, 3);
            this.btn_them.Name = "btn_them";
            this.btn_them.Size = new System.Drawing.Size(100, 34);
            this.btn_them.Text = "Thêm";
            this.btn_them.ToolTip = "F2";
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            this.btn_sua.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_sua.Location = new System.Drawing.Point(862, 3);
            this.btn_sua.Name = "btn_sua";
            this.btn_sua.Size = new System.Drawing.Size(100, 34);
            this.btn_sua.Text = "Sửa";
            this.btn_sua.ToolTip = "F3";
            this.btn_sua.Click += new System.EventHandler(this.btn_sua_Click);
            this.btn_luu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_luu.Location = new System.Drawing.Point(966, 3);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(100, 34);
            this.btn_luu.Text = "Lưu";
            this.btn_luu.ToolTip = "F5";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.btn_xoa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_xoa.Location = new System.Drawing.Point(1070, 3);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(100, 34);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.panelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl1.Location = new System.Drawing.Point(4, 596);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1172, 40);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_them, this.btn_sua, this.btn_luu, this.btn_xoa });
            this.layoutControlItem17.Control = this.layout_cuahang;
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem18.Control = this.layout_chungTu;
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem19.Control = this.layoutControl1;
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem21.Control = this.grid_ds;
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem22.Control = this.layoutTHanhtien;
            this.layoutControlItem22.TextVisible = false;
            this.layoutControlItem23.Control = this.panelControl1;
            this.layoutControlItem23.TextVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem17, this.layoutControlItem18, this.layoutControlItem19, this.layoutControlItem21, this.layoutControlItem22, this.layoutControlItem23 });
            this.layout_main.Size = new System.Drawing.Size(1180, 640);
            this.layout_main.Controls.AddRange(new System.Windows.Forms.Control[] { this.layout_cuahang, this.layout_chungTu, this.layoutControl1, this.grid_ds, this.layoutTHanhtien, this.panelControl1 });
            this.layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_main.Name = "layout_main";
            this.layout_main.Root = this.layoutControlGroup5;
            // the lists load first (timer_DanhMuc), then the slip (timer1); the totals follow the lines
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer_tinhtong.Interval = 500;
            this.timer_tinhtong.Tick += new System.EventHandler(this.timer_tinhtong_Tick);
            this.timer_DanhMuc.Enabled = true;
            this.timer_DanhMuc.Interval = 100;
            this.timer_DanhMuc.Tick += new System.EventHandler(this.timer_DanhMuc_Tick);
            this.ClientSize = new System.Drawing.Size(1180, 640);
            this.Controls.Add(this.layout_main);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Name = "frm_khachTrahang";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Khách trả hàng";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_khachTrahang_FormClosing);
            this.Load += new System.EventHandler(this.frm_khachTrahang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_diem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_khaschtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tirnthoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ttien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tongcong.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void gridView_ds_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {

                    object row = gridView_ds.GetRow(e.RowHandle);
                    BUSLayer.PhieuXuatKho_CT _row = row as BUSLayer.PhieuXuatKho_CT;

                    if ((_row as BUSLayer.PhieuXuatKho_CT)._select)
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    else
                        e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
