using System;
using System.Windows.Forms;

namespace iSales.HeThong
{
    /// <summary>
    /// Busy dialog: shows its caption, waits the given milliseconds, then runs _SaveData on the UI thread and
    /// closes itself; an error of the callback is shown. Works shown modal or modeless.
    /// </summary>
    public partial class frm_Loading_Save : DevExpress.XtraEditors.XtraForm
    {
        public delegate void SaveData();
        public SaveData _SaveData;

        public frm_Loading_Save(int delay)
        {
            InitializeComponent();
            timer1.Interval = Math.Max(1, delay);
        }

        public void SetCaption(string caption)
        {
            lbl_caption.Text = caption;
        }

        private void frm_Loading_Save_Shown(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                _SaveData?.Invoke();
            }
            catch (Exception ex)
            {
                BUSLayer.Alert.Stop(BUSLayer.uulti.GetFullError(ex));
            }
            finally
            {
                this.Close();
            }
        }
    }
}
