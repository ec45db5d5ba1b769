/*
 * Builds a report from one tbl_chward record, its detail lines joined to products, and the balance
 * owed between its two stores, then either prints it straight away or shows it in the viewer. The
 * constructor only stores the record id and the mode, and OnLoad makes the form invisible in print
 * mode. The designer timer, enabled with a 500 ms interval, starts the real work in timer1_Tick,
 * which runs under uulti.SynLock. It calls InitReport to pick the layout and printer, then
 * CongNoCH for the balance, fills a ds_store dataset and binds it. OnFormClosed frees whatever
 * report InitReport created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;
using BUSLayer;
using iSales.Model.QReport;

namespace iSales.XuatCH
{
    public partial class frm_rpt_xuat_CH_k80 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created by InitReport on the first tick; stays null if the form closes before that,
        /// which is why OnFormClosed checks it.
        /// </summary>
        private ReportDocument rpt_xuat_cuahang;
        /// <summary>
        /// False means silent print: hidden window, print, then close; true keeps the form open as
        /// a preview.
        /// </summary>
        private bool preView = false;

        public frm_rpt_xuat_CH_k80(int Exward, bool Viewer = false)
        {
            InitializeComponent();
            preView = Viewer;
            Exward_ID = Exward;
        }

        /// <summary>
        /// In print mode the form is made fully transparent and left off the taskbar, so it never
        /// flashes on screen before the tick hides it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!preView)
            {
                this.Opacity = 0;
                this.ShowInTaskbar = false;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The report made for this print or preview is closed and freed with the form, so repeated
        /// prints do not pile up open report documents.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (rpt_xuat_cuahang != null)
            {
                rpt_xuat_cuahang.Close();
                rpt_xuat_cuahang.Dispose();
            }
            base.OnFormClosed(e);
        }

        private void btn_dong_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any value of zero or less makes the first tick close the form without building a report.
        /// </summary>
        private int Exward_ID = 0;
       

        /// <summary>
        /// Runs the rpt_candoicongno_cuahang SQL resource with the record date filled into two
        /// placeholders and a "to_store_id = n" filter in the third. It returns the amt_tc value of
        /// the first row whose to_store_id matches, or zero when the query yields no rows.
        /// </summary>
        private decimal CongNoCH(int from_store_id, int to_store_id,DateTime debtdate1)
        {
            // Same lock object as timer1_Tick; it is taken again on the same thread there, which
            // C# lock allows.
            lock (uulti.SynLock)
            {
                iSales_Entities dbiSales = uulti.iSalesUpdate();
                DateTime d = debtdate1;
                string query = string.Format("to_store_id = {0}", to_store_id);
                string sql = string.Format(Properties.Resources.rpt_candoicongno_cuahang, d, d, query);
                
                List<rpt_candoicongno_Result> query1 = dbiSales.Database.SqlQuery<rpt_candoicongno_Result>(sql).ToList();

                List<rpt_congno_cuahang> rs = query1.Select(x=> new rpt_congno_cuahang 
                {
                     from_store_id=x.from_store_id,
                     to_store_id=x.to_store_id,
                     amount_f=x.amount_f,
                     curr_debt =x.amt_tc
                }).ToList();
                if (rs.Count() > 0)
                {
                    return (decimal)(rs.Where(x => x.to_store_id == to_store_id).FirstOrDefault().curr_debt);
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switched off first so the report is built and printed only once, not every 500 ms.
            timer1.Enabled = false;

            lock (uulti.SynLock)
            {
                if (Exward_ID > 0)
                {
                    if (!preView)
                        this.Hide();
                    // A printer name of "none" (any case) stops only a silent print, after a
                    // two-second wait message; a preview still goes ahead.
                    if (ConfigApp.Printer_Name.ToLower() == "none")
                    {
                        if (!preView)
                        {
                            Alert.Wait("Chưa khai báo máy in");
                            Thread.Sleep(2000);
                            Alert.SropWait();
                            this.Close();
                            return;
                        }
                    }
                    InitReport();
                    mtvExtention.LockCryStalReport(crystalReportViewer1);

                    iSales_Entities dbiSales = uulti.iSalesUpdate();

                    iSales.Model.Qdata.ds_store myDataset = new iSales.Model.Qdata.ds_store();

                    var find1 = dbiSales.tbl_chward.Where(x => x.chward_id == Exward_ID);
                    // No record with this id simply closes the form.
                    if (find1.Count() > 0)
                    {
                        var item = find1.FirstOrDefault();
                        string kho_c = dbiSales.tbl_store.First(x => x.store_id == item.store_id_from).store_name;
                        string kho_d = dbiSales.tbl_store.First(x => x.store_id == item.store_id_to).store_name;

                        // Detail rows are paired with their product by pro_id and kept only for
                        // this record.
                        var detail = dbiSales.tbl_chward_detail.Join(dbiSales.tbl_product, d => d.pro_id, p => p.pro_id, (d,p)=>new {d,p}).Where(x => x.d.chward_id == item.chward_id);

                        decimal congno = CongNoCH((int)item.store_id_from, (int)item.store_id_to, (DateTime)item.date_reg);


                        foreach (var i in detail)
                        {
                            var m = dbiSales.tbl_mSize.First(x => x.size_id == i.p.size_id);
                            var unit = dbiSales.tbl_unit.First(x => x.unit_id == i.p.unit_id);

                            // The line total is unit amount times quantity, so amount 15000 and
                            // quantity 3 give 45000; the discount value is passed through as
                            // stored.
                            myDataset.xuat_cua_hang.Addxuat_cua_hangRow(i.d.chward_id.Value, i.p.pro_code, i.p.pro_name, i.p.barcode, m.mSize, i.d.quanty.Value, i.d.amount.Value, i.d.amount.Value * i.d.quanty.Value, i.d.val_dis.Value);
                        }

                        // One header row per report, with both store names and the balance from
                        // CongNoCH; it is added after the detail loop but before SetDataSource.
                        myDataset.phieu_xuat_ch.Addphieu_xuat_chRow(item.order_num, (DateTime)item.date_reg, item.per_delivery, item.recipient, kho_c, kho_d,congno, item.moneys.Value);

                        rpt_xuat_cuahang.SetDataSource(myDataset);

                        // These four report parameters take their values from MyInfo and must
                        // exist in both layouts that InitReport can load.
                        rpt_xuat_cuahang.ParameterFields["diachi"].CurrentValues.Add(new CrystalDecisions.Shared.ParameterDiscreteValue() { Value = MyInfo.Address });
                        rpt_xuat_cuahang.ParameterFields["dienthoai"].CurrentValues.Add(new CrystalDecisions.Shared.ParameterDiscreteValue() { Value = MyInfo.Phone});
                        rpt_xuat_cuahang.ParameterFields["tench"].CurrentValues.Add(new CrystalDecisions.Shared.ParameterDiscreteValue() { Value = MyInfo.Company });
                        rpt_xuat_cuahang.ParameterFields["fax"].CurrentValues.Add(new CrystalDecisions.Shared.ParameterDiscreteValue() { Value = MyInfo.Fax });
                        crystalReportViewer1.ReportSource = rpt_xuat_cuahang;

                        if (!preView)
                        {
                            if (uulti.Getkeys())
                            {
                                // One copy, not collated, and pages 0 to 0, which Crystal treats
                                // as all pages.
                                rpt_xuat_cuahang.PrintToPrinter(1, false, 0, 0);
                            }
                            else
                            {
                                Alert.Stop(string.Format("Bạn không thể in.\n{0}", "Chức năng này không được hỗ trợ trong phiên bản dùng thử!\nXin vui lòng liên hệ Nhà Phát Triển Phần Mềm Mẫu\nđể được đăng ký bản quyền.\nĐiện thoại: (000) 5550100\nHotline: 0900000000"));
                            }
                            // Silent mode always closes after trying to print, whether or not the
                            // print happened.
                            this.Close();
                        }
                    }
                    else
                        this.Close();
                }
                else
                    this.Close();
            }
        }

        /// <summary>
        /// Page_exward "a4" selects the A4 layout; any other value, including empty, selects the
        /// K80 layout.
        /// </summary>
        private void InitReport()
        {
            if (ConfigApp.Page_exward == "a4")
                rpt_xuat_cuahang = new iSales.Model.QReport.rpt_xuat_cuahang_a4();
            else
                rpt_xuat_cuahang = new iSales.Model.QReport.rpt_xuat_cuahang_K80();

            // Only when uulti.Getkeys() is true is the layout reloaded from the .rpt path given by
            // uulti.DirectRpt; otherwise the embedded report class is used as is.
            if (uulti.Getkeys())
            {
                if (ConfigApp.Page_exward == "a4")
                    rpt_xuat_cuahang.FileName = uulti.DirectRpt("rpt_xuat_cuahang_a4.rpt"); 
                  
                else
                    rpt_xuat_cuahang.FileName = uulti.DirectRpt("rpt_xuat_cuahang_K80.rpt"); 

              
              
            }
            // Set on every call, so a preview also carries the configured printer name.
            rpt_xuat_cuahang.PrintOptions.PrinterName = ConfigApp.Printer_Name;
        }

        
    }
}
