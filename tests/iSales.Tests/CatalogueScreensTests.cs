/*
 * Drives iSales catalogue and account screens through reflection: it builds screens, fills their
 * private controls and invokes private save or check methods directly. Messages runs such a call
 * while a Windows Forms timer closes every Mono message box it opens and collects the texts, so
 * each test can assert on the exact messages a step showed. Field reads private or static fields
 * by name and is how every test reaches controls. The tests check MDI opening and the isOpened
 * flag, the refusal each screen gives for an empty row, password checks on tbl_Account, and that
 * the supplier dialog hands nothing on without a name or group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class CatalogueScreensTests
    {
        /// <summary>
        /// Includes non-public and static members so one lookup finds designer controls, handlers
        /// and static flags whatever their access.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt name throws here and fails the
        /// test instead of passing.
        /// </summary>
        static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

        // Runs act and closes each message box it opens (Mono's MessageBoxForm), returning their texts.
        static List<string> Messages(Action act)
        {
            var seen = new List<string>();
            // The timer ticks on the UI thread only while a message loop runs; a modal message box
            // runs its own loop, so its box is closed from inside that loop and act can return.
            using (var t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // ToList copies the matches first, because closing a form while enumerating
                    // Application.OpenForms would change the collection.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // msgbox_text is a private field of Mono's MessageBoxForm, so this helper
                        // works only on Mono.
                        seen.Add((string)Field(box, "msgbox_text"));
                        box.Close();
                    }
                };
                t.Start();
                act();
            }
            // Disposing the timer stops it once act returns; an empty list means act showed no
            // box.
            return seen;
        }

        [Fact]
        public void A_catalogue_opens_as_an_mdi_child_and_closing_clears_its_open_flag()
        {
            Type t = typeof(DVT.frm_donvi);
            FieldInfo flag = t.GetField("isOpened");
            using (var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
            {
                main.Show();
                var screen = (Form)Activator.CreateInstance(t);
                screen.MdiParent = main;
                // isOpened is static; it is set true first so the check after Close shows that
                // closing reset it to false.
                flag.SetValue(null, true);
                screen.Show();
                // Lets the pending show and layout messages run so ActiveMdiChild and the control
                // sizes are settled before the asserts.
                Application.DoEvents();

                Assert.Same(screen, main.ActiveMdiChild);
                foreach (var name in new[] { "grid_ds", "btn_them", "btn_sua", "btn_xoa", "btn_in", "btn_excel" })
                {
                    var c = (Control)Field(screen, name);
                    // The control's name is the assert message, so a failure says which control
                    // was hidden or had no size.
                    Assert.True(c.Visible && c.Width > 0 && c.Height > 0, name);
                }
                screen.Close();
                Assert.False((bool)flag.GetValue(null));
            }
        }

        [Theory]
        [InlineData("iSales.CuaHang.frm_store", "Luu", "Chưa nhập mã hoặc tên cửa hàng!")]
        [InlineData("iSales.DVT.frm_donvi", "Luu", "Chưa nhập mã hoặc tên đơn vị tính!")]
        [InlineData("iSales.NhomHH.frm_nhomhanghoa", "Luu", "Chưa nhập mã hoặc tên nhóm!")]
        [InlineData("iSales.Size.frm_size", "Luu", "Chưa nhập tên phân loại!")]
        [InlineData("iSales.HangHoa.frm_hanghoa", "Luu", "Chưa nhập mã vạch hoặc tên sách!")]
        [InlineData("iSales.NhaCC.frm_nhom_nhacc", "Luu", "Chưa nhập mã hoặc tên nhóm!")]
        [InlineData("iSales.KHACHHANG.frm_nhom_kh", "Luu", "Chưa nhập mã hoặc tên nhóm!")]
        [InlineData("iSales.KHACHHANG.frm_kh", "Luu", "Chưa nhập mã hoặc tên khách hàng!")]
        [InlineData("iSales.KV_KH.frm_khuvuc_kh", "Luu", "Chưa nhập mã hoặc tên khu vực!")]
        [InlineData("iSales.TyLeDiem.frm_mPoint", "Luu", "Chưa nhập số hiệu, hoặc số tiền không lớn hơn 0!")]
        [InlineData("iSales.NguonSach.frm_nguoncc", "Luu", "Chưa nhập mã hoặc tên nguồn cung cấp!")]
        [InlineData("iSales.DoiTuongSach.frm_doi_tuong", "Luu", "Chưa nhập mã hoặc tên đối tượng!")]
        [InlineData("iSales.NGUOIDUNG.frm_nhom_taikhoan", "Luu", "Chưa nhập tên nhóm!")]
        [InlineData("iSales.NhanVien.frm_nhanvien", "Luu", "Chưa nhập mã hoặc tên nhân viên!")]
        [InlineData("iSales.HangHoa.SLDK.frm_SoLuongDK", "Them", "Chưa chọn cửa hàng hoặc chưa nhập số lượng!")]
        public void An_empty_row_is_refused_with_the_screen_message_before_any_save(string type, string method, string message)
        {
            // The type name is looked up in the screens' assembly; passing true makes GetType
            // throw on a wrong name rather than return null.
            using (var screen = (Form)Activator.CreateInstance(typeof(uulti).Assembly.GetType(type, true)))
            {
                MethodInfo save = screen.GetType().GetMethod(method, Any);
                // Each parameter gets a default-constructed value, for example an empty entity for
                // a save that takes one, so the method sees an empty row; Luu methods with no
                // parameters get an empty array.
                object[] args = save.GetParameters().Select(p => Activator.CreateInstance(p.ParameterType)).ToArray();

                // The list must hold exactly that one text, so a second box, or none, fails the
                // case.
                Assert.Equal(new[] { message }, Messages(() => save.Invoke(screen, args)));
            }
        }

        static bool KiemTra(Form f, tbl_Account acc, string cu, string moi, string nhaplai)
        {
            ((Control)Field(f, "txt_mk_cu")).Text = cu;
            ((Control)Field(f, "txt_mk_moi")).Text = moi;
            ((Control)Field(f, "txt_nhaplai")).Text = nhaplai;
            // The private KiemTra gets the account and reports through its bool whether the
            // entries passed.
            return (bool)f.GetType().GetMethod("KiemTra", Any).Invoke(f, new object[] { acc });
        }

        [Fact]
        public void Own_password_change_checks_the_old_one_and_stores_the_log_in_hash()
        {
            var acc = new tbl_Account { user_pss = mFunctions.EncryptPwd("cu") };
            using (var f = new iSales.NGUOIDUNG.frm_taikhoan_sua(true))
            {
                Assert.Equal(new[] { "Mật khẩu cũ không đúng!" }, Messages(() => Assert.False(KiemTra(f, acc, "sai", "moi", "moi"))));
                Assert.Equal(new[] { "Mật khẩu mới trống hoặc nhập lại không khớp!" }, Messages(() => Assert.False(KiemTra(f, acc, "cu", "moi", "khac"))));
                // After both refusals the stored hash is still that of cu, so a failed check
                // leaves the account untouched.
                Assert.Equal(mFunctions.EncryptPwd("cu"), acc.user_pss);

                Assert.Empty(Messages(() => Assert.True(KiemTra(f, acc, "cu", "moi", "moi"))));
                // Only the passing check writes the hash of the new password onto the account.
                Assert.Equal(mFunctions.EncryptPwd("moi"), acc.user_pss);
            }
        }

        [Fact]
        public void A_new_account_needs_a_log_in_name_and_a_password()
        {
            using (var f = new iSales.NGUOIDUNG.frm_taikhoan_sua(false))
            {
                var acc = new tbl_Account();
                // With every field empty, the name check is the one that refuses, ahead of any
                // password check.
                Assert.Equal(new[] { "Chưa nhập tên đăng nhập hoặc họ tên!" }, Messages(() => Assert.False(KiemTra(f, acc, "", "", ""))));
                ((Control)Field(f, "txt_user_code")).Text = "nv1";
                ((Control)Field(f, "txt_user_names")).Text = "Nhân viên 1";
                Assert.Equal(new[] { "Mật khẩu mới trống hoặc nhập lại không khớp!" }, Messages(() => Assert.False(KiemTra(f, acc, "", "", ""))));
                // The refused check left user_code null, so the typed log-in name was not copied
                // onto the account.
                Assert.Null(acc.user_code);
            }
        }

        [Fact]
        public void The_supplier_dialog_hands_on_no_supplier_without_a_name_or_a_group()
        {
            var handed = new List<tbl_provider>();
            using (var f = new iSales.NhaCC.frm_nha_cung_cap_themmoi())
            {
                // Collects every supplier the dialog hands on, so an empty list proves none was
                // passed out.
                f._themmoi = handed.Add;
                MethodInfo save = f.GetType().GetMethod("btn_luu_Click", Any);
                // Calls the click handler directly with a null sender, as the button would with
                // EventArgs.
                Action luu = () => save.Invoke(f, new object[] { null, EventArgs.Empty });
                ((Control)Field(f, "txt_ma")).Text = "NCC0001";
                ((Control)Field(f, "txt_ten")).Text = "  ";
                // A name of blanks only counts as missing.
                Assert.Equal(new[] { "Xin điền tên nhà cung cấp!" }, Messages(luu));
                ((Control)Field(f, "txt_ten")).Text = "Công ty Sách Việt";
                // A name alone is still refused until a supplier group is chosen.
                Assert.Equal(new[] { "Xin chọn nhóm nhà cung cấp!" }, Messages(luu));
                Assert.Empty(handed);
            }
        }
    }
}
