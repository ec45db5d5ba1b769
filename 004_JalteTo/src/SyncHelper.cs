/*
 * Wraps Dotmim.Sync so a client SQL Server database can be synchronized with a web sync server,
 * one group of tables at a time. A connection string is first loaded into shared static state by
 * ReadConfig or OldReadConfig. Each sync method then builds a fresh SqlSyncProvider, a
 * WebRemoteOrchestrator on the base address plus an api suffix, and a SyncAgent, and runs a single
 * SynchronizeAsync call. The methods differ mainly in the SyncType they request and in which
 * counters they return. Sync errors come back as (-1, -1) with the message in msg, which also
 * carries success text, so callers read msg after awaiting.
 */
using Dotmim.Sync;
using Dotmim.Sync.Enumerations;
using Dotmim.Sync.SqlServer;
using Dotmim.Sync.Web.Client;

namespace JalteTo;
public class SyncHelper
{
    

    #region define string connection clientConnectionString
    /// <summary>
    /// Filled only by ReadConfig or OldReadConfig, and one of them has to succeed before any sync
    /// method, since every provider is built from this value at call time.
    /// </summary>
    static string clientConnectionString = "";
    #endregion

    #region Delcare server
    /// <summary>
    /// Each method appends its api argument directly to this base, so with api "products" the
    /// endpoint is this address followed by "products", with no separator added.
    /// </summary>
    const string serverUrl = "https://sync-server.example/api/sync/";
    #endregion

    #region Config File tại app
    const string ConfigFile = "PMCDGD2018DataConfig.config";
    #endregion

    #region tablesToSync
    /// <summary>
    /// Reference data tables; productsToSync and cdgdobject below contain only names from this
    /// list, while trancToSync shares none of them.
    /// </summary>
    public static string[] tablesToSync = new string[] {"tbl_provider", "tbl_unit", "tbl_unit_Conv", "tbl_rule", "tbl_Account",
        "tbl_cluster_product", "tbl_CusLocation", "tbl_customers", "tbl_employee", "tbl_GroupRule", "tbl_group_customer",
        "tbl_group_product", "tbl_group_provider", "tbl_grpRule", "tbl_kindBook", "tbl_kindof_product", "tbl_mSize", "tbl_ObjectBook", 
        "tbl_product", "tbl_ruleApply", "tbl_ruledETAIL", "tbl_SourceBook", "tbl_stock_shared", "tbl_store"
    };
    public static string[] productsToSync = new string[] {"tbl_unit", "tbl_unit_Conv", "tbl_cluster_product", "tbl_group_product",
        "tbl_kindBook", "tbl_kindof_product", "tbl_mSize", "tbl_ObjectBook", "tbl_product"};

    /// <summary>
    /// Transaction tables, kept apart from the reference lists so they can be synced under their
    /// own scope and SyncType.
    /// </summary>
    public static string[] trancToSync = new string[] { "tbl_type_paid_cus", "tbl_type_paid_prov", "tbl_chward", "tbl_exim",
        "tbl_C1HisDetail", "tbl_C1Histories", "tbl_exward", "tbl_chward_detail", "tbl_cus_paid_detail", "tbl_cus_stock_paid_detail",
        "tbl_debt_cus", "tbl_debt_prov", "tbl_exim_detail", "tbl_exward_detail", "tbl_inward", "tbl_imward_prov", "tbl_invendetail",
        "tbl_inventory", "tbl_inward_detail", "tbl_outward_cus", "tbl_prov_paid_detail", "tbl_prov_stock_paid_detail", "tbl_stock_paid_detail",
        "tbl_typeInvoid"
    };
    public static string[] cdgdobject = new string[] { "tbl_provider", "tbl_CusLocation", "tbl_customers", "tbl_group_customer", "tbl_group_provider" };
    #endregion

    /// <summary>
    /// Outcome text of the most recent sync call, success or error; every method overwrites it, so
    /// read it right after awaiting the call it belongs to.
    /// </summary>
    public static string msg = "";
    /// <summary>
    /// Dồng bộ kéo về
    /// </summary>

