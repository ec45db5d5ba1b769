namespace JalteTo;
/// <summary>
/// Mode "down-cate": downloads every catalogue table (SyncHelper.tablesToSync).
/// </summary>
public class frm_download_cate : SyncForm
{
    public frm_download_cate() : base("Tải danh mục")
    {
        syncDownload(SyncHelper.DownloadDataAsync, SyncHelper.tablesToSync, "down-cate", "cate");
    }
}
