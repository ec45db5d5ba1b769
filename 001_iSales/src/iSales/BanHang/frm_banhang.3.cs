/*
 * Drives the item lines and lifecycle of a sales slip: lines come in by barcode scan or grid
 * edits, and each change updates the shared model list before the grid refreshes. Every line keeps
 * thanhtien = gia_vat × amount, val_discount = per_discount × thanhtien / 100 and moneys =
 * thanhtien − val_discount, and gift lines (_select true) hold their quantity in gifamt with
 * amount 0. Choosing a customer loads points and sales, and the slip discount is kept in step
 * between a percent box and an amount box. The Saved, Exward_id and isedit fields link the
 * buttons, so delete and reopen need a saved slip.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using BUSLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace iSales.BanHang
{
    public partial class frm_banhang : XtraForm
    {
        /// <summary>
        /// On Enter, looks the scanned barcode up in tbl_product and puts one line on the slip with
        /// the quantity from txt_soLuong. A zero quantity, an empty barcode or an unknown barcode
        /// leaves the slip unchanged. For example, quantity 3 at val_per 50000 gives thanhtien and
        /// moneys of 150000. With the gift box ticked it gives gifamt 3 and amount 0 instead, and
        /// the box is cleared for the next scan.
        /// </summary>
        private void txt_mavach_KeyDown(object sender, KeyEventArgs e)
        {
            // Divisor turning per_discount from a percent into a fraction: 10 on a thanhtien of
            // 200000 gives a val_discount of 20000.
            int du = 100;
            using (iSales_Entities dt = uulti.iSalesUpdateContext())
            {
                if (e.KeyCode == Keys.Enter)
                {
                    decimal soLuong = mFunctions.ToDecimal(txt_soLuong.Text);
                    if (soLuong != 0)
                    {
                        if (txt_mavach.Text != "")
                        {
                            // Blocks on Result until the query returns; every product with this
                            // barcode is fetched but only the first is used.
                            List<tbl_product> list_pro = dt.tbl_product.Where(x => x.barcode == txt_mavach.Text).ToListAsync().Result;
                            if (list_pro.Count() > 0) //Tìm thông tin trong CSDL
                            {
                                // Runs before the new line is built, and ThemDL()'s row is
                                // appended after it, so each found barcode does both.
                                XoaDong(0);
                                tbl_product Info_pro = list_pro.FirstOrDefault();
                                // detail_id takes the product id here, while lines picked through
                                // the grid take theirs from the RecoreID counter.
                                PhieuXuatKho_CT info = new PhieuXuatKho_CT() {
                                    detail_id = Info_pro.pro_id, //Do datasource lấy ở mảng model
                                    pro_id = Info_pro.pro_id.Value,
                                    unit_id = Info_pro.unit_id.Value,
                                    size_id = Info_pro.size_id.Value,
                                    amount = soLuong,
                                    gia_vat = Info_pro.val_per.Value,
                                    thanhtien = soLuong * Info_pro.val_per,
                                    per_discount = 0,
                                    _select = false,
                                    gifamt = 0,
                                };
                                PhieuXuatKho_CT item = info;
                                // item and info are the same object, so these gift changes also
                                // reach the line added or merged below. Clearing the box makes
                                // only this scan count as a gift.
                                if (chk_gif.Checked)
                                {
                                    item._select = true;
                                    item.gifamt = item.amount;
                                    item.amount = 0;
                                    item.thanhtien = item.amount * Info_pro.val_per;
                                    chk_gif.Checked = false;
                                }
                                // Always 0 for a scanned line, since per_discount starts at 0; the
                                // step keeps moneys on the same formula the grid uses.
                                item.val_discount = item.per_discount * item.thanhtien / du;
                                item.moneys = item.thanhtien - item.val_discount;
                                // Scanning a product already on the slip adds to its line of the
                                // same kind (gift or sold) instead of making a second one. Its
                                // totals are recomputed with the line's own price and discount.
                                var lst = model.Where(x => x.pro_id == Info_pro.pro_id && x._select == item._select);
                                if (lst.Count() > 0)
                                {
                                    var sp = lst.FirstOrDefault();
                                    sp.amount += info.amount;
                                    sp.gifamt += info.gifamt;
                                    // Uses the existing line's gia_vat and per_discount: 2 already
                                    // on a line at 50000 with 10 percent, plus 3 scanned, gives
                                    // thanhtien 250000, val_discount 25000 and moneys 225000.
                                    sp.thanhtien = sp.amount * sp.gia_vat;
                                    sp.val_discount = sp.per_discount * sp.thanhtien / du;
                                    sp.moneys = sp.thanhtien - sp.val_discount;
                                }
                                else
                                {
                                    model.Add(info);
                                }
                                grid_ds.RefreshDataSource();
                                // Clearing and refocusing the barcode box readies it for the next
                                // scan.
                                txt_mavach.Text = "";
                                txt_mavach.Focus();
                                model.Add(ThemDL());
                                grid_ds.RefreshDataSource();
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Copies the chosen name's value, as an integer, into the code combo, whose handler below
        /// loads the customer's figures.
        /// </summary>
        private void cmb_tenKH_EditValueChanged(object sender, System.EventArgs e)
        {
            if (cmb_tenKH.EditValue != null)
                cmb_makh.EditValue = mFunctions.ToInt32(cmb_tenKH.EditValue.ToString());
        }
        /// <summary>
        /// Shows the chosen customer's points and sales. Points are the sum of point over that
        /// customer's tbl_exward rows dated up to now, plus the stored cus_point, and sales are the
        /// sum of their moneys. For example, slips with 10 and 15 points and a cus_point of 5 show
        /// 30. If no tbl_customers row has the id, both boxes keep their old text.
        /// </summary>
        private void cmb_makh_EditValueChanged(object sender, System.EventArgs e)
        {
            using (iSales_Entities dt = uulti.iSalesUpdateContext())
            {
                if (cmb_makh.EditValue != null)
                {
                    int ID = mFunctions.ToInt32(cmb_makh.EditValue.ToString());
                    // Mirrors the id into the name combo so both combos show the same customer.
                    cmb_tenKH.EditValue = ID;
                    decimal diem = 0;
                    decimal tdoanh = 0;
                    string slq = @"SELECT e.*
                                        FROM tbl_exward e
                                        WHERE e.cus_id = @cus_id
                                            AND e.date_reg <= GETDATE();
                                        ";
                    // The customer id goes in as a SqlParameter rather than being joined into the
                    // SQL text. GETDATE() is the database server's clock, so slips dated later are
                    // left out of both sums.
                    var lst_exward = dt.Database.SqlQuery<tbl_exward>(slq, new SqlParameter("@cus_id", ID)).ToListAsync().Result;
                    foreach (tbl_exward item in lst_exward)
                    {
                        diem += item.point.Value;
                        tdoanh += item.moneys.Value;
                    }

                    var _info = dt.tbl_customers.Where(x => x.cus_id == ID).ToListAsync().Result.FirstOrDefault();
                    if (_info != null)
                    {
                        txt_diem.Text = mFunctions.ShowMoney((diem + _info.cus_point).ToString());
                        txt_doanhso.Text = mFunctions.ShowMoney(tdoanh.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Formats the money columns of the item grid and shows per_discount as a percent; other
        /// columns keep their default text.
        /// </summary>
        private void gridView_ds_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // A negative ListSourceRowIndex has no item behind it in the data source, so such rows
            // are left alone.
            if (e.ListSourceRowIndex >= 0)
            {
                if (e.Column.FieldName == "amount")
                    uulti.format_money_Col(e, "amount");
                if (e.Column.FieldName == "gifamt")
                    uulti.format_money_Col(e, "gifamt");
                if (e.Column.FieldName == "officeAmt")
                    uulti.format_money_Col(e, "officeAmt");
                if (e.Column.FieldName == "gia_vat")
                    uulti.format_money_Col(e, "gia_vat");
                if (e.Column.FieldName == "moneys")
                    uulti.format_money_Col(e, "moneys");
                if (e.Column.FieldName == "thanhtien")
                    uulti.format_money_Col(e, "thanhtien");
                if (e.Column.FieldName == "per_discount")
                    uulti.format_percent_Col(e, "per_discount");
                if (e.Column.FieldName == "val_discount")
                    uulti.format_money_Col(e, "val_discount");
            }
        }
        /// <summary>
        /// Reacts to one edited cell of the item grid by updating that row in place and recomputing
        /// its totals, then refreshes the grid. Every branch but pro_id ends with the same
        /// thanhtien, val_discount and moneys steps, so a changed quantity, price or discount
        /// reaches moneys at once.
        /// </summary>
        private void gridView_ds_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int du = 100;
            using (iSales_Entities dt = uulti.iSalesUpdateContext())
            {
                // The row is read back as a PhieuXuatKho_CT, the same type the model list holds,
                // so edits land on the object the grid shows.
                var ID = gridView_ds.GetRow(e.RowHandle);
                PhieuXuatKho_CT row = ID as PhieuXuatKho_CT;
                if (e.Column.FieldName == "pro_id")
                {
                    int pro_id = 0;
                    // A cleared product cell returns at once; the else-if test is always true
                    // there, since pro_id is still 0.
                    if (e.Value != null)
                        pro_id = mFunctions.ToInt32(e.Value.ToString());
                    else if (pro_id == 0)
                        return;
                    var item = dt.tbl_product.Where(x => x.pro_id == pro_id).ToListAsync().Result.FirstOrDefault();
                    if (item != null)
                    {
                        // The gift box decides once whether this line is a gift, then is cleared.
                        // A gift line gets txt_soLuong as gifamt with amount 0, and a sold line
                        // gets it as amount.
                        row._select = chk_gif.Checked;
                        chk_gif.Checked = false;
                        if (row._select)
                        {
                            row.amount = 0;
                            row.gifamt = mFunctions.ToDecimal(txt_soLuong.EditValue.ToString());
                        }
                        else
                        {
                            row.amount = mFunctions.ToDecimal(txt_soLuong.EditValue.ToString());
                            row.gifamt = 0;
                        }
                        row.unit_id = item.unit_id.Value;
                        row.size_id = item.size_id.Value;
                        // Post-increment: the row gets the counter's current value and RecoreID
                        // moves on by one for the next product picked.
                        row.detail_id = RecoreID++;
                        row.pro_id = item.pro_id.Value;
                        row.gia_vat = item.val_per;
                        row.thanhtien = row.gia_vat * row.amount;
                        // val_discount is not recomputed here, so any discount already on the row
                        // is subtracted as it stands.
                        row.moneys = row.thanhtien - row.val_discount;
                        // A ThemDL() row is added only when some line already holds this product
                        // and no line has detail_id 0.
                        var check = model.Where(x => x.pro_id == item.pro_id).FirstOrDefault();
                        if (check != null)
                        {
                            check = model.Where(x => x.detail_id == 0).FirstOrDefault();
                            if (check == null)
                                model.Add(ThemDL());
                        }
                    }
                }
                // While the gift box is ticked, an entered quantity goes into gifamt and amount
                // becomes 0; the box is not cleared here. On a row already marked as a gift, the
                // later check forces amount back to 0 either way.
                if (e.Column.FieldName == "amount")
                {
                    decimal val = 0;
                    if (e.Value != null)
                        val = mFunctions.ToDecimal(e.Value.ToString());
                    if (chk_gif.Checked)
                    {
                        row.gifamt = val;
                        row.amount = 0;
                    }
                    else
                        row.amount = val;
                    if (row._select) row.amount = 0;
                    row.thanhtien = row.gia_vat * row.amount;
                    row.val_discount = row.per_discount * row.thanhtien / du;
                    row.moneys = row.thanhtien - row.val_discount;
                }
                // Gift quantity carries no money: on a gift row amount stays 0, so the recomputed
                // thanhtien is 0 whatever gifamt is.
                if (e.Column.FieldName == "gifamt")
                {
                    decimal val = 0;
                    if (e.Value != null)
                        val = mFunctions.ToDecimal(e.Value.ToString());
                    row.gifamt = val;
                    if (row._select) row.amount = 0;
                    row.thanhtien = row.gia_vat * row.amount;
                    row.val_discount = row.per_discount * row.thanhtien / du;
                    row.moneys = row.thanhtien - row.val_discount;
                }
                // A new unit price reprices the whole line: 4 at 25000 with 10 percent gives
                // thanhtien 100000 and moneys 90000.
                if (e.Column.FieldName == "gia_vat")
                {
                    decimal gvat = 0;
                    if (e.Value != null)
                        gvat = mFunctions.ToDecimal(e.Value.ToString());
                    row.gia_vat = gvat;
                    row.thanhtien = row.gia_vat * row.amount;
                    row.val_discount = row.per_discount * row.thanhtien / du;
                    row.moneys = row.thanhtien - row.val_discount;
                }
                if (e.Column.FieldName == "per_discount")
                {
                    decimal dis = 0;
                    if (e.Value != null)
                        dis = mFunctions.ToDecimal(e.Value.ToString());
                    row.per_discount = dis;
                    // Uses the current thanhtien, so the percent applies to gia_vat × amount as it
                    // stands.
                    row.val_discount = row.per_discount * row.thanhtien / du;
                    row.moneys = row.thanhtien - row.val_discount;
                }
                if (e.Column.FieldName == "val_discount")
                {
                    decimal dis = 0;
                    if (e.Value != null)
                        dis = mFunctions.ToDecimal(e.Value.ToString());
                    row.val_discount = dis;
                    // The percent is derived back from the amount, for example 15000 on 300000
                    // gives 5. A line worth 0, as a gift row, gets 0.
                    row.per_discount = row.thanhtien == 0 ? 0 : row.val_discount * du / row.thanhtien;
                    row.moneys = row.thanhtien - row.val_discount;
                }
                grid_ds.RefreshDataSource();
            }
        }
        /// <summary>
        /// On leaving the percent box, reformats it and sets the discount amount to TongTien() ×
        /// percent / 100, so 5 on 1000000 gives 50000. Any exception is swallowed, leaving both
        /// boxes as they were at that point.
        /// </summary>
        private void txt_perDis_Leave(object sender, System.EventArgs e)
        {
            try
            {
                decimal money = TongTien();
                txt_perDis.Text = mFunctions.ShowMoney(mFunctions.ToDecimal(txt_perDis.Text.US_Money()));
                decimal its = mFunctions.ToDecimal(txt_perDis.Text.US_Money());
                txt_giamgia.Text = mFunctions.ShowMoney((money * its / 100).ToString());
            }
            catch
            {
            }
        }
        /// <summary>
        /// The reverse of the handler above: the percent becomes amount × 100 / TongTien(), so
        /// 50000 on 1000000 gives 5. A TongTien() of 0 makes the decimal division throw, which the
        /// empty catch swallows, leaving the percent box unchanged.
        /// </summary>
        private void txt_giamgia_Leave(object sender, System.EventArgs e)
        {
            try
            {
                decimal money = TongTien();
                txt_giamgia.Text = mFunctions.ShowMoney(txt_giamgia.Text.US_Money());
                decimal its = mFunctions.ToDecimal(txt_giamgia.Text.US_Money());
                txt_perDis.Text = mFunctions.ShowMoney(its * 100 / money);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the saved slip after a yes/no prompt. Nothing happens unless the button is
        /// enabled, the slip is Saved and Exward_id is positive.
        /// </summary>
        private void btn_xoa_Click(object sender, System.EventArgs e)
        {
            if (btn_xoa.Enabled)
            {
                if (Alert.YesNo("Bạn có đồng ý xóa không?"))
                {
                    if (Saved)
                    {
                        if (Exward_id > 0)
                        {
                            using (iSales_Entities dt = uulti.iSalesUpdateContext())
                            {
                                dt.Database.Connection.Open();
                                // The detail rows and the tbl_exward row go in one SaveChanges
                                // inside this transaction. If SaveChanges throws, the transaction
                                // is disposed without Commit and rolls back, so no half-deleted
                                // slip remains.
                                using (var transaction = dt.Database.BeginTransaction())
                                {
                                    tbl_exward exw = dt.tbl_exward.Where(x => x.exward_id == Exward_id).FirstOrDefault();
                                    if ((exw != null))
                                    {
                                        // All detail rows of the slip are marked for removal
                                        // before their header row.
                                        List<tbl_exward_detail> edl = dt.tbl_exward_detail.Where(x => x.exward_id == Exward_id).ToList();
                                        foreach (var item in edl)
                                            dt.tbl_exward_detail.Remove(item);

                                        dt.tbl_exward.Remove(exw);
                                        dt.SaveChanges();
                                        transaction.Commit();
                                        Alert.Okie("Đã xóa thành công!");
                                        btn_xoa.Enabled = false;
                                        btn_in.Enabled = false;
                                        btn_luu.Enabled = false;
                                        // Clears the form's hold on the deleted slip. When isedit
                                        // is set the form closes; otherwise save is re-enabled and
                                        // timer1 starts with a 5 ms interval.
                                        txt_khaschtra.Text = "0";
                                        Exward_id = 0;
                                        Saved = false;
                                        if (isedit)
                                            Close();
                                        else
                                        {
                                            isedit = false;
                                            btn_luu.Enabled = true;
                                            timer1.Interval = 5;
                                            timer1.Enabled = true;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves the slip, as new through LuuPhieu() or as an edit through SuaPhieuBH() depending
        /// on isedit, then prints. Success is read from the Saved field after the call. A new slip
        /// stops timer_tinhtong and prints at once, while an edited one asks first.
        /// </summary>
        private void btn_luu_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (btn_luu.Enabled)
                {
                    // A negative value in txt_tirnthoi stops the save before anything is written,
                    // and Saved stays as it was.
                    decimal noMoney = mFunctions.ToDecimal(txt_tirnthoi.Text.US_Money());
                    if (noMoney < 0) return;
                    if (!isedit) LuuPhieu();
                    else SuaPhieuBH();
                    if (Saved)
                    {
                        Alert.Okie("Đã lưu thành công!");
                        if (!isedit)
                        {
                            timer_tinhtong.Enabled = false;
                            // The print handler is picked by whether btn_inphieuNo is visible:
                            // btn_inphieuNo_Click when it is, btn_in_Click otherwise.
                            if (!btn_inphieuNo.Visible)
                                btn_in_Click(sender, e);
                            else
                                btn_inphieuNo_Click(sender, e);
                        }
                        else
                        {
                            if (Alert.YesNo("Bạn có muốn in không?"))
                            {
                                if (!btn_inphieuNo.Visible)
                                    btn_in_Click(sender, e);
                                else
                                    btn_inphieuNo_Click(sender, e);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string massage = uulti.GetFullError(ex);
                // The match is case-sensitive on the full error text from GetFullError; any other
                // error shows only the top exception's Message.
                if (massage.Contains("timeout"))
                {
                    Alert.Stop("Lỗi kết nối\nDữ liệu chưa được lưu.\nXin chờ trong giây lát!");
                }
                else
                    Alert.Stop(ex.Message);
            }
        }
        /// <summary>
        /// On an edit form, unlocks the buttons and grid and restarts timer_tinhtong. On a new form
        /// holding a saved slip with a positive Exward_id, opens a fresh frm_banhang for that id in
        /// the same MDI parent, titled with txt_soCT, and closes this one.
        /// </summary>
        private void btn_sua_Click(object sender, System.EventArgs e)
        {
            if (btn_sua.Enabled)
            {
                if (isedit)
                {
                    btn_sua.Enabled = false;
                    btn_xoa.Enabled = true;
                    btn_luu.Enabled = true;
                    btn_in.Enabled = true;
                    btn_inphieuNo.Enabled = true;
                    grid_ds.Enabled = true;
                    timer_tinhtong.Enabled = true;
                }
                else
                {
                    if (Saved)
                    {
                        if (Exward_id > 0)
                        {
                            frm_banhang f = new frm_banhang(Exward_id);
                            f.MdiParent = MdiParent;
                            f.Text = txt_soCT.Text;
                            f.Show();
                            Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a new slip. An unsaved slip is first put through btn_luu_Click. If that leaves
        /// Saved false, as on a negative txt_tirnthoi or a failed save, nothing is reset and the
        /// current slip stays on screen.
        /// </summary>
        private void btn_them_Click(object sender, System.EventArgs e)
        {
            if (btn_them.Enabled)
            {
                if (!Saved)
                    btn_luu_Click(sender, e);
                if (Saved)
                {
                    // Clears the customer and slip id and starts timer1 with a 10 ms interval, and
                    // Saved goes back to false for the new slip.
                    Saved = false;
                    txt_khaschtra.Text = "0";
                    cmb_makh.EditValue = null;
                    cmb_tenKH.EditValue = null;
                    btn_luu.Enabled = true;
                    btn_sua.Enabled = false;
                    Exward_id = 0;
                    isedit = false;
                    timer1.Interval = 10;
                    timer1.Enabled = true;
                }
            }
        }
    }
}
