namespace JalteTo;
/// <summary>
/// Mode "get-products": downloads the product tables from the scope frm_uploadcate uploads to.
/// </summary>
public class frm_getProducts : SyncForm
{
    public frm_getProducts() : base("Tải hàng hóa")
    {
        syncDownload(SyncHelper.DownloadDataAsync, SyncHelper.productsToSync, "get-products", "ProductsScope");
    }
}
