// Stand-in for Dotmim.Sync (SyncAgent, SyncSetup, SyncResult), which no package registry serves.
// Only the members JalteTo's SyncHelper calls; the sync itself runs through WebRemoteOrchestrator.
using System.Threading.Tasks;
using Dotmim.Sync.Enumerations;
using Dotmim.Sync.SqlServer;
using Dotmim.Sync.Web.Client;

namespace Dotmim.Sync
{
    public class SyncSetup
    {
        public SyncSetup(params string[] tables) { }
    }

    public class DatabaseChangesApplied
    {
        public int TotalAppliedChanges { get; }
        public int TotalResolvedConflicts { get; }
    }

    public class SyncResult
    {
        public DatabaseChangesApplied ChangesAppliedOnClient { get; }
        public int TotalChangesUploadedToServer { get; }
        public int TotalResolvedConflicts { get; }
    }

    public class SyncException : System.Exception
    {
        public SyncException(string message) : base(message) { }
    }

    public class SyncAgent
    {
        readonly WebRemoteOrchestrator remoteOrchestrator;

        public SyncAgent(SqlSyncProvider clientProvider, WebRemoteOrchestrator remoteOrchestrator)
        {
            this.remoteOrchestrator = remoteOrchestrator;
        }

        public Task<SyncResult> SynchronizeAsync() => SynchronizeAsync("DefaultScope", null, SyncType.Normal);

        public Task<SyncResult> SynchronizeAsync(string scopeName, SyncSetup setup) => SynchronizeAsync(scopeName, setup, SyncType.Normal);

        public async Task<SyncResult> SynchronizeAsync(string scopeName, SyncSetup setup, SyncType syncType)
        {
            // The first step asks the server for the scope; nothing is applied on the client before it answers.
            await remoteOrchestrator.EnsureScopesAsync(scopeName);
            throw new SyncException("The web sync protocol is not available in this stand-in of Dotmim.Sync.");
        }
    }
}

namespace Dotmim.Sync.Enumerations
{
    public enum SyncType { Normal, Reinitialize, ReinitializeWithUpload }
}

namespace Dotmim.Sync.SqlServer
{
    public class SqlSyncProvider
    {
        public SqlSyncProvider(string connectionString) { }
    }
}
