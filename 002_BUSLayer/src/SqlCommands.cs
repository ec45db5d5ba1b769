/*
 * Declares data shapes with no behaviour: eight row classes made only of auto-properties, most of
 * them Nullable so an absent value is null rather than zero, and SshConfig, the settings object
 * that SshTunnelManager serializes to JSON, encrypts into its config file and reads back before
 * opening a tunnel. Several row classes repeat the same member lists word for word, as noted on
 * each, so keeping those copies aligned is done by hand.
 */
using Renci.SshNet;
using System;
using System.Data.Entity;
using System.Data.SqlClient;

namespace BUSLayer
{
    /// <summary>
    /// Row holding store_id, pro_id and nine slg_ decimal values, every one Nullable. Arithmetic on
    /// them is lifted, so slg_dk + slg_n gives null rather than slg_dk when slg_n is null; a caller
    /// that wants a missing value to count as zero must use GetValueOrDefault or ?? before adding.
    /// </summary>
    public class rpt_nxt_ngay_Result
    {
        public Nullable<int> store_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> slg_dk { get; set; }
        public Nullable<decimal> slg_n { get; set; }
        public Nullable<decimal> slg_nt { get; set; }
        public Nullable<decimal> slg_nx { get; set; }
        public Nullable<decimal> slg_xt { get; set; }
        public Nullable<decimal> slg_xch { get; set; }
        public Nullable<decimal> slg_x { get; set; }
        public Nullable<decimal> slg_kk { get; set; }
        public Nullable<decimal> slg_tc { get; set; }
    }
    /// <summary>
    /// Same 21 members as rpt_xuatcuahang_Result and rpt_xuatTraCuaHang_Result, plus type_apply at
    /// the end. chward_id and Id are the only non-nullable members, so a row built without setting
    /// them holds 0 and Guid.Empty rather than null.
    /// </summary>
    public class rpt_XacNhanHang_Result
    {
        public int chward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> type_move { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<int> store_id_from { get; set; }
        public Nullable<int> store_id_to { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<bool> restock { get; set; }
        public Nullable<bool> apply { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public System.Guid Id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string from_store { get; set; }
        public string to_store { get; set; }
        public string type_order { get; set; }
        /// <summary>
        /// The one member that rpt_xuatcuahang_Result and rpt_xuatTraCuaHang_Result lack.
        /// </summary>
        public string type_apply { get; set; }
    }
    /// <summary>
    /// 42 members, identical in names and types to rpt_xuatTracuahang_hanghoa_Result. Its first
    /// ten, chward_id through to_store, also appear in rpt_xuatcuahang_Result; the rest run from
    /// per_dis through moneys and then the pro_ members through pro_id.
    /// </summary>
    public class rpt_xuatcuahang_hanghoa_Result
    {
        public int chward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<int> store_id_from { get; set; }
        public Nullable<int> store_id_to { get; set; }
        public Nullable<bool> apply { get; set; }
        public string from_store { get; set; }
        public string to_store { get; set; }
        public Nullable<decimal> per_dis { get; set; }
        public Nullable<decimal> val_dis { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> quanty { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public string pro_name { get; set; }
        public string barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_serial { get; set; }
        public Nullable<decimal> min_amount { get; set; }
        public Nullable<decimal> im_price { get; set; }
        public string pro_qc { get; set; }
        public string pro_pr { get; set; }
        public string pro_gay { get; set; }
        public Nullable<int> costs_id { get; set; }
        public Nullable<int> clus_id { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<bool> pro_hidden { get; set; }
        public Nullable<int> group_id { get; set; }
        public Nullable<int> objID { get; set; }
        public string pro_img { get; set; }
        public Nullable<int> size_id { get; set; }
        public Nullable<int> sourID { get; set; }
        public string legal { get; set; }
        public Nullable<decimal> val_sale { get; set; }
        public Nullable<decimal> val_per { get; set; }
        public Nullable<int> pro_id { get; set; }
        /// <summary>
        /// Non-nullable like chward_id; every other value-type member in this class is Nullable.
        /// </summary>
        public System.Guid Id { get; set; }
        /// <summary>
        /// Spelled mSize here and in rpt_xuatTracuahang_hanghoa_Result but msize in
        /// rpt_xuatkho_ngay_Result; C# member names are case-sensitive, so code touching both
        /// classes must use each spelling as written.
        /// </summary>
        public string mSize { get; set; }
        public string unit_name { get; set; }
        public string type_order { get; set; }
    }
    /// <summary>
    /// 21 members, identical in names and types to rpt_xuatTraCuaHang_Result;
    /// rpt_XacNhanHang_Result is this same list plus type_apply.
    /// </summary>
    public class rpt_xuatcuahang_Result
    {
        public int chward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> type_move { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<int> store_id_from { get; set; }
        public Nullable<int> store_id_to { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<bool> restock { get; set; }
        public Nullable<bool> apply { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public System.Guid Id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string from_store { get; set; }
        public string to_store { get; set; }
        public string type_order { get; set; }
    }
    /// <summary>
    /// Widest row here with 76 members, combining exward_id and order fields with cus_ members, the
    /// pro_ members, store_ and emp_ members and the grp_cus_ pair. exward_id is Nullable here,
    /// unlike chward_id in the classes above.
    /// </summary>
    public class rpt_xuatkho_ngay_Result
    {
        public Nullable<int> exward_id { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string order_num { get; set; }
        public string recipient { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> total { get; set; }
        public Nullable<decimal> freeAmt { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public Nullable<decimal> per_discount { get; set; }
        public Nullable<decimal> val_discount { get; set; }
        public string note_detail { get; set; }
        public string code { get; set; }
        public string cus_code { get; set; }
        public string cus_name { get; set; }
        public string cus_account { get; set; }
        public string bank { get; set; }
        public string email { get; set; }
        public string addr { get; set; }
        public string ship_addr { get; set; }
        public string phone { get; set; }
        public string cel_phone { get; set; }
        public string fax { get; set; }
        public Nullable<decimal> min_debt { get; set; }
        public Nullable<int> emp_id { get; set; }
        public string contact_name { get; set; }
        public Nullable<int> type_ex_price { get; set; }
        public Nullable<int> grp_cus_id { get; set; }
        public Nullable<int> costs_colA { get; set; }
        public Nullable<int> costs_colE { get; set; }
        public Nullable<int> localID { get; set; }
        public Nullable<int> visible { get; set; }
        public string post_name { get; set; }
        public Nullable<System.DateTime> dob { get; set; }
        public Nullable<int> store_id { get; set; }
        public string cus_note { get; set; }
        public string cus_region { get; set; }
        public Nullable<decimal> cus_point { get; set; }
        public Nullable<bool> locked_point { get; set; }
        public Nullable<int> time_aground { get; set; }
        public string cus_code_ext { get; set; }
        public Nullable<int> cus_id { get; set; }
        /// <summary>
        /// Id and Id1 are this class's only non-nullable members; Id sits after the cus_ members
        /// and Id1 after pro_id, so the two are separate values.
        /// </summary>
        public System.Guid Id { get; set; }
        public string pro_name { get; set; }
        public string barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_serial { get; set; }
        public Nullable<decimal> min_amount { get; set; }
        public Nullable<decimal> im_price { get; set; }
        public string pro_qc { get; set; }
        public string pro_pr { get; set; }
        public string pro_gay { get; set; }
        public Nullable<int> costs_id { get; set; }
        public Nullable<int> clus_id { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<bool> pro_hidden { get; set; }
        public Nullable<int> group_id { get; set; }
        public Nullable<int> objID { get; set; }
        public string pro_img { get; set; }
        public Nullable<int> size_id { get; set; }
        public Nullable<int> sourID { get; set; }
        public string legal { get; set; }
        public Nullable<decimal> val_sale { get; set; }
        public Nullable<decimal> val_per { get; set; }
        public Nullable<int> pro_id { get; set; }
        public System.Guid Id1 { get; set; }
        public string unit_name { get; set; }
        /// <summary>
        /// Lower-case msize, unlike mSize in the two hanghoa classes.
        /// </summary>
        public string msize { get; set; }
        public Nullable<int> stock_id { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        /// <summary>
        /// Separate from emp_id declared earlier in this class; both are Nullable&lt;int&gt;.
        /// </summary>
        public Nullable<int> em_id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string grp_cus_code { get; set; }
        public string grp_cus_name { get; set; }
    }
    /// <summary>
    /// Unlike every other class here, Id is Nullable&lt;Guid&gt;, so no member of this row is
    /// guaranteed a value; exward_id, totals and moneys can all be null.
    /// </summary>
    public class rpt_xuatkho_vat_ngay_Result
    {
        public Nullable<int> exward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> cus_id { get; set; }
        public Nullable<decimal> per_vat { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<int> type_outward { get; set; }
        public Nullable<decimal> per_dis { get; set; }
        public Nullable<decimal> val_dis { get; set; }
        public Nullable<decimal> cus_paid { get; set; }
        public Nullable<bool> via_card { get; set; }
        public Nullable<int> emp_ship { get; set; }
        public Nullable<System.DateTime> ship_date { get; set; }
        public Nullable<System.DateTime> ship_paid { get; set; }
        public Nullable<int> bought { get; set; }
        public Nullable<int> tel_status { get; set; }
        public Nullable<int> nLine { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public string recipient { get; set; }
        public Nullable<int> store_id { get; set; }
        public Nullable<bool> restock { get; set; }
        public Nullable<bool> exOffice { get; set; }
        public Nullable<decimal> point { get; set; }
        public Nullable<decimal> val_ck { get; set; }
        public Nullable<decimal> amt { get; set; }
        public Nullable<bool> debtLocked { get; set; }
        /// <summary>
        /// Check HasValue before use; reading Id.Value when it is null throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<System.Guid> Id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string cus_code { get; set; }
        public string cus_name { get; set; }
        public string code { get; set; }
        public string cus_addr { get; set; }
        public string cus_email { get; set; }
        public string cus_phone { get; set; }
        public string cus_tel { get; set; }
        public string cus_region { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public string s_manager { get; set; }
        public string s_addr { get; set; }
        public string s_phone { get; set; }
        public string s_tel { get; set; }
        public string s_fax { get; set; }
        public string s_email { get; set; }
        public string grp_cus_code { get; set; }
        public string grp_cus_name { get; set; }
        public string group_debt { get; set; }
    }
    /// <summary>
    /// Same 42 members, names and types as rpt_xuatcuahang_hanghoa_Result.
    /// </summary>
    public class rpt_xuatTracuahang_hanghoa_Result
    {
        public int chward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<int> store_id_from { get; set; }
        public Nullable<int> store_id_to { get; set; }
        public Nullable<bool> apply { get; set; }
        public string from_store { get; set; }
        public string to_store { get; set; }
        public Nullable<decimal> per_dis { get; set; }
        public Nullable<decimal> val_dis { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> quanty { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public string pro_name { get; set; }
        public string barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_serial { get; set; }
        public Nullable<decimal> min_amount { get; set; }
        public Nullable<decimal> im_price { get; set; }
        public string pro_qc { get; set; }
        public string pro_pr { get; set; }
        public string pro_gay { get; set; }
        public Nullable<int> costs_id { get; set; }
        public Nullable<int> clus_id { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<bool> pro_hidden { get; set; }
        public Nullable<int> group_id { get; set; }
        public Nullable<int> objID { get; set; }
        public string pro_img { get; set; }
        public Nullable<int> size_id { get; set; }
        public Nullable<int> sourID { get; set; }
        public string legal { get; set; }
        public Nullable<decimal> val_sale { get; set; }
        public Nullable<decimal> val_per { get; set; }
        public Nullable<int> pro_id { get; set; }
        public System.Guid Id { get; set; }
        public string mSize { get; set; }
        public string unit_name { get; set; }
        public string type_order { get; set; }
    }
    /// <summary>
    /// Same 21 members, names and types as rpt_xuatcuahang_Result.
    /// </summary>
    public class rpt_xuatTraCuaHang_Result
    {
        public int chward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> type_move { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<int> store_id_from { get; set; }
        public Nullable<int> store_id_to { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<bool> restock { get; set; }
        public Nullable<bool> apply { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public System.Guid Id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string from_store { get; set; }
        public string to_store { get; set; }
        public string type_order { get; set; }
    }

    /// <summary>
    /// SaveConfig writes this object as encrypted JSON and LoadConfig reads it back. Connect logs
    /// in with SshHost, SshPort, SshUser and SshPassword, and builds the forward from LocalPort,
    /// RemoteHost and RemotePort, casting the port numbers to uint.
    /// </summary>
    public class SshConfig
    {
        /// <summary>
        /// Init and StartSSH connect only when this is true; IsExist ignores it and checks only
        /// that the file decodes.
        /// </summary>
        public bool UseSsh { get; set; }             // Có bật dùng SSH hay không

        public string SshHost { get; set; }          // Địa chỉ máy chủ SSH

        public int SshPort { get; set; }             // Cổng SSH (thường là 22)

        public string SshUser { get; set; }          // Tên đăng nhập SSH

        /// <summary>
        /// Stored inside the JSON that SaveConfig encrypts; Connect passes it to the SshClient
        /// password constructor.
        /// </summary>
        public string SshPassword { get; set; }      // Mật khẩu SSH

        /// <summary>
        /// With a local forward the far end is opened by the SSH server, so this name or address is
        /// resolved from the server's side, not from this machine.
        /// </summary>
        public string RemoteHost { get; set; }       // Địa chỉ SQL Server thật sự bên trong mạng

        public int RemotePort { get; set; }          // Cổng SQL Server (thường là 1433)

        public int LocalPort { get; set; }           // Cổng local trên máy bạn
    }
}
