using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Metadata.Edm;
using System.Collections.Generic;
using System.Reflection;
using System;

namespace BUSLayer
{
/// <summary>
/// Holds one MetadataWorkspace per connection string for the life of the process. The first call
/// for a key pays the cost of loading the model; later calls return the stored instance.
/// </summary>
public static class EFMetadataCache
{
    /// <summary>
    /// Keys compare by exact, case-sensitive text. Two spellings of the same connection get
    /// separate entries. Entries are never removed, so the map grows with each distinct string
    /// passed in.
    /// </summary>
    private static Dictionary<string, MetadataWorkspace> _cache =
        new Dictionary<string, MetadataWorkspace>();
    /// <summary>
    /// This is the only guard for _cache. Any new code that touches the dictionary must lock on
    /// this same object.
    /// </summary>
    private static object _lock = new object();

    /// <summary>
    /// Returns the workspace cached for connectionString, building and storing it on the first
    /// request for that exact string.
    /// </summary>
    public static MetadataWorkspace Get(string connectionString)
    {
        // Reads also take the lock because the same dictionary may be written at the same moment.
        // Every call serialises on this one object, including hits.
        lock (_lock)
        {
            // The check and the insert sit under one lock. Otherwise two threads could both miss
            // and both build a workspace for the same key, and Dictionary does not support a write
            // running alongside other calls. A null connectionString throws ArgumentNullException
            // from ContainsKey.
            if (!_cache.ContainsKey(connectionString))
            {
                // The workspace is built only from the embedded resources of the iSales_Entities
                // assembly. The connection string is never read here, so every cached entry
                // describes the same model.
                MetadataWorkspace workspace = new MetadataWorkspace(
                    new[] { "res://*/" },
                    new[] { typeof(iSales_Entities).Assembly } );
                // This line is reached only after the constructor returns. If building the
                // workspace throws, the exception leaves the lock, nothing is stored, and the next
                // call for that key tries again.
                _cache[connectionString] = workspace;
            }
            // The value is read inside the lock, so the caller gets the instance stored for this
            // key. Later calls with the same key return that same instance.
            return _cache[connectionString];
        }
    }
}
/// <summary>
/// Row shape for the daily goods-issue report. Keep property names and types in step with the
/// report's columns. The non-nullable members exward_id, emp_id, grp_cus_id and Id1 need a non-null
/// value in every row, while the nullable ones tolerate null.
/// </summary>
public class rpt_xuatkho_ngay_result
{
    /// <summary>Property <see cref="exward_id"/>.</summary>
    public int exward_id { get; set; }
    /// <summary>Property <see cref="date_reg"/>.</summary>
    public DateTime? date_reg { get; set; }
    /// <summary>The order_num.</summary>
    /// <value>The order_num.</value>
    public string order_num { get; set; }
    /// <summary>Property <see cref="recipient"/>.</summary>
    public string recipient { get; set; }
    /// <summary>Property <see cref="amount"/>.</summary>
    public decimal? amount { get; set; }
    /// <summary>Property <see cref="total"/>.</summary>
    public decimal? total { get; set; }
    /// <summary>Property <see cref="freeAmt"/>.</summary>
    public decimal? freeAmt { get; set; }
    /// <summary>Property <see cref="totals"/>.</summary>
    public decimal? totals { get; set; }
    /// <summary>Property <see cref="moneys"/>.</summary>
    public decimal? moneys { get; set; }
    /// <summary>Property <see cref="per_discount"/>.</summary>
    public decimal? per_discount { get; set; }
    /// <summary>Property <see cref="val_discount"/>.</summary>
    public decimal? val_discount { get; set; }
    /// <summary>Property <see cref="note_detail"/>.</summary>
    public string note_detail { get; set; }
    /// <summary>Property <see cref="code"/>.</summary>
    public string code { get; set; }
    /// <summary>Property <see cref="cus_code"/>.</summary>
    public string cus_code { get; set; }
    /// <summary>Property <see cref="cus_name"/>.</summary>
    public string cus_name { get; set; }
    /// <summary>Property <see cref="cus_account"/>.</summary>
    public string cus_account { get; set; }
    /// <summary>Property <see cref="bank"/>.</summary>
    public string bank { get; set; }
    /// <summary>Property <see cref="email"/>.</summary>
    public string email { get; set; }
    /// <summary>Property <see cref="addr"/>.</summary>
    public string addr { get; set; }
    /// <summary>Property <see cref="ship_addr"/>.</summary>
    public string ship_addr { get; set; }
    /// <summary>Property <see cref="phone"/>.</summary>
    public string phone { get; set; }
    /// <summary>Property <see cref="cel_phone"/>.</summary>
    public string cel_phone { get; set; }
    /// <summary>Property <see cref="fax"/>.</summary>
    public string fax { get; set; }
    /// <summary>Property <see cref="min_debt"/>.</summary>
    public decimal? min_debt { get; set; }
    /// <summary>Property <see cref="emp_id"/>.</summary>
    public int emp_id { get; set; }
    /// <summary>Property <see cref="contact_name"/>.</summary>
    public string contact_name { get; set; }
    /// <summary>Property <see cref="type_ex_price"/>.</summary>
    public int? type_ex_price { get; set; }
    /// <summary>Property <see cref="grp_cus_id"/>.</summary>
    public int grp_cus_id { get; set; }
    /// <summary>Property <see cref="costs_colA"/>.</summary>
    public int? costs_colA { get; set; }
    /// <summary>Property <see cref="costs_colE"/>.</summary>
    public int? costs_colE { get; set; }
    /// <summary>Property <see cref="localID"/>.</summary>
    public int? localID { get; set; }
    /// <summary>Property <see cref="visible"/>.</summary>
    public int? visible { get; set; }
    /// <summary>Property <see cref="post_name"/>.</summary>
    public string post_name { get; set; }
    /// <summary>Property <see cref="dob"/>.</summary>
    public DateTime? dob { get; set; }
    /// <summary>Property <see cref="store_id"/>.</summary>
    public int? store_id { get; set; }
    /// <summary>Property <see cref="cus_note"/>.</summary>
    public string cus_note { get; set; }
    /// <summary>Property <see cref="cus_region"/>.</summary>
    public string cus_region { get; set; }
    /// <summary>Property <see cref="cus_point"/>.</summary>
    public decimal? cus_point { get; set; }
    /// <summary>Property <see cref="locked_point"/>.</summary>
    public bool? locked_point { get; set; }
    /// <summary>Property <see cref="time_aground"/>.</summary>
    public int? time_aground { get; set; }
    /// <summary>Property <see cref="cus_code_ext"/>.</summary>
    public string cus_code_ext { get; set; }
    /// <summary>Property <see cref="cus_id"/>.</summary>
    public int? cus_id { get; set; }
    /// <summary>Property <see cref="pro_name"/>.</summary>
    public string pro_name { get; set; }
    /// <summary>Property <see cref="barcode"/>.</summary>
    public string barcode { get; set; }
    /// <summary>Property <see cref="pro_code"/>.</summary>
    public string pro_code { get; set; }
    /// <summary>Property <see cref="pro_serial"/>.</summary>
    public string pro_serial { get; set; }
    /// <summary>Property <see cref="min_amount"/>.</summary>
    public decimal? min_amount { get; set; }
    /// <summary>Property <see cref="im_price"/>.</summary>
    public decimal? im_price { get; set; }
    /// <summary>Property <see cref="pro_qc"/>.</summary>
    public string pro_qc { get; set; }
    /// <summary>Property <see cref="pro_pr"/>.</summary>
    public string pro_pr { get; set; }
    /// <summary>Property <see cref="pro_gay"/>.</summary>
    public string pro_gay { get; set; }
    /// <summary>Property <see cref="costs_id"/>.</summary>
    public int? costs_id { get; set; }
    /// <summary>Property <see cref="clus_id"/>.</summary>
    public int? clus_id { get; set; }
    /// <summary>Property <see cref="unit_id"/>.</summary>
    public int? unit_id { get; set; }
    /// <summary>Property <see cref="pro_hidden"/>.</summary>
    public bool? pro_hidden { get; set; }
    /// <summary>Property <see cref="group_id"/>.</summary>
    public int? group_id { get; set; }
    /// <summary>Property <see cref="objID"/>.</summary>
    public int? objID { get; set; }
    /// <summary>Property <see cref="pro_img"/>.</summary>
    public string pro_img { get; set; }
    /// <summary>Property <see cref="size_id"/>.</summary>
    public int? size_id { get; set; }
    /// <summary>Property <see cref="sourID"/>.</summary>
    public int? sourID { get; set; }
    /// <summary>Property <see cref="legal"/>.</summary>
    public string legal { get; set; }
    /// <summary>Property <see cref="val_sale"/>.</summary>
    public decimal? val_sale { get; set; }
    /// <summary>Property <see cref="val_per"/>.</summary>
    public decimal? val_per { get; set; }
    /// <summary>Property <see cref="pro_id"/>.</summary>
    public int? pro_id { get; set; }
    /// <summary>Property <see cref="Id1"/>.</summary>
    public Guid Id1 { get; set; }
    /// <summary>Property <see cref="unit_name"/>.</summary>
    public string unit_name { get; set; }
    /// <summary>Property <see cref="msize"/>.</summary>
    public string msize { get; set; }
    /// <summary>Property <see cref="stock_id"/>.</summary>
    public int? stock_id { get; set; }
    /// <summary>Property <see cref="store_code"/>.</summary>
    public string store_code { get; set; }
    /// <summary>Property <see cref="store_name"/>.</summary>
    public string store_name { get; set; }
    /// <summary>Property <see cref="em_id"/>.</summary>
    public int? em_id { get; set; }
    /// <summary>Property <see cref="emp_code"/>.</summary>
    public string emp_code { get; set; }
    /// <summary>Property <see cref="emp_name"/>.</summary>
    public string emp_name { get; set; }
    /// <summary>Property <see cref="grp_cus_code"/>.</summary>
    public string grp_cus_code { get; set; }
    /// <summary>Property <see cref="grp_cus_name"/>.</summary>
    public string grp_cus_name { get; set; }
}
/// <summary>
/// Row shape for the daily stocktaking report. Keep names and types in step with its columns. Id1
/// is the only non-nullable member, so every row must supply it. The size column is spelled mSize
/// here and msize in rpt_xuatkho_ngay_result, so code shared between the two types cannot use one
/// spelling for both.
/// </summary>
public class rpt_kiemke_ngay_result
{
    /// <summary>Property <see cref="store_id"/>.</summary>
    public int? store_id { get; set; }
    /// <summary>Property <see cref="person"/>.</summary>
    public string person { get; set; }
    /// <summary>The order_num.</summary>
    /// <value>The order_num.</value>
    public string order_num { get; set; }
    /// <summary>Property <see cref="date_reg"/>.</summary>
    public DateTime? date_reg { get; set; }
    /// <summary>Property <see cref="date_sys"/>.</summary>
    public DateTime? date_sys { get; set; }
    /// <summary>Property <see cref="emp_id"/>.</summary>
    public int? emp_id { get; set; }
    /// <summary>Property <see cref="note"/>.</summary>
    public string note { get; set; }
    /// <summary>Property <see cref="inven_id"/>.</summary>
    public int? inven_id { get; set; }
    /// <summary>Property <see cref="slg_ton"/>.</summary>
    public decimal? slg_ton { get; set; }
    /// <summary>Property <see cref="slg_kk"/>.</summary>
    public decimal? slg_kk { get; set; }
    /// <summary>Property <see cref="slg_cl"/>.</summary>
    public decimal? slg_cl { get; set; }
    /// <summary>Property <see cref="slg_n"/>.</summary>
    public decimal? slg_n { get; set; }
    /// <summary>Property <see cref="slg_x"/>.</summary>
    public decimal? slg_x { get; set; }
    /// <summary>Property <see cref="note_detail"/>.</summary>
    public string note_detail { get; set; }
    /// <summary>Property <see cref="pro_name"/>.</summary>
    public string pro_name { get; set; }
    /// <summary>Property <see cref="barcode"/>.</summary>
    public string barcode { get; set; }
    /// <summary>Property <see cref="pro_code"/>.</summary>
    public string pro_code { get; set; }
    /// <summary>Property <see cref="pro_serial"/>.</summary>
    public string pro_serial { get; set; }
    /// <summary>Property <see cref="min_amount"/>.</summary>
    public decimal? min_amount { get; set; }
    /// <summary>Property <see cref="im_price"/>.</summary>
    public decimal? im_price { get; set; }
    /// <summary>Property <see cref="pro_qc"/>.</summary>
    public string pro_qc { get; set; }
    /// <summary>Property <see cref="pro_pr"/>.</summary>
    public string pro_pr { get; set; }
    /// <summary>Property <see cref="pro_gay"/>.</summary>
    public string pro_gay { get; set; }
    /// <summary>Property <see cref="costs_id"/>.</summary>
    public int? costs_id { get; set; }
    /// <summary>Property <see cref="clus_id"/>.</summary>
    public int? clus_id { get; set; }
    /// <summary>Property <see cref="unit_id"/>.</summary>
    public int? unit_id { get; set; }
    /// <summary>Property <see cref="pro_hidden"/>.</summary>
    public bool? pro_hidden { get; set; }
    /// <summary>Property <see cref="group_id"/>.</summary>
    public int? group_id { get; set; }
    /// <summary>Property <see cref="objID"/>.</summary>
    public int? objID { get; set; }
    /// <summary>Property <see cref="pro_img"/>.</summary>
    public string pro_img { get; set; }
    /// <summary>Property <see cref="size_id"/>.</summary>
    public int? size_id { get; set; }
    /// <summary>Property <see cref="sourID"/>.</summary>
    public int? sourID { get; set; }
    /// <summary>Property <see cref="legal"/>.</summary>
    public string legal { get; set; }
    /// <summary>Property <see cref="val_sale"/>.</summary>
    public decimal? val_sale { get; set; }
    /// <summary>Property <see cref="val_per"/>.</summary>
    public decimal? val_per { get; set; }
    /// <summary>Property <see cref="pro_id"/>.</summary>
    public int? pro_id { get; set; }
    /// <summary>Property <see cref="Id1"/>.</summary>
    public Guid Id1 { get; set; }
    /// <summary>Property <see cref="unit_name"/>.</summary>
    public string unit_name { get; set; }
    /// <summary>Property <see cref="mSize"/>.</summary>
    public string mSize { get; set; }
    /// <summary>Property <see cref="store_code"/>.</summary>
    public string store_code { get; set; }
    /// <summary>Property <see cref="store_name"/>.</summary>
    public string store_name { get; set; }
    /// <summary>Property <see cref="group_pro_name"/>.</summary>
    public string group_pro_name { get; set; }
    /// <summary>Property <see cref="emp_code"/>.</summary>
    public string emp_code { get; set; }
    /// <summary>Property <see cref="emp_name"/>.</summary>
    public string emp_name { get; set; }
}
/// <summary>
/// Carries a single text value back from a database call. result stays null until something assigns
/// it.
/// </summary>
public class resultSQL
{
    /// <summary>
    /// A public parameterless constructor lets the type be created without arguments, with result
    /// set afterwards through its property.
    /// </summary>
    public resultSQL()
    {
    }
    /// <summary>
    /// Null means no value was assigned, which is different from an empty string that was set.
    /// </summary>
    public string result { get; set; }
}
}
