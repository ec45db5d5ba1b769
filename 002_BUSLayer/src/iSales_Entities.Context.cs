/*
 * Gives the business layer access to the database through an Entity Framework 6 context whose
 * model comes from designer metadata, not from code. Each DbSet property offers LINQ queries and
 * change tracking over one mapped entity type. Each rpt_ method runs one stored procedure through
 * a function import and returns typed rows from the result classes in the companion file. A caller
 * creates a context, queries or edits sets, calls SaveChanges or a report method, and then
 * disposes the context.
 */
namespace BUSLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Each instance owns its own connection and change tracker. DbContext is not thread-safe, so
    /// an instance should serve one unit of work on one thread and not be shared.
    /// </summary>
    public class iSales_Entities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up the iSales_Entities entry in the
        /// application config and fail if there is none. Because OnModelCreating refuses Code
        /// First, that entry must be an EntityClient string that also points at the model metadata.
        /// </summary>
        public iSales_Entities()
            : base("name=iSales_Entities")
        {
        }

        /// <summary>
        /// Passes the argument to DbContext unchanged, so it may be a full connection string or a
        /// "name=" lookup. A plain provider string with no model metadata would lead Entity
        /// Framework to build the model from classes, which ends in the exception below instead of
        /// a connection.
        /// </summary>
        public iSales_Entities(string ConnectionString)
            : base(ConnectionString)
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from the classes. When the
        /// connection string carries EDMX metadata, the model is loaded from that and this method
        /// never runs.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here turns a wrong connection string into an immediate, explicit error.
            // Without it, Code First would build a model by convention that need not match the
            // real tables.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns every one of these sets when the context is built, because they are
        /// public with setters. Each entity class name must match the entity type name in the
        /// model, or mapping fails. Queries on a set run only when they are enumerated.
        /// </summary>
        public virtual DbSet<tbl_Account> tbl_Account { get; set; }
        public virtual DbSet<tbl_C1HisDetail> tbl_C1HisDetail { get; set; }
        public virtual DbSet<tbl_C1Histories> tbl_C1Histories { get; set; }
        public virtual DbSet<tbl_chward> tbl_chward { get; set; }
        public virtual DbSet<tbl_chward_detail> tbl_chward_detail { get; set; }
        public virtual DbSet<tbl_cluster_product> tbl_cluster_product { get; set; }
        public virtual DbSet<tbl_costs> tbl_costs { get; set; }
        public virtual DbSet<tbl_costs_imp> tbl_costs_imp { get; set; }
        public virtual DbSet<tbl_costs_imp_detail> tbl_costs_imp_detail { get; set; }
        public virtual DbSet<tbl_costs_product> tbl_costs_product { get; set; }
        public virtual DbSet<tbl_cus_paid_detail> tbl_cus_paid_detail { get; set; }
        public virtual DbSet<tbl_cus_paid_note> tbl_cus_paid_note { get; set; }
        public virtual DbSet<tbl_cus_stock_paid_detail> tbl_cus_stock_paid_detail { get; set; }
        public virtual DbSet<tbl_CusLocation> tbl_CusLocation { get; set; }
        public virtual DbSet<tbl_customers> tbl_customers { get; set; }
        public virtual DbSet<tbl_debt_cus> tbl_debt_cus { get; set; }
        public virtual DbSet<tbl_debt_prov> tbl_debt_prov { get; set; }
        public virtual DbSet<tbl_employee> tbl_employee { get; set; }
        public virtual DbSet<tbl_even_detail> tbl_even_detail { get; set; }
        public virtual DbSet<tbl_event> tbl_event { get; set; }
        public virtual DbSet<tbl_exim> tbl_exim { get; set; }
        public virtual DbSet<tbl_exim_detail> tbl_exim_detail { get; set; }
        public virtual DbSet<tbl_exOfice> tbl_exOfice { get; set; }
        public virtual DbSet<tbl_exOfice_detail> tbl_exOfice_detail { get; set; }
        public virtual DbSet<tbl_exward> tbl_exward { get; set; }
        public virtual DbSet<tbl_exward_detail> tbl_exward_detail { get; set; }
        public virtual DbSet<tbl_group_customer> tbl_group_customer { get; set; }
        public virtual DbSet<tbl_group_product> tbl_group_product { get; set; }
        public virtual DbSet<tbl_group_provider> tbl_group_provider { get; set; }
        public virtual DbSet<tbl_GroupRule> tbl_GroupRule { get; set; }
        public virtual DbSet<tbl_grpRule> tbl_grpRule { get; set; }
        public virtual DbSet<tbl_imward_prov> tbl_imward_prov { get; set; }
        public virtual DbSet<tbl_invendetail> tbl_invendetail { get; set; }
        public virtual DbSet<tbl_inventory> tbl_inventory { get; set; }
        public virtual DbSet<tbl_inward> tbl_inward { get; set; }
        public virtual DbSet<tbl_inward_detail> tbl_inward_detail { get; set; }
        public virtual DbSet<tbl_kindBook> tbl_kindBook { get; set; }
        public virtual DbSet<tbl_kindof_product> tbl_kindof_product { get; set; }
        public virtual DbSet<tbl_mCoupon> tbl_mCoupon { get; set; }
        public virtual DbSet<tbl_mCoupon_Sale> tbl_mCoupon_Sale { get; set; }
        public virtual DbSet<tbl_mSize> tbl_mSize { get; set; }
        public virtual DbSet<tbl_ObjectBook> tbl_ObjectBook { get; set; }
        public virtual DbSet<tbl_outward_cus> tbl_outward_cus { get; set; }
        public virtual DbSet<tbl_parts> tbl_parts { get; set; }
        public virtual DbSet<tbl_perPoint> tbl_perPoint { get; set; }
        public virtual DbSet<tbl_product> tbl_product { get; set; }
        public virtual DbSet<tbl_prov_paid_detail> tbl_prov_paid_detail { get; set; }
        public virtual DbSet<tbl_prov_paid_note> tbl_prov_paid_note { get; set; }
        public virtual DbSet<tbl_prov_stock_paid_detail> tbl_prov_stock_paid_detail { get; set; }
        public virtual DbSet<tbl_provider> tbl_provider { get; set; }
        public virtual DbSet<tbl_quere> tbl_quere { get; set; }
        public virtual DbSet<tbl_rule> tbl_rule { get; set; }
        public virtual DbSet<tbl_ruleApply> tbl_ruleApply { get; set; }
        public virtual DbSet<tbl_ruledETAIL> tbl_ruledETAIL { get; set; }
        public virtual DbSet<tbl_sale_cost> tbl_sale_cost { get; set; }
        public virtual DbSet<tbl_sale_cost_detail> tbl_sale_cost_detail { get; set; }
        public virtual DbSet<tbl_SetPackage> tbl_SetPackage { get; set; }
        public virtual DbSet<tbl_sms> tbl_sms { get; set; }
        public virtual DbSet<tbl_smtp> tbl_smtp { get; set; }
        public virtual DbSet<tbl_SourceBook> tbl_SourceBook { get; set; }
        public virtual DbSet<tbl_StartDate> tbl_StartDate { get; set; }
        public virtual DbSet<tbl_sticky> tbl_sticky { get; set; }
        public virtual DbSet<tbl_stock_paid_detail> tbl_stock_paid_detail { get; set; }
        public virtual DbSet<tbl_stock_shared> tbl_stock_shared { get; set; }
        public virtual DbSet<tbl_stockDebt> tbl_stockDebt { get; set; }
        public virtual DbSet<tbl_store> tbl_store { get; set; }
        public virtual DbSet<tbl_taskNote> tbl_taskNote { get; set; }
        public virtual DbSet<tbl_TelSalesData> tbl_TelSalesData { get; set; }
        public virtual DbSet<tbl_template> tbl_template { get; set; }
        public virtual DbSet<tbl_type_paid_cus> tbl_type_paid_cus { get; set; }
        public virtual DbSet<tbl_type_paid_prov> tbl_type_paid_prov { get; set; }
        public virtual DbSet<tbl_typeInvoid> tbl_typeInvoid { get; set; }
        public virtual DbSet<tbl_unit> tbl_unit { get; set; }
        public virtual DbSet<tbl_unit_Conv> tbl_unit_Conv { get; set; }
        public virtual DbSet<tbl_appSeting> tbl_appSeting { get; set; }
    
        /// <summary>
        /// Runs the rpt_candoicongno function import, passing the two bounds as the parameters
        /// fromdate and todate. These names are matched against the import's declared parameters,
        /// so they must stay identical to them.
        /// </summary>
        public virtual ObjectResult<rpt_candoicongno_Result> rpt_candoicongno(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            // A null bound becomes a parameter that carries only its DateTime type and no value,
            // and the procedure receives it as a database NULL. For example, a call with fromdate
            // null and todate set sends fromdate as NULL and todate with its value. What NULL
            // means is decided inside the procedure.
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            // The cast exposes the underlying ObjectContext, which provides ExecuteFunction for
            // function imports. The rows are materialized into rpt_candoicongno_Result and the
            // ObjectResult can be enumerated only once, so callers that need the rows twice must
            // copy them, for instance with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_candoicongno_Result>("rpt_candoicongno", fromdateParameter, todateParameter);
        }
    
        /// <summary>
        /// Follows the same pattern with a single int parameter: a null stock_id is sent as a typed
        /// NULL. In rpt_chon_kh_no_dk_Result the amount property is a plain int, so a NULL in that
        /// column makes materializing the row fail.
        /// </summary>
        public virtual ObjectResult<rpt_chon_kh_no_dk_Result> rpt_chon_kh_no_dk(Nullable<int> stock_id)
        {
            var stock_idParameter = stock_id.HasValue ?
                new ObjectParameter("stock_id", stock_id) :
                new ObjectParameter("stock_id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_chon_kh_no_dk_Result>("rpt_chon_kh_no_dk", stock_idParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so only the procedure's own logic decides which rows come back. Both
        /// prov_id and amount are non-nullable in the result type, so every returned row must
        /// supply them.
        /// </summary>
        public virtual ObjectResult<rpt_chon_nhacc_no_dk_Result> rpt_chon_nhacc_no_dk()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_chon_nhacc_no_dk_Result>("rpt_chon_nhacc_no_dk");
        }
    
        /// <summary>
        /// Names its parameters tu_ngay and den_ngay, not fromdate and todate. Code copied from the
        /// fromdate-style methods must be renamed to match this import, or ExecuteFunction cannot
        /// bind the values.
        /// </summary>
        public virtual ObjectResult<rpt_kiemke_ngay_Result> rpt_kiemke_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            // A null value is again sent as a DateTime-typed NULL, never as a default date.
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_kiemke_ngay_Result>("rpt_kiemke_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Same two-bound pattern as rpt_kiemke_ngay, using the tu_ngay and den_ngay parameter
        /// names and returning rpt_nhapkho_ngay_Result rows.
        /// </summary>
        public virtual ObjectResult<rpt_nhapkho_ngay_Result> rpt_nhapkho_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_nhapkho_ngay_Result>("rpt_nhapkho_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Same tu_ngay/den_ngay pattern. Its rows require non-NULL inward_id and Id columns,
        /// because those properties are non-nullable in rpt_nhapkho_vat_ngay_Result.
        /// </summary>
        public virtual ObjectResult<rpt_nhapkho_vat_ngay_Result> rpt_nhapkho_vat_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_nhapkho_vat_ngay_Result>("rpt_nhapkho_vat_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Same tu_ngay/den_ngay pattern, returning rpt_nxt_ngay_Result rows. The string passed to
        /// ExecuteFunction must match the import name exactly.
        /// </summary>
        public virtual ObjectResult<rpt_nxt_ngay_Result> rpt_nxt_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_nxt_ngay_Result>("rpt_nxt_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Uses the fromdate/todate parameter names like rpt_candoicongno. Either bound may be null
        /// and is then sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<rpt_XacNhanHang_Result> rpt_XacNhanHang(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_XacNhanHang_Result>("rpt_XacNhanHang", fromdateParameter, todateParameter);
        }
    
        /// <summary>
        /// Same fromdate/todate pattern, returning rpt_xuatcuahang_Result rows that can be read in
        /// a single pass only.
        /// </summary>
        public virtual ObjectResult<rpt_xuatcuahang_Result> rpt_xuatcuahang(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatcuahang_Result>("rpt_xuatcuahang", fromdateParameter, todateParameter);
        }
    
        /// <summary>
        /// Same fromdate/todate pattern, returning rpt_xuatcuahang_hanghoa_Result rows.
        /// </summary>
        public virtual ObjectResult<rpt_xuatcuahang_hanghoa_Result> rpt_xuatcuahang_hanghoa(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatcuahang_hanghoa_Result>("rpt_xuatcuahang_hanghoa", fromdateParameter, todateParameter);
        }
    
        /// <summary>
        /// Same tu_ngay/den_ngay pattern, returning rpt_xuatkho_ngay_Result rows.
        /// </summary>
        public virtual ObjectResult<rpt_xuatkho_ngay_Result> rpt_xuatkho_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatkho_ngay_Result>("rpt_xuatkho_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Same tu_ngay/den_ngay pattern, returning rpt_xuatkho_vat_ngay_Result rows.
        /// </summary>
        public virtual ObjectResult<rpt_xuatkho_vat_ngay_Result> rpt_xuatkho_vat_ngay(Nullable<System.DateTime> tu_ngay, Nullable<System.DateTime> den_ngay)
        {
            var tu_ngayParameter = tu_ngay.HasValue ?
                new ObjectParameter("tu_ngay", tu_ngay) :
                new ObjectParameter("tu_ngay", typeof(System.DateTime));
    
            var den_ngayParameter = den_ngay.HasValue ?
                new ObjectParameter("den_ngay", den_ngay) :
                new ObjectParameter("den_ngay", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatkho_vat_ngay_Result>("rpt_xuatkho_vat_ngay", tu_ngayParameter, den_ngayParameter);
        }
    
        /// <summary>
        /// Same fromdate/todate pattern. The mixed casing in "rpt_xuatTraCuaHang" must be kept as
        /// written so the string still matches the import name.
        /// </summary>
        public virtual ObjectResult<rpt_xuatTraCuaHang_Result> rpt_xuatTraCuaHang(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatTraCuaHang_Result>("rpt_xuatTraCuaHang", fromdateParameter, todateParameter);
        }
    
        /// <summary>
        /// Same fromdate/todate pattern. The import name here is cased
        /// "rpt_xuatTracuahang_hanghoa", which differs from the method above, and the string must
        /// keep that casing.
        /// </summary>
        public virtual ObjectResult<rpt_xuatTracuahang_hanghoa_Result> rpt_xuatTracuahang_hanghoa(Nullable<System.DateTime> fromdate, Nullable<System.DateTime> todate)
        {
            var fromdateParameter = fromdate.HasValue ?
                new ObjectParameter("fromdate", fromdate) :
                new ObjectParameter("fromdate", typeof(System.DateTime));
    
            var todateParameter = todate.HasValue ?
                new ObjectParameter("todate", todate) :
                new ObjectParameter("todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<rpt_xuatTracuahang_hanghoa_Result>("rpt_xuatTracuahang_hanghoa", fromdateParameter, todateParameter);
        }
    }
}
