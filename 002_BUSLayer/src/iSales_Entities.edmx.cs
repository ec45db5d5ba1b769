/*
 * Declares the row shapes that the context's report methods return from stored procedures.
 * ExecuteFunction creates one instance per result-set row and fills each property from the column
 * the function import maps to it. Nullable properties accept NULL columns. The plain int and Guid
 * properties make materialization fail if the procedure returns NULL for them.
 */
namespace BUSLayer
{
    using System;

    #region Stored Procedure Complex Types
    
    /// <summary>
    /// Row type for rpt_candoicongno. Every property is nullable, so NULL id or decimal columns
    /// arrive as null, and callers must tell a missing value apart from zero before doing
    /// arithmetic.
    /// </summary>
    public class rpt_candoicongno_Result
    {
        public Nullable<int> from_store_id { get; set; }
        public Nullable<int> to_store_id { get; set; }
        public Nullable<decimal> amount_f { get; set; }
        public Nullable<decimal> amt_x { get; set; }
        public Nullable<decimal> amt_t { get; set; }
        public Nullable<decimal> paid { get; set; }
        public Nullable<decimal> amt_tc { get; set; }
    }
    
    /// <summary>
    /// Row type for rpt_chon_kh_no_dk. Here cus_id may be null but amount is a plain int, so a row
    /// may lack a customer id yet must always carry an amount. A NULL chk column arrives as null,
    /// not false.
    /// </summary>
    public class rpt_chon_kh_no_dk_Result
    {
        public Nullable<bool> chk { get; set; }
        public int amount { get; set; }
        public Nullable<int> cus_id { get; set; }
        public string cus_code { get; set; }
        public string cus_name { get; set; }
    }
    
    /// <summary>
    /// Row type for rpt_chon_nhacc_no_dk. Unlike the customer variant, prov_id is non-nullable, so
    /// a row with a NULL provider id fails to materialize.
    /// </summary>
    public class rpt_chon_nhacc_no_dk_Result
    {
        public Nullable<bool> chk { get; set; }
        public int amount { get; set; }
        public int prov_id { get; set; }
        public string prov_code { get; set; }
        public string prov_name { get; set; }
    }
    
    /// <summary>
    /// Row type for rpt_kiemke_ngay, the widest shape here. Id and Id1 are separate non-nullable
    /// Guid properties filled from two different result columns, so neither column may be NULL, and
    /// renaming either one breaks its mapping.
    /// </summary>
    public class rpt_kiemke_ngay_Result
    {
        public Nullable<int> store_id { get; set; }
        public string person { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<System.DateTime> date_sys { get; set; }
        public Nullable<int> emp_id { get; set; }
        public string note { get; set; }
        public Nullable<int> inven_id { get; set; }
        public System.Guid Id { get; set; }
        public Nullable<decimal> slg_ton { get; set; }
        public Nullable<decimal> slg_kk { get; set; }
        public Nullable<decimal> slg_cl { get; set; }
        public Nullable<decimal> slg_n { get; set; }
        public Nullable<decimal> slg_x { get; set; }
        public string note_detail { get; set; }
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
        public string mSize { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public string group_pro_name { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
    }
    
    /// <summary>
    /// Row type for rpt_nhapkho_ngay. Id is its only non-nullable property, so a NULL Guid in that
    /// column is the one value that makes a row fail. total and totals are distinct columns.
    /// </summary>
    public class rpt_nhapkho_ngay_Result
    {
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string order_note { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
        public Nullable<int> inward_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> total { get; set; }
        public string note_detail { get; set; }
        public Nullable<decimal> per_discount { get; set; }
        public Nullable<decimal> val_discount { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> unit_quanty { get; set; }
        public Nullable<decimal> unit_amount { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }
        public string barcode { get; set; }
        public string pro_code { get; set; }
        public string pro_name { get; set; }
        public string unit_name { get; set; }
        public string mSize { get; set; }
        public string legal { get; set; }
        public string prov_code { get; set; }
        public string prov_name { get; set; }
        public Nullable<int> stock_id { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public string grp_prov_code { get; set; }
        public string grp_prov_name { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<decimal> moneys { get; set; }
    }
    
    /// <summary>
    /// Row type for rpt_nhapkho_vat_ngay. inward_id is a plain int here but nullable in
    /// rpt_nhapkho_ngay_Result, so this procedure must return it for every row, just as it must
    /// return Id.
    /// </summary>
    public class rpt_nhapkho_vat_ngay_Result
    {
        public int inward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> prov_id { get; set; }
        public Nullable<int> emp_id { get; set; }
        public string order_note { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<decimal> per_vat { get; set; }
        public Nullable<decimal> total_bill { get; set; }
        public Nullable<int> type_inward { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public Nullable<int> store_id { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<bool> restock { get; set; }
        public System.Guid Id { get; set; }
        public Nullable<decimal> vat_val { get; set; }
        public string prov_code { get; set; }
        public string prov_name { get; set; }
        public string store_code { get; set; }
        public string store_name { get; set; }
        public string grp_prov_code { get; set; }
        public string grp_prov_name { get; set; }
        public string emp_code { get; set; }
        public string emp_name { get; set; }
    }
    #endregion
}
