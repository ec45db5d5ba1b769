/*
 * Imports the rows of a DataTable into the iSales_Entities context, one kind of record per call. A
 * public SaveData overload puts the caller's context in db. It then does one of three things:
 * dispatches on a DefColumns value to one private Save method per entity, imports an exim header
 * with its detail lines, or writes cost values for an existing costs record. Each method walks the
 * rows in order and rejects rows whose first column is empty, whose code is already used, or whose
 * referenced product or store is missing. Every accepted row is followed by its own SaveChanges,
 * so it persists even when later rows fail. Rejections collect in NumberError, SomeError and the
 * caller's error counter, and results are reported through the shared Handle flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace BUSLayer
{
    /// <summary>
    /// Holds the per-instance error lists and result flag for a series of imports; the database
    /// context arrives with each SaveData call rather than through the constructor.
    /// </summary>
    public class ImportContext
    {
        /// <summary>
        /// Static, so one lock is shared by every ImportContext and imports through any instance
        /// run one at a time. The public SaveData overloads and the private Save methods both lock
        /// it; a thread may re-enter a lock it already holds, so the nested lock in a private
        /// method does not block.
        /// </summary>
        private static object LockData = new object();
        /// <summary>
        /// Assigned by every public SaveData before any row is read. The private Save methods only
        /// read it, so they depend on being entered through SaveData.
        /// </summary>
        private iSales_Entities db;
        /// <summary>
        /// Starts true for each instance. The DefColumns methods only ever set it to false, so once
        /// one call has set it false, later DefColumns calls on the same instance also return
        /// false. The exim overload sets it either way and so resets it for those later calls.
        /// </summary>
        private bool Handle = true;

        /// <summary>
        /// Row numbers of rejected rows. SaveUnit, SaveSize and SaveCustomer (for a code already
        /// used) add the loop index i. The other methods add the row's "DevNum" column. The two kinds of number are not
        /// interchangeable.
        /// </summary>
        public List<int> NumberError;
        /// <summary>
        /// Messages that quote the offending row number, plus exception messages caught by the last
        /// three SaveData overloads. An empty code in SaveUnit or SaveSize, and an empty barcode in
        /// the last three overloads, adds no message here.
        /// </summary>
        public List<string> SomeError;

        /// <summary>
        /// Both lists are created only here and nothing in the class clears them, so errors keep
        /// piling up across every SaveData call made on the same instance.
        /// </summary>
        public ImportContext()
        {
            NumberError = new List<int>();
            SomeError = new List<string>();
        }

        #region Process Data
        /// <summary>
        /// Callers usually pair this with the string overload: first the row number, then the
        /// message.
        /// </summary>
        private void GetError(int row)
        {
            NumberError.Add(row);
        }
        private void GetError(string eror)
        {
            SomeError.Add(eror);
        }
        //unit
        private bool SaveUnit(ref int error, DataTable table)
        {
            // Column 0 is the unit code and column 1 the name. The error counter is not reset
            // here, so counting continues from the caller's value. An empty code only increments
            // the counter and adds nothing to the error lists. Duplicates record the 0-based loop
            // index i, not a DevNum value.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        // The lowercased cell is compared with unit_code as stored, with no trim
                        // or case change on the stored side. The insert below keeps the cell's
                        // original text.
                        var tmp_unit = from p in db.tbl_unit where p.unit_code == tmp_code select p;

                        if (tmp_unit.Count() > 0)
                        {
                            GetError(i);
                            GetError(string.Format("Dòng {0}, mã đơn vị tính đã được sử dụng!", i));
                            error++;
                        }
                        else
                        {
                            db.tbl_unit.Add(new tbl_unit
                            {
                                unit_code = tmp[0].ToString(),
                                unit_name = tmp[1].ToString()
                            });
                            // Each unit is committed before the next row is read, so a repeat
                            // inside the same table is caught. With two rows both "kg", the first
                            // is inserted and the second finds it and is rejected with index 1.
                            db.SaveChanges();
                        }
                    }
                    else
                        error++;
                }
                // The result compares rejections with the row count. With 4 rows, 1 rejection and
                // a counter starting at 0, 1 < 4 sets Handle false and the method returns false.
                // With all 4 rejected, 4 < 4 fails and Handle keeps its earlier value, which is
                // true on a fresh instance.
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        /// <summary>
        /// Same flow as SaveUnit with only column 0, stored as mSize. Duplicates are looked up by
        /// comparing the lowercased cell with mSize, and rejections record the loop index i.
        /// </summary>
        private bool SaveSize(ref int error, DataTable table)
        {
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var tmp_Size = from p in db.tbl_mSize where p.mSize == tmp_code select p;

                        if (tmp_Size.Count() > 0)
                        {
                            GetError(i);
                            GetError(string.Format("Dòng {0}, size đã được sử dụng!", i));
                            error++;
                        }
                        else
                        {
                            db.tbl_mSize.Add(new tbl_mSize
                            {
                                mSize = tmp[0].ToString()
                            });
                            db.SaveChanges();
                        }
                    }
                    else
                        error++;
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //stock
        private bool SaveStock(ref int error, DataTable table)
        {
            // Column 0 is the store code. Here the stored store_code is trimmed and lowercased
            // before comparing, so "K01" and " k01" count as the same code. Rejections, including
            // an empty code, record the row's DevNum column converted with ToInt32, so the table
            // must carry a DevNum column.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var sctHT = from p in db.tbl_store where p.store_code.Trim().ToLower() == tmp_code select p;
                        if (sctHT.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã kho đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            // Columns 1 to 9 map in order to name, per_dis, contact, addr, phone,
                            // cellhphone, fax, email and note. Only per_dis is converted, through
                            // ToDecimal; the rest are stored as text.
                            tbl_store stock = new tbl_store
                            {
                                store_code = tmp[0].ToString(),
                                store_name = tmp[1].ToString(),
                                per_dis = tmp[2].ToString().ToDecimal(),
                                contact = tmp[3].ToString(),
                                addr = tmp[4].ToString(),
                                phone = tmp[5].ToString(),
                                cellhphone = tmp[6].ToString(),
                                fax = tmp[7].ToString(),
                                email = tmp[8].ToString(),
                                note = tmp[9].ToString()
                            };
                            db.tbl_store.Add(stock);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã kho rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //group_provider
        private bool SaveGroup_Provider(ref int error, DataTable table)
        {
            // Imports provider groups: column 0 is the code, column 1 the name. Duplicates are
            // found on the trimmed, lowercased grp_prov_code, and rejections record DevNum.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var grpPrv = from p in db.tbl_group_provider where p.grp_prov_code.Trim().ToLower() == tmp_code select p;

                        if (grpPrv.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã nhóm nhà cung cấp đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            tbl_group_provider group = new tbl_group_provider
                            {
                                grp_prov_code = tmp[0].ToString(),
                                grp_prov_name = tmp[1].ToString()
                            };
                            db.tbl_group_provider.Add(group);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã nhóm nhà cung cấp rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        /// <summary>
        /// Scratch text reused by Saveprovider, SaveCustomer and SaveProduct to hold the current
        /// row's group, store, cluster or unit name while querying. Its value only means something
        /// within the row being processed.
        /// </summary>
        private string group_code = "";
        /// <summary>
        /// Column 0 is the provider code and column 7 the group name. The other columns supply
        /// name, email, phone, cell phone, tax code, fax, contact, post name and address, as mapped
        /// below. Duplicate codes are found on the trimmed, lowercased prov_code.
        /// </summary>
        private bool Saveprovider(ref int error, DataTable table)
        {
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var tmp_provider = from p in db.tbl_provider where p.prov_code.Trim().ToLower() == tmp_code select p;

                        if (tmp_provider.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã nhà cung cấp đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            this.group_code = tmp[7].ToString();
                            // The group is matched by its exact name, not by its code. A missing
                            // group is created with a code taken from Rand.NextIn32() and saved
                            // before the provider is built, so grp_prov_id can be read from it. An
                            // empty column 7 matches or creates a group whose name is empty.
                            var grpPrv = from p in db.tbl_group_provider where p.grp_prov_name == this.group_code select p;
                            tbl_group_provider grp_cus = null;
                            if (grpPrv.Count() == 0)
                            {
                                grp_cus = new tbl_group_provider
                                {
                                    grp_prov_code = Rand.NextIn32().ToString(),
                                    grp_prov_name = this.group_code
                                };
                                db.tbl_group_provider.Add(grp_cus);
                                db.SaveChanges();
                            }
                            else
                                grp_cus = grpPrv.FirstOrDefault();

                            // prov_id is set here from Rand.NextIn32() rather than left to the
                            // store. visible is always 1, and column 7 is skipped because it was
                            // used for the group.
                            tbl_provider cus = new tbl_provider
                            {
                                grp_prov_id = grp_cus.grp_prov_id,
                                prov_id = Rand.NextIn32(),
                                prov_code = tmp[0].ToString(),
                                prov_name = tmp[1].ToString(),
                                email = tmp[2].ToString(),
                                phone = tmp[3].ToString(),
                                cell_phone = tmp[4].ToString(),
                                tax_code = tmp[5].ToString(),
                                fax = tmp[6].ToString(),
                                name_contact = tmp[8].ToString(),
                                post_name = tmp[9].ToString(),
                                visible = 1,
                                addr = tmp[10].ToString(),
                            };
                            db.tbl_provider.Add(cus);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã nhà cung cấp rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //group_Customers
        private bool SaveGroup_Customers(ref int error, DataTable table)
        {
            // Imports customer groups: column 0 is the code, column 1 the name. Duplicates are
            // found on the trimmed, lowercased grp_cus_code, and rejections record DevNum.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var grp_cus = from p in db.tbl_group_customer where p.grp_cus_code.Trim().ToLower() == tmp_code select p;

                        if (grp_cus.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã nhóm khách hàng đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            tbl_group_customer group = new tbl_group_customer
                            {
                                grp_cus_code = tmp[0].ToString(),
                                grp_cus_name = tmp[1].ToString()
                            };
                            db.tbl_group_customer.Add(group);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã nhóm khách hàng rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //Add Table Customer
        private bool SaveCustomer(ref int error, DataTable table)
        {
            lock (LockData)
            {
                // Every imported customer gets this one emp_id, taken from whichever employee
                // FirstOrDefault returns. If tbl_employee is empty, FirstOrDefault gives null and
                // this line throws before any row is read; no try block here catches it.
                int emp_id = db.tbl_employee.FirstOrDefault().emp_id.Value;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        // The lowercased cell is compared with cus_code as stored. A duplicate
                        // records the loop index i, while the later store and empty-code
                        // rejections record DevNum.
                        var cus = from p in db.tbl_customers where p.cus_code == tmp_code select p;

                        if (cus.Count() > 0)
                        {
                            GetError(i);
                            GetError(string.Format("Dòng {0}, mã khách hàng đã được sử dụng!", i));
                            error++;
                        }
                        else
                        {
                            /// Load GroupName. If not exists, append new group name before load.
                            this.group_code = tmp[8].ToString();
                            // Column 8 is the group name, matched exactly. A missing group is
                            // created with a code from Rand.NextIn32() and saved at once, so it
                            // remains even if the store check below rejects the row.
                            var grp_cus = from p in db.tbl_group_customer where p.grp_cus_name == this.group_code select p;
                            tbl_group_customer group = null;
                            if (grp_cus.Count() == 0)
                            {
                                group = new tbl_group_customer
                                {
                                    grp_cus_code = Rand.NextIn32().ToString(),
                                    grp_cus_name = this.group_code
                                };
                                db.tbl_group_customer.Add(group);
                                db.SaveChanges();
                            }
                            else
                                group = grp_cus.FirstOrDefault();

                            //Load Location
                            tbl_CusLocation location = null;
                            string local_code = tmp[11].ToString();
                            // Column 11 is the location name, matched against localName. A new
                            // location gets a localNumber from Rand.NextIn32() and is saved
                            // immediately.
                            var cusLocal = from p in db.tbl_CusLocation where p.localName == local_code select p;
                            if (cusLocal.Count() == 0)
                            {
                                string tmpID = Rand.NextIn32().ToString();
                                location = new tbl_CusLocation
                                {
                                    localName = local_code,
                                    localNumber = tmpID
                                };
                                db.tbl_CusLocation.Add(location);
                                db.SaveChanges();
                            }
                            else
                                location = cusLocal.FirstOrDefault();

                            int grp_cus_id = group.grp_cus_id.Value;
                            // group_code is reused to hold column 9, the store name. The store is
                            // matched by exact store_name, and the first match is taken if several
                            // share the name.
                            this.group_code = tmp[9].ToString();
                            var store = from p in db.tbl_store where p.store_name == this.group_code select p;
                            // If no store has that name, the row is rejected. Any group or
                            // location created above for the row stays saved.
                            if (store.Count() > 0)
                            {
                                // Despite its name, this variable holds the store's store_id,
                                // which becomes the customer's store_id.
                                int store_code = store.FirstOrDefault().store_id.Value;
                                // Columns 0 to 5 give code, name, address, email, phone and cell
                                // phone; column 7 goes through ToDecimal to cus_point, and column
                                // 10 is the note. Column 6 is not read. cus_region repeats the
                                // location name, so it equals the column 11 text.
                                tbl_customers cusAdd = new tbl_customers
                                {
                                    cus_code = tmp[0].ToString(),
                                    cus_name = tmp[1].ToString(),
                                    addr = tmp[2].ToString(),
                                    email = tmp[3].ToString(),
                                    phone = tmp[4].ToString(),
                                    cel_phone = tmp[5].ToString(),
                                    cus_region = location.localName,
                                    cus_point = tmp[7].ToString().ToDecimal(),
                                    store_id = store_code,
                                    cus_note = tmp[10].ToString(),
                                    grp_cus_id = grp_cus_id,
                                    cus_account = "",
                                    bank = "",
                                    ship_addr = ""
                                };
                                // The remaining fields get fixed values; emp_id is the one read
                                // before the loop, and localID links to the location found or
                                // created above.
                                cusAdd.min_debt = 0;
                                cusAdd.visible = 1;
                                cusAdd.costs_colA = 2;
                                cusAdd.costs_colE = 1;
                                cusAdd.code = "";
                                cusAdd.contact_name = "";
                                cusAdd.fax = "";
                                cusAdd.locked_point = false;
                                cusAdd.type_ex_price = 0;
                                cusAdd.emp_id = emp_id;
                                cusAdd.localID = location.localID;

                                db.tbl_customers.Add(cusAdd);
                                db.SaveChanges();
                            }
                            else
                            {
                                int tmpNum = tmp["DevNum"].ToString().ToInt32();
                                GetError(tmpNum);
                                GetError(string.Format("Dòng {0}, cửa hàng không tồn tại!", tmpNum));
                                error++;
                            }
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã khách hàng rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //Group_Product
        private bool SaveGroup_Product(ref int error, DataTable table)
        {
            // Imports product clusters: column 0 is the code, column 1 the name. Duplicates are
            // found on the trimmed, lowercased clus_code, and rejections record DevNum.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var grp_cus = from p in db.tbl_cluster_product where p.clus_code.Trim().ToLower() == tmp_code select p;

                        if (grp_cus.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã nhóm hàng hóa đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            tbl_cluster_product group = new tbl_cluster_product
                            {
                                clus_code = tmp[0].ToString(),
                                clus_name = tmp[1].ToString()
                            };
                            db.tbl_cluster_product.Add(group);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã nhóm hàng hóa rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //Add table Product
        private bool SaveProduct(ref int error, DataTable table)
        {
            // Column 0 is the barcode. Unlike the other methods, it is compared with the stored
            // barcode without lowercasing or trimming, and the duplicate message quotes the
            // barcode as well as the row number.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow dr = table.Rows[i];
                    if (dr[0].ToString() != "")
                    {
                        string tmp_code = dr[0].ToString();
                        var cus = from p in db.tbl_product where p.barcode == tmp_code select p;

                        if (cus.Count() > 0)
                        {
                            int tmpNum = dr["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã vạch '{1}' đã được sử dụng!", tmpNum, tmp_code));
                            error++;
                        }
                        else
                        {
                            /// load unit_id. If new unit, add first.
                            tbl_unit tbl_unit = null;
                            tbl_mSize tbl_mSize = null;
                            tbl_cluster_product tbl_cluster_product = null;

                            // The lookups run in this order: cluster from column 2 (trimmed), unit
                            // from column 3, size from column 4, object book from column 10 and
                            // source book from column 11. Each missing one is created and saved
                            // immediately, so it remains even if a later step for the same row
                            // throws.
                            this.group_code = dr[2].ToString().Trim();
                            var ctPrdu = from p in db.tbl_cluster_product where p.clus_name == this.group_code select p;
                            if (ctPrdu.Count() == 0)
                            {
                                // Cluster, unit, object book and source book rows created here
                                // take their code from Rand.NextIn32(); a new size row holds only
                                // the text.
                                tbl_cluster_product = new tbl_cluster_product { clus_name = this.group_code, clus_code = Rand.NextIn32().ToString() };
                                db.tbl_cluster_product.Add(tbl_cluster_product);
                                db.SaveChanges();
                            }
                            else
                                tbl_cluster_product = ctPrdu.FirstOrDefault();

                            this.group_code = dr[3].ToString();
                            var unit = from p in db.tbl_unit where p.unit_name == this.group_code select p;
                            if (unit.Count() == 0)
                            {
                                tbl_unit = new tbl_unit();
                                tbl_unit.unit_name = this.group_code;
                                tbl_unit.unit_code = Rand.NextIn32().ToString();
                                db.tbl_unit.Add(tbl_unit);
                                db.SaveChanges();
                            }
                            else
                                tbl_unit = unit.FirstOrDefault();

                            string msize = dr[4].ToString();
                            var sizeP = from p in db.tbl_mSize where p.mSize == msize select p;
                            if (sizeP.Count() == 0)
                            {
                                tbl_mSize = new tbl_mSize { mSize = msize };
                                db.tbl_mSize.Add(tbl_mSize);
                                db.SaveChanges();
                            }
                            else
                                tbl_mSize = sizeP.FirstOrDefault();
                            string ObjID = dr[10].ToString();
                            tbl_ObjectBook objectBook = null;
                            var objBook = from p in db.tbl_ObjectBook where p.objName == ObjID select p;
                            if (objBook.Count() == 0)
                            {
                                string tmpID = Rand.NextIn32().ToString();
                                objectBook = new tbl_ObjectBook { objName = ObjID, objCode = tmpID };
                                db.tbl_ObjectBook.Add(objectBook);
                                db.SaveChanges();
                            }
                            else
                                objectBook = objBook.FirstOrDefault();

                            string SourID = dr[11].ToString();
                            tbl_SourceBook sourceBook = null;
                            var sourBook = from p in db.tbl_SourceBook where p.sourName == SourID select p;
                            if (sourBook.Count() == 0)
                            {
                                string tmpID = Rand.NextIn32().ToString();
                                sourceBook = new tbl_SourceBook { sourName = SourID, sourCode = tmpID };
                                db.tbl_SourceBook.Add(sourceBook);
                                db.SaveChanges();
                            }
                            else
                                sourceBook = sourBook.FirstOrDefault();

                            // Column 1 is the name and column 5 pro_code. Columns 6, 7 and 8 go
                            // through ToDecimal into im_price, val_sale and val_per, and column 9
                            // is legal. group_id is always 0 and the product starts visible, with
                            // pro_hidden false.
                            tbl_product product = new tbl_product
                            {
                                barcode = dr[0].ToString(),
                                pro_name = dr[1].ToString(),
                                size_id = tbl_mSize.size_id,
                                unit_id = tbl_unit.unit_id,
                                clus_id = tbl_cluster_product.clus_id,
                                sourID = sourceBook.sourID,
                                pro_hidden = false,
                                im_price = dr[6].ToString().ToDecimal(),
                                val_sale = dr[7].ToString().ToDecimal(),
                                val_per = dr[8].ToString().ToDecimal(),
                                pro_code = dr[5].ToString(),
                                legal = dr[9].ToString(),
                                objID = objectBook.objID,
                                group_id = 0,
                            };

                            db.tbl_product.Add(product);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = dr["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã vạch rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        //Add table Employee
        private bool SaveEmployee(ref int error, DataTable table)
        {
            // Columns 0 to 5 give code, name, job, address, cell phone and email, and each
            // employee is stored as visible. Duplicates are found on the trimmed, lowercased
            // emp_code. SaveCustomer needs at least one employee row, which this import can
            // supply.
            lock (LockData)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow tmp = table.Rows[i];
                    if (tmp[0].ToString() != "")
                    {
                        string tmp_code = tmp[0].ToString().ToLower();
                        var emp = from p in db.tbl_employee where p.emp_code.Trim().ToLower() == tmp_code select p;

                        if (emp.Count() > 0)
                        {
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            GetError(string.Format("Dòng {0}, mã nhân viên đã được sử dụng!", tmpNum));
                            error++;
                        }
                        else
                        {
                            tbl_employee employee = new tbl_employee
                            {
                                emp_code = tmp[0].ToString(),
                                emp_name = tmp[1].ToString(),
                                emp_job = tmp[2].ToString(),
                                addr = tmp[3].ToString(),
                                cell_phone = tmp[4].ToString(),
                                email = tmp[5].ToString(),
                                visible = true
                            };
                            db.tbl_employee.Add(employee);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        int tmpNum = tmp["DevNum"].ToString().ToInt32();
                        GetError(tmpNum);
                        GetError(string.Format("Dòng {0}, mã nhân viên rỗng!", tmpNum));
                        error++;
                    }
                }
                if (error < table.Rows.Count)
                    Handle = false;

                return Handle;
            }
        }
        /// <summary>
        /// Stores the context in db, then runs the matching private Save method under the shared
        /// lock. NumberErr is passed through without being reset. A DefColumns value with no case
        /// leaves result true and imports nothing.
        /// </summary>
        public bool SaveData(ref iSales_Entities context, DefColumns Column, ref int NumberErr, DataTable table)
        {
            lock (LockData)
            {
                bool result = true;
                db = context;
                switch (Column)
                {
                    case DefColumns.Stocks:
                        result = SaveStock(ref NumberErr, table);
                        break;

                    case DefColumns.Customer:
                        result = SaveCustomer(ref NumberErr, table);
                        break;

                    case DefColumns.Employee:
                        result = SaveEmployee(ref NumberErr, table);
                        break;

                    case DefColumns.Group_Customers:
                        result = SaveGroup_Customers(ref NumberErr, table);
                        break;

                    case DefColumns.Group_Product:
                        result = SaveGroup_Product(ref NumberErr, table);
                        break;

                    case DefColumns.Group_Provider:
                        result = SaveGroup_Provider(ref NumberErr, table);
                        break;

                    case DefColumns.Product:
                        result = SaveProduct(ref NumberErr, table);
                        break;

                    case DefColumns.provider:
                        result = Saveprovider(ref NumberErr, table);
                        break;

                    case DefColumns.Unit:
                        result = SaveUnit(ref NumberErr, table);
                        break;

                    case DefColumns.Size:
                        result = SaveSize(ref NumberErr, table);
                        break;
                }
                return result;
            }
        }
        /// <summary>
        /// Imports one exim header and its detail lines. Column 0 is the product barcode, column 1
        /// the store code, column 2 the quantity and column 3 the amount. The whole body is inside
        /// a try, so an exception ends the loop but rows saved before it stay saved.
        /// </summary>
        public bool SaveData(ref iSales_Entities context, tbl_exim model, ref int error, DataTable table)
        {
            lock (LockData)
            {
                try
                {
                    db = context;
                    // Unlike the DefColumns overload, this overload starts the caller's counter
                    // from zero.
                    error = 0;
                    // The header gets its exim_id from Rand.NextIn32() and is saved before any row
                    // is read, so every detail can refer to model.exim_id. The header stays saved
                    // even if every row is rejected.
                    model.exim_id = Rand.NextIn32();
                    db.tbl_exim.Add(model);
                    db.SaveChanges();
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow tmp = table.Rows[i];
                        if (tmp[0].ToString() != "")
                        {
                            string tmp_code = tmp[0].ToString().ToLower();
                            // The lowercased cell is compared with barcode as stored; the first
                            // matching product supplies pro_id.
                            var rs_result = from p in db.tbl_product where p.barcode == tmp_code select p;
                            if (rs_result.Count() > 0)
                            {
                                int id = rs_result.FirstOrDefault().pro_id.Value;

                                tmp_code = tmp[1].ToString().ToLower();
                                // Column 1 is matched against the trimmed, lowercased store_code.
                                // The store only decides whether the row is accepted; the detail
                                // built below carries no store value.
                                var store = from p in db.tbl_store where p.store_code.Trim().ToLower() == tmp_code select p;
                                if (store.Count() > 0)
                                {
                                    tbl_exim_detail model_detail = new tbl_exim_detail
                                    {
                                        amount = tmp[3].ToString().ToDecimal(),
                                        pro_id = id,
                                        exim_id = model.exim_id,
                                        quanty = tmp[2].ToString().ToDecimal()
                                    };
                                    db.tbl_exim_detail.Add(model_detail);
                                    db.SaveChanges();
                                }
                                else
                                {
                                    int tmpNum = tmp["DevNum"].ToString().ToInt32();
                                    GetError(tmpNum);
                                    GetError(string.Format("Dòng {0}, mã kho không tồn tại!", tmpNum));
                                    error++;
                                }
                            }
                            else
                            {
                                int tmpNum = tmp["DevNum"].ToString().ToInt32();
                                GetError(tmpNum);
                                GetError(string.Format("Dòng {0}, mã vạch không tồn tại!", tmpNum));
                                error++;
                            }
                        }
                        else
                        {
                            // An empty barcode adds only the DevNum number and no message.
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            error++;
                        }
                    }
                    // The sense here is reversed from the DefColumns methods: the result is false
                    // only when no row was rejected. With 5 rows and 2 rejected, error is 2 and
                    // the method returns true.
                    if (error == 0)
                        Handle = false;
                    else
                        Handle = true;
                }
                catch (Exception ex)
                {
                    // The exception message goes to SomeError and counts as one more error. Handle
                    // becomes true, which also carries over to later DefColumns calls.
                    GetError(ex.Message);
                    error++;
                    Handle = true;
                }
                return Handle;
            }
        }
        /// <summary>
        /// For each row whose barcode matches a product, this creates or updates that product's
        /// tbl_costs_product row for model.costs_id. Columns 1 to 4 fill costs_values1, 3, 5 and 7.
        /// The caller's counter starts from zero.
        /// </summary>
        public bool SaveData(ref iSales_Entities context, tbl_costs model, ref int error, DataTable table)
        {
            lock (LockData)
            {
                try
                {
                    db = context;
                    error = 0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow tmp = table.Rows[i];
                        if (tmp[0].ToString() != "")
                        {
                            string tmp_code = tmp[0].ToString().ToLower();
                            var rs_result = from p in db.tbl_product where p.barcode == tmp_code select p;
                            if (rs_result.Count() > 0)
                            {
                                int pro_id = rs_result.FirstOrDefault().pro_id.Value;
                                // At most one existing row per product and costs_id is expected;
                                // FirstOrDefault takes the first if there are more.
                                var costs = from p in db.tbl_costs_product where p.pro_id == pro_id && p.costs_id == model.costs_id select p;
                                if (costs.Count() > 0)
                                {
                                    // The existing entity is changed in place, and the SaveChanges
                                    // after the branch writes it. The even-numbered values and
                                    // costs_values9 are left as they were.
                                    tbl_costs_product model_detail = costs.FirstOrDefault();
                                    model_detail.costs_values1 = tmp[1].ToString().ToDecimal();
                                    model_detail.costs_values3 = tmp[2].ToString().ToDecimal();
                                    model_detail.costs_values5 = tmp[3].ToString().ToDecimal();
                                    model_detail.costs_values7 = tmp[4].ToString().ToDecimal();
                                }
                                else
                                {
                                    // A new row sets the even-numbered values and costs_values9 to
                                    // 0. If model.costs_id is null, .Value throws and the catch
                                    // below returns false.
                                    tbl_costs_product model_detail = new tbl_costs_product
                                    {
                                        pro_id = pro_id,
                                        costs_id = model.costs_id.Value,
                                        costs_values1 = tmp[1].ToString().ToDecimal(),
                                        costs_values2 = 0,
                                        costs_values3 = tmp[2].ToString().ToDecimal(),
                                        costs_values4 = 0,
                                        costs_values5 = tmp[3].ToString().ToDecimal(),
                                        costs_values6 = 0,
                                        costs_values7 = tmp[4].ToString().ToDecimal(),
                                        costs_values8 = 0,
                                        costs_values9 = 0
                                    };
                                    db.tbl_costs_product.Add(model_detail);
                                }
                                // One SaveChanges covers both the update and the insert branch, so
                                // each accepted row is committed before the next one is read.
                                db.SaveChanges();
                            }
                            else
                            {
                                int tmpNum = tmp["DevNum"].ToString().ToInt32();
                                GetError(tmpNum);
                                GetError(string.Format("Dòng {0}, mã vạch không tồn tại!", tmpNum));
                                error++;
                            }
                        }
                        else
                        {
                            // An empty barcode adds only the DevNum number and no message.
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            error++;
                        }
                    }
                    // This sets the shared flag for later DefColumns calls, but the return value
                    // below does not depend on it.
                    if (error < table.Rows.Count)
                        Handle = false;
                }
                catch (Exception ex)
                {
                    GetError(ex.Message);
                    error++;
                    // Any exception ends the import with false; rows committed before it remain.
                    return false;
                }
                // Reached whenever no exception occurs, however many rows were rejected. Callers
                // must check error and NumberError to see rejections.
                return true;
            }
        }
        /// <summary>
        /// Same upsert as the tbl_costs overload, but against tbl_costs_imp_detail and reading only
        /// column 1. The caller's counter starts from zero.
        /// </summary>
        public bool SaveData(ref iSales_Entities context, tbl_costs_imp model, ref int error, DataTable table)
        {
            lock (LockData)
            {
                try
                {
                    db = context;
                    error = 0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow tmp = table.Rows[i];
                        if (tmp[0].ToString() != "")
                        {
                            string tmp_code = tmp[0].ToString().ToLower();
                            var rs_result = from p in db.tbl_product where p.barcode == tmp_code select p;
                            if (rs_result.Count() > 0)
                            {
                                int pro_id = rs_result.FirstOrDefault().pro_id.Value;
                                var costs = from p in db.tbl_costs_imp_detail where p.pro_id == pro_id && p.costs_id == model.costs_id select p;
                                if (costs.Count() > 0)
                                {
                                    tbl_costs_imp_detail model_detail = costs.FirstOrDefault();
                                    // Only costs_values1 comes from the file. Every other value is
                                    // overwritten with 0, on update as well as insert, so earlier
                                    // values in those fields are lost.
                                    model_detail.costs_values1 = tmp[1].ToString().ToDecimal();
                                    model_detail.costs_values3 = 0;
                                    model_detail.costs_values5 = 0;
                                    model_detail.costs_values7 = 0;
                                    model_detail.costs_values2 = 0;
                                    model_detail.costs_values4 = 0;
                                    model_detail.costs_values6 = 0;
                                    model_detail.costs_values8 = 0;
                                    model_detail.costs_values9 = 0;
                                }
                                else
                                {
                                    tbl_costs_imp_detail model_detail = new tbl_costs_imp_detail
                                    {
                                        pro_id = pro_id,
                                        costs_id = model.costs_id.Value,
                                        costs_values1 = tmp[1].ToString().ToDecimal(),
                                        costs_values3 = 0,
                                        costs_values5 = 0,
                                        costs_values7 = 0,
                                        costs_values2 = 0,
                                        costs_values4 = 0,
                                        costs_values6 = 0,
                                        costs_values8 = 0,
                                        costs_values9 = 0,
                                    };
                                    db.tbl_costs_imp_detail.Add(model_detail);
                                }
                                db.SaveChanges();
                            }
                            else
                            {
                                int tmpNum = tmp["DevNum"].ToString().ToInt32();
                                GetError(tmpNum);
                                GetError(string.Format("Dòng {0}, mã vạch không tồn tại!", tmpNum));
                                error++;
                            }
                        }
                        else
                        {
                            // An empty barcode adds only the DevNum number and no message.
                            int tmpNum = tmp["DevNum"].ToString().ToInt32();
                            GetError(tmpNum);
                            error++;
                        }
                    }
                    if (error < table.Rows.Count)
                        Handle = false;
                }
                catch (Exception ex)
                {
                    GetError(ex.Message);
                    error++;
                    // Any exception gives false; rows already committed stay, and the message is
                    // in SomeError.
                    return false;
                }
                // Reached whenever no exception occurs, even if rows were rejected; the error
                // count tells the caller how many.
                return true;
            }
        }
        #endregion
    }
}
