#pragma warning disable 1591

namespace iSales.KhachTraHang
{
    partial class frm_khachTrahang : DevExpress.XtraEditors.XtraForm
    {
        private void gridView_ds_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {

                    object row = gridView_ds.GetRow(e.RowHandle);
                    BUSLayer.PhieuXuatKho_CT _row = row as BUSLayer.PhieuXuatKho_CT;

                    if ((_row as BUSLayer.PhieuXuatKho_CT)._select)
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    else
                        e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
