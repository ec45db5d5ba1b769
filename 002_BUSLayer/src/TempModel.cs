/*
 * Plain data-holder classes for the business layer. Apart from the AccLogin constructor, each type
 * only declares auto-properties and has no logic. Several types extend others declared here
 * (PhieuCongNoChi, DSControl, Phieu_Kiem_Ke, rpt_no_cu_khach_hang), and the rest extend tbl_* or
 * *_Result types, adding display or total columns to the inherited ones. AccLogin is the
 * exception: its properties are static, so they hold one shared set of values for the whole
 * process rather than one per object. Non-nullable int, decimal and bool members start at 0 or
 * false, while nullable ones start at null, which readers must tell apart from zero.
 */
using System;

namespace BUSLayer
{
    /// <summary>
    /// Login state kept in static properties, so every piece of code reads the same values whether
    /// or not it holds an instance; creating an instance only serves to overwrite three of them.
    /// </summary>
    public class AccLogin
    {
        /// <summary>
        /// Acc_ID, Acc_Role and Acc_Full are the only members the constructor writes; Acc_Name,
        /// CurrSeri and emp_id keep whatever was last assigned to them directly.
        /// </summary>
        public static int Acc_ID { get; set; }
        public static string Acc_Name { get; set; }
        public static string Acc_Role { get; set; }
        public static bool Acc_Full { get; set; }
        public static string CurrSeri { get; set; }
        /// <summary>
        /// Static and process-wide, unlike the per-object emp_id members on kho_hang and the report
        /// rows.
        /// </summary>
        public static int emp_id { get; set; }
        /// <summary>
        /// Constructing AccLogin(5, role, true) sets Acc_ID to 5 for every reader in the process. A
        /// later construction with other arguments replaces those three values, but it does not
        /// reset Acc_Name, CurrSeri or emp_id, so they may still hold values from before. The bool
        /// parameter named System hides the System namespace inside this body only.
        /// </summary>
        public AccLogin(int ID,string Roles,bool System)
        {
            Acc_ID = ID;
            Acc_Role = Roles;
            Acc_Full = System;
        }
    }
    /// <summary>
    /// A fresh object has ID and emp_id at 0 and choose at false, so it reads as unselected with no
    /// id set.
    /// </summary>
    public class kho_hang
    {
        public int ID { get; set; }
        public string stock_name { get; set; }
        public string stock_code { get; set; }
        public int emp_id { get; set; }
        public bool choose { get; set; }
    }
    /// <summary>
    /// Every member is nullable, so a detail row can exist with none of its ids or amounts filled.
    /// wr_moneys, in_moneys and moneys are three independent stored values; nothing here computes
    /// one from the others.
    /// </summary>
    public class CongNoPhaiChi_CT
    {
        public int? detail_id { get; set; }
        public int? cnc_id { get; set; }
        public int? lcn_id { get; set; }
        public decimal? wr_moneys { get; set; }
        public decimal? in_moneys { get; set; }
        public decimal? moneys { get; set; }
        public string note_detail { get; set; }
    }
    /// <summary>
    /// Extends the detail class, so one object carries both the detail fields above and these
    /// header fields. tmp_moneys is the only non-nullable amount in the pair, so it starts at 0
    /// where the others start at null.
    /// </summary>
    public class PhieuCongNoChi : CongNoPhaiChi_CT
    {
        public string order_num { get; set; }
        public DateTime? date_reg { get; set; }
        public string note { get; set; }
        public int? id { get; set; }
        public int? per_id { get; set; }
        public string per_code { get; set; }
        public bool? chk { get; set; }
        public string provider { get; set; }
        public string recipient { get; set; }
        public string person_paid { get; set; }
        public string debt_number { get; set; }
        public decimal? f_totals { get; set; }
        public decimal? e_totals { get; set; }
        public decimal tmp_moneys { get; set; }
        /// <summary>
        /// pchi and pchi_id are two separate nullable ints; nothing in this class keeps them in
        /// step.
        /// </summary>
        public int? pchi { get; set; }
        public int? pchi_id { get; set; }
        public string from_store_name { get; set; }
        public string to_store_name { get; set; }
    }
    /// <summary>
    /// Shares nhom_id, manhom and tennhom with Nhom_hang_hoa but carries maloai and tenloai instead
    /// of ma_phan_nhom and phannhom; the two classes are unrelated types and cannot be assigned to
    /// each other.
    /// </summary>
    public class Phan_Nhom_hang_hoa
    {
        public int nhom_id { get; set; }
        public string manhom { get; set; }
        public string tennhom { get; set; }
        public string maloai { get; set; }
        public string tenloai { get; set; }
    }
    public class Nhom_hang_hoa
    {
        public int nhom_id { get; set; }
        public string manhom { get; set; }
        public string tennhom { get; set; }
        public string ma_phan_nhom { get; set; }
        public string phannhom { get; set; }
    }
    /// <summary>
    /// pro_id is the only non-nullable number; prices and amounts are nullable. Group, store and
    /// unit are held as strings (tennhom, tenkho, donvitinh) rather than as ids.
    /// </summary>
    public class Hang_Hoa
    {
        public int pro_id { get; set; }
        public string barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_name { get; set; }
        public string legal { get; set; }
        public string tennhom { get; set; }
        public string tenkho { get; set; }
        public string donvitinh { get; set; }
        public string manhom { get; set; }
        public string doituong { get; set; }
        public string nguoncc { get; set; }
        public string size { get; set; }
        public string loaihang { get; set; }
        public decimal? im_price { get; set; }
        public decimal? min_amount { get; set; }
        public decimal? val_per { get; set; }
        public decimal? val_sale { get; set; }
    }
    /// <summary>
    /// id_sp is the only nullable member. Every other int and decimal starts at 0, so an unset
    /// price, quantity or discount cannot be told apart from a real 0.
    /// </summary>
    public class _product_barcode
    {
        public int ID { get; set; }
        public int? id_sp { get; set; }
        public string ma_sp { get; set; }
        public string ten_sp { get; set; }
        public string pro_qc { get; set; }
        public string barcode { get; set; }
        public string donvi { get; set; }
        /// <summary>
        /// id_dv and unit_id are separate ints, and nothing here links them.
        /// </summary>
        public int id_dv { get; set; }
        public int unit_id { get; set; }
        public decimal soluong { get; set; }
        public string kho_hang { get; set; }
        public string ma_kho { get; set; }
        public int id_kho { get; set; }
        public decimal gia { get; set; }
        public decimal gia_vat { get; set; }
        /// <summary>
        /// thanhtien is stored, not derived from soluong, gia or the discount fields in this class,
        /// so whoever fills the object must keep them consistent.
        /// </summary>
        public decimal thanhtien { get; set; }
        public decimal per_discount { get; set; }
        public decimal val_discount { get; set; }
        public string ghi_chu { get; set; }
        public int row_index { get; set; }
    }
    /// <summary>
    /// Extends tbl_costs with two display strings; it is a different type from bang_gia below,
    /// despite the similar name.
    /// </summary>
    public class BangGia : tbl_costs
    {
        public string ten_sp { get; set; }
        public string donvi { get; set; }
    }
    public class nhacungcap
    {
        public string manhom { get; set; }
        public string nhom_cc { get; set; }
        public int prov_id { get; set; }
        public string prov_name { get; set; }
        public string email { get; set; }
        public string addr { get; set; }
        public string phone { get; set; }
        public string cell_phone { get; set; }
        public string fax { get; set; }
        public string post_name { get; set; }
        public int visible { get; set; }
        public int grp_prov_id { get; set; }
        public string prov_code { get; set; }
        public string tax_code { get; set; }
        public string name_contact { get; set; }
    }
    public class khachhang : tbl_customers
    {
        public bool? _chon { get; set; }
        public decimal? per_amt { get; set; }
        public string nhom_khach_hang { get; set; }
        public string nhanvien { get; set; }
        public string name_colA { get; set; }
        public string name_colE { get; set; }
        public string manhom { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
    }
    /// <summary>
    /// Nine price slots, costs_values1 through costs_values9, each nullable and independent;
    /// costs_id and pro_id are nullable too.
    /// </summary>
    public class bang_gia
    {
        public string pro_name { get; set; }
        public string pro_barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_qc { get; set; }
        public string pro_pr { get; set; }
        public string pro_gai { get; set; }
        public string uni_name { get; set; }
        public int? pro_id { get; set; }
        public decimal? costs_values1 { get; set; }
        public decimal? costs_values2 { get; set; }
        public decimal? costs_values3 { get; set; }
        public decimal? costs_values4 { get; set; }
        public decimal? costs_values5 { get; set; }
        public decimal? costs_values6 { get; set; }
        public decimal? costs_values7 { get; set; }
        public decimal? costs_values8 { get; set; }
        public decimal? costs_values9 { get; set; }
        public int? costs_id { get; set; }
    }
    /// <summary>
    /// A value/text pair, both held as strings.
    /// </summary>
    public class dropdownlist
    {
        public string _val { get; set; }
        public string _txt { get; set; }
    }
    public class cotDonGia
    {
        public int STT { get; set; }
        public string TenCot { get; set; }
    }
    /// <summary>
    /// toanquyen is a bool, while quyensudung is held as a single string.
    /// </summary>
    public class NguoiDung
    {
        public int maso { get; set; }
        public string hoten { get; set; }
        public bool toanquyen { get; set; }
        public string quyensudung { get; set; }
    }
    /// <summary>
    /// Holds the group and function both as object references (Nhom, Chuc_Nang) and as flat copies
    /// (NhomDM, ChucNang, Control_ID, Griup_ID); nothing here keeps the two forms in step. All
    /// seven bool flags start at false.
    /// </summary>
    public class QuyenSuDung
    {
        public _GroupControl Nhom { get; set; }
        public _Controls Chuc_Nang { get; set; }
        public bool Them { get; set; }
        public bool ChinhSua { get; set; }
        public bool Xoa { get; set; }
        public bool ChiDoc { get; set; }
        public bool CamQuyen { get; set; }
        public bool ToanQuyen { get; set; }
        public bool Excel { get; set; }
        public string NhomDM { get; set; }
        public string ChucNang { get; set; }
        public int Control_ID { get; set; }
        public int Griup_ID { get; set; }
    }
    /// <summary>
    /// Adds Control_Name and Control_Group beside the inherited ChucNang and NhomDM, so a row
    /// carries two sets of name fields.
    /// </summary>
    public class DSControl: QuyenSuDung
    {
        public string Control_Name { get; set; }
        public string Control_Group { get; set; }
    }
    /// <summary>
    /// MaPhieu is a non-nullable int, so it is 0 until assigned; NgayLap is nullable.
    /// </summary>
    public class PhieuNhapKho
    {
        public int MaPhieu { get;set;}
        public string SoPhieu { get; set; }
        public DateTime? NgayLap { get; set; }
        public string NhacCC { get; set; }
    }
    /// <summary>
    /// ThanhTien and TongCong are both stored decimals, not computed from SoLuong, gia or the
    /// discounts here; masp is the only nullable member.
    /// </summary>
    public class PhieuNhapKhoCT
    {
        public int CT_ID { get; set; }
        public int row_index { get; set; }
        public int? masp { get; set; }
        public string pro_code { get; set; }
        public string SanPham { get; set; }
        public string DonVi { get; set; }
        public decimal SoLuong { get; set; }
        public decimal ThanhTien { get; set; }
        public int makho { get; set; }
        public string Kho { get; set; }
        public decimal TongCong { get; set; }
        public decimal gia { get; set; }
        public decimal per_discount { get; set; }
        public decimal val_discount { get; set; }
        public decimal gia_vat { get; set; }
        public string ghi_chu { get; set; }
        public int unit_id { get; set; }
    }
    /// <summary>
    /// Same shape as PhieuChuyenKho apart from the id name (exward_id rather than chward_id), but
    /// the two are unrelated types.
    /// </summary>
    public class PhieuXuatKho
    {
        public int? exward_id { get; set; }
        public string order_num { get; set; }
        public DateTime? date_reg { get; set; }
        public string note { get; set; }
        public bool? order_hidden { get; set; }
        public string employee { get; set; }
    }
    /// <summary>
    /// Mixes non-nullable amounts (amount, gia_von, sl_ton, gifamt, officeAmt) with nullable ones
    /// (gia_vat, thanhtien, per_discount, val_discount, moneys); readers must null-check only the
    /// latter.
    /// </summary>
    public class PhieuXuatKho_CT
    {
        public int? detail_id { get; set; }
        public int pro_id { get; set; }
        public string pro_code { get; set; }
        public string barcode { get; set; }
        public string pro_qc { get; set; }
        public string pro_name { get; set; }
        public decimal amount { get; set; }
        public string store_name { get; set; }
        public int store_id { get; set; }
        public string cus_name { get; set; }
        public int cus_id { get; set; }
        public string unit_name { get; set; }
        public int unit_id { get; set; }
        public int size_id { get; set; }
        public string mSize { get; set; }
        /// <summary>
        /// Unlike amount above, these money fields may be null, so arithmetic on them yields null
        /// unless it is coalesced first.
        /// </summary>
        public decimal? gia_vat { get; set; }
        public decimal? thanhtien { get; set; }
        public string ghi_chu { get; set; }
        public decimal? per_discount { get; set; }
        public decimal? val_discount { get; set; }
        public decimal? moneys { get; set; }
        public int row_index { get; set; }
        public decimal gia_von { get; set; }
        public decimal sl_ton { get; set; }
        /// <summary>
        /// _select starts at false on each new row.
        /// </summary>
        public bool _select { get; set; }

