using System;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace BUSLayer
{
    /// <summary>
    /// Writes and counts rows of the history table, keyed by order number and history kind. Each
    /// call opens its own context from the stored connection string.
    /// </summary>
    public class C1Histories
    {
        private iSales_Entities db;
        private string ConecctionString = "";

        /// <summary>
        /// The string is only stored here; nothing connects until a method runs.
        /// </summary>
        public C1Histories(string _ConnecString)
        {
            ConecctionString = _ConnecString;
        }

        /// <summary>
        /// Vo phieu
        /// </summary>
        /// <param name="Datereg"></param>
        /// <param name="OrderNum"></param>
        /// <param name="Note"></param>
        /// <param name="emp_id"></param>
        /// <param name="TypeOf"></param>
        /// <param name="Order_ID"></param>
        public void RegInvoid(DateTime Datereg, string OrderNum, string Note, int emp_id, C1Type TypeOf, int Order_ID)
        {
            // The enum's integer value is what his_type stores, so renumbering C1Type members
            // breaks matching against existing rows.
            int TypeInvoid = ((int)TypeOf);
            using (db = new iSales_Entities(ConecctionString))
            {
                // The connection is opened by hand before BeginTransaction so the query and the
                // save below run on one open connection inside the transaction.
                if (db.Database.Connection.State != System.Data.ConnectionState.Open)
                    db.Database.Connection.Open();
                using (var tran = db.Database.BeginTransaction())
                {
                    bool IsAdd = true;
                    // Matches on both order number and kind, so the same number under two kinds
                    // gets two separate history rows.
                    var his = db.tbl_C1Histories.Where(x => x.order_num == OrderNum && x.his_type == TypeInvoid);
                    if (his.Count() > 0)
                        IsAdd = false;
                    // The first call for an order number and kind creates the header row; every
                    // later call adds a detail line under it instead.
                    if (IsAdd)
                    {
                        //Add new
                        tbl_C1Histories addnew = new tbl_C1Histories()
                        {
                            His_ID = Rand.NextIn32(),
                            date_reg = Datereg,
                            his_type = TypeInvoid,
                            note = Note,
                            order_id = Order_ID,
                            order_num = OrderNum,
                            acc_id = emp_id
                        };
                        // The header's His_ID comes from Rand.NextIn32 rather than from the
                        // database.
                        db.tbl_C1Histories.Add(addnew);
                        db.SaveChanges();
                    }
                    else
                    {
                        // Takes the first matching header; if several exist for the same number
                        // and kind, details attach to that one only.
                        int IdHis = his.FirstOrDefault().His_ID.Value;
                        //Add detail
                        tbl_C1HisDetail add = new tbl_C1HisDetail()
                        {
                            emp_id = emp_id,
                            His_Date = Datereg,
                            His_ID = IdHis,
                            Logs = Note
                        };
                        db.tbl_C1HisDetail.Add(add);
                        db.SaveChanges();

                    }
                    // Nothing is kept unless this commit runs; an exception in either branch
                    // leaves the transaction uncommitted.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Count record by mon year
        /// </summary>
        /// <param name="DateReg"></param>
        /// <param name="TypeOf"></param>
        /// <returns></returns>
        public int CountRecordMMYY(DateTime DateReg, C1Type TypeOf)
        {
            // Counts rows of one kind whose date_reg falls in the same calendar month and year as
            // DateReg; the day and time are ignored. Example: any date in March 2024 counts every
            // March 2024 row of that kind.
            int TypeInvoid = ((int)TypeOf);
            using (db = new iSales_Entities(ConecctionString))
                return db.tbl_C1Histories.Where(x => x.date_reg.Value.Month == DateReg.Month && x.date_reg.Value.Year == DateReg.Year && x.his_type == TypeInvoid).Count();
        }


        /// <summary>
        /// Fixed Vietnamese texts for the Note argument of RegInvoid.
        /// </summary>
        public class C1HisMessage
        {
            /// <summary>
            /// Tao hoa don bán hàng
            /// </summary>
            public const string AddOut = "Thêm mới phiếu bán hàng.";
            /// <summary>
            /// Tao hoa don mua hàng
            /// </summary>
            public const string AddImward = "Thêm mới phiếu mua hàng.";
            /// <summary>
            /// Tạo hóa đơn chuyển kho
            /// </summary>
            public const string AddMove = "Thêm mới phiếu chuyển kho.";
            /// <summary>
            /// Tạo hóa đơn trả hàng
            /// </summary>
            public const string AddReturn = "Thêm mới phiếu trả hàng.";
            /// <summary>
            /// Đăng nhập
            /// </summary>
            public const string AddLogin = "Đăng nhập vào hệ thống.";
            /// <summary>
            /// Đăng xuất
            /// </summary>
            public const string AddLogout = "Đăng xuất hệ thống.";
            /// <summary>
            /// Đóng ứng dụng
            /// </summary>
            public const string AddExit = "Đóng ứng dụng.";

        }
        /// <summary>
        /// The numeric values are stored in his_type, so existing members must keep their numbers.
        /// </summary>
        public enum C1Type
        {
            /// <summary>
            /// Phiếu mua hàng
            /// </summary>
            [Description("Phiếu mua hàng")]
            Imward = 1,
            /// <summary>
            /// Phiếu bán hàng
            /// </summary>
            [Description("Phiếu bán hàng")]
            Outward = 2,
            /// <summary>
            /// Phiếu trả hàng từ khách
            /// </summary>
            [Description("Phiếu khách hàng trả hàng")]
            ReturnStock_Cus = 3,
            /// <summary>
            /// Phiếu chuyển kho
            /// </summary>
            [Description("Phiếu chuyển kho")]
            MoveStock = 4,
            /// <summary>
            /// Nhật ký vào ca
            /// </summary>
            [Description("Nhật ký vào ra ca")]
            InOut = 5,
            /// <summary>
            /// Nhật ký sử dụng
            /// </summary>
            [Description("Nhật ký sử dụng")]
            RegUse = 6,
            /// <summary>
            /// Nhật ký ghi bugs
            /// </summary>
            [Description("Nhật ký ghi bugs")]
            RegBugs = 7,
            /// <summary>
            /// Phiếu trả hàng đến Nhà cung cấp
            /// </summary>
            [Description("Phiếu trả hàng nhà cung cấp")]
            ReturnStock_Prov = 8,
            /// <summary>
            /// Nhật ký đăng nhập
            /// </summary>
            [Description("Nhật ký đăng nhập")]
            HisLogin = 9,
            /// <summary>
            /// Xuất hàng khỏi cửa hàng
            /// </summary>
            [Description("Xuất cửa hàng")]
            Expt_Stock = 10,
            /// <summary>
            /// Trả hàng về cửa hàng
            /// </summary>
            [Description("Xuất trả cửa hàng")]
            Res_Stock = 11,
            /// <summary>
            /// Phiếu kiểm kê
            /// </summary>
            [Description("Lập phiếu kiểm kê")]
            Chk_Stock = 12,
            /// <summary>
            /// Phiếu tồn đầu
            /// </summary>
            [Description("Lập phiếu tồn đầu")]
            TON_DAU = 13,
        }
    }
}
