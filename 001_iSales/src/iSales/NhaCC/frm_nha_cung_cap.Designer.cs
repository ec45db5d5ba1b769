namespace iSales.NhaCC
{
    partial class frm_nha_cung_cap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid_ds = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grp_prov_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prov_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prov_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tax_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name_contact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cell_phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grp_prov_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.post_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prov_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_excel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_in = new DevExpress.XtraEditors.SimpleButton();
            this.btn_xoa = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btn_sua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_them = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_ds
            // 
            this.grid_ds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_ds.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.grid_ds.Location = new System.Drawing.Point(12, 12);
            this.grid_ds.LookAndFeel.UseWindowsXPTheme = true;
            this.grid_ds.MainView = this.gridView1;
            this.grid_ds.Margin = new System.Windows.Forms.Padding(4);
            this.grid_ds.Name = "grid_ds";
            this.grid_ds.Size = new System.Drawing.Size(634, 290);
            this.grid_ds.TabIndex = 16;
            this.grid_ds.UseEmbeddedNavigator = true;
            this.grid_ds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grp_prov_id,
            this.prov_code,
            this.prov_name,
            this.addr,
            this.tax_code,
            this.name_contact,
            this.cell_phone,
            this.email,
            this.grp_prov_name,
            this.post_name,
            this.phone,
            this.prov_id});
            this.gridView1.GridControl = this.grid_ds;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Danh sách nhà cung cấp";
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // grp_prov_id
            // 
            this.grp_prov_id.Caption = "ID_NhomNCP";
            this.grp_prov_id.Name = "grp_prov_id";
            // 
            // prov_code
            // 
            this.prov_code.Caption = "Mã nhà cung cấp";
            this.prov_code.FieldName = "prov_code";
            this.prov_code.Name = "prov_code";
            this.prov_code.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.prov_code.Visible = true;
            this.prov_code.VisibleIndex = 0;
            // 
            // prov_name
            // 
            this.prov_name.Caption = "Tên nhà cung cấp";
            this.prov_name.FieldName = "prov_name";
            this.prov_name.Name = "prov_name";
            this.prov_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.prov_name.Visible = true;
            this.prov_name.VisibleIndex = 1;
            this.prov_name.Width = 100;
            // 
            // addr
            // 
            this.addr.Caption = "Địa chỉ";
            this.addr.FieldName = "addr";
            this.addr.Name = "addr";
            this.addr.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.addr.Visible = true;
            this.addr.VisibleIndex = 2;
            // 
            // tax_code
            // 
            this.tax_code.Caption = "Mã số thuế";
            this.tax_code.FieldName = "tax_code";
            this.tax_code.Name = "tax_code";
            this.tax_code.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.tax_code.Visible = true;
            this.tax_code.VisibleIndex = 3;
            // 
            // name_contact
            // 
            this.name_contact.Caption = "Người liên hệ";
            this.name_contact.FieldName = "name_contact";
            this.name_contact.Name = "name_contact";
            this.name_contact.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.name_contact.Visible = true;
            this.name_contact.VisibleIndex = 5;
            this.name_contact.Width = 96;
            // 
            // cell_phone
            // 
            this.cell_phone.Caption = "Di động";
            this.cell_phone.FieldName = "cell_phone";
            this.cell_phone.Name = "cell_phone";
            this.cell_phone.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.cell_phone.Visible = true;
            this.cell_phone.VisibleIndex = 6;
            this.cell_phone.Width = 99;
            // 
            // email
            // 
            this.email.Caption = "Email";
            this.email.FieldName = "email";
            this.email.Name = "email";
            this.email.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.email.Visible = true;
            this.email.VisibleIndex = 7;
            this.email.Width = 107;
            // 
            // grp_prov_name
            // 
            this.grp_prov_name.Caption = "Tên nhóm ncc";
            this.grp_prov_name.FieldName = "nhom_cc";
            this.grp_prov_name.Name = "grp_prov_name";
            this.grp_prov_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // post_name
            // 
            this.post_name.Caption = "Chức vụ";
            this.post_name.FieldName = "post_name";
            this.post_name.Name = "post_name";
            this.post_name.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.post_name.Visible = true;
            this.post_name.VisibleIndex = 8;
            this.post_name.Width = 91;
            // 
            // phone
            // 
            this.phone.Caption = "Điện thoại";
            this.phone.FieldName = "phone";
            this.phone.Name = "phone";
            this.phone.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.phone.Visible = true;
            this.phone.VisibleIndex = 4;
            // 
            // prov_id
            // 
            this.prov_id.Caption = "ID";
            this.prov_id.FieldName = "prov_id";
            this.prov_id.Name = "prov_id";
            // 
            // btn_excel
            // 
            this.btn_excel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_excel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_excel.Appearance.Options.UseFont = true;
            this.btn_excel.Enabled = false;
            this.btn_excel.Image = global::iSales.Properties.Resources.Export;
            this.btn_excel.Location = new System.Drawing.Point(538, 2);
            this.btn_excel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(94, 34);
            this.btn_excel.TabIndex = 18;
            this.btn_excel.Text = "Exccel";
            this.btn_excel.ToolTip = "F8";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // btn_in
            // 
            this.btn_in.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_in.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_in.Appearance.Options.UseFont = true;
            this.btn_in.Enabled = false;
            this.btn_in.Image = global::iSales.Properties.Resources.Report_18;
            this.btn_in.Location = new System.Drawing.Point(434, 2);
            this.btn_in.Margin = new System.Windows.Forms.Padding(4);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(94, 34);
            this.btn_in.TabIndex = 18;
            this.btn_in.Text = "In";
            this.btn_in.ToolTip = "F7";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // btn_xoa
            // 
            this.btn_xoa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_xoa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_xoa.Appearance.Options.UseFont = true;
            this.btn_xoa.Enabled = false;
            this.btn_xoa.Image = global::iSales.Properties.Resources.delete;
            this.btn_xoa.Location = new System.Drawing.Point(330, 2);
            this.btn_xoa.Margin = new System.Windows.Forms.Padding(4);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(94, 34);
            this.btn_xoa.TabIndex = 18;
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.ToolTip = "F6";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btn_excel);
            this.groupControl1.Controls.Add(this.btn_in);
            this.groupControl1.Controls.Add(this.btn_xoa);
            this.groupControl1.Controls.Add(this.btn_sua);
            this.groupControl1.Controls.Add(this.btn_them);
            this.groupControl1.Location = new System.Drawing.Point(12, 306);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(634, 38);
            this.groupControl1.TabIndex = 4;
            // 
            // btn_sua
            // 
            this.btn_sua.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_sua.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_sua.Appearance.Options.UseFont = true;
            this.btn_sua.Enabled = false;
            this.btn_sua.Image = global::iSales.Properties.Resources.Data;
            this.btn_sua.Location = new System.Drawing.Point(227, 2);
            this.btn_sua.Margin = new System.Windows.Forms.Padding(4);
            this.btn_sua.Name = "btn_sua";
            this.btn_sua.Size = new System.Drawing.Size(94, 34);
            this.btn_sua.TabIndex = 18;
            this.btn_sua.Text = "Sửa";
            this.btn_sua.ToolTip = "F3";
            this.btn_sua.Click += new System.EventHandler(this.btn_sua_Click);
            // 
            // btn_them
            // 
            this.btn_them.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_them.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_them.Appearance.Options.UseFont = true;
            this.btn_them.Enabled = false;
            this.btn_them.Image = global::iSales.Properties.Resources._new;
            this.btn_them.Location = new System.Drawing.Point(126, 2);
            this.btn_them.Margin = new System.Windows.Forms.Padding(4);
            this.btn_them.Name = "btn_them";
            this.btn_them.Size = new System.Drawing.Size(94, 34);
            this.btn_them.TabIndex = 18;
            this.btn_them.Text = "Thêm";
            this.btn_them.ToolTip = "F2";
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Controls.Add(this.grid_ds);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(559, 167, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(658, 356);
            this.layoutControl1.TabIndex = 17;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(658, 356);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(638, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grid_ds;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(638, 294);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frm_nha_cung_cap
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 356);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_nha_cung_cap";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhà cung cấp";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_nha_cung_cap_FormClosing);
            this.Load += new System.EventHandler(this.frm_nha_cung_cap_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_nha_cung_cap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid_ds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grp_prov_name;
        private DevExpress.XtraGrid.Columns.GridColumn prov_name;
        private DevExpress.XtraEditors.SimpleButton btn_excel;
        private DevExpress.XtraEditors.SimpleButton btn_in;
        private DevExpress.XtraEditors.SimpleButton btn_xoa;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btn_sua;
        private DevExpress.XtraEditors.SimpleButton btn_them;
        private DevExpress.XtraGrid.Columns.GridColumn post_name;
        private DevExpress.XtraGrid.Columns.GridColumn email;
        private DevExpress.XtraGrid.Columns.GridColumn name_contact;
        private DevExpress.XtraGrid.Columns.GridColumn cell_phone;
        private DevExpress.XtraGrid.Columns.GridColumn grp_prov_id;
        private DevExpress.XtraGrid.Columns.GridColumn prov_code;
        private DevExpress.XtraGrid.Columns.GridColumn addr;
        private DevExpress.XtraGrid.Columns.GridColumn tax_code;
        private DevExpress.XtraGrid.Columns.GridColumn phone;
        private DevExpress.XtraGrid.Columns.GridColumn prov_id;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
