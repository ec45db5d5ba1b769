/*
 * Removes payment records that point at stock documents which no longer exist. These are customer
 * payments whose detail rows reference a missing tbl_exward row, and provider payments whose
 * details reference a missing tbl_inward row. Each pass reads the affected notes through a join to
 * the details, then reads the orphaned details. It then deletes the details one by one, followed
 * by the notes, all through one shared DRASALIASqlHelper. Errors do not stop the loops; they only
 * update the helper's SqlExeption.
 */
using System.Data;
using System.Threading;

namespace BUSLayer
{
    public class iSalesCleanup
    {
        DRASALIASqlHelper helper;

        public iSalesCleanup(string _ConnectionString)
        {
            helper = new DRASALIASqlHelper(_ConnectionString);
        }

        public iSalesCleanup(DRASALIASqlHelper _sqlHelper)
        {
            helper = _sqlHelper;
        }

        public void CusDebpt()
        {
            string sql = "select d.* from tbl_cus_paid_note d inner join tbl_cus_paid_detail e "
                + "on d.paid_id = e.paid_id where e.exward_id <> 0 and e.exward_id not in "
                + "(select exward_id from tbl_exward)";

            helper.GetTable(sql);
            // GetTable replaces helper.Table with an empty table before running. A failed query
            // therefore leaves t_note empty, and the method ends without deleting anything.
            DataTable t_note = helper.Table;

            // Notes are read before any detail is deleted, because the join that finds them needs
            // the orphaned details. A note appears once per matching detail, so its delete can run
            // more than once, and the later runs affect no rows.
            if (t_note.Rows.Count > 0)
            {
                sql = "select * From tbl_cus_paid_detail where exward_id <> 0 and "
                    + "exward_id not in (select exward_id from tbl_exward)";
                helper.GetTable(sql);
                DataTable t_detail = helper.Table;
                int count = t_detail.Rows.Count;
                if (count > 0)
                {
                    foreach (DataRow item in t_detail.Rows)
                    {
                        // The id is formatted straight into the SQL text, one statement per row.
                        sql = string.Format("Delete tbl_cus_paid_detail where detail_id = {0}",
                            item["detail_id"].ToString());
                        helper.NoneExec(sql);
                    }

                    foreach (DataRow item in t_note.Rows)
                    {
                        sql = string.Format("Delete tbl_cus_paid_note where paid_id = {0}",
                            item["paid_id"].ToString());
                        helper.NoneExec(sql);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same steps as CusDebpt, for provider payments tied to tbl_inward.
        /// </summary>
        public void ProvDebpt()
        {
            string sql = "select d.* from tbl_prov_paid_note d inner join tbl_prov_paid_detail e "
                + "on d.paid_id = e.paid_id where e.inward_id <> 0 and e.inward_id not in "
                + "(select inward_id from tbl_inward)";
            helper.GetTable(sql);
            DataTable t_note = helper.Table;

            if (t_note.Rows.Count > 0)
            {
                sql = "select * From tbl_prov_paid_detail where inward_id <> 0 and "
                    + "inward_id not in (select inward_id from tbl_inward)";
                helper.GetTable(sql);
                DataTable t_detail = helper.Table;
                int count = t_detail.Rows.Count;
                if (count > 0)
                {
                    foreach (DataRow item in t_detail.Rows)
                    {
                        sql = string.Format("Delete tbl_prov_paid_detail where detail_id = {0}",
                            item["detail_id"].ToString());
                        helper.NoneExec(sql);
                    }

                    foreach (DataRow item in t_note.Rows)
                    {
                        sql = string.Format("Delete tbl_prov_paid_note where paid_id = {0}",
                            item["paid_id"].ToString());
                        helper.NoneExec(sql);
                    }
                }
            }
        }

        public void iSalesCleaner()
        {
            //1 Xoa phieu no cua khach khi phieu xuat kho da bi xoa:
            Thread cusThread = new Thread(() => { CusDebpt(); });
            cusThread.Start();
            // Join makes the customer pass finish before the provider pass starts, so the two
            // never use the shared connection and command at the same time. The provider thread is
            // not awaited, so this method returns before it finishes, and the helper's connection
            // must stay open until then.
            cusThread.Join();

            (new Thread(() => { ProvDebpt(); })).Start();
        }
    }
}
