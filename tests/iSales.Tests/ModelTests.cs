/*
 * Checks the Entity Framework model behind iSales_Entities without a database. Queries are
 * rendered to SQL with ToString rather than run. The model's metadata is compared with itself, and
 * its store tables, columns and procedures with the ones parsed from database/iSales.sql. Every
 * tbl_ name in the SelroVan queries must also be one of those script tables. Pointing MySQL at a
 * port where no SQL Server answers shows the settings fallbacks. The fixed counts of 75 DbSets and
 * 14 procedure methods must be updated whenever the model gains or loses members.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class ModelTests
    {
        static MetadataWorkspace Workspace(iSales_Entities ctx)
        {
            // IObjectContextAdapter exposes the ObjectContext under the DbContext. Its
            // MetadataWorkspace holds the conceptual (CSpace), store (SSpace), mapping (CSSpace)
            // and object (OSpace) items.
            return ((IObjectContextAdapter)ctx).ObjectContext.MetadataWorkspace;
        }

        [Fact]
        public void Every_DbSet_reads_its_table_with_all_its_columns()
        {
            using (var ctx = uulti.iSalesUpdateContext())
            {
                // Every public DbSet<T> property is found by reflection.
                var sets = typeof(iSales_Entities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>));
                Assert.Equal(75, sets.Count());
                foreach (var set in sets)
                {
                    Type entity = set.PropertyType.GetGenericArguments()[0];
                    // ToString on the set renders its SELECT without running it. EF names the
                    // first table's alias Extent1, so each mapped column should appear as
                    // [Extent1].[name] AS.
                    string sql = ctx.Set(entity).ToString();
                    Assert.Contains("FROM [dbo].[" + entity.Name + "] AS", sql);
                    foreach (var column in entity.GetProperties())
                        Assert.Contains("[Extent1].[" + column.Name + "] AS", sql);
                }
            }
        }

        [Fact]
        public void Every_report_method_calls_a_mapped_procedure_returning_its_Result_class()
        {
            using (var ctx = uulti.iSalesUpdateContext())
            {
                var mw = Workspace(ctx);
                // The entity assembly is loaded so that the OSpace lookup of each Result class
                // below finds its type.
                mw.LoadFromAssembly(typeof(iSales_Entities).Assembly);
                var container = mw.GetItems<EntityContainer>(DataSpace.CSpace).Single();
                var mapping = mw.GetItems<EntityContainerMapping>(DataSpace.CSSpace).Single();
                // Methods returning ObjectResult<T> are the ones that call stored procedures
                // through function imports.
                var methods = typeof(iSales_Entities).GetMethods().Where(m => m.ReturnType.IsGenericType && m.ReturnType.GetGenericTypeDefinition() == typeof(ObjectResult<>));
                Assert.Equal(14, methods.Count());
                foreach (var method in methods)
                {
                    Type result = method.ReturnType.GetGenericArguments()[0];
                    var import = container.FunctionImports.Single(f => f.Name == method.Name);
                    // Parameter names are compared in order, so a reordered parameter also fails.
                    Assert.Equal(method.GetParameters().Select(p => p.Name), import.Parameters.Select(p => p.Name));
                    // A function import returns a collection whose element is the complex type
                    // that describes one result row.
                    var complex = (ComplexType)((CollectionType)import.ReturnParameter.TypeUsage.EdmType).TypeUsage.EdmType;
                    Assert.Equal(result.GetProperties().Select(p => p.Name), complex.Properties.Select(p => p.Name));
                    // The CLR Result class must map, through OSpace, to that same complex type.
                    Assert.Equal(complex, mw.GetEdmSpaceType(mw.GetItem<ComplexType>(result.FullName, DataSpace.OSpace)));
                    // The import must map to the store function of the same name.
                    Assert.Equal(method.Name, mapping.FunctionImportMappings.Single(f => f.FunctionImport == import).TargetFunction.Name);
                }
            }
        }

        [Fact]
        public void Settings_read_without_a_server_give_the_empty_answers_and_no_default_store()
        {
            // The listener accepts the TCP connection but never speaks SQL, so the connection
            // string built from its port points at a server that never answers.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                new MySQL("127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port, "catsa_data", "sa", "pwd");

                // With no answer, mySettingItem gives an empty string and getSettingItem gives
                // null.
                Assert.Equal("", ConfigApp.mySettingItem("page_exward"));
                Assert.Null(ConfigApp.getSettingItem("page_exward"));
                // With no answer, def_store_sell stays 0.
                Assert.Equal(0, ConfigApp.def_store_sell);
            }
            finally
            {
                listener.Stop();
                new MySQL();
            }
        }

        [Fact]
        public void Cost_price_lines_join_sale_cost_detail_and_product()
        {
            // Lay_GiaVon is given the entity connection string and slip 5. Its query is only
            // rendered to SQL, never run.
            string sql = func.Lay_GiaVon(uulti.EntityConnString, 5).ToString();

            Assert.Contains("FROM   [dbo].[tbl_sale_cost] AS [Extent1]", sql);
            Assert.Contains("INNER JOIN [dbo].[tbl_sale_cost_detail] AS [Extent2] ON [Extent1].[cost_id] = [Extent2].[cost_id]", sql);
            Assert.Contains("INNER JOIN [dbo].[tbl_product] AS [Extent3] ON ([Extent2].[pro_id] = [Extent3].[pro_id])", sql);
            // The slip id becomes the parameter p__linq__0 rather than a literal in the SQL text.
            Assert.Contains("[Extent2].[cost_id] = @p__linq__0", sql);
            Assert.Contains("ORDER BY [Project1].[pro_name] ASC", sql);
        }

        [Fact]
        public void Schema_script_creates_the_model_tables_procedures_and_the_SelroVan_tables()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "iSales.sln"))) dir = Path.GetDirectoryName(dir);
            string script = File.ReadAllText(Path.Combine(dir, "database", "iSales.sql"));
            // Each table body is captured up to a line that starts with ");". Each column line
            // becomes "name type", followed by " identity" if it has IDENTITY, otherwise " null"
            // unless it says NOT NULL. For example, "[unit_id] int IDENTITY(1,1) NOT NULL" gives
            // "unit_id int identity", and "[note] nvarchar(50) NULL" gives "note nvarchar null",
            // because only "(max)" is kept in the type.
            var tables = Regex.Matches(script, @"CREATE TABLE \[dbo\]\.\[(\w+)\] \((.*?)\n\);", RegexOptions.Singleline).Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => Regex.Matches(m.Groups[2].Value, @"\[(\w+)\] (\w+(?:\(max\))?)(.*)").Cast<Match>()
                    .Select(c => c.Groups[1].Value + " " + c.Groups[2].Value + (c.Groups[3].Value.Contains("IDENTITY") ? " identity" : c.Groups[3].Value.Contains("NOT NULL") ? "" : " null")));
            var procedures = Regex.Matches(script, @"CREATE PROCEDURE \[dbo\]\.\[(\w+)\]").Cast<Match>().Select(m => m.Groups[1].Value);

            using (var ctx = uulti.iSalesUpdateContext())
            {
                var mw = Workspace(ctx);
                var store = mw.GetItems<EntityContainer>(DataSpace.SSpace).Single().BaseEntitySets;
                Assert.Equal(store.Select(s => s.Name).OrderBy(n => n), tables.Keys.OrderBy(n => n));
                foreach (var set in store)
                    Assert.Equal(set.ElementType.Members.Cast<EdmProperty>().Select(p => p.Name + " " + p.TypeUsage.EdmType.Name
                        + (p.StoreGeneratedPattern == StoreGeneratedPattern.Identity && p.Name != "Id" ? " identity" : p.Nullable ? " null" : "")), tables[set.Name]);
                // Store functions in iSalesModel.Store must be exactly the procedures the script
                // creates.
                Assert.Equal(mw.GetItems<EdmFunction>(DataSpace.SSpace).Where(f => f.NamespaceName == "iSalesModel.Store").Select(f => f.Name).OrderBy(n => n), procedures.OrderBy(n => n));
            }

            // Every public static string method in the SelroVan namespace is invoked, with today's
            // date for each DateTime parameter and "1" for every other parameter.
            var selroVan = typeof(SelroVan.SQLQuries).Assembly.GetTypes().Where(t => t.Namespace == "SelroVan")
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)).Where(m => m.ReturnType == typeof(string))
                .Select(m => (string)m.Invoke(null, m.GetParameters().Select(p => p.ParameterType == typeof(DateTime) ? (object)DateTime.Today : "1").ToArray()));
            foreach (string sql in selroVan)
                foreach (Match table in Regex.Matches(sql, @"\btbl_\w+"))
                    Assert.Contains(table.Value, tables.Keys);
        }
    }
}
