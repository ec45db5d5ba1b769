/*
 * Tests report SQL without a SQL Server by intercepting Entity Framework: one interceptor, Sent,
 * is registered for the whole process and acts only while the AsyncLocal Sent.Now holds a Call.
 * Run and Fails put a Call in place around a call, so a connection open is faked and each reader
 * command's text and parameters are kept, then answered with a prepared reader or refused. The
 * kept text is checked against the result class's properties, using table columns that
 * ModelColumns reads from the model's storage schema, and the rpt_ resource texts are scanned so
 * every name in them belongs to the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using BUSLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace iSales.Tests
{
    public class SqlResourceTests
    {
        /// <summary>
        /// F and T are the report range and X a day inside it; Dk and Dt are how F and T must
        /// appear in the SQL text.
        /// </summary>
        static readonly DateTime F = new DateTime(2024, 3, 5), T = new DateTime(2024, 3, 31), X = new DateTime(2024, 3, 9);
        const string Dk = "2024-03-05", Dt = "2024-03-31", Stock = "store_id > 41", Filter = "s.store_id > 42";
        static readonly ResourceManager Res = new ResourceManager("iSales.Properties.Resources", typeof(iSales_Entities).Assembly);
        static readonly Dictionary<string, HashSet<string>> Columns = ModelColumns();
        /// <summary>
        /// Words allowed as bare names in the resource texts; d is here because datediff takes it
        /// as its day unit, and int because of cast.
        /// </summary>
        static readonly HashSet<string> Keywords = new HashSet<string>(("select distinct from where and or not in is null as on inner left join " +
            "union all group by order desc case when then else end exists sum isnull datediff cast int d").Split(' '));

        /// <summary>
        /// Registration lasts for the process, which is why each Sent override does nothing unless
        /// Now holds a Call.
        /// </summary>
        static SqlResourceTests() { DbInterception.Add(new Sent()); }

        // No SQL Server here: during a call a test makes, opening the connection is only announced
        // (StateChange, as SqlConnection raises it) and the reader command is kept and answered by Reply, or refused.
        sealed class Call { public bool Open; public string Sql; public DbDataReader Reply; }

        sealed class Sent : DatabaseLogFormatter
        {
            /// <summary>
            /// AsyncLocal keeps the Call to the test's own flow of execution, so EF work in other
            /// flows is not intercepted.
            /// </summary>
            internal static readonly AsyncLocal<Call> Now = new AsyncLocal<Call>();
            public Sent() : base(_ => { }) { }
            public override void Opening(DbConnection c, DbConnectionInterceptionContext i)
            {
                if (Now.Value == null) return;
                // SuppressExecution stops the real open; raising StateChange by reflection then
                // tells listeners, as SqlConnection would, that the connection went from Closed to
                // Open.
                i.SuppressExecution();
                Now.Value.Open = true;
                typeof(DbConnection).GetMethod("OnStateChange", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(c, new object[] { new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open) });
            }
            public override void StateGetting(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i)
            {
                // After the faked open every State read reports Open, so EF treats the connection
                // as usable and goes on to execute its command.
                if (Now.Value?.Open == true) i.Result = ConnectionState.Open;
            }
            public override void ReaderExecuting(DbCommand c, DbCommandInterceptionContext<DbDataReader> i)
            {
                if (Now.Value == null) return;
                // Each parameter is appended as a new line name=value, so a value passed as a
                // parameter, such as 7004 for @cus_id, can be asserted as "@cus_id=7004".
                Now.Value.Sql = c.CommandText + string.Concat(c.Parameters.Cast<DbParameter>().Select(p => $"\n{p.ParameterName}={p.Value}"));
                if (Now.Value.Reply == null) throw new NotSupportedException("no server");
                i.Result = Now.Value.Reply;
            }
        }

        /// <summary>
        /// Returns a deferred Func so the theory rows build without running anything; each
        /// invocation starts a fresh Call, swallows the refusal, and returns the captured text, or
        /// null when no reader command was sent.
        /// </summary>
        static Func<string> Run(Action call) => () =>
        {
            var now = Sent.Now.Value = new Call();
            try { call(); } catch (Exception) { } finally { Sent.Now.Value = null; }
            return now.Sql;
        };

        static object[] Q(Type result, Func<string> sql, params string[] values) => new object[] { result, sql, values };

        static T Slip<T>(XuatCH.frm_xuathang f, string name) => (T)typeof(XuatCH.frm_xuathang).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        public static IEnumerable<object[]> Queries() => new[]
        {
            Q(typeof(tbl_store), () => catsa_queries.rpt_getStockShared(true, 7001), "1 = 1", "7001"),
            Q(typeof(tbl_product), () => catsa_queries.rpt_hanghoaThemDK(7001), "7001"),
            Q(typeof(rpt_XacNhanHang_Result), () => catsa_queries.rpt_xacNhanhang(F, T, "41,42"), Dk, Dt, "(41,42)"),
            Q(typeof(rpt_tke_doanhthu_diemTL), () => catsa_queries.rpt_tke_doanhthu_diemTL_KH(F, T), Dk, Dt),
            Q(typeof(rpt_nxt_ngay_Result), () => catsa_queries.rpt_nxt_ngay_wheresyntax(F, T, "41,42"), Dk, Dt, "(41,42)"),
            Q(typeof(rpt_kiemke_ngay_Result), () => catsa_queries.rpt_tke_KiemKe(F, T, "41,42"), Dk, Dt, "(41,42)"),
            // frm_xuathang's debt of the receiving store, up to today.
            Q(typeof(rpt_candoicongno_Result), Run(() => { using (var f = new XuatCH.frm_xuathang()) typeof(XuatCH.frm_xuathang).GetMethod("CongNoCH", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { 7002, 7001 }); }), DateTime.Now.ToString("yyyy-MM-dd"), "to_store_id = 7001"),
            // frm_xuathang's check, on saving an edited slip, that its number is on no other dispatch slip.
            Q(typeof(tbl_chward), Run(() => { using (var f = new XuatCH.frm_xuathang(7003)) { Slip<GridLookUpEdit>(f, "cmb_chGiao").EditValue = 1;
                Slip<GridLookUpEdit>(f, "cmb_chNhan").EditValue = 4; Slip<TextEdit>(f, "txt_soCT").Text = "PXK-0001"; typeof(XuatCH.frm_xuathang).GetMethod("DLRong", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { true }); } }),
                "[tbl_chward]", "=PXK-0001", "=7003"),
            Q(typeof(rpt_no_cu_nhacc), Run(() => gowUltimate_queries.rpt_no_cu_nhacc(7001)), "7001"),
            Q(typeof(rpt_no_cu_nhacc), Run(() => gowUltimate_queries.rpt_no_cu_nhacc_phieu_chi(7001, 7002)), "7001", "7002"),
            Q(typeof(rpt_no_cu_khach_hang), Run(() => gowUltimate_queries.rpt_no_cu_khach_hang(7001, 7002)), "7001", "7002"),
            Q(typeof(rpt_no_cu_khach_hang), Run(() => gowUltimate_queries.rpt_no_cu_khach_hang_phieuthu(7001, 7002, 7003)), "7001", "7002", "7003"),
            Q(typeof(rpt_no_cu_khach_hang), Run(() => gowUltimate_queries.rpt_no_cu_khach_hang_phieu_ban_hang(7001, 7002, 7003)), "7001", "7002", "7003"),
            Q(typeof(rpt_cong_no_khach_hang), Run(() => gowUltimate_queries.rpt_cong_no_kh(F, T, Stock)), Dk, Dt, Stock),
            Q(typeof(rpt_cong_no_khach_hang), Run(() => gowUltimate_queries.rpt_cong_no_kh("7004", F, T, Stock)), Dk, Dt, Stock, "c.cus_id=@cus_id", "@cus_id=7004"),
            Q(typeof(rpt_cong_no_khach_hang), Run(() => gowUltimate_queries.rpt_cong_no_kh_loaitrungay(F, T, X, Stock)), Dk, Dt, "2024-03-09", Stock),
            Q(typeof(rpt_cong_no_thu_tien), Run(() => gowUltimate_queries.rpt_cong_no_phieu_thu_tien(F, T, Stock)), Dk, Dt, Stock),
            Q(typeof(rpt_cong_no_khach_hang), Run(() => gowUltimate_queries.rpt_cong_no_ma_kh(F, T, 7001, Stock, Filter)), Dk, Dt, "7001", Stock, Filter),
            Q(typeof(rpt_cong_no_nhacc), Run(() => gowUltimate_queries.rpt_cong_no_nha_cung_cap(F, T)), Dk, Dt),
            Q(typeof(rpt_cong_no_nhacc), Run(() => gowUltimate_queries.rpt_cong_no_ma_nha_cung_cap(F, T, 7001)), Dk, Dt, "7001"),
            Q(typeof(rpt_cong_no_kh_ct), Run(() => gowUltimate_queries.rpt_cong_no_kh_thuno_ct(F, T, 7001, Stock, Filter)), Dk, Dt, "7001", Stock, Filter),
            Q(typeof(rpt_cong_no_nhacc_ct), Run(() => gowUltimate_queries.rpt_cong_no_nhacc_trano_ct(F, T, 7001)), Dk, Dt, "7001"),
            Q(typeof(rpt_cong_no_dk_khachhang), Run(() => gowUltimate_queries.rpt_cong_no_dk_khachhang(7001)), "7001"),
            Q(typeof(rpt_cong_no_dk_nhacc), Run(() => gowUltimate_queries.rpt_cong_no_dk_nhacc())),
        };

        [Theory, MemberData(nameof(Queries))]
        public void Query_text_names_the_columns_of_its_result_class_and_carries_its_values(Type result, Func<string> query, string[] values)
        {
            string sql = query();
            Assert.NotNull(sql);
            var named = new HashSet<string>(Regex.Matches(sql, @"\w+").Cast<Match>().Select(m => m.Value));
            // An alias.* select names every column of its table, e.g. s.* with "tbl_store s" adds
            // all of tbl_store's columns from the model.
            foreach (Match star in Regex.Matches(sql, @"\b(\w+)\.\*"))
                foreach (Match t in Regex.Matches(sql, @"\b(tbl_\w+)\s+(?:as\s+)?" + star.Groups[1].Value + @"\b", RegexOptions.IgnoreCase))
                    named.UnionWith(Columns[t.Groups[1].Value]);
            // Every public property of the result class must appear as a word, so renaming a
            // column in the text without its class fails here.
            foreach (var p in result.GetProperties())
                Assert.True(named.Contains(p.Name), result.Name + "." + p.Name + " is not in the text");
            // Values check the inputs: dates as yyyy-MM-dd and store lists wrapped in parentheses,
            // e.g. "41,42" as "(41,42)".
            foreach (var v in values)
                Assert.Contains(v, sql);
        }

        [Fact]
        public void Resource_texts_name_only_tables_and_columns_of_the_model()
        {
            var all = new HashSet<string>(Columns.Values.SelectMany(c => c));
            var texts = Res.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>().Where(e => ((string)e.Key).StartsWith("rpt_")).ToList();
            // The count pins the set of report texts; adding or removing one needs this number
            // changed.
            Assert.Equal(22, texts.Count);
            foreach (var e in texts)
            {
                // Line comments, string literals with or without N, and format holes such as {0}
                // or {1:yyyy-MM-dd} become spaces, so their contents are not read as names.
                string key = (string)e.Key, sql = Regex.Replace((string)e.Value, @"--[^\n]*|N?'[^']*'|\{\d+(:[^}]*)?\}", " ");
                foreach (Match t in Regex.Matches(sql, @"\btbl_\w+"))
                    Assert.True(Columns.ContainsKey(t.Value), key + ": " + t.Value);
                // Aliases of model tables, and "" for aliases of derived tables.
                var alias = Regex.Matches(sql, @"\b(tbl_\w+)\s+(?:as\s+)?(\w+)|\)\s*(?:as\s+)?(\w+)", RegexOptions.IgnoreCase).Cast<Match>()
                    .ToLookup(m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value, m => m.Groups[1].Value);
                // A qualified x.y is checked only when x is an alias of model tables alone: with
                // "tbl_store s", s.store_id needs store_id among tbl_store's columns; unknown
                // prefixes and aliases also used for a derived table are skipped, and an alias
                // reused for several tables passes if any has the column.
                foreach (Match c in Regex.Matches(sql, @"\b(\w+)\.(\w+)"))
                {
                    var tables = alias[c.Groups[1].Value];
                    if (tables.Any() && !tables.Contains(""))
                        Assert.True(tables.Any(t => Columns[t].Contains(c.Groups[2].Value)), key + ": " + c.Value);
                }
                // A name after AS, after ")" or after another name is an alias the text defines; any other
                // name is a keyword, a model column or one of those aliases.
                var defined = new HashSet<string>();
                var used = new List<string>();
                // Matches bare names only: a word right after a dot or before one belongs to a
                // qualified name checked above.
                foreach (Match w in Regex.Matches(sql, @"(?<![.\w])[A-Za-z_]\w*\b(?!\s*\.)"))
                {
                    // i steps back over whitespace and j back to the start of the token before the
                    // name; that token decides whether the name is defined or used.
                    int i = w.Index, j;
                    while (i > 0 && char.IsWhiteSpace(sql[i - 1])) i--;
                    for (j = i; j > 0 && !char.IsWhiteSpace(sql[j - 1]); j--) { }
                    string prev = sql.Substring(j, i - j).ToLowerInvariant();
                    // In "sum(x) as total" the token before total is as, and in "from tbl_store s"
                    // it is tbl_store, so both are defined; in "where store_id" it is the keyword
                    // where, so store_id is used.
                    if (prev == "as" || prev.EndsWith(")") || Regex.IsMatch(prev, @"^[\w.]+$") && !Keywords.Contains(prev.Split('.').Last()))
                        defined.Add(w.Value);
                    else
                        used.Add(w.Value);
                }
                // Definitions are gathered over the whole text first, so an alias may be used
                // before the place that defines it.
                foreach (var w in used)
                    Assert.True(Keywords.Contains(w.ToLowerInvariant()) || Columns.ContainsKey(w) || all.Contains(w) || defined.Contains(w), key + ": " + w);
            }
        }

        [Fact]
        public void Price_list_imports_report_a_database_error_as_a_failure()
        {
            var rows = new DataTable();
            foreach (var c in new[] { "barcode", "v1", "v2", "v3", "v4", "DevNum" }) rows.Columns.Add(c);
            rows.Rows.Add("8930001", "1", "2", "3", "4", "1");
            var import = new ImportContext();
            int error = 0;
            iSales_Entities db = uulti.iSalesUpdate();
            // Now is set without a Reply, so the open is faked and every reader command is refused
            // with NotSupportedException during both saves.
            Sent.Now.Value = new Call();
            try
            {
                // Both kinds of price list, tbl_costs and tbl_costs_imp, must report the failure
                // by returning false and leaving error at 1.
                Assert.False(import.SaveData(ref db, new tbl_costs { costs_id = 1 }, ref error, rows));
                Assert.Equal(1, error);
                Assert.False(import.SaveData(ref db, new tbl_costs_imp { costs_id = 1 }, ref error, rows));
                Assert.Equal(1, error);
            }
            finally { Sent.Now.Value = null; }
            Assert.Equal(2, import.SomeError.Count);
        }

        /// <summary>
        /// Returns what call throws, or null if it completes; with no reply every reader command is
        /// refused, and Now is cleared in finally so later tests run unintercepted.
        /// </summary>
        static Exception Fails(Action call, DbDataReader reply = null)
        {
            Sent.Now.Value = new Call { Reply = reply };
            try { return Record.Exception(call); } finally { Sent.Now.Value = null; }
        }

        [Fact]
        public void Debt_reports_take_all_stores_by_default_give_an_empty_list_for_no_rows_and_raise_the_servers_error()
        {
            // The receipts by invoice with their default stores: a list of ids or a sub-query in IN (...).
            Assert.Matches(@"d\.store_id IN \((\d+(,\d+)*|select [^()]*)\)", Run(() => gowUltimate_queries.rpt_cong_no_phieu_thu_tien_theophieuxuat(F, T))());
            var none = new DataTable();
            // DataColumn takes no Nullable<T>, so nullable properties become columns of their
            // underlying type.
            foreach (var p in typeof(rpt_cong_no_thu_tien).GetProperties()) none.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            // The reader has the result's columns and no rows, so the report must come back as an
            // empty list without throwing; a failed Assert.Empty would surface as a non-null
            // exception.
            Assert.Null(Fails(() => Assert.Empty(gowUltimate_queries.rpt_cong_no_phieu_thu_tien(F, T, Stock)), none.CreateDataReader()));
            // With no reply each command is refused, and each report must let an exception reach
            // its caller rather than end normally.
            Assert.All(new Action[]
            {
                () => gowUltimate_queries.rpt_no_cu_khach_hang_phieu_ban_hang(7001, 7002, 7003),
                () => gowUltimate_queries.rpt_cong_no_kh(F, T, Stock),
                () => gowUltimate_queries.rpt_cong_no_kh("7004", F, T, Stock),
                () => gowUltimate_queries.rpt_cong_no_cu_kh_loaitruphieu(7001, F, T, Stock),
                () => gowUltimate_queries.rpt_cong_no_kh_loaitrungay(F, T, X, Stock),
                () => gowUltimate_queries.rpt_cong_no_phieu_thu_tien(F, T, Stock),
                () => gowUltimate_queries.rpt_cong_no_phieu_thu_tien_theophieuxuat(F, T, "41,42"),
                () => gowUltimate_queries.rpt_cong_no_ma_kh(F, T, 7001, Stock, Filter),
                () => gowUltimate_queries.rpt_cong_no_nha_cung_cap(F, T),
                () => gowUltimate_queries.rpt_cong_no_ma_nha_cung_cap(F, T, 7001),
                () => gowUltimate_queries.rpt_cong_no_kh_thuno_ct(F, T, 7001, Stock, Filter),
                () => gowUltimate_queries.rpt_cong_no_nhacc_trano_ct(F, T, 7001),
            }, report => Assert.NotNull(Fails(report)));
        }

        static Dictionary<string, HashSet<string>> ModelColumns()
        {
            XNamespace ns = "http://schemas.microsoft.com/ado/2009/11/edm/ssdl";
            using (var s = typeof(iSales_Entities).Assembly.GetManifestResourceStream("iSales_Entities.ssdl"))
            {
                var root = XDocument.Load(s).Root;
                // Entity types are keyed by bare name, since an entity set names its type
                // qualified and only the segment after the last dot is used.
                var types = root.Elements(ns + "EntityType").ToDictionary(t => (string)t.Attribute("Name"),
                    t => new HashSet<string>(t.Elements(ns + "Property").Select(p => (string)p.Attribute("Name"))));
                return root.Element(ns + "EntityContainer").Elements(ns + "EntitySet").ToDictionary(
                    e => (string)e.Attribute("Table") ?? (string)e.Attribute("Name"), e => types[((string)e.Attribute("EntityType")).Split('.').Last()]);
            }
        }
    }
}
