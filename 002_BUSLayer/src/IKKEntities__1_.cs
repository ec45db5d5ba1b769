/*
 * Declares plain value-holding classes that have only public get/set auto-properties, with no
 * constructors, methods or checks, so callers fill and read them directly and any value the
 * declared types allow can be stored. Every class carries a System.Guid Id next to its own int or
 * int? id fields. Many classes come as header/detail pairs or near-twins that share a field name,
 * such as chward_id or costs_id. Nothing in the code links them: any matching between classes is
 * left to callers, and the int versus int? declarations decide how those comparisons behave.
 */
namespace BUSLayer
{
    using System;
    
    /// <summary>
    /// chward_id is a non-nullable int here, so an instance that never sets it holds 0, while
    /// tbl_chward_detail declares the same-named field as int?.
    /// </summary>
    public class tbl_chward
    {
        public int chward_id	{ get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        /// <summary>
        /// order_hidden, debtor, restock and apply are bool?, so callers must test them as x ==
        /// true or GetValueOrDefault(); a bare if (apply) does not compile, and null counts as
        /// neither true nor false.
        /// </summary>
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
        /// <summary>
        /// Arithmetic on decimal? is lifted: with moneys null, moneys + 10 gives null rather than
        /// 10, so totals need GetValueOrDefault() or ?? 0 first.
        /// </summary>
        public Nullable<decimal> moneys { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// chward_id is int? here but int on tbl_chward; with == the int is lifted, so a detail whose
    /// chward_id is null never equals any header id, not even a header whose id is 0.
    /// </summary>
    public class tbl_chward_detail
    {
        public Nullable<int> chward_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public string note_detail { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> unit_quanty { get; set; }
        /// <summary>
        /// amount, quanty, unit_quanty, per_dis and val_dis are stored independently; nothing here
        /// derives one from another or keeps them consistent, so a caller that changes one must
        /// update the rest itself.
        /// </summary>
        public Nullable<decimal> quanty { get; set; }
        public Nullable<decimal> per_dis { get; set; }
        public Nullable<decimal> val_dis { get; set; }
        /// <summary>
        /// detail_id and Id are separate fields, and setting one leaves the other untouched.
        /// </summary>
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// grp_pro_id is a non-nullable int, while tbl_group_product declares grp_pro_id as int?; a
    /// cluster therefore always holds a value, 0 when unset, even where the matching group row has
    /// null.
    /// </summary>
    public class tbl_cluster_product
    {
        public string clus_code { get; set; }
        public string clus_name { get; set; }
        public int grp_pro_id { get; set; }
        public Nullable<int> clus_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Has the same properties with the same types as tbl_costs_imp, yet the two are distinct
    /// types: neither can be assigned to the other, and copying between them means setting each
    /// property by hand.
    /// </summary>
    public class tbl_costs
    {
        public string costs_number { get; set; }
        public Nullable<System.DateTime> costs_date { get; set; }
        public Nullable<bool> costs_apply { get; set; }
        /// <summary>
        /// costs_id is int? here but a non-nullable int on tbl_costs_product and
        /// tbl_costs_imp_detail, so comparing across them lifts the int, and a null here matches
        /// none of them.
        /// </summary>
        public Nullable<int> costs_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Mirror of tbl_costs, field for field; any change to one shape has to be repeated on the
    /// other if code copies between them.
    /// </summary>
    public class tbl_costs_imp
    {
        public string costs_number { get; set; }
        public Nullable<System.DateTime> costs_date { get; set; }
        public Nullable<bool> costs_apply { get; set; }
        public Nullable<int> costs_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same fields as tbl_costs_product except that it has no unit_id; costs_id and pro_id are
    /// plain ints, so an unset instance reads 0 for both.
    /// </summary>
    public class tbl_costs_imp_detail
    {
        public int costs_id { get; set; }
        public int pro_id { get; set; }
        /// <summary>
        /// costs_values1 to costs_values9 are nine separate decimal? properties, not an array, so a
        /// total must name each one and handle nulls: with values1 = 2 and values2 = null, values1
        /// + values2 is null, but values1.GetValueOrDefault() + values2.GetValueOrDefault() is 2.
        /// </summary>
        public Nullable<decimal> costs_values1 { get; set; }
        public Nullable<decimal> costs_values2 { get; set; }
        public Nullable<decimal> costs_values3 { get; set; }
        public Nullable<decimal> costs_values4 { get; set; }
        public Nullable<decimal> costs_values5 { get; set; }
        public Nullable<decimal> costs_values6 { get; set; }
        public Nullable<decimal> costs_values7 { get; set; }
        public Nullable<decimal> costs_values8 { get; set; }
        public Nullable<decimal> costs_values9 { get; set; }
        public Nullable<int> pro_cost_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same shape as tbl_costs_imp_detail plus unit_id; costs_id and pro_id are non-nullable ints
    /// here too.
    /// </summary>
    public class tbl_costs_product
    {
        public int costs_id { get; set; }
        public int pro_id { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> costs_values1 { get; set; }
        public Nullable<decimal> costs_values2 { get; set; }
        public Nullable<decimal> costs_values3 { get; set; }
        public Nullable<decimal> costs_values4 { get; set; }
        public Nullable<decimal> costs_values5 { get; set; }
        public Nullable<decimal> costs_values6 { get; set; }
        public Nullable<decimal> costs_values7 { get; set; }
        public Nullable<decimal> costs_values8 { get; set; }
        public Nullable<decimal> costs_values9 { get; set; }
        /// <summary>
        /// pro_cost_id is int? and independent of pro_id; setting one does not set the other.
        /// </summary>
        public Nullable<int> pro_cost_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// localID is int? here and on tbl_customers; under == two nulls compare equal, so a customer
    /// with no localID matches a location with no localID unless callers check HasValue.
    /// </summary>
    public class tbl_CusLocation
    {
        public string localCode { get; set; }
        public string localName { get; set; }
        public string localNumber { get; set; }
        public Nullable<int> localID { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// The widest class here: emp_id and grp_cus_id are non-nullable ints that read 0 when unset,
    /// while its other id fields, including cus_id, are int?.
    /// </summary>
    public class tbl_customers
    {
        /// <summary>
        /// code and cus_code are two unrelated strings; neither is filled from the other.
        /// </summary>
        public string code	{ get; set; }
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
        /// <summary>
        /// min_debt is stored only; nothing here compares it with any debt amount.
        /// </summary>
        public Nullable<decimal> min_debt { get; set; }
        public int emp_id { get; set; }
        public string contact_name { get; set; }
        public Nullable<int> type_ex_price { get; set; }
        public int grp_cus_id { get; set; }
        public Nullable<int> costs_colA { get; set; }
        public Nullable<int> costs_colE { get; set; }
        public Nullable<int> localID { get; set; }
        /// <summary>
        /// visible is int? here and on tbl_provider but bool? on tbl_employee and tbl_grpRule, so
        /// one filter expression cannot serve all four classes.
        /// </summary>
        public Nullable<int> visible { get; set; }
        public string post_name { get; set; }
        public Nullable<System.DateTime> dob { get; set; }
        public Nullable<int> store_id { get; set; }
        public string cus_note { get; set; }
        public string cus_region { get; set; }
        /// <summary>
        /// cus_point and locked_point are independent; nothing here stops cus_point from changing
        /// while locked_point is true.
        /// </summary>
        public Nullable<decimal> cus_point { get; set; }
        public Nullable<bool> locked_point { get; set; }
        public Nullable<int> time_aground { get; set; }
        public string cus_code_ext { get; set; }
        public Nullable<int> cus_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same shape as tbl_prov_paid_detail with an extra cus_id; code written for one can be copied
    /// to the other only after adjusting for that field.
    /// </summary>
    public class tbl_cus_paid_detail
    {
        public Nullable<int> paid_id { get; set; }
        public Nullable<int> pare_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> paid { get; set; }
        /// <summary>
        /// curr_debt is stored, not computed: with amount 100 and paid 40 it holds whatever the
        /// caller set, not 60.
        /// </summary>
        public Nullable<decimal> curr_debt { get; set; }
        public string note { get; set; }
        public Nullable<int> type_debt { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<int> cus_id { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// paid_id and debt_id are non-nullable ints here, while tbl_cus_paid_detail.paid_id is int?;
    /// compared to tbl_prov_paid_note it has exward_id instead of inward_id and no employ string.
    /// </summary>
    public class tbl_cus_paid_note
    {
        public int paid_id { get; set; }
        public int debt_id { get; set; }
        public string paid_num { get; set; }
        /// <summary>
        /// type_paid_note is bool? and type_paid is int?; they are separate values, and neither
        /// sets the other.
        /// </summary>
        public Nullable<bool> type_paid_note { get; set; }
        public Nullable<int> type_paid { get; set; }
        public Nullable<bool> paid_complete { get; set; }
        public string note { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> exward_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Nearly every field is nullable, so almost any combination can be stored, including a row
    /// with no cus_id or store_id.
    /// </summary>
    public class tbl_cus_stock_paid_detail
    {
        public Nullable<int> paid_id { get; set; }
        public Nullable<int> store_id { get; set; }
        /// <summary>
        /// date_reg and date_sys are two independent DateTime? values; neither is filled in from
        /// the other.
        /// </summary>
        public Nullable<System.DateTime> date_reg { get; set; }
        /// <summary>
        /// exward_id and exwardID are two distinct properties that differ only in spelling; writing
        /// one leaves the other unchanged, so readers must use whichever one the caller filled.
        /// </summary>
        public Nullable<int> exward_id { get; set; }
        public Nullable<int> cus_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> paid { get; set; }
        public Nullable<decimal> val_discount { get; set; }
        public Nullable<decimal> curr_debt { get; set; }
        public string note { get; set; }
        public Nullable<int> type_debt { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_sys { get; set; }
        public string recipient { get; set; }
        public string person_paid { get; set; }
        public string debt_number { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> exwardID { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same shape as tbl_debt_prov with cus_id instead of prov_id and an extra store_id.
    /// </summary>
    public class tbl_debt_cus
    {
        public Nullable<int> cus_id { get; set; }
        public string debt_code { get; set; }
        public string note { get; set; }
        /// <summary>
        /// amount_f is decimal?, so sums over many rows must treat null as 0 explicitly, or a
        /// single null turns a lifted + chain into null.
        /// </summary>
        public Nullable<decimal> amount_f { get; set; }
        public Nullable<int> store_id { get; set; }
        public Nullable<int> debt_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Provider-side twin of tbl_debt_cus; it has no store_id.
    /// </summary>
    public class tbl_debt_prov
    {
        public Nullable<int> prov_id { get; set; }
        public string debt_code { get; set; }
        public string note { get; set; }
        public Nullable<decimal> amount_f { get; set; }
        public Nullable<int> debt_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// emp_id is int? here but a non-nullable int on tbl_customers; a customer with the default 0
    /// is never equal to an employee whose emp_id is null.
    /// </summary>
    public class tbl_employee
    {
        public string emp_name { get; set; }
        public string emp_code { get; set; }
        public string emp_job { get; set; }
        public string email { get; set; }
        public string addr { get; set; }
        public string phone { get; set; }
        public string cell_phone { get; set; }
        /// <summary>
        /// visible is bool? here, unlike the int? visible on tbl_customers and tbl_provider.
        /// </summary>
        public Nullable<bool> visible { get; set; }
        public Nullable<int> emp_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// eve_date is a non-nullable DateTime, so an unset event reads DateTime.MinValue rather than
    /// null; locked and sms read false when unset.
    /// </summary>
    public class tbl_event
    {
        public string eve_code { get; set; }
        public System.DateTime eve_date { get; set; }
        public string eve_name { get; set; }
        public string note { get; set; }
        public bool locked { get; set; }
        public bool sms { get; set; }
        /// <summary>
        /// Eve_ID is int? while tbl_even_detail.eve_id is int, so under == a null Eve_ID matches no
        /// detail, not even one whose eve_id is the default 0.
        /// </summary>
        public Nullable<int> Eve_ID { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// eve_id is the only non-nullable id on this class; a detail created without setting it reads
    /// 0.
    /// </summary>
    public class tbl_even_detail
    {
        public string cus_name { get; set; }
        public int eve_id { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public Nullable<int> Detail_ID { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// exim_id is a plain int, unlike the int? exim_id on tbl_exim_detail and the int? ex_id on the
    /// otherwise similar tbl_exOfice.
    /// </summary>
    public class tbl_exim
    {
        public int exim_id { get; set; }
        public string exim_code { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string employee { get; set; }
        public string note { get; set; }
        public Nullable<int> store_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same shape as tbl_exOfice_detail with exim_id in place of ex_id.
    /// </summary>
    public class tbl_exim_detail
    {
        public Nullable<int> exim_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        /// <summary>
        /// amount, quanty and unit_quanty are independent decimal? values; nothing here multiplies
        /// or checks them against each other.
        /// </summary>
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> quanty { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> unit_quanty { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Like tbl_exim, but its id ex_id is int?, so an unset header holds null rather than 0.
    /// </summary>
    public class tbl_exOfice
    {
        public string ex_code { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string employee { get; set; }
        public string note { get; set; }
        public Nullable<int> store_id { get; set; }
        public Nullable<int> ex_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Twin of tbl_exim_detail; ex_id is int? like ex_id on tbl_exOfice, so null ids compare equal
    /// under ==.
    /// </summary>
    public class tbl_exOfice_detail
    {
        public Nullable<int> ex_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> quanty { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> unit_quanty { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// The largest header here; exward_id is a plain int, while cus_id, store_id and emp_ship are
    /// int? and may hold null.
    /// </summary>
    public class tbl_exward
    {
        public int exward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string note { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> cus_id { get; set; }
        /// <summary>
        /// per_vat, totals, per_dis, val_dis, cus_paid, moneys, point, val_ck and amt are all
        /// stored; none is derived here, so a change to one does not refresh the others.
        /// </summary>
        public Nullable<decimal> per_vat { get; set; }
        public Nullable<decimal> totals { get; set; }
        public Nullable<bool> debtor { get; set; }
        public Nullable<int> type_outward { get; set; }
        public Nullable<decimal> per_dis { get; set; }
        public Nullable<decimal> val_dis { get; set; }
        public Nullable<decimal> cus_paid { get; set; }
        public Nullable<bool> via_card { get; set; }
        public Nullable<int> emp_ship { get; set; }
        /// <summary>
        /// ship_date and ship_paid are both DateTime?, so null marks a date that was never set, not
        /// DateTime.MinValue.
        /// </summary>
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
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Has every field of tbl_inward_detail under the same names, with exward_id in place of
    /// inward_id, plus freeGif, freeAmt, debtAmt, officeAmt and isOffice.
    /// </summary>
    public class tbl_exward_detail
    {
        public Nullable<int> exward_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> total { get; set; }
        public string note_detail { get; set; }
        public Nullable<decimal> per_discount { get; set; }
        public Nullable<decimal> val_discount { get; set; }
        public Nullable<int> unit_id { get; set; }
        public Nullable<decimal> unit_quanty { get; set; }
        public Nullable<decimal> unit_amount { get; set; }
        /// <summary>
        /// freeGif and freeAmt are set separately, as are isOffice and officeAmt; nothing stops a
        /// flag from being false while its amount is non-zero.
        /// </summary>
        public Nullable<bool> freeGif { get; set; }
        public Nullable<decimal> freeAmt { get; set; }
        public Nullable<decimal> debtAmt { get; set; }
        public Nullable<decimal> officeAmt { get; set; }
        public Nullable<bool> isOffice { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// G_ID is a non-nullable int; this type is distinct from tbl_grpRule and shares none of its
    /// fields apart from Id.
    /// </summary>
    public class tbl_GroupRule
    {
        public int G_ID { get; set; }
        public string G_Code { get; set; }
        public string G_Name { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// C_percent and amount are separate nullable values; nothing here interprets amount according
    /// to C_percent.
    /// </summary>
    public class tbl_group_customer
    {
        public string grp_cus_code { get; set; }
        public string grp_cus_name { get; set; }
        public Nullable<bool> C_percent { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<int> grp_cus_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// kindof_pro_id is int? with the same name and type as the field on tbl_kindof_product, so
    /// null on both sides compares equal.
    /// </summary>
    public class tbl_group_product
    {
        public string grp_pro_code { get; set; }
        public string grp_pro_name { get; set; }
        public Nullable<int> kindof_pro_id { get; set; }
        public Nullable<int> grp_pro_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// grp_prov_id is int? here and on tbl_provider, so a provider and a group whose ids are both
    /// null compare equal under ==.
    /// </summary>
    public class tbl_group_provider
    {
        public string grp_prov_code { get; set; }
        public string grp_prov_name { get; set; }
        public Nullable<int> grp_prov_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// visible is bool? here; grp_id is int?, unlike the plain int G_ID on tbl_GroupRule.
    /// </summary>
    public class tbl_grpRule
    {
        public string grp_name { get; set; }
        public Nullable<bool> visible { get; set; }
        public Nullable<int> grp_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same shape as tbl_outward_cus with prov_name and imw_id in place of cus_name and outw_id.
    /// </summary>
    public class tbl_imward_prov
    {
        public string prov_name { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string order_num { get; set; }
        public string addr { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public string note { get; set; }
        public Nullable<int> type_paid { get; set; }
        public Nullable<int> debt_id { get; set; }
        public Nullable<int> imw_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// slg_ton, slg_kk, slg_cl, slg_n and slg_x are five independent decimal? values; nothing here
    /// computes one from the others.
    /// </summary>
    public class tbl_invendetail
    {
        public Nullable<int> inven_id { get; set; }
        public Nullable<int> pro_id { get; set; }
        public Nullable<decimal> slg_ton { get; set; }
        public Nullable<decimal> slg_kk { get; set; }
        public Nullable<decimal> slg_cl { get; set; }
        public Nullable<decimal> slg_n { get; set; }
        public Nullable<decimal> slg_x { get; set; }
        public string note { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// inven_id is int? here and on tbl_invendetail, so a header and a detail whose ids are both
    /// null compare equal.
    /// </summary>
    public class tbl_inventory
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
    }

    /// <summary>
    /// inward_id is a plain int, while prov_id is int? and tbl_provider.prov_id is int, so a null
    /// prov_id matches no provider.
    /// </summary>
    public class tbl_inward
    {
        public int inward_id { get; set; }
        public string order_num { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<bool> order_hidden { get; set; }
        public Nullable<int> prov_id { get; set; }
        public Nullable<int> emp_id { get; set; }
        public string order_note { get; set; }
        public Nullable<bool> debtor { get; set; }
        /// <summary>
        /// per_vat, total_bill and moneys are stored independently; none is recalculated when
        /// another changes.
        /// </summary>
        public Nullable<decimal> per_vat { get; set; }
        public Nullable<decimal> total_bill { get; set; }
        public Nullable<int> type_inward { get; set; }
        public Nullable<decimal> moneys { get; set; }
        public Nullable<int> store_id { get; set; }
        public string recipient { get; set; }
        public string per_delivery { get; set; }
        public Nullable<bool> restock { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// inward_id is int? here but int on tbl_inward; the detail fields match tbl_exward_detail up
    /// to freeGif.
    /// </summary>
    public class tbl_inward_detail
    {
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

    }

    /// <summary>
    /// kindID is a non-nullable int that reads 0 when unset; kindType is int?.
    /// </summary>
    public class tbl_kindBook
    {
        public int kindID { get; set; }
        public string kindCode { get; set; }
        public string kindName { get; set; }
        public Nullable<int> kindType { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Only kindof_pro_id links outward, and it is int? like the same field on tbl_group_product.
    /// </summary>
    public class tbl_kindof_product
    {
        public string kindof_pro_code { get; set; }
        public string kindof_pro_name { get; set; }
        public Nullable<int> kindof_pro_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// from_date, to_date and expire are stored independently; nothing checks from_date against
    /// to_date or sets expire from the dates.
    /// </summary>
    public class tbl_mCoupon
    {
        public string sale_code { get; set; }
        public string comment { get; set; }
        public Nullable<System.DateTime> from_date { get; set; }
        public Nullable<System.DateTime> to_date { get; set; }
        public Nullable<bool> expire { get; set; }
        public Nullable<bool> C_percent { get; set; }
        public Nullable<decimal> quanty { get; set; }
        public Nullable<decimal> amount { get; set; }
        public string note { get; set; }
        public Nullable<int> sale_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// used is bool?, so a coupon code whose used is null is neither used == true nor used ==
    /// false.
    /// </summary>
    public class tbl_mCoupon_Sale
    {
        public Nullable<int> sale_id { get; set; }
        public Nullable<bool> used { get; set; }
        public string code { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// size_id is int?, the same type as tbl_product.size_id.
    /// </summary>
    public class tbl_mSize
    {
        public string mSize { get; set; }
        public Nullable<int> size_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// objID is int?, the same type as tbl_product.objID, so a product and an object book whose
    /// objID values are both null compare equal.
    /// </summary>
    public class tbl_ObjectBook
    {
        public string objCode { get; set; }
        public string objName { get; set; }
        public Nullable<int> objID { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Twin of tbl_imward_prov with cus_name and outw_id; debt_id and type_paid appear on both.
    /// </summary>
    public class tbl_outward_cus
    {
        public string cus_name { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public string order_num { get; set; }
        public string addr { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public string note { get; set; }
        public Nullable<int> type_paid { get; set; }
        public Nullable<int> debt_id { get; set; }
        public Nullable<int> outw_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// parts_id is int?, so an unset instance holds null rather than 0.
    /// </summary>
    public class tbl_parts
    {
        public string parts_code { get; set; }
        public string parts_name { get; set; }
        public Nullable<int> parts_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// moneys and cus_point are stored side by side; nothing here computes one from the other.
    /// </summary>
    public class tbl_perPoint
    {
        public Nullable<decimal> moneys { get; set; }
        public Nullable<decimal> cus_point { get; set; }
        public string point_number { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<System.DateTime> date_sys { get; set; }
        public Nullable<bool> apply { get; set; }
        public Nullable<int> point_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Every id field here, pro_id included, is int?, so a product can exist with none of them set,
    /// and each must be checked for null before use.
    /// </summary>
    public class tbl_product
    {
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
        /// <summary>
        /// val_sale and val_per are independent decimal? values; nothing here applies one to
        /// im_price.
        /// </summary>
        public Nullable<decimal> val_sale { get; set; }
        public Nullable<decimal> val_per { get; set; }
        public Nullable<int> pro_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// prov_id is a plain int that reads 0 when unset, while grp_prov_id and store_id are int?.
    /// </summary>
    public class tbl_provider
    {
        public int prov_id { get; set; }
        public string prov_name { get; set; }
        public string email { get; set; }
        public string addr { get; set; }
        public string phone { get; set; }
        public string cell_phone { get; set; }
        public string fax { get; set; }
        public string post_name { get; set; }
        public Nullable<int> visible { get; set; }
        public Nullable<int> grp_prov_id { get; set; }
        public string prov_code { get; set; }
        public string tax_code { get; set; }
        public string name_contact { get; set; }
        public string prov_region { get; set; }
        public string prov_note { get; set; }
        public Nullable<int> store_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// Same as tbl_cus_paid_detail with no cus_id; curr_debt is likewise stored rather than derived
    /// from amount and paid.
    /// </summary>
    public class tbl_prov_paid_detail
    {
        public Nullable<int> paid_id { get; set; }
        public Nullable<int> pare_id { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> paid { get; set; }
        public Nullable<decimal> curr_debt { get; set; }
        public string note { get; set; }
        public Nullable<int> type_debt { get; set; }
        public Nullable<System.DateTime> date_reg { get; set; }
        public Nullable<int> detail_id { get; set; }
        public System.Guid Id { get; set; }

    }

    /// <summary>
    /// employ is a string kept alongside the int? emp_id; the two are set independently, and
    /// neither is looked up from the other.
    /// </summary>
    public class tbl_prov_paid_note
    {
        public int paid_id { get; set; }
        public int debt_id { get; set; }
        public string paid_num { get; set; }
        public Nullable<bool> type_paid_note { get; set; }
        public string employ { get; set; }
        public Nullable<int> type_paid { get; set; }
        public Nullable<bool> paid_complete { get; set; }
        public string note { get; set; }
        public Nullable<int> emp_id { get; set; }
        public Nullable<int> inward_id { get; set; }
        public System.Guid Id { get; set; }

    }

}
