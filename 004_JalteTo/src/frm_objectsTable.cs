namespace JalteTo;
/// <summary>
/// Mode "objects-sync", started by iSales' btn_syncCusProv: customers, suppliers and their groups
/// (SyncHelper.cdgdobject), local changes uploaded first.
/// </summary>
public class frm_objectsTable : SyncForm
{
    public frm_objectsTable() : base("Đồng bộ khách hàng và nhà cung cấp")
    {
        syncDownload(SyncHelper.DownloadObjectAsync, SyncHelper.cdgdobject, "objects-sync", "objects");
    }
}