    public static async Task<(long, long)> DownloadDataAsync(string[] table, string api, string ScopeName)
    {
        // Provider and agent construction also sit inside the try, so any failure here ends as
        // (-1, -1) with the exception message in msg.
        try
        {
            var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
            var clientOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
            // Table muốn đông bộ
            var setup = new SyncSetup(table);
            // Agent
            var agent = new SyncAgent(clientProvider, clientOrchestrator);
            // Sync
            var result = await agent.SynchronizeAsync(ScopeName, setup);
            // Counts only what was applied to the local database; changes sent up to the server
            // are not part of this tuple.
            long totalInserted = result.ChangesAppliedOnClient.TotalAppliedChanges;
            long totalConflicts = result.ChangesAppliedOnClient.TotalResolvedConflicts;
            msg = "\nĐồng bộ thành công";

            return (totalInserted, totalConflicts);
        }
        catch (Exception e)
        {
            msg = e.Message;
            return (-1, -1);
        }
    }

    /// <summary>
    /// Same steps as DownloadDataAsync but with ReinitializeWithUpload: local changes go to the
    /// server first, then the scope's tables are reloaded from it, and the returned counts still
    /// cover only rows applied on the client.
    /// </summary>
    public static async Task<(long, long)> DownloadObjectAsync(string[] table, string api, string ScopeName)
    {
        try
        {
            var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
            var clientOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
            // Table muốn đông bộ
            var setup = new SyncSetup(table);
            // Agent
            var agent = new SyncAgent(clientProvider, clientOrchestrator);
            // Sync
            var result = await agent.SynchronizeAsync(ScopeName, setup, SyncType.ReinitializeWithUpload);
            long totalInserted = result.ChangesAppliedOnClient.TotalAppliedChanges;
            long totalConflicts = result.ChangesAppliedOnClient.TotalResolvedConflicts;
            msg = "Cập nhật khách & nhà cung cấp (Reinitialize With Upload) thành công";

            return (totalInserted, totalConflicts);
        }
        catch (Exception e)
        {
            msg = e.Message;
            return (-1, -1);
        }
    }

    /// <summary>
    /// Câp nhật lần đầu đồng bộ
    /// </summary>
    public static async Task<(long, long)> FirstDownloadDataAsync()
    {
        // Runs with no setup or scope name, so the agent uses the library's default scope against
        // the bare base address, with no api suffix.
        try
        {
            var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
            var clientOrchestrator = new WebRemoteOrchestrator(serverUrl);

            // Agent
            var agent = new SyncAgent(clientProvider, clientOrchestrator);
            // Sync
            var result = await agent.SynchronizeAsync();
            long totalInserted = result.ChangesAppliedOnClient.TotalAppliedChanges;
            long totalConflicts = result.ChangesAppliedOnClient.TotalResolvedConflicts;
            msg = "\nĐồng bộ thành công";

            return (totalInserted, totalConflicts);
        }
        catch (Exception e)
        {
            msg = e.Message;
            return (-1, -1);
        }
    }

    /// <summary>
    /// Requests SyncType.Reinitialize, which reapplies the server's rows for these tables to the
    /// client without uploading local changes beforehand.
    /// </summary>
    public static async Task<(long, long)> DownloadTrancAsync(string[] table, string api, string ScopeName)
    {
        try
        {
            var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
            var clientOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
            // Table muốn đông bộ
            var setup = new SyncSetup(table);
            // Agent
            var agent = new SyncAgent(clientProvider, clientOrchestrator);
            // Sync
            var result = await agent.SynchronizeAsync(ScopeName, setup, SyncType.Reinitialize);
            long totalInserted = result.ChangesAppliedOnClient.TotalAppliedChanges;
            long totalConflicts = result.ChangesAppliedOnClient.TotalResolvedConflicts;
            msg = "\nĐồng bộ thành công";

            return (totalInserted, totalConflicts);
        }
        catch (Exception e)
        {
            msg = e.Message;
            return (-1, -1);
        }
    }
    #region Upload data
    /// <summary>
    /// Runs the library's default sync on the scope; the tuple reports rows sent to the server and
    /// conflicts resolved over the whole session, not only on the client.
    /// </summary>
    public static async Task<(long, long)> UploadDataAsync(string[] tables, string api, string scopeName)
    {
        // These constructors run before the try, so an exception from them reaches the caller
        // instead of becoming (-1, -1); the same holds for UploadTrancDataAsync and
        // ReInstallDataAsync.
        var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
        var remoteOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
        var setup = new SyncSetup(tables);
        var agent = new SyncAgent(clientProvider, remoteOrchestrator);
        try
        {
            var result = await agent.SynchronizeAsync(scopeName, setup);
            msg = $"✅ Upload thành công {result.TotalChangesUploadedToServer} bản ghi, {result.TotalResolvedConflicts} xung đột được xử lý.";

            return (result.TotalChangesUploadedToServer, result.TotalResolvedConflicts);
        }
        catch (Exception e)
        {
            msg = "❌ Lỗi upload: " + e.Message;
            return (-1, -1);
        }

    }

