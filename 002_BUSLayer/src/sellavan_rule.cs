/*
 * Seeds and maintains permission data in the database: permission groups, the rules filed under
 * each group, per-account rule grants (tbl_ruledETAIL) and named rule sets with their grants
 * (tbl_grpRule, tbl_ruleApply). The constructor stores the connection string in a static field
 * and, unless told not to, runs Init and then DefaultRule. Init fills an empty group table and
 * inserts any missing rule rows. DefaultRule then gives the account with user code admin every
 * rule, but only if that account has no grants yet. Init and DefaultRule each run in their own
 * transaction, while the other methods write through plain SaveChanges calls. Every method works
 * through its own context, so the methods pass work to each other only through the rows they leave
 * in the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

using System.Data.Entity;

namespace BUSLayer
{
    /// <summary>
    /// Instances carry no state of their own. The only field is static, so every instance and every
    /// call works against whichever connection string the most recent constructor call stored.
    /// Constructing with Commit false sets the connection string without touching the database,
    /// after which UpdateRule, RefreshRule or InstallDefGroupRule can be called on their own.
    /// </summary>
    public class sellavan_rule
    {
        /// <summary>
        /// Shared by all instances and empty until a constructor stores a value. iSalesUpdate
        /// refuses to build a context while it is empty, whereas DefaultRule passes it straight to
        /// the context constructor without that check.
        /// </summary>
        private static string __ConnectionString = "";

        /// <summary>
        /// Top-level permission groups. Init and UpdateRule store each member's number as G_ID and
        /// its name as G_Code, and Init casts stored G_ID values back to this enum to decide which
        /// rules to file under a group. Renumbering or renaming a member therefore changes how rows
        /// that already exist are read.
        /// </summary>
        public enum _Group
        {
            [System.ComponentModel.Description("Hệ thống")]
            HETHONG = 1,
            [System.ComponentModel.Description("Danh mục")]
            QLDM = 2,
            [System.ComponentModel.Description("Chức năng")]
            CHUCNANG = 3,
            /// <summary>
            /// A member added after TKE would be inserted by UpdateRule but would receive no rules
            /// until Init's switch gains a case for it, because only values 1 to 4 match a case
            /// there.
            /// </summary>
            [System.ComponentModel.Description("Báo cáo - Thống kê")]
            TKE = 4
        }

        /// <summary>
        /// Individual rules, numbered 1 to 66 without gaps. Each number is written as
        /// tbl_rule.rule_id and the member name as rule_code. No shown code casts a stored rule_id
        /// back to this enum, so grants in tbl_ruledETAIL and tbl_ruleApply are tied to rules by
        /// the stored rule_id alone.
        /// </summary>
        public enum _Rule
        {
            /// <summary>
            /// Init files this rule, the others from 1 to 7, and rules 9, 32, 33, 34 and 40 under
            /// _Group.HETHONG: twelve rules in all.
            /// </summary>
            [System.ComponentModel.Description("Cấu hình dữ liệu")]
            CSDL = 1,
            [System.ComponentModel.Description("Tỷ lệ điểm tích lũy")]
            TYLEDIEM_TL = 2,
            [System.ComponentModel.Description("Cấu hình ứng dụng")]
            CAIDAT_UD = 3,
            [System.ComponentModel.Description("Quản lý nhân viên")]
            NHANVIEN = 4,
            [System.ComponentModel.Description("Quản lý nhóm người dùng")]
            NHOM_USR = 5,
            [System.ComponentModel.Description("Sao lưu dữ liệu")]
            SAOLUU  = 6,
            [System.ComponentModel.Description("Phục hồi dữ liệu")]
            PHUCHOI  = 7,
            /// <summary>
            /// QLSIZE is numbered among the system rules, but Init files it under _Group.QLDM
            /// together with 10 to 13, 16, 19, 20, 23, 41 and 62 to 64: thirteen rules in all.
            /// </summary>
            [System.ComponentModel.Description("Danh mục size")]
            QLSIZE = 8,
            [System.ComponentModel.Description("Quản lý người dùng")]
            QLNGUOIDUNG = 9,
            [System.ComponentModel.Description("Quản lý cửa hàng")]
            QLKHO = 10,
            [System.ComponentModel.Description("Hàng hóa")]
            HANGHOA = 11,
            [System.ComponentModel.Description("Nhóm nhà cung cấp")]
            NHOMCC = 12,
            [System.ComponentModel.Description("Nhà cung cấp")]
            NHACC = 13,
            /// <summary>
            /// Init files this rule and rules 17, 18, 21, 22, 24, 26, 47 to 49, 51, 53 to 55, 58,
            /// 60, 61 and 65 under _Group.CHUCNANG: eighteen rules in all.
            /// </summary>
            [System.ComponentModel.Description("Nhập mua hàng")]
            NHAP_HANG = 14, 
            /// <summary>
            /// Init files this rule and rules 25, 27 to 31, 35 to 39, 42 to 46, 50, 52, 56, 57, 59
            /// and 66 under _Group.TKE: twenty-three rules in all. Together with the three other
            /// groups, each of the 66 members appears in exactly one case of Init.
            /// </summary>
            [System.ComponentModel.Description("Thống kê mua hàng")]
            TKE_MUA = 15, 
            [System.ComponentModel.Description("Nhóm hàng hóa")]
            NHOM_HH = 16, 
            [System.ComponentModel.Description("Xuất cửa hàng")]
            XUAT_CH = 17, 
            [System.ComponentModel.Description("Xuất trả cửa hàng")]
            TRA_CH = 18, 
            [System.ComponentModel.Description("Nhóm khách hàng")]
            NHOMKH = 19, 
            [System.ComponentModel.Description("Danh sách khách hàng")]
            KHACHHANG = 20, 
            [System.ComponentModel.Description("Bán lẻ")]
            BANLE = 21, 
            [System.ComponentModel.Description("Kiểm kê")]
            KIEMKE = 22, 
            [System.ComponentModel.Description("Danh mục đơn vị tính")]
            QL_DVT = 23, 
            [System.ComponentModel.Description("Xác nhận nhận hàng")]
            QL_NHANHANG = 24, 
            [System.ComponentModel.Description("Bảng kê nhập hàng")]
            BKE_MUA = 25,
            [System.ComponentModel.Description("Thu nợ cửa hàng")]
            THUNO = 26,
            [System.ComponentModel.Description("Thống kê bán lẻ")]
            TKE_BANLE = 27,
            [System.ComponentModel.Description("Thống kê xuất hàng")]
            TKE_XUAT_CH = 28,
            [System.ComponentModel.Description("Thống kê xuất trả hàng")]
            TKE_TrHANG = 29,
            [System.ComponentModel.Description("Thống kê nhập xuất tồn")]
            TKE_NXT = 30,
            [System.ComponentModel.Description("Thống kê công nợ")]
            TKE_NO = 31,
            [System.ComponentModel.Description("Khai báo tồn đầu")]
            TONDAU = 32,
            [System.ComponentModel.Description("Khai báo nợ đầu kỳ cửa hàng")]
            NODAU = 33,
            [System.ComponentModel.Description("Nhập khẩu danh mục")]
            NHAPKHAU = 34,
            [System.ComponentModel.Description("Thống kê kiểm kê")]
            TKE_KIEMKE = 35,
            [System.ComponentModel.Description("Bảng kê xuất cửa hàng")]
            BKE_XUAT_CH = 36,
            [System.ComponentModel.Description("Bảng kê xuất trả cửa hàng")]
            BKE_XUATTRA = 37,
            [System.ComponentModel.Description("Bảng kê kiểm kê")]
            BKE_KIEMKE = 38, 
            [System.ComponentModel.Description("Bảng kê bán hàng")]
            BKE_BANHANG = 39, 
            [System.ComponentModel.Description("Phân quyền cửa hàng")]
            QP_CUAHANG = 40,
            [System.ComponentModel.Description("Khai báo điểm TL1")]
            DIEM_TL1 = 41,
            [System.ComponentModel.Description("Danh sách phiếu thu công nợ")]
            TKE_PHIEUTHU = 42,
            [System.ComponentModel.Description("Thống kê tồn kho")]
            TKE_TONKHO = 43,
            [System.ComponentModel.Description("Tổng hợp doanh thu và điểm tích lũy khách hàng")]
            TKE_DT_DiemTL = 44, 
            [System.ComponentModel.Description("Thống kê chu kỳ mua hàng")]
            TKE_CHUKY_KH = 45,
            [System.ComponentModel.Description("Xem tất cả ghi chú")]
            TKE_XEM_HET_GHICHU = 46,
            [System.ComponentModel.Description("Quản lý ghi chú")]
            QL_GHICHU = 47,
            [System.ComponentModel.Description("Quản lý ghi thông báo")]
            QL_CONGVIEC = 48,
            [System.ComponentModel.Description("Trả nợ nhà cung cấp")]
            TRA_NO = 49, 
            [System.ComponentModel.Description("Thống kê trả tiền nhà cung cấp")]
            TKE_TRA_NO = 50, 
            [System.ComponentModel.Description("Thu nợ khách hàng")]
            THUNO_KH = 51,
            [System.ComponentModel.Description("Thống kê thu tiền khách hàng")]
            TKE_THU_NO_KH = 52,
            [System.ComponentModel.Description("Khai báo nợ đầu kỳ khách hàng")]
            NODAU_KH = 53,
            [System.ComponentModel.Description("Khai báo nợ đầu kỳ nhà cung cấp")]
            NODAU_NHACC = 54,
            [System.ComponentModel.Description("Thay đổi nhân viên lập phiếu")]
            DOI_NHANVIEN_PHIEU = 55,
            [System.ComponentModel.Description("Thống kê công nợ nhà cung cấp")]
            TKE_CONG_NO_NHACC = 56,
            [System.ComponentModel.Description("Thống kê công nợ khách hàng")]
            TKE_CONG_NO_KH = 57, 
            [System.ComponentModel.Description("Sửa đơn giá bán lẻ")]
            SUA_DGIA_LE = 58, 
            [System.ComponentModel.Description("Thống kê công nợ cửa hàng")]
            TKE_CONG_NO_CUAHANG = 59, 
            [System.ComponentModel.Description("Email marketing")]
            GUI_EMAIL = 60, 
            [System.ComponentModel.Description("SMS marketing")]
            GUI_SMS = 61,
            [System.ComponentModel.Description("Danh mục đối tượng")]
            QL_DOITUONG = 62,
            [System.ComponentModel.Description("Danh mục khu vực khách hàng")]
            QL_KV_KH = 63,
            [System.ComponentModel.Description("Danh mục nguồn cung cấp hàng hoá")]
            QL_NGUON_SP = 64,
            [System.ComponentModel.Description("Khách hàng trả hàng hóa")]
            KHACHTRA = 65,
            /// <summary>
            /// A member added after this one is never stored until Init gets a block for it inside
            /// one of the group cases. DefaultRule and the rule-set savers only see rules that
            /// already exist in tbl_rule, so such a member would never be granted to anyone.
            /// </summary>
            [System.ComponentModel.Description("Bảng kê khách trả hàng")]
            TKE_KHACHTRA = 66 
        }

        //Khoi tao cau lenh sql kết nối tới CSDL
        iSales_Entities iSalesUpdate()
        {
            // Each call returns a new context, which the caller disposes through using. The guard
            // turns an empty connection string, for example one passed to the constructor, into an
            // exception before any database work starts.
            if (string.IsNullOrEmpty(__ConnectionString))
                throw new Exception("Connection string is null or empty.");
            else
                return new iSales_Entities(__ConnectionString);
        }

        //Khoi tao  Rule
        public sellavan_rule(string Connecttionstring, bool Commit = true)
        {
            // Overwrites the static value, so this also points every existing instance at the new
            // database.
            __ConnectionString = Connecttionstring;
            // Commit false only records the connection string. True, the default, seeds groups and
            // rules first and then grants them to admin. That order matters because DefaultRule
            // copies whatever tbl_rule holds at the moment it runs.
            if (Commit)
            {
                // Runs before the grant step so that, on a new database, the 66 rule rows exist
                // when admin's grants are built from them.
                Init();
                // Acts only if an account with user code admin exists and holds no grants. On
                // later runs it finds admin's grants and writes nothing, which keeps construction
                // repeatable.
                DefaultRule("admin");
            }
        }

        //Khoi tao bang danh muc group quyen
        private void Init()
        {
            // Makes the group and rule catalogue complete in one transaction. Group rows are
            // created only when the group table is empty. Then every stored group is matched to
            // its _Group member, and each rule of that group is inserted if no row with its
            // rule_id exists. On empty tables this yields 4 group rows, then 12, 13, 18 and 23
            // rule rows for HETHONG, QLDM, CHUCNANG and TKE, 66 in all. A second run on the same
            // data adds nothing.
            using (var iSales = this.iSalesUpdate())
            {
                //Transaction
                iSales.Database.Connection.Open();
                // The connection is opened by hand just before this, so it stays open for the
                // context's lifetime and the transaction covers every query and SaveChanges below.
                // Leaving the using block without reaching Commit, for example after an exception,
                // rolls back every row this call wrote, including rows already sent by the
                // SaveChanges calls inside the switch.
                using (var transaction = iSales.Database.BeginTransaction())
                {
                    // Each rule lookup below captures Rule_ID, and each lookup runs at its own
                    // Count() call. The value sent to the database is therefore whatever Rule_ID
                    // holds at that moment, which is why each block sets it immediately before its
                    // query. ID plays the same part for the group lookups.
                    int Rule_ID=0; int ID=0;
                    #region In Group New Rule
                    //Group New Rule
                    List<tbl_GroupRule> lst_grule = (from o in iSales.tbl_GroupRule
                                                     select o).ToList();
                    // Groups are created only when the table has no rows at all. If some groups
                    // exist but others are missing, this whole block is skipped and the missing
                    // ones are left to UpdateRule, which checks groups one by one.
                    if (lst_grule.Count == 0)
                    {
                        // Enum.GetValues returns the members in value order, so groups are staged
                        // as 1 HETHONG, 2 QLDM, 3 CHUCNANG, 4 TKE.
                        foreach(_Group i in Enum.GetValues(typeof(_Group)))
                        {
                            ID = (int)i;
                            var lst_grouprule = from o in iSales.tbl_GroupRule
                                                where o.G_ID == ID
                                                select o;
                            // This lookup asks the database, which cannot see groups staged
                            // earlier in the loop and not yet saved. Duplicates still cannot
                            // arise, because each enum value is visited once.
                            if (lst_grouprule.Count() == 0)
                            {
                                var tbl_group_rule = new tbl_GroupRule();
                                // For example, _Group.QLDM becomes G_Code "QLDM", G_ID 2 and a
                                // G_Name taken from mFunctions.EnumDescr(QLDM).
                                tbl_group_rule.G_Code = i.ToString();
                                tbl_group_rule.G_ID = (int)i;
                                tbl_group_rule.G_Name = mFunctions.EnumDescr(i);

                                iSales.tbl_GroupRule.Add(tbl_group_rule);
                            }
                        }
                        // A single save for all new groups. It is needed because the loop below
                        // reads the groups back from the database and would not see rows that are
                        // only staged.
                        iSales.SaveChanges();
                    }
                    #endregion

                    #region In Rule
                    // With no group rows there is nothing to file rules under, so the rule seeding
                    // is skipped entirely.
                    if (iSales.tbl_GroupRule.Count() > 0)
                    {
                        // Iterates the stored groups, not the enum. A group missing from the table
                        // gets no rules, and a row whose G_ID is not a _Group value falls through
                        // the switch. Duplicate group rows with the same G_ID add nothing on the
                        // second pass, because the first pass has already saved its rules.
                        foreach (var group in iSales.tbl_GroupRule)
                        {
                            // G_ID is cast straight to _Group. A value outside 1 to 4 still casts
                            // without error but matches no case below.
                            _Group Rule = (_Group)group.G_ID;
                            switch (Rule)
                            {
                                // Each case repeats one pattern per rule: set Rule_ID, look the
                                // rule up by rule_id, and add a tbl_rule row under this group only
                                // when none exists. The case then saves once, and TKE saves twice.
                                case _Group.HETHONG:

                                    //1 Cau hinh CSDL
                                    Rule_ID = 1;
                                    // The lookup filters on rule_id alone. A rule already stored
                                    // under another G_ID therefore counts as present and is
                                    // neither duplicated nor moved. For example, if rule 12 had
                                    // been stored with G_ID 1, the QLDM pass would find it and
                                    // leave it under group 1.
                                    var list = from o in iSales.tbl_rule
                                               where o.rule_id == Rule_ID
                                               select o;
                                    if (list.Count() == 0)
                                    {
                                        // New rows take G_ID from the group being processed,
                                        // rule_code from the member name and rule_name from
                                        // mFunctions.EnumDescr. rule_id is written as a literal
                                        // that has to equal the Rule_ID checked just above;
                                        // otherwise the existence check and the insert would refer
                                        // to different rules.
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.CSDL.ToString(),
                                            rule_id = 1,
                                            rule_name = mFunctions.EnumDescr(_Rule.CSDL)
                                        };
                                        // Add only stages the row. It reaches the database at the
                                        // SaveChanges that ends this case. Later lookups in the
                                        // same case use other IDs, so they never need to see it.
                                        iSales.tbl_rule.Add(data);
                                    }

                                   
                                    //3 Cau hình ứng dụng
                                    Rule_ID = 3;
                                    // Rule 3 is checked before rule 2. Each check stands alone, so
                                    // the order of the blocks only changes the order in which rows
                                    // are staged.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.CAIDAT_UD.ToString(),
                                            rule_id = 3,
                                            rule_name = mFunctions.EnumDescr(_Rule.CAIDAT_UD)
                                        };

                                        iSales.tbl_rule.Add(data);

                                    }

                                    //2 Cau hinh tỷ lệ điểm
                                    Rule_ID = 2;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TYLEDIEM_TL.ToString(),
                                            rule_id = 2,
                                            rule_name = mFunctions.EnumDescr(_Rule.TYLEDIEM_TL)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }


                                    //4 Mun quan ly nguoi dung
                                    Rule_ID = 4;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHANVIEN.ToString(),
                                            rule_id = 4,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHANVIEN)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //5 Phan quyen
                                    Rule_ID = 5;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHOM_USR.ToString(),
                                            rule_id = 5,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHOM_USR)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quản lý người dùng
                                    Rule_ID = 9;
                                    // QLNGUOIDUNG (9) is filed under the system group, next to
                                    // NHANVIEN (4), rather than under the catalogue group that
                                    // holds rules 8 and 10.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QLNGUOIDUNG.ToString(),
                                            rule_id = 9,
                                            rule_name = mFunctions.EnumDescr(_Rule.QLNGUOIDUNG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }


                                    //6. Sao luu dữ liệu
                                    Rule_ID = 6;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.SAOLUU.ToString(),
                                            rule_id = 6,
                                            rule_name = mFunctions.EnumDescr(_Rule.SAOLUU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //7. Phục hồi dữ liệu
                                    Rule_ID = 7;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.PHUCHOI.ToString(),
                                            rule_id = 7,
                                            rule_name = mFunctions.EnumDescr(_Rule.PHUCHOI)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //40. Phân quyền cửa hàng
                                    Rule_ID = 40;
                                    // Rule 40 is filed under the system group, although its number
                                    // sits among the statistics rules. A rule's group comes only
                                    // from the case that holds its block, never from its number.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QP_CUAHANG.ToString(),
                                            rule_id = 40,
                                            rule_name = mFunctions.EnumDescr(_Rule.QP_CUAHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //32. Khai báo tồn đầu
                                    Rule_ID = 32;
                                    // Rules 32 to 34 join the system group here. Group-based
                                    // grants from SaveGroupRule with Group_ID 1 therefore include
                                    // them.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TONDAU.ToString(),
                                            rule_id = 32,
                                            rule_name = mFunctions.EnumDescr(_Rule.TONDAU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //33. Khai báo nợ đầu kỳ
                                    Rule_ID = 33;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NODAU.ToString(),
                                            rule_id = 33,
                                            rule_name = mFunctions.EnumDescr(_Rule.NODAU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //34. Nhập khẩu danh mục
                                    Rule_ID = 34;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHAPKHAU.ToString(),
                                            rule_id = 34,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHAPKHAU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    // Saves the system group's staged rules: up to 12 rows on a
                                    // fresh database, none on one that already has them.
                                    iSales.SaveChanges();
                                    // Without the break, C# would reject the switch section for
                                    // falling through; each group's rules are seeded only in its
                                    // own case.
                                    break;

                                // Catalogue group: up to 13 rule rows, all saved at the end of the
                                // case.
                                case _Group.QLDM:

                                    //quan ly nha cc
                                    Rule_ID = 12;
                                    // list was declared in the HETHONG section. A switch block
                                    // shares one scope in C#, so later sections only reassign it.
                                    // Each assignment builds a new query, which its own Count()
                                    // call runs.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHOMCC.ToString(),
                                            rule_id = 12,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHOMCC)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quản lý nhà cc
                                    Rule_ID = 13;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHACC.ToString(),
                                            rule_id = 13,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHACC)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quan ly kho
                                    Rule_ID = 10;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QLKHO.ToString(),
                                            rule_id = 10,
                                            rule_name = mFunctions.EnumDescr(_Rule.QLKHO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quan ly nhom khach hàng
                                    Rule_ID = 19;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHOMKH.ToString(),
                                            rule_id = 19,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHOMKH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quan ly khach hàng
                                    Rule_ID = 20;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.KHACHHANG.ToString(),
                                            rule_id = 20,
                                            rule_name = mFunctions.EnumDescr(_Rule.KHACHHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //quản lý đơn vị tính
                                    Rule_ID = 23;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_DVT.ToString(),
                                            rule_id = 23,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_DVT)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //8 Quản lý size
                                    Rule_ID = 8;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QLSIZE.ToString(),
                                            rule_id = 8,
                                            rule_name = mFunctions.EnumDescr(_Rule.QLSIZE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //16. Mã nhóm hàng
                                    Rule_ID = 16;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHOM_HH.ToString(),
                                            rule_id = 16,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHOM_HH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //11 Danh mục hàng
                                    Rule_ID = 11;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.HANGHOA.ToString(),
                                            rule_id = 11,
                                            rule_name = mFunctions.EnumDescr(_Rule.HANGHOA)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //41. Khai báo tỷ lệ điểm tl1/tl2
                                    Rule_ID = 41;
                                    // Rule 41 goes under the catalogue group, so SaveGroupRule
                                    // with Group_ID 2 grants it, while TYLEDIEM_TL (2) sits in the
                                    // system group and is granted only with Group_ID 1.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.DIEM_TL1.ToString(),
                                            rule_id = 41,
                                            rule_name = mFunctions.EnumDescr(_Rule.DIEM_TL1)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //62. Danh mục đối tượng
                                    Rule_ID = 62;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_DOITUONG.ToString(),
                                            rule_id = 62,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_DOITUONG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //63. Danh mục khu vực khách hàng
                                    Rule_ID = 63;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_KV_KH.ToString(),
                                            rule_id = 63,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_KV_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //64. Danh mục nguồn cung cấp hàng hoá
                                    Rule_ID = 64;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_NGUON_SP.ToString(),
                                            rule_id = 64,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_NGUON_SP)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    // Saves up to 13 catalogue rows.
                                    iSales.SaveChanges();
                                    break;

                                // Function group: 18 rules, staged one after another and saved
                                // together at the end of the case.
                                case _Group.CHUCNANG:

                                     //Nhap hang
                                    Rule_ID = 14;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NHAP_HANG.ToString(),
                                            rule_id = 14,
                                            rule_name = mFunctions.EnumDescr(_Rule.NHAP_HANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //17. Xuat CH
                                    Rule_ID = 17;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.XUAT_CH.ToString(),
                                            rule_id = 17,
                                            rule_name = mFunctions.EnumDescr(_Rule.XUAT_CH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //18. TRA HANG
                                    Rule_ID = 18;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TRA_CH.ToString(),
                                            rule_id = 18,
                                            rule_name = mFunctions.EnumDescr(_Rule.TRA_CH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //21. BAN LE
                                    Rule_ID = 21;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BANLE.ToString(),
                                            rule_id = 21,
                                            rule_name = mFunctions.EnumDescr(_Rule.BANLE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //65. KHACH TRA
                                    Rule_ID = 65;
                                    // Rule 65 is filed here, while rule 66 goes under TKE. A rule
                                    // set built by SaveGroupRule for one of these groups therefore
                                    // grants only one of the two.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.KHACHTRA.ToString(),
                                            rule_id = 65,
                                            rule_name = mFunctions.EnumDescr(_Rule.KHACHTRA)
                                        };
                                        iSales.tbl_rule.Add(data);

                                    }

                                    //22 Kiem ke
                                    Rule_ID = 22;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.KIEMKE.ToString(),
                                            rule_id = 22,
                                            rule_name = mFunctions.EnumDescr(_Rule.KIEMKE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //24. Xác nhận nhận
                                    Rule_ID = 24;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_NHANHANG.ToString(),
                                            rule_id = 24,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_NHANHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //26. thu no
                                    Rule_ID = 26;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.THUNO.ToString(),
                                            rule_id = 26,
                                            rule_name = mFunctions.EnumDescr(_Rule.THUNO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //47. Ghi chu
                                    Rule_ID = 47;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_GHICHU.ToString(),
                                            rule_id = 47,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_GHICHU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }
                                    //48.  Quản lý ghi thông báo
                                    Rule_ID = 48;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.QL_CONGVIEC.ToString(),
                                            rule_id = 48,
                                            rule_name = mFunctions.EnumDescr(_Rule.QL_CONGVIEC)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //49. TRA NO
                                    Rule_ID = 49;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TRA_NO.ToString(),
                                            rule_id = 49,
                                            rule_name = mFunctions.EnumDescr(_Rule.TRA_NO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //51. THU NO
                                    Rule_ID = 51;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.THUNO_KH.ToString(),
                                            rule_id = 51,
                                            rule_name = mFunctions.EnumDescr(_Rule.THUNO_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //53. KHAI BAO NO DAU  KH
                                    Rule_ID = 53;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NODAU_KH.ToString(),
                                            rule_id = 53,
                                            rule_name = mFunctions.EnumDescr(_Rule.NODAU_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //54. KHAI BAO NO DAU NHACC
                                    Rule_ID = 54;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.NODAU_NHACC.ToString(),
                                            rule_id = 54,
                                            rule_name = mFunctions.EnumDescr(_Rule.NODAU_NHACC)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //55. DOI NHAN VIEN LAP
                                    Rule_ID = 55;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.DOI_NHANVIEN_PHIEU.ToString(),
                                            rule_id = 55,
                                            rule_name = mFunctions.EnumDescr(_Rule.DOI_NHANVIEN_PHIEU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //58. SUA DON GIA LE
                                    Rule_ID = 58;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.SUA_DGIA_LE.ToString(),
                                            rule_id = 58,
                                            rule_name = mFunctions.EnumDescr(_Rule.SUA_DGIA_LE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //61. SMS MARKETING
                                    Rule_ID = 61;
                                    // Rule 61 is checked before rule 60. As elsewhere, this
                                    // affects only the order in which rows are staged.
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.GUI_SMS.ToString(),
                                            rule_id = 61,
                                            rule_name = mFunctions.EnumDescr(_Rule.GUI_SMS)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //60. EMAIL MARKETING
                                    Rule_ID = 60;
                                    list = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (list.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.GUI_EMAIL.ToString(),
                                            rule_id = 60,
                                            rule_name = mFunctions.EnumDescr(_Rule.GUI_EMAIL)
                                        };
                                        iSales.tbl_rule.Add(data);

                                    }


                                    // Saves up to 18 function rows.
                                    iSales.SaveChanges();
                                    break;

                                // Statistics group: 23 rules saved in two batches. It uses its own
                                // listTke variable, although list would also be in scope here.
                                case _Group.TKE:
                                    //Thong ke mua
                                    Rule_ID = 15;
                                    var listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_MUA.ToString(),
                                            rule_id = 15,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_MUA)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //28. TKE Xuat CH
                                    Rule_ID = 28;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_XUAT_CH.ToString(),
                                            rule_id = 28,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_XUAT_CH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //29. TKE TRa hang
                                    Rule_ID = 29;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_TrHANG.ToString(),
                                            rule_id = 29,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_TrHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //35. Ke kiem kee
                                    Rule_ID = 35;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_KIEMKE.ToString(),
                                            rule_id = 35,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_KIEMKE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //30. TKE Nxt
                                    Rule_ID = 30;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_NXT.ToString(),
                                            rule_id = 30,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_NXT)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //31. TKE NO
                                    Rule_ID = 31;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_NO.ToString(),
                                            rule_id = 31,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_NO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //27 TKE ban le
                                    Rule_ID = 27;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_BANLE.ToString(),
                                            rule_id = 27,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_BANLE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //66. TKE KH
                                    Rule_ID = 66;
                                    // Rule 66 is checked inside the first statistics batch, so the
                                    // first SaveChanges of this case writes it.
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_KHACHTRA.ToString(),
                                            rule_id = 66,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_KHACHTRA)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //43. TKE ton kho
                                    Rule_ID = 43;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_TONKHO.ToString(),
                                            rule_id = 43,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_TONKHO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //44. TKE DoanhThu and DiemTangLuy
                                    Rule_ID = 44;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_DT_DiemTL.ToString(),
                                            rule_id = 44,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_DT_DiemTL)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //45. TKE Chu ky mua hang
                                    Rule_ID = 45;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_CHUKY_KH.ToString(),
                                            rule_id = 45,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_CHUKY_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //46. TKE Xem tat ca ghi chu
                                    Rule_ID = 46;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_XEM_HET_GHICHU.ToString(),
                                            rule_id = 46,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_XEM_HET_GHICHU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //50. TKE Tra tien nha cc
                                    Rule_ID = 50;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_TRA_NO.ToString(),
                                            rule_id = 50,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_TRA_NO)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //52. Thống kê thu nợ 
                                    Rule_ID = 52;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_THU_NO_KH.ToString(),
                                            rule_id = 52,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_THU_NO_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //57. Thống kê công nợ khách hàng
                                    Rule_ID = 57;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_CONG_NO_KH.ToString(),
                                            rule_id = 57,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_CONG_NO_KH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //56. Thống kê công nợ nha cc
                                    Rule_ID = 56;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_CONG_NO_NHACC.ToString(),
                                            rule_id = 56,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_CONG_NO_NHACC)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //59. Thống kê công nợ cửa hàng
                                    Rule_ID = 59;
                                    listTke = from o in iSales.tbl_rule
                                              where o.rule_id == Rule_ID
                                              select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_CONG_NO_CUAHANG.ToString(),
                                            rule_id = 59,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_CONG_NO_CUAHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }
                                    // First save of this case. It covers the 17 statistics rules
                                    // checked so far; the 6 that follow (25, 39, 36, 37, 38, 42)
                                    // go in the second save. Both saves run inside the same
                                    // transaction, so a failure after this point still rolls back
                                    // the first batch.
                                    iSales.SaveChanges();

                                    //25 BKE mua
                                    Rule_ID = 25;
                                    // The second batch queries a database that now holds the first
                                    // batch. Its IDs differ from those of the first batch, so the
                                    // outcome of each check is the same either way.
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BKE_MUA.ToString(),
                                            rule_id = 25,
                                            rule_name = mFunctions.EnumDescr(_Rule.BKE_MUA)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //39 BKE ban hang
                                    Rule_ID = 39;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BKE_BANHANG.ToString(),
                                            rule_id = 39,
                                            rule_name = mFunctions.EnumDescr(_Rule.BKE_BANHANG)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //36. BKE xuat CH
                                    Rule_ID = 36;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BKE_XUAT_CH.ToString(),
                                            rule_id = 36,
                                            rule_name = mFunctions.EnumDescr(_Rule.BKE_XUAT_CH)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //37. BKE Xuat tra hang
                                    Rule_ID = 37;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BKE_XUATTRA.ToString(),
                                            rule_id = 37,
                                            rule_name = mFunctions.EnumDescr(_Rule.BKE_XUATTRA)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //38. BKE kiem ke
                                    Rule_ID = 38;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.BKE_KIEMKE.ToString(),
                                            rule_id = 38,
                                            rule_name = mFunctions.EnumDescr(_Rule.BKE_KIEMKE)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    //42. TKE phiếu thu công nợ
                                    Rule_ID = 42;
                                    listTke = from o in iSales.tbl_rule
                                           where o.rule_id == Rule_ID
                                           select o;
                                    if (listTke.Count() == 0)
                                    {
                                        var data = new tbl_rule
                                        {
                                            G_ID = (int)Rule,
                                            rule_code = _Rule.TKE_PHIEUTHU.ToString(),
                                            rule_id = 42,
                                            rule_name = mFunctions.EnumDescr(_Rule.TKE_PHIEUTHU)
                                        };
                                        iSales.tbl_rule.Add(data);
                                    }

                                    // Saves the second statistics batch.
                                    iSales.SaveChanges();
                                    break;
                            }
                        }
                    }
                    #endregion

                    // Each case has already saved its own rows, so this call normally has nothing
                    // left to write. It covers anything still staged when the loop ends.
                    iSales.SaveChanges();


                    // Commits groups and rules together. Until this point, other connections do
                    // not see the inserted rows as committed data.
                    transaction.Commit();
                }
            }
        }

        //Ham xoa tat ca quyen cua nhom người dùng
        //Goi lại
        public void RefreshRule()
        {
            // Deletes every grant, rule and group row, leaving the catalogue empty so that the
            // next Init call recreates it from the enums. Details go first, then rules, then
            // groups, so rows carrying a rule_id are gone before the rules and rules carrying a
            // G_ID before the groups. Each stage is saved on its own with no transaction, so a
            // failure part way leaves the earlier stages deleted. tbl_grpRule and tbl_ruleApply
            // rows are not touched.
            using (var iSales = this.iSalesUpdate())
            {
                // Loads every detail row into the context and marks each one for deletion. For N
                // rows, the SaveChanges below sends N deletes.
                var list_old5 = from o in iSales.tbl_ruledETAIL
                                select o;
                foreach (var item in list_old5)
                    iSales.tbl_ruledETAIL.Remove(item);
                // Saved before the rules are loaded, so no detail row still refers to a rule when
                // the rules are deleted.
                iSales.SaveChanges();

                // After this stage, accounts hold no grants and the rule table is empty.
                // DefaultRule would grant nothing until Init runs again.
                var list_old2 = from o in iSales.tbl_rule
                                select o;
                foreach (var item in list_old2)
                    iSales.tbl_rule.Remove(item);
                iSales.SaveChanges();

                // Emptying the group table is what makes the next Init pass insert all four groups
                // again.
                var list_old3 = from o in iSales.tbl_GroupRule
                                select o;
                foreach (var item in list_old3)
                    iSales.tbl_GroupRule.Remove(item);
                iSales.SaveChanges();
            }
        }

        //Bo sung nhom quyen moi va cai dat lai quyen cho admin
        public void UpdateRule()
        {
            // Brings a database up to the current enums and grants everything to admin again.
            // Missing groups are inserted one by one, admin's detail rows are deleted, Init then
            // adds any missing rules, and DefaultRule, finding admin with no grants, grants every
            // rule. Clearing admin's rows first is what makes DefaultRule act, since it does
            // nothing for an account that already has a grant.
            using (var iSales = this.iSalesUpdate())
            {
                // Insert new rule data of new version

                foreach (_Group item in Enum.GetValues(typeof(_Group)))
                {
                    // Unlike Init's first block, this checks each group on its own, so a database
                    // that already holds groups 1 to 3 still gets group 4.
                    var qry = from x in iSales.tbl_GroupRule where x.G_ID == (int)item select x;

                    if (qry.Count() == 0)
                    {
                        iSales.tbl_GroupRule.Add(new tbl_GroupRule() { G_ID = (int)item, G_Name = mFunctions.EnumDescr(item), G_Code = item.ToString()});
                        // Saved per group, so that Init, which reads groups from the database
                        // through its own context, sees the new row.
                        iSales.SaveChanges();
                    }
                }

                // First throws when no account has user code admin, so on such a database
                // UpdateRule stops here after the group inserts above are already saved.
                // DefaultRule, by contrast, simply skips a missing account.
                var tbl_emp = iSales.tbl_Account.First(x => x.user_code == "admin");
                // Only admin's grants are cleared. Other accounts keep theirs and do not receive
                // rules added by this update.
                var qry_detail = from x in iSales.tbl_ruledETAIL where x.emp_id == tbl_emp.acc_id select x;
                foreach (var item in qry_detail)
                    iSales.tbl_ruledETAIL.Remove(item);
                
                // Must be saved before DefaultRule runs, because DefaultRule checks the database
                // through another context and acts only when it finds no grants for admin.
                iSales.SaveChanges();
                // Runs with its own context and transaction while this context stays open. It
                // reads the groups saved above and adds the rules they are missing.
                Init();
                // Runs after Init, so admin's new grants cover every rule that Init has just
                // added.
                DefaultRule("admin");
            }
        }

        //Ham set quyen nhom người dùng mặc định
        public void DefaultRule(string User_ID = "admin")
        {
            // Gives one account full rights on every stored rule, but only when that account has
            // no grants yet; otherwise nothing is written. It builds its context directly from the
            // static connection string and works in its own transaction. Example: with 66 rules
            // and an admin account holding no grants, 66 tbl_ruledETAIL rows are added, each with
            // its add, edit, delete, read-only and export flags set to true.
            using (var iSales = new iSales_Entities(__ConnectionString))
            {
                //Transaction
                iSales.Database.Connection.Open();
                using (var transaction = iSales.Database.BeginTransaction())
                {

                    // User_ID is compared with user_code, not with acc_id. The grants themselves
                    // are keyed by acc_id.
                    var qry = from o in iSales.tbl_Account
                              where o.user_code == User_ID
                              select o;

                    // An unknown user code writes nothing. The transaction is then disposed
                    // uncommitted, with nothing to undo.
                    if (qry.Count() > 0)
                    {
                        // If several accounts share the code, only the first one returned is
                        // granted.
                        var _emp = qry.FirstOrDefault();

                        var listcheck27 = from o in iSales.tbl_ruledETAIL
                                          where o.emp_id == _emp.acc_id
                                          select o;
                        // A single existing grant makes the method skip this account entirely. It
                        // therefore never adds grants for rules created after the account's first
                        // grant; UpdateRule clears admin's rows to get past this check.
                        if (listcheck27.Count() == 0)
                        {
                            // Not run yet. The foreach below runs it after the save, so it lists
                            // every rule in the table at that point.
                            var rule_data = iSales.tbl_rule;
                            if (iSales.tbl_ruledETAIL.Where(x => x.emp_id == _emp.acc_id).Count() > 0)
                            {
                                foreach (var item in iSales.tbl_ruledETAIL.Where(x => x.emp_id == _emp.acc_id))
                                    iSales.tbl_ruledETAIL.Remove(item);
                            }
                            iSales.SaveChanges();
                            foreach (var item in rule_data)
                            {
                                // detail_id comes from Rand.NextIn32 in code rather than from the
                                // database, with one call for each new row.
                                int ID = Rand.NextIn32();
                                // Every flag is true, giving full rights on the rule, and rule_id
                                // ties the row to the rule being copied.
                                iSales.tbl_ruledETAIL.Add(new tbl_ruledETAIL()
                                {
                                    emp_id = _emp.acc_id,
                                    C_add = true,
                                    C_edit = true,
                                    C_delete = true,
                                    @readonly = true,
                                    export = true,
                                    rule_id = item.rule_id,
                                    detail_id = ID
                                });

                            }
                            // One save for all grants of this account, inside the transaction.
                            iSales.SaveChanges();
                            // Commit is reached only on the path that actually grants. Every other
                            // path leaves the transaction uncommitted when it is disposed.
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        ////Ham cai dat quyen mac dinh cho nhom người dùng admin
        public void InstallDefGroupRule()
        {
            // Creates or resets the rule set with the fixed name below, with full rights on every
            // stored rule. SaveAdminGroupRule does the work through its own context.
            using (var iSales = this.iSalesUpdate())
            {
                string NameGroup = "";

                // The name is the lookup key. Running this again finds the same tbl_grpRule row
                // and rebuilds its grants instead of creating a second set.
                NameGroup = "Quan Ly Cua Hang";
                SaveAdminGroupRule(NameGroup);

            }
        }

        //Luu quyen cua nhom người dùng
        private void SaveGroupRule(int Group_ID, string NameGroup)
        {
            // Creates or resets the rule set named NameGroup so that rules under group Group_ID
            // get full rights and all other rules get none. Grants are rebuilt from scratch: the
            // set's existing tbl_ruleApply rows are removed, then one row is added for each stored
            // rule. Example with the 66 seeded rules and Group_ID 2: the 13 QLDM rules get all
            // flags true and the other 53 get all flags false.
            using (var iSales = this.iSalesUpdate())
            {

                // Sets are matched by name. Two calls with the same name update one row, while a
                // call with a new name creates another.
                var grouprule = from o in iSales.tbl_grpRule
                                where o.grp_name == NameGroup
                                select o;

                tbl_grpRule gro = null;
                // For an existing set, its current grants are staged for deletion. They are sent
                // together with the set update at the SaveChanges below.
                if (grouprule.Count() > 0)
                {
                    gro = grouprule.FirstOrDefault();
                    var rm = from o in iSales.tbl_ruleApply where o.grp_id == gro.grp_id select o;
                    foreach (var item in rm)
                        iSales.tbl_ruleApply.Remove(item);
                }
                else
                    gro = new tbl_grpRule();

                gro.grp_name = NameGroup;
                gro.visible = true;
                // This Count() queries the database, where a new set is not saved yet. It still
                // returns 0 for a new set, so the Add runs; an existing set is only updated in
                // place.
                if (grouprule.Count() == 0)
                    iSales.tbl_grpRule.Add(gro);

                // Writes the set and any staged deletions before a grant is added, so gro.grp_id
                // carries the key the set was saved with when the grants below use it.
                iSales.SaveChanges();
                
                // Held as IQueryable so it can be reassigned below to a narrower query over the
                // same table.
                IQueryable<tbl_rule> iSales_rule = iSales.tbl_rule;

                // Compared with G_ID, so passing a _Group value cast to int, such as 2 for QLDM,
                // selects the rules Init filed under that group.
                int Sys_ID = (int)Group_ID;
                var iSales_rule_sys = from o in iSales_rule
                                      where o.G_ID == Sys_ID
                                      select o;

                if (iSales_rule_sys.Count() > 0)
                {
                    // Full rights for every rule of the chosen group.
                    foreach (var item in iSales_rule_sys)
                    {
                        iSales.tbl_ruleApply.Add(new tbl_ruleApply()
                        {
                            C_add = true,
                            C_delete = true,
                            C_edit = true,
                            export = true,
                            @readonly = true,
                            rule_id = item.rule_id,
                            grp_id = gro.grp_id
                        });
                        // Each grant is saved as soon as it is added, one round trip per rule. No
                        // transaction is used, so a failure midway leaves the earlier grants
                        // stored.
                        iSales.SaveChanges();
                    }
                }

                int Plus_ID = (int)Group_ID;
                // Reassigns the variable to a query over the whole rule table that selects every
                // rule with a different G_ID. Together with the loop above, each rule receives one
                // grant row.
                iSales_rule = from o in iSales_rule
                              where o.G_ID != Plus_ID
                              select o;
                if (iSales_rule.Count() > 0)
                {
                    foreach (var item in iSales_rule)
                    {
                        // All flags are false: the grant row exists but allows nothing, so the set
                        // still lists every rule.
                        iSales.tbl_ruleApply.Add(new tbl_ruleApply()
                        {
                            C_add = false,
                            C_delete = false,
                            C_edit = false,
                            export = false,
                            @readonly = false,
                            rule_id = item.rule_id,
                            grp_id = gro.grp_id
                        });
                        iSales.SaveChanges();
                    }
                }

            }
        }

        /// <summary>
        /// Follows the same create-or-reset steps as SaveGroupRule, but every stored rule gets full
        /// rights, so no group filter is applied. Example: with 66 rules, an existing set first
        /// loses its old grants and then receives 66 new rows with all flags true.
        /// </summary>
        private void SaveAdminGroupRule(string NameGroup)
        {
            using (var iSales = this.iSalesUpdate())
            {
                //Luu quyen cho nhom người dùng moi tao admin

                var grouprule = from o in iSales.tbl_grpRule
                                where o.grp_name == NameGroup
                                select o;

                tbl_grpRule gro = null;
                if (grouprule.Count() > 0)
                {
                    // The old grants of a reused set are staged for removal and sent with the
                    // first SaveChanges below.
                    gro = grouprule.FirstOrDefault();
                    var rm = from o in iSales.tbl_ruleApply where o.grp_id == gro.grp_id select o;
                    foreach (var item in rm)
                        iSales.tbl_ruleApply.Remove(item);
                }
                else
                    gro = new tbl_grpRule();

                gro.grp_name = NameGroup;
                gro.visible = true;
                // As in SaveGroupRule, this database count is still 0 for a set that has not been
                // saved, so only a new set is added.
                if (grouprule.Count() == 0)
                    iSales.tbl_grpRule.Add(gro);

                // Saves the set before any grant refers to it, so gro.grp_id is the stored key.
                iSales.SaveChanges();

                // The whole rule table. It is read when the foreach enumerates it, after the set
                // has been saved.
                var iSales_rule = iSales.tbl_rule;
                if (iSales_rule.Count() > 0)
                {
                    foreach (var item in iSales_rule)
                    {
                        iSales.tbl_ruleApply.Add(new tbl_ruleApply()
                        {
                            C_add = true,
                            C_delete = true,
                            C_edit = true,
                            export = true,
                            @readonly = true,
                            rule_id = item.rule_id,
                            grp_id = gro.grp_id
                        });

                        // Saved per row without a transaction, so an interrupted run leaves a
                        // partial grant list. Running the method again removes that list and
                        // builds the full one from the start.
                        iSales.SaveChanges();
                    }
                }
            }
        }
    }
}