        /// <summary>
        /// gifamt and officeAmt start at 0 rather than null, unlike the discount fields above.
        /// </summary>
        public decimal gifamt { get; set; }
        public decimal officeAmt { get; set; }
    }
    /// <summary>
    /// Each member is a nullable value or a string, so any field may be empty.
    /// </summary>
    public class rpt_nhatky_nhapxuat_hang
    {
        public DateTime? date_reg { get; set; }
        public decimal? quanty { get; set; }
        public string pro_name { get; set; }
        public string store_name { get; set; }
        public string unit_name { get; set; }
    }
    /// <summary>
    /// Inherits every detail-row member from PhieuXuatKho_CT and adds three decimals. slg_cl is
    /// stored, not computed from slg_kk and slg_tc here.
    /// </summary>
    public class Phieu_Kiem_Ke : PhieuXuatKho_CT
    {
        public decimal slg_kk { get; set; }
        public decimal slg_tc { get; set; }
        public decimal slg_cl { get; set; }
    }
    /// <summary>
    /// Extends rpt_nxt_ngay_Result with product, store and unit columns. xnt_hanmuc extends the
    /// same base but is unrelated to this class, so neither can be assigned to the other.
    /// </summary>
    public class rpt_nxt_ngay : rpt_nxt_ngay_Result
    {
        public string legal { get; set; }
        public string pro_code { get; set; }
        public string barcode { get; set; }
        public string pro_qc { get; set; }
        public string pro_name { get; set; }
        public string group_pro_name { get; set; }
        public string store_name { get; set; }
        public string store_code { get; set; }
        public string unit_name { get; set; }
        public int unit_id { get; set; }
        public string mSize { get; set; }
        public decimal gia_von { get; set; }
        public bool pro_hidden { get; set; }
        public bool _select { get; set; }
        public decimal? amount { get; set; }
        public decimal? amt_sale { get; set; }
        public decimal? slg_xvp { get; set; }
        public decimal? slg_xqt { get; set; }
        public decimal? slg_xcn { get; set; }
    }
    /// <summary>
    /// Adds two store-name strings to rpt_candoicongno_Result; rpt_congno_cuahang shares the same
    /// base.
    /// </summary>
    public class rpt_candoicongno : rpt_candoicongno_Result
    {
        public string from_store_name { get; set; }
        public string to_store_name { get; set; }
    }
    /// <summary>
    /// A number and a name pair, both non-null in the number's case, so STT starts at 0.
    /// </summary>
    public class TuyChonBangKe
    {
        public int STT { get; set; }
        public string Ten { get; set; }
    }
    /// <summary>
    /// chward_id is nullable, so a new object has no id until one is assigned.
    /// </summary>
    public class PhieuChuyenKho
    {
        public int? chward_id { get; set; }
        public string order_num { get; set; }
        public DateTime? date_reg { get; set; }
        public string note { get; set; }
        public bool? order_hidden { get; set; }
        public string employee { get; set; }
    }
    /// <summary>
    /// from_store_id and to_store_id are non-nullable, so they start at 0, while pro_id and amount
    /// start at null.
    /// </summary>
    public class PhieuChuyenKho_CT
    {
        public int? detail_id { get; set; }
        public int? chward_id { get; set; }
        public int? pro_id { get; set; }
        public string pro_name { get; set; }
        public decimal? amount { get; set; }
        public string from_store_code { get; set; }
        public string from_store { get; set; }
        public string to_store_code { get; set; }
        public string to_store { get; set; }
        public int from_store_id { get; set; }
        public int to_store_id { get; set; }
        public string unit_name { get; set; }
        public string ghi_chu { get; set; }
    }
    /// <summary>
    /// amount is non-nullable, but per_discount is nullable.
    /// </summary>
    public class quidoi_dvt
    {
        public string unit_name { get; set; }
        public int pro_id { get; set; }
        public int unit_id { get; set; }
        public decimal amount { get; set; }
        public decimal? per_discount { get; set; }
    }
    /// <summary>
    /// chenhlech is stored as a nullable decimal and is not computed here.
    /// </summary>
    public class xnt_hanmuc : rpt_nxt_ngay_Result
    {
        public decimal? chenhlech { get; set; }
    }
    /// <summary>
    /// Adds curr_debt to the same base that rpt_candoicongno extends.
    /// </summary>
    public class rpt_congno_cuahang : rpt_candoicongno_Result
    {
        public decimal? curr_debt { get; set; }
    }
    /// <summary>
    /// Extends tbl_customers with non-nullable moneys and point, which start at 0, and two group
    /// strings.
    /// </summary>
    public class rpt_tke_doanhthu_diemTL: tbl_customers
    {
        public decimal moneys { get; set; }
        public decimal point { get; set; }
        public string grp_cus_code { get; set; }
        public string grp_cus_name { get; set; }
    }
    /// <summary>
    /// System.Nullable&lt;System.DateTime&gt; and Nullable&lt;int&gt; are the same types as
    /// DateTime? and int?.
    /// </summary>
    public class rpt_tke_chuky_kh: rpt_xuatkho_vat_ngay_Result
    {
        public System.Nullable<System.DateTime> date_f { get; set; }
        public Nullable<int> time_aground { get; set; }
        public string contact_name { get; set; }
    }
    /// <summary>
    /// Adds one string, emp_name, to tbl_sticky.
    /// </summary>
    public class rpt_thongke_ghichu: tbl_sticky
    {
        public string emp_name { get; set; }
    }
    /// <summary>
    /// Extends tbl_inward_detail with header, product, provider and store columns, so one object
    /// carries a whole joined row.
    /// </summary>
    public class rpt_nhapkho_maphieu : tbl_inward_detail
    {
        public string order_num { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public string pro_code { get; set; }
        public string pro_name { get; set; }
        public string barcode { get; set; }
        public string prov_name { get; set; }
        public string addr { get; set; }
        public string phone { get; set; }
        public string store_name { get; set; }
        public string emp_name { get; set; }
        public string unit_name { get; set; }
        public DateTime? date_reg { get; set; }
        public string order_note { get; set; }
        public decimal? per_vat { get; set; }
        public decimal? total_bill { get; set; }
        public decimal? moneys { get; set; }
    }
    /// <summary>
    /// Every member is nullable, so a row may carry prov_id with no totals.
    /// </summary>
    public class rpt_no_cu_nhacc
    {
        public int? prov_id { get; set; }
        public decimal? total { get; set; }
        public decimal? paid { get; set; }
        public decimal? amount { get; set; }
    }
    /// <summary>
    /// Adds group_debt to rpt_nhapkho_vat_ngay_Result.
    /// </summary>
    public class rpt_nhap_kho_vat_ngay : rpt_nhapkho_vat_ngay_Result
    {
        public string group_debt { get; set; }
    }
    /// <summary>
    /// Extends rpt_no_cu_nhacc, so besides cus_id it also carries prov_id, total, paid and amount.
    /// </summary>
    public class rpt_no_cu_khach_hang : rpt_no_cu_nhacc
    {
        public int? cus_id { get; set; }
    }
    /// <summary>
    /// Same added amount columns as rpt_cong_no_nhacc but built on tbl_customers, with store fields
    /// on top. remain is stored, not computed from amount and paid here.
    /// </summary>
    public class rpt_cong_no_khach_hang : tbl_customers
    {
        public decimal? amount_f { get; set; }
        public decimal? amount { get; set; }
        public decimal? paid { get; set; }
        public decimal? remain { get; set; }
        public string grp_cus_name { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
    }
    /// <summary>
    /// The provider counterpart of rpt_cong_no_khach_hang, built on tbl_provider, with no store
    /// fields.
    /// </summary>
    public class rpt_cong_no_nhacc : tbl_provider
    {
        public decimal? amount_f { get; set; }
        public decimal? amount { get; set; }
        public decimal? paid { get; set; }
        public decimal? remain { get; set; }
        public string grp_prov_name { get; set; }
    }
    /// <summary>
    /// Customer detail row; rpt_cong_no_nhacc_ct mirrors it for providers but has no store_name.
    /// </summary>
    public class rpt_cong_no_kh_ct : tbl_customers
    {
        public System.Nullable<System.DateTime> date_reg { get; set; }
        public string order_num { get; set; }
        public string store_name { get; set; }
        public decimal? total { get; set; }
        public decimal? paid { get; set; }
    }
    public class rpt_cong_no_nhacc_ct : tbl_provider
    {
        public System.Nullable<System.DateTime> date_reg { get; set; }
        public string order_num { get; set; }
        public decimal? total { get; set; }
        public decimal? paid { get; set; }
    }
    /// <summary>
    /// Adds a single nullable amount to tbl_customers; rpt_cong_no_dk_nhacc does the same for
    /// tbl_provider.
    /// </summary>
    public class rpt_cong_no_dk_khachhang : tbl_customers
    {
        public decimal? amount { get; set; }
    }
    public class rpt_cong_no_dk_nhacc : tbl_provider
    {
        public decimal? amount { get; set; }
    }
    /// <summary>
    /// Each member is nullable or a string, so any id or amount may be missing from a row.
    /// </summary>
    public class rpt_cong_no_thu_tien
    {
        public int? detail_id { get; set; }
        public int? store_id { get; set; }
        public int? cus_id { get; set; }
        public int? exwardID { get; set; }
        public string order_num { get; set; }
        public string recipient { get; set; }
        public string person_paid { get; set; }
        public string debt_number { get; set; }
        public string note { get; set; }
        public string cus_code { get; set; }
        public string cus_name { get; set; }
        public string addr { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public string grp_cus_name { get; set; }
        public decimal? paid { get; set; }
        public decimal? moneys { get; set; }
        public DateTime? date_reg { get; set; }
    }
    /// <summary>
    /// A flat row mixing int?, System.Nullable&lt;int&gt; and Nullable&lt;int&gt; spellings, which
    /// are all one type. em_id and emp_id, and stock_id and store_id, are distinct properties that
    /// nothing here links.
    /// </summary>
    public class rpt_xuat_kho_ngay
    {
        public System.Nullable<int> exward_id { get; set; }
        public System.Nullable<System.DateTime> date_reg { get; set; }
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
        public string unit_name { get; set; }
        public string msize { get; set; }
        public Nullable<int> stock_id { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public Nullable<int> em_id { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public string grp_cus_code { get; set; }
        public string grp_cus_name { get; set; }
        public Nullable<decimal> officeAmt { get; set; }
        public Nullable<bool> isOffice { get; set; }
    }
    /// <summary>
    /// Four nullable amounts (amount, freeAmt, officeAmt, debtAmt) held side by side per barcode
    /// and store.
    /// </summary>
    public class rpt_baocao_sach_daban
    {
        public string barcode { get; set; }
        public string pro_name { get; set; }
        public string store_name { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> freeAmt { get; set; }
        public Nullable<decimal> officeAmt { get; set; }
        public Nullable<decimal> debtAmt { get; set; }
    }
    /// <summary>
    /// StatePay is a string, and total is stored rather than computed from amount or slg_xt.
    /// </summary>
    public class rpt_baocao_doanhthu_sach_ban
    {
        public string barcode { get; set; }
        public string pro_name { get; set; }
        public string store_name { get; set; }
        public string StatePay { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> slg_xt { get; set; }
        public Nullable<decimal> total { get; set; }
    }
    /// <summary>
    /// The four slg_* quantities are independent nullable decimals; none is computed from the
    /// others here.
    /// </summary>
    public class rpt_baocao_congno_sl_sach_tonghop
    {
        public string barcode { get; set; }
        public string pro_name { get; set; }
        public string clus_name { get; set; }
        public string store_name { get; set; }
        public decimal? slg_dk { get; set; }
        public decimal? slg_x { get; set; }
        public decimal? slg_xt { get; set; }
        public decimal? slg_tc { get; set; }
    }
}
