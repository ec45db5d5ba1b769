/*
 * Edit form built on the add form's fields. NapDL fills them from the provider whose prov_id is
 * Id, using HienThi. Luu fetches that row again, copies the fields into it with GanDL, and saves.
 * After a successful save it reports, calls _suanhacc if it is set, and closes. On any exception
 * it shows the error and stays open without calling back.
 */
using System;
using System.Linq;
using BUSLayer;

namespace iSales.NhaCC
{
    /// <summary>
    /// Sửa nhà cung cấp: the add form over the row Id; it saves the row itself and then calls _suanhacc(true).
    /// </summary>
    public class frm_nha_cung_cap_sua : frm_nha_cung_cap_themmoi
    {
        public delegate void SuaNhaCC(bool ok);
        public SuaNhaCC _suanhacc;
        /// <summary>
        /// Must be set before the data loads, because Single throws when no provider, or more than
        /// one, has this id.
        /// </summary>
        public int Id;

        public frm_nha_cung_cap_sua()
        {
            Text = "Sửa nhà cung cấp";
        }

        protected override void NapDL(iSales_Entities db)
        {
            HienThi(db.tbl_provider.Single(x => x.prov_id == Id));
        }

        protected override void Luu()
        {
            try
            {
                using (var db = uulti.iSalesUpdateContext())
                {
                    GanDL(db.tbl_provider.Single(x => x.prov_id == Id));
                    db.SaveChanges();
                }
                Alert.Okie("Lưu thành công!");
                if (_suanhacc != null) _suanhacc(true);
                Close();
            }
            catch (Exception ex)
            {
                Alert.Stop("Lỗi sửa dữ liệu!\n" + uulti.GetFullError(ex));
            }
        }
    }
}