    /// <summary>
    /// Uploads pending local changes, then reinitializes the scope from the server, and reports
    /// only the upload and conflict counts.
    /// </summary>
    public static async Task<(long, long)> UploadTrancDataAsync(string[] tables, string api, string scopeName)
    {
        var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
        var remoteOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
        var setup = new SyncSetup(tables);
        var agent = new SyncAgent(clientProvider, remoteOrchestrator);
        try
        {
            var result = await agent.SynchronizeAsync(scopeName, setup, SyncType.ReinitializeWithUpload);
            msg = $"✅ Upload thành công {result.TotalChangesUploadedToServer} bản ghi, {result.TotalResolvedConflicts} xung đột được xử lý.";

            return (result.TotalChangesUploadedToServer, result.TotalResolvedConflicts);
        }
        catch (Exception e)
        {
            msg = "❌ Lỗi upload: " + e.Message;
            return (-1, -1);
        }

    }
    #endregion
    #region Đọc cấu hình
    /// <summary>
    /// Đọc chuỗi kết nối theo chuẩn BÁN SÁCH HỌC SINH
    /// </summary>
    public static bool OldReadConfig()
    {
        // Proceeds only when the BUSLayer check on the config file passes; otherwise the
        // connection string is left as it was and false is returned.
        if (BUSLayer.iSalesConfig.GetFile(ConfigFile))
        {
            var ikCfg = new BUSLayer.iSalesConfig(ConfigFile);
            // Loads server, database, user and password fields, which the next statement places
            // into a connection string that also sets Encrypt, TrustServerCertificate and a
            // Connection Timeout of 18000 seconds.
            ikCfg.ReadConfig(ConfigFile);
            // Format the string  Encrypt=True;
            clientConnectionString = string.Format("Server={0};Database={1};uid={2};pwd={3};TrustServerCertificate=True;Encrypt=True;Connection Timeout = 18000", ikCfg.Server, ikCfg.Database, ikCfg.UserID, ikCfg.Password);
            MessageBox.Show(ikCfg.Server);
            return true;
        }
        else
            return false;
    }
    /// <summary>
    /// Đọc chuỗi kết nối
    /// </summary>
    public static bool ReadConfig()
    {
        if (BUSLayer.iSalesConfig.GetFile("SQLConnect.txt"))
        {
            // The whole file content becomes the connection string unchanged, so the file has to
            // hold only that string.
            clientConnectionString = File.ReadAllText("SQLConnect.txt");
            return true;
        }
        else
            return false;
    }
    #endregion

    #region Reset database (Cập nhật lại cơ sở dữ liệu)
    /// <summary>
    /// Returns uploaded rows and resolved conflicts. On failure it returns (-1, -1) and puts the
    /// error in msg.
    /// </summary>
    public static async Task<(long, long)> ReInstallDataAsync(string[] tables, string api, string scopeName)
    {
        var clientProvider = new SqlSyncProvider(clientConnectionString); // SQL Client
        var remoteOrchestrator = new WebRemoteOrchestrator(serverUrl + api);
        var setup = new SyncSetup(tables);
        var agent = new SyncAgent(clientProvider, remoteOrchestrator);
        try
        {
            // Uses the same SyncType and counters as UploadTrancDataAsync; the two differ only in
            // the success text written to msg.
            var result = await agent.SynchronizeAsync(scopeName, setup, SyncType.ReinitializeWithUpload);
            msg = $"✅ Reinitialize thành công {result.TotalChangesUploadedToServer} bản ghi, {result.TotalResolvedConflicts} xung đột được xử lý.";

            return (result.TotalChangesUploadedToServer, result.TotalResolvedConflicts);
        }
        catch (Exception e)
        {
            msg = "❌ Lỗi upload: " + e.Message;
            return (-1, -1);
        }

    }

    #endregion
}
