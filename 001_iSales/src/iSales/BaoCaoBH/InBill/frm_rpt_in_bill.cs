/*
 * Loads one sale into a Crystal Reports document and either shows it or sends one copy to the
 * configured printer. The one-argument constructor makes a previewed debt slip with old debt, the
 * two-argument one the debt payments, and the four-argument one leaves loai at 0, the bill. Half a
 * second after opening, the timer tick fills a DataSet with the sale's rows, plus the payment rows
 * for debt payments, sets the header parameters and, without preview, prints and closes. Without
 * preview the form is transparent and kept out of the taskbar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BUSLayer;
using CrystalDecisions.CrystalReports.Engine;

namespace iSales.BaoCaoBH.InBill
{
    /// <summary>
    /// Prints or previews a sale (tbl_exward) the way frm_rpt_xuat_CH_k80 prints a dispatch slip: the bill,
    /// the debt slip of a sale on credit, or the debt payments made on it.
    /// </summary>
    public partial class frm_rpt_in_bill : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Values of loai: 0 is the bill, the default of the four-argument constructor.
        /// </summary>
        private const int HoaDon = 0, PhieuNo = 1, PhieuThuNo = 2;
        private readonly int Exward_ID, loai;
        private readonly bool preView, baoHanh, congNo;
        private ReportDocument rpt_bill;
        /// <summary>
        /// When true, InitReport loads the 80 mm layout whatever Page_sell says.
        /// </summary>
        protected bool K80;

        /// <summary>The debt slip (phiếu nợ) of a sale on credit.</summary>
        public frm_rpt_in_bill(int Exward) : this(Exward, true, false, true) { loai = PhieuNo; }

        /// <summary>The debt payments (phiếu thu nợ) made on a sale on credit.</summary>
        public frm_rpt_in_bill(int Exward, bool Viewer) : this(Exward, Viewer, false, true) { loai = PhieuThuNo; }

        /// <summary>The bill of a sale; baohanh prints it as the warranty slip, debtor adds the customer's old debt.</summary>
        public frm_rpt_in_bill(int Exward, bool Viewer, bool baohanh, bool debtor)
        {
            InitializeComponent();
            Exward_ID = Exward;
            preView = Viewer;
            baoHanh = baohanh;
            congNo = debtor;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without preview the form is made invisible before it first shows, so only the
            // printing is seen.
            if (!preView)
            {
                this.Opacity = 0;
                this.ShowInTaskbar = false;
            }
            base.OnLoad(e);
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private string TieuDe()
        {
            if (baoHanh) return "PHIẾU BẢO HÀNH";
            // The warranty title wins. Otherwise loai picks the title, 0 giving the bill's.
            return loai == PhieuNo ? "PHIẾU NỢ" : loai == PhieuThuNo ? "PHIẾU THU NỢ" : "HÓA ĐƠN BÁN HÀNG";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Holds uulti.SynLock, which frm_bang_ke's query also takes, while loading and
            // printing.
            lock (uulti.SynLock)
            {
                // A non-positive id closes the form at once.
                if (Exward_ID <= 0) { this.Close(); return; }
                if (!preView)
                {
                    this.Hide();
                    // A printer name of "none" in any case means no printer: a notice shows for
                    // about two seconds, then the form closes.
                    if (ConfigApp.Printer_Name.ToLower() == "none")
                    {
                        Alert.Wait("Chưa khai báo máy in");
                        Thread.Sleep(2000);
                        Alert.SropWait();
                        this.Close();
                        return;
                    }
                }
                try
                {
                    InitReport();
                    mtvExtention.LockCryStalReport(crystalReportViewer1);
                    using (iSales_Entities db = uulti.iSalesUpdateContext())
                    {
                        List<rpt_xuat_kho_ngay> hoa_don = db.Database.SqlQuery<rpt_xuat_kho_ngay>(SelroVan.SQLQuries.rpt_xuatkho_phieu(Exward_ID.ToString())).ToList();
                        // A sale with no rows closes without showing or printing anything.
                        if (hoa_don.Count == 0) { this.Close(); return; }
                        var ds = new System.Data.DataSet("ds_bill");
                        ds.Tables.Add(hoa_don.ToDataTable());
                        ds.Tables[0].TableName = "hoa_don";
                        // Only debt payments add the second table, thu_no, with the payments on
                        // this sale ordered by date.
                        if (loai == PhieuThuNo)
                        {
                            ds.Tables.Add(db.tbl_cus_stock_paid_detail.Where(x => x.exwardID == Exward_ID)
                                .Join(db.tbl_product, d => d.pro_id, p => p.pro_id, (d, p) => new { d.order_num, d.date_reg, p.pro_code, p.pro_name, d.amount, d.curr_debt, d.paid })
                                .OrderBy(x => x.date_reg).ToList().ToDataTable());
                            ds.Tables[1].TableName = "thu_no";
                        }
                        rpt_bill.SetDataSource(ds);

                        // Customer and stock ids come from the first row; a missing id is passed
                        // as 0.
                        var hd = hoa_don[0];
                        // Old debt is the sum of the amounts that
                        // rpt_no_cu_khach_hang_phieu_ban_hang returns, with null amounts as 0.
                        // Without congNo it is 0.
                        decimal nocu = congNo ? gowUltimate_queries.rpt_no_cu_khach_hang_phieu_ban_hang(hd.cus_id.GetValueOrDefault(), Exward_ID, hd.stock_id.GetValueOrDefault()).Sum(x => x.amount.GetValueOrDefault()) : 0;
                        rpt_bill.SetParameterValue("tieude", TieuDe());
                        rpt_bill.SetParameterValue("tench", MyInfo.Company);
                        rpt_bill.SetParameterValue("diachi", MyInfo.Address);
                        rpt_bill.SetParameterValue("dienthoai", MyInfo.Phone);
                        rpt_bill.SetParameterValue("fax", MyInfo.Fax);
                        rpt_bill.SetParameterValue("taikhoan", ConfigApp.account_bank);
                        rpt_bill.SetParameterValue("nocu", nocu);
                    }
                    crystalReportViewer1.ReportSource = rpt_bill;
                    if (!preView)
                    {
                        // Printing needs uulti.Getkeys() to return true; otherwise a trial notice
                        // shows instead. Either way, the hidden form closes.
                        if (uulti.Getkeys()) rpt_bill.PrintToPrinter(1, false, 0, 0);
                        else Alert.Stop(string.Format("Bạn không thể in.\n{0}", Alert.Message.ErrorTrial));
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading or printing shows the full error and closes the
                    // form.
                    Alert.Stop("Lỗi in phiếu\n" + uulti.GetFullError(ex));
                    this.Close();
                }
            }
        }

        /// <summary>The A4 or 80 mm layout as ConfigApp.Page_sell says (frm_rpt_inhoadon_k80 is always 80 mm).</summary>
        private void InitReport()
        {
            // K80 takes precedence. Otherwise any Page_sell other than exactly "a4" picks the 80
            // mm file: "A4" gives rpt_in_bill_K80.rpt.
            string kho = K80 || ConfigApp.Page_sell != "a4" ? "K80" : "a4";
            rpt_bill = new ReportDocument();
            rpt_bill.Load(uulti.DirectRpt(string.Format("rpt_in_bill_{0}.rpt", kho)));
            rpt_bill.PrintOptions.PrinterName = ConfigApp.Printer_Name;
        }
    }
}
