/*
 * Edits one account in one of two modes fixed at construction. Administrator mode edits name,
 * employee, group, state and access, and may set a password. Password mode locks those fields and
 * requires the old password. Load fills the lookups and, when a matching row exists, the fields.
 * Saving loads or creates the account, then KiemTra validates the inputs and copies them in. In
 * administrator mode the group's rights are also copied. One SaveChanges commits all of it, then
 * sua_thong_tin(true) runs and the dialog closes.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using BUSLayer;

namespace iSales.NGUOIDUNG
{
    public partial class frm_taikhoan_sua : DevExpress.XtraEditors.XtraForm
    {
        public delegate void SuaThongTin(bool ok);
        /// <summary>
        /// Invoked with true only after a successful save.
        /// </summary>
        public SuaThongTin sua_thong_tin;
        // 0 adds a new account.
        public int acc_id;
        // true: the signed-in user changes only their own password.
        private readonly bool doiMK;
        public frm_taikhoan_sua(bool doiMK)
        {
            InitializeComponent();
            this.doiMK = doiMK;
            grp_taikhoan.Enabled = !doiMK;
            txt_mk_cu.Enabled = doiMK;
            if (doiMK) Text = "Đổi mật khẩu";
        }
        private void frm_taikhoan_sua_Load(object sender, EventArgs e)
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    cbo_nhanvien.Properties.DataSource = db.tbl_employee.AsNoTracking().ToList();
                    cbo_nhom.Properties.DataSource = db.tbl_grpRule.AsNoTracking().ToList();
                    var acc = db.tbl_Account.AsNoTracking().FirstOrDefault(x => x.acc_id == acc_id);
                    // With no matching row the fields keep their designer defaults, with Hoạt động
                    // checked.
                    if (acc != null)
                    {
                        txt_user_code.Text = acc.user_code;
                        txt_user_names.Text = acc.user_names;
                        cbo_nhanvien.EditValue = acc.emp_id;
                        cbo_nhom.EditValue = acc.grp_id;
                        // Comparing with true maps a null flag to unchecked.
                        chk_state.Checked = acc.users_state == true;
                        chk_full.Checked = acc.full_access == true;
                    }
                }
            }
            catch (Exception ex) { Alert.Stop(ex.Message); }
        }
        // Log-in compares user_pss with the typed password through EncryptPwd, so the same hash is
        // stored here. An empty new password keeps the old one when the administrator edits.
        private bool KiemTra(tbl_Account acc)
        {
            if (!doiMK && (string.IsNullOrWhiteSpace(txt_user_code.Text) || string.IsNullOrWhiteSpace(txt_user_names.Text)))
            {
                Alert.Stop("Chưa nhập tên đăng nhập hoặc họ tên!");
                return false;
            }
            if (doiMK && acc.user_pss != txt_mk_cu.Text.EncryptPwd())
            {
                Alert.Stop("Mật khẩu cũ không đúng!");
                return false;
            }
            // A mismatch always fails. If both boxes are empty, an administrator editing a stored
            // account passes and keeps the old password. A new account (user_pss null) fails, and
            // so does password mode.
            if (txt_mk_moi.Text != txt_nhaplai.Text || (txt_mk_moi.Text == "" && (doiMK || acc.user_pss == null)))
            {
                Alert.Stop("Mật khẩu mới trống hoặc nhập lại không khớp!");
                return false;
            }
            if (!doiMK)
            {
                acc.user_code = txt_user_code.Text.Trim();
                acc.user_names = txt_user_names.Text.Trim();
                // as int? gives null when nothing is selected, and a null grp_id skips the rights
                // copy in btn_luu_Click.
                acc.emp_id = cbo_nhanvien.EditValue as int?;
                acc.grp_id = cbo_nhom.EditValue as int?;
                acc.users_state = chk_state.Checked;
                acc.full_access = chk_full.Checked;
            }
            if (txt_mk_moi.Text != "")
                acc.user_pss = txt_mk_moi.Text.EncryptPwd();
            return true;
        }
        private void btn_luu_Click(object sender, EventArgs e)
        {
            try
            {
                using (iSales_Entities db = uulti.iSalesUpdateContext())
                {
                    // A new account gets a random acc_id from Rand.NextIn32 and an empty acc_role,
                    // and is not yet in the context.
                    var acc = db.tbl_Account.FirstOrDefault(x => x.acc_id == acc_id) ?? new tbl_Account { acc_id = Rand.NextIn32(), acc_role = "" };
                    if (!KiemTra(acc))
                        return;
                    // An Id of Guid.Empty is treated as an unsaved record, so it is added. A
                    // loaded row is tracked, and its changes are saved as made.
                    if (acc.Id == Guid.Empty)
                        db.tbl_Account.Add(acc);
                    // The account takes the rights of its group (tbl_ruledETAIL.emp_id holds the acc_id).
                    if (!doiMK && acc.grp_id != null)
                    {
                        // Old rights rows are removed before new ones are added, so saving twice
                        // does not duplicate them.
                        db.tbl_ruledETAIL.RemoveRange(db.tbl_ruledETAIL.Where(x => x.emp_id == acc.acc_id));
                        foreach (var r in db.tbl_ruleApply.Where(x => x.grp_id == acc.grp_id).ToList())
                            db.tbl_ruledETAIL.Add(new tbl_ruledETAIL { emp_id = acc.acc_id, rule_id = r.rule_id, C_add = r.C_add, C_edit = r.C_edit, C_delete = r.C_delete, @readonly = r.@readonly, export = r.export, detail_id = Rand.NextIn32() });
                    }
                    // On failure the catch shows the error and the dialog stays open.
                    db.SaveChanges();
                }
                if (!doiMK)
                    Alert.Okie("Lưu thành công!");
                sua_thong_tin?.Invoke(true);
                Close();
            }
            catch (Exception ex) { Alert.Stop("Lỗi lưu dữ liệu!\n" + ex.Message); }
        }
        private void btn_thoat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
