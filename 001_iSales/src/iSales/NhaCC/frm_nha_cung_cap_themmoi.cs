/*
 * Collects a new supplier's details in a DevExpress form and passes them on without writing to the
 * database itself. When the form is shown, it loads the supplier groups sorted by name into
 * cmb_nhom, selects the first one, and calls NapDL to fill in the code. Clicking save checks the
 * name and the group, then Luu builds the record and GanDL copies the fields into it. HienThi does
 * the reverse of GanDL, copying a record into the fields. NapDL and Luu are virtual.
 */
using System;
using System.Linq;
using BUSLayer;

namespace iSales.NhaCC
{
    /// <summary>
    /// Thêm mới nhà cung cấp: builds the new tbl_provider and hands it to _themmoi; frm_nha_cung_cap saves it.
    /// </summary>
    public partial class frm_nha_cung_cap_themmoi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Luu invokes _themmoi only when it is set. If it is left null, the built record goes
        /// nowhere and the form just closes.
        /// </summary>
        public delegate void ThemMoi(tbl_provider model);
        public ThemMoi _themmoi;

        public frm_nha_cung_cap_themmoi()
        {
            InitializeComponent();
        }

        private void frm_nha_cung_cap_themmoi_Shown(object sender, EventArgs e)
        {
            try
            {
                // One context serves both the group query and NapDL's count, and it is disposed as
                // soon as both finish.
                using (var db = uulti.iSalesUpdateContext())
                {
                    var nhom = db.tbl_group_provider.OrderBy(x => x.grp_prov_name).ToList();
                    cmb_nhom.Properties.DataSource = nhom;
                    cmb_nhom.Properties.DisplayMember = "grp_prov_name";
                    cmb_nhom.Properties.ValueMember = "grp_prov_id";
                    // With an empty group table, EditValue stays null, so btn_luu_Click stops at
                    // the group check.
                    if (nhom.Count > 0) cmb_nhom.EditValue = nhom[0].grp_prov_id;
                    NapDL(db);
                }
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi nạp dữ liệu!\n" + uulti.GetFullError(ex));
            }
        }

        protected virtual void NapDL(iSales_Entities db)
        {
            // The code is derived from the current number of providers: with 5 rows, the call is
            // TaoMaTuTang("NCC", 5).
            txt_ma.Text = func.TaoMaTuTang("NCC", db.tbl_provider.Count());
        }

        protected void HienThi(tbl_provider p)
        {
            txt_ma.Text = p.prov_code;
            txt_ten.Text = p.prov_name;
            cmb_nhom.EditValue = p.grp_prov_id;
            txt_diachi.Text = p.addr;
            txt_mst.Text = p.tax_code;
            txt_dienthoai.Text = p.phone;
            txt_didong.Text = p.cell_phone;
            txt_fax.Text = p.fax;
            txt_email.Text = p.email;
            txt_lienhe.Text = p.name_contact;
            txt_chucvu.Text = p.post_name;
            txt_khuvuc.Text = p.prov_region;
            txt_ghichu.Text = p.prov_note;
        }

        protected void GanDL(tbl_provider p)
        {
            p.prov_code = txt_ma.Text;
            // Only the name is trimmed. The other fields are stored exactly as typed.
            p.prov_name = txt_ten.Text.Trim();
            // This depends on btn_luu_Click having already rejected a null EditValue, because
            // ToString on null would throw here.
            p.grp_prov_id = cmb_nhom.EditValue.ToString().ToInt32();
            p.addr = txt_diachi.Text;
            p.tax_code = txt_mst.Text;
            p.phone = txt_dienthoai.Text;
            p.cell_phone = txt_didong.Text;
            p.fax = txt_fax.Text;
            p.email = txt_email.Text;
            p.name_contact = txt_lienhe.Text;
            p.post_name = txt_chucvu.Text;
            p.prov_region = txt_khuvuc.Text;
            p.prov_note = txt_ghichu.Text;
        }

        protected virtual void Luu()
        {
            // prov_id and visible are set before GanDL, and GanDL does not touch them.
            var model = new tbl_provider { prov_id = Rand.NextIn32(), visible = 1 };
            GanDL(model);
            if (_themmoi != null) _themmoi(model);
            Close();
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (txt_ten.Text.Trim() == "") { Alert.Stop("Xin điền tên nhà cung cấp!"); txt_ten.Focus(); return; }
            if (cmb_nhom.EditValue == null) { Alert.Stop("Xin chọn nhóm nhà cung cấp!"); cmb_nhom.Focus(); return; }
            Luu();
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
