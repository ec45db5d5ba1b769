/*
 * Builds the T-SQL text for a stock movement report over a date range for a list of stores,
 * computed per store and product. The query opens with one balance row per pair from records dated
 * before the start date. It adds separate receipt, transfer, sale, gift, office and
 * count-adjustment columns for records inside the range. An outer grouping sums these into one row
 * with a closing quantity, and a wrapper joins store, product and product-group details. The
 * method only returns the string and never runs it.
 */
using System;

namespace SelroVan
{
    public partial class SQLQuries
    {
        /// <summary>
        /// str_stock is pasted verbatim into every IN list through placeholder {0}, so it must
        /// already be a comma-separated list of store ids in valid SQL form. fromdate and todate
        /// fill {1} and {2} as yyyy-MM-dd, so their time of day is dropped. With datediff(d, ...),
        /// the range is whole days with both ends included. Nothing checks that fromdate is on or
        /// before todate. If it is later, every in-period branch matches no rows, and only the
        /// opening balances remain.
        /// </summary>
        public static string Old_rpt_thong_ke_NXT_ngay(string str_stock, DateTime fromdate, DateTime todate)
        {
            // The empty value is replaced at once by the string.Format result, so the query built
            // below is the only value sql ever holds when it is used.
            string sql = "";

            // The first UNION ALL block builds the opening balance. The tbl_exim rows have no date
            // filter. The other movements use datediff(d, date_reg, fromdate) > 0, which keeps
            // only records dated strictly before fromdate. SL_DK then collapses these into slg_dk
            // = (dk + n + nt + nx) - (xt + xch + x) + kk and sets every other column to zero. For
            // example, 10 from tbl_exim plus 4 received, minus 3 sold, gives 11. Before the start
            // date, a sale counts amount + freeAmt + officeAmt as a single slg_x figure. The
            // second block keeps records whose day lies from fromdate to todate, and it splits
            // sales by debtor = 0, debtor = 1, freeGif and isOffice into separate columns. nxt1
            // sums both blocks per store and product. It then computes slg_tc = (dk + n + nt + nx)
            // - (xt + xch + x + xvp + xqt + xcn) + kk. For example, 20 in minus 15 out plus an
            // adjustment of -1 gives 4. Store name and code come from correlated lookups, and
            // isnull turns a missing store into ''.
            sql = string.Format(@"SELECT tmp.*,
                                                                   isnull((select store_name from tbl_store p where p.store_id = tmp.store_id ),'') store_name,
                                                                   isnull((select store_code from tbl_store p where p.store_id = tmp.store_id ),'') store_code
                                                       FROM
                                                       ( 
                                                            SELECT	store_id,pro_id,
			                                                        sum(slg_dk)		slg_dk,
			                                                        sum(slg_n)		slg_n,-- sl nhập hàng
			                                                        sum(slg_nt)		slg_nt,--sl nhập trả cửa hàng
			                                                        sum(slg_nx)		slg_nx,--sl nhập xuất cửa hàng	
			                                                        sum(slg_xt)		slg_xt,-- sl xuất trả cửa hàng
			                                                        sum(slg_xch) 	slg_xch,--sl xuất cửa hàng
			                                                        sum(slg_x)		    slg_x,	--sl xuat ban le
			                                                        sum(slg_kk)		slg_kk,--Số lương chênh lệc kiểm kê (+/-)
                                                                    sum(slg_xvp)		slg_xvp,
                                                                    sum(slg_xqt)		slg_xqt,
                                                                    sum(slg_xcn)		slg_xcn,
			                                                        ((sum(slg_dk) + sum(slg_n) + sum(slg_nt) + sum(slg_nx)) -
					                                            (sum(slg_xt) + sum(slg_xch) + sum(slg_x) + sum(slg_xvp) + sum(slg_xqt) + sum(slg_xcn) )) + sum(slg_kk) slg_tc
	                                                        FROM
	                                                        (
		                                                        Select	store_id,pro_id,
				                                                        ((sum(slg_dk) + sum(slg_n) + sum(slg_nt) + sum(slg_nx))
						                                                        - (sum(slg_xt) + sum(slg_xch) + sum(slg_x)))+sum(slg_kk) slg_dk,
							                                                        0			slg_n,
							                                                        0			slg_nt,--sl nhập trả cửa hàng
							                                                        0			slg_nx,--sl nhập xuất cửa hàng						
							                                                        0			slg_xt, -- sl xuất trả cửa hàng
							                                                        0			slg_xch,--sl xuất cửa hàng
							                                                        0			slg_x, --sl xuat ban le
							                                                        0			slg_kk, --Số lương chênh lệc kiểm kê (+/-)
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
		                                                        From
		                                                        (						
					                                                        select	store_id,pro_id,
						                                                        sum(quanty) slg_dk,						
						                                                        0			slg_n,
						                                                        0			slg_nt,--sl nhập trả cửa hàng
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
						                                                        from
						                                                        (	
					                                                        --Ton dau ky
						                                                        select store_id,pro_id,quanty
						                                                        from tbl_exim e inner join tbl_exim_detail d
								                                                        on e.exim_id = d.exim_id
						                                                        Where  e.store_id in ({0})
					                                                        )DK
					                                                        group by store_id,pro_id

				                                                        union all						
					                                                        select	 store_id,pro_id,
						                                                        0			slg_dk,
						                                                        sum(amount)	slg_n,
						                                                        0			slg_nt,--sl nhập trả cửa hàng
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt ,-- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (	
						                                                       Select store_id,pro_id,sum(amount) amount
                                                                               From(
                                                                                    --nhập hàng hóa
							                                                            select store_id,pro_id,amount
							                                                            from tbl_inward i inner join tbl_inward_detail d
								                                                            on i.inward_id = d.inward_id
							                                                            where restock = 0 --Nhập hàng hóa
								                                                            and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
									                                                            and i.store_id in  ({0})
                                                                                    union all
                                                                                    --Nhập của phiếu khách hàng trả hàng
                                                                                    select store_id,pro_id,amount
							                                                            from	tbl_exward e inner join tbl_exward_detail d
								                                                            on e.exward_id = d.exward_id
							                                                            where	restock = 1 -- Khach tra hang cua ban le
								                                                            and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
									                                                            and e.store_id in ({0})
                                                                                  )nhaptc
                                                                                 Group By store_id,pro_id  		
					                                                        )nhap_hang_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select 	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        sum(quanty)	slg_nt,--sl nhập trả cửa hàng
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ				
					                                                        from
					                                                        (
						                                                        --Nhập của xuất trả cửa hàng
						                                                        Select *
						                                                        From
						                                                        (	
							                                                        select store_id_to store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 1 --xuất trả cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
						                                                        )c 
							                                                        Where c.store_id in ({0})	
					                                                        )nhap_tra_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,		  	
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        sum(quanty)	slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ				
					                                                        from
					                                                        (
						                                                        --Xuất từ xuất cửa hàng
						                                                        Select *
						                                                        From
						                                                        (
							                                                        select store_id_to store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 0 --xuất cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
						                                                        )f
							                                                        Where f.store_id in ({0})	
					                                                        )nhap_xuat_ch_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,		  	
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        sum(quanty)	slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất của xuất trả cửa hàng
						                                                        Select *
						                                                        From
						                                                        (	
							                                                        select store_id_from store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 1 --xuất trả cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
						                                                        )t
							                                                        Where t.store_id in ({0})						
					                                                        )xuat_tra_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        sum(quanty)	slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất của xuất cửa hàng
						                                                        Select *
						                                                        From
						                                                        (
							                                                        select store_id_from store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 0 --xuất cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
						                                                        )y
							                                                        Where store_id in ({0})						
					                                                        )xuat_CH_dk
					                                                        group by store_id,pro_id

				                                                        union all
					                                                        select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        sum(amount)	slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất bán hàng (Bán lẻ)
						                                                        select store_id,pro_id,(amount + freeAmt +officeAmt) amount
						                                                        from	tbl_exward e inner join tbl_exward_detail d
								                                                        on e.exward_id = d.exward_id
						                                                        where	restock = 0 -- ban hang (Ban le)
							                                                        and datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0
								                                                        and e.store_id in ({0})	
					                                                        )ban_le_dk
					                                                        group by store_id,pro_id

				                                                        union all
					                                                        select	
						                                                        store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        sum(slg_kk) slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (		
							                                                        --Kiem ke hàng hoa
							                                                        select 
								                                                        store_id,pro_id,slg_cl slg_kk			
							                                                        from tbl_inventory i 
								                                                        inner join	tbl_invendetail d
									                                                        on i.inven_id = d.inven_id
							                                                        where datediff(d,date_reg,'{1:yyyy-MM-dd}') > 0 and i.store_id in ({0})	
					                                                        )kk
					                                                        group by store_id,pro_id
			                                                        )SL_DK
			                                                        Group By store_id,pro_id
                                                        ----------------Két thúc tồn đầu kỳ -------------------------------------------
	                                                        UNION ALL
                                                        -------------- Trong kỳ ------------------------------------------------------			
					                                                        select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        sum(amount)	slg_n,
						                                                        0			slg_nt,--sl nhập trả cửa hàng
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt ,-- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk, --Số lương chênh lệc kiểm kê (+/-)
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (	
						                                                      Select store_id,pro_id,sum(amount) amount
                                                                               From(
                                                                                    --nhập hàng hóa
							                                                            select store_id,pro_id,amount
							                                                            from tbl_inward i inner join tbl_inward_detail d
								                                                            on i.inward_id = d.inward_id
							                                                            where restock = 0 --Nhập hàng hóa
								                                                            and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
									                                                            and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
										                                                            and i.store_id in  ({0})
                                                                                    union all
                                                                                    --Nhap cua phieu khach hang tra hang
                                                                                     select store_id,pro_id, amount
							                                                            from	tbl_exward e inner join tbl_exward_detail d
								                                                            on e.exward_id = d.exward_id
							                                                            where	restock = 1 -- Khach tra hang cua ban le
								                                                            and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
									                                                            and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
										                                                            and e.store_id in ({0})
                                                                                )nhaptrk	 
                                                                                	Group By store_id,pro_id
					                                                        )nhap_hang_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select 	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        sum(quanty)	slg_nt,--sl nhập trả cửa hàng
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ					
					                                                        from
					                                                        (
						                                                        --Nhập của xuất trả cửa hàng
						                                                        Select *
						                                                        From
						                                                        (	
							                                                        select store_id_to store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 1 --xuất trả cửa hàng
								                                                        and  apply =1 --đã xác nhận
										                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
						                                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
					                                                        )u 
						                                                        where u.store_id in ({0})
					                                                        )nhap_tra_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,		  	
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        sum(quanty)	slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ					
					                                                        from
					                                                        (
						                                                        --Nhập từ xuất cửa hàng
						                                                        Select *
						                                                        From
						                                                        (
							                                                        select store_id_to store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 0 --xuất cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
									                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
						                                                        )h
							                                                        where h.store_id in ({0})	
					                                                        )nhap_xuat_ch_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,		  	
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        sum(quanty)	slg_xt, -- sl xuất trả cửa hàng
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất của xuất trả cửa hàng
						                                                        Select *
						                                                        From
						                                                        (
							                                                        select store_id_from store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 1 --xuất trả cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
																                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
						                                                        )l
							                                                        where l.store_id in ({0})						
					                                                        )xuat_tra_dk
					                                                        group by store_id,pro_id

				                                                        union all	
					                                                        select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        sum(quanty)	slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất của xuất cửa hàng
						                                                        Select *
						                                                        From
						                                                        (
							                                                        select store_id_from store_id,pro_id,quanty
							                                                        from tbl_chward c inner join tbl_chward_detail d
								                                                        on c.chward_id = d.chward_id
							                                                        where restock = 0 --xuất cửa hàng
								                                                        and  apply =1 --đã xác nhận
									                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
											                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
						                                                        )p
							                                                        where p.store_id in ({0})	
					                                                        )xuat_CH_dk
					                                                        group by store_id,pro_id

				                                                        union all
					                                                        select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        sum(amount)	slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0           slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0           slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất bán hàng (Bán lẻ chỉ tiền mặc)
						                                                        select store_id,pro_id, amount
						                                                        from	tbl_exward e inner join tbl_exward_detail d
								                                                        on e.exward_id = d.exward_id
						                                                        where e.debtor = 0 and restock = 0 -- ban hang (Ban le)
							                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
								                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
									                                                        and e.store_id in ({0})	
					                                                        )ban_le_dk
					                                                        group by store_id,pro_id
    
                                                                        union all

                                                                            select	store_id,pro_id,
						                                                        0			 slg_dk,
						                                                        0			 slg_n,
						                                                        0			 slg_nt,
						                                                        0			 slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			 slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			 slg_xch,--sl xuất cửa hàng
						                                                        0       	 slg_x, --sl xuat ban le
						                                                        0			 slg_kk,
                                                                                    0            slg_xvp, -- Số lượng xuất văn phóng
                                                                                    sum(freeAmt) slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0            slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất bán hàng (Bán lẻ có quà tặng)
						                                                        select store_id,pro_id,freeAmt 
						                                                        from	tbl_exward e inner join tbl_exward_detail d
								                                                        on e.exward_id = d.exward_id
						                                                        where d.freeGif = 1 and	restock = 0 -- ban hang (Ban le)
							                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
								                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
									                                                        and e.store_id in ({0})	
					                                                        )ban_le_qt
					                                                        group by store_id,pro_id

                                                                        union all

                                                                           select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0       	slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    sum(officeAmt)   slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0          slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất bán hàng (Bán lẻ xuất văn phòng)
						                                                        select store_id,pro_id,officeAmt
						                                                        from	tbl_exward e inner join tbl_exward_detail d
								                                                        on e.exward_id = d.exward_id
						                                                        where d.isOffice = 1 and	restock = 0 -- ban hang (Ban le)
							                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
								                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
									                                                        and e.store_id in ({0})	
					                                                        )ban_le_vp
					                                                        group by store_id,pro_id

                                                                       union all 

                                                                            select	store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0       	slg_x, --sl xuat ban le
						                                                        0			slg_kk,
                                                                                    0          slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0          slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    sum(amount) slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (
						                                                        --Xuất bán hàng (Bán lẻ chỉ công nợ)
						                                                        select store_id,pro_id,amount
						                                                        from	tbl_exward e inner join tbl_exward_detail d
								                                                        on e.exward_id = d.exward_id
						                                                        where e.debtor = 1 and	restock = 0 -- ban hang (Ban le)
							                                                        and datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
								                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
									                                                        and e.store_id in ({0})	
					                                                        )ban_le_cn
					                                                        group by store_id,pro_id

				                                                        union all
					                                                        select	
						                                                        store_id,pro_id,
						                                                        0			slg_dk,
						                                                        0			slg_n,
						                                                        0			slg_nt,
						                                                        0			slg_nx,--sl nhập xuất cửa hàng						
						                                                        0			slg_xt, -- sl xuất trả cửa hàng 
						                                                        0			slg_xch,--sl xuất cửa hàng
						                                                        0			slg_x, --sl xuat ban le
						                                                        sum(slg_cl) slg_kk,
                                                                                    0          slg_xvp, -- Số lượng xuất văn phóng
                                                                                    0          slg_xqt,   -- Số lượng xuất quà tặng
                                                                                    0           slg_xcn     --Số lượng xuất của chứng từ công nợ
					                                                        from
					                                                        (		
							                                                        --Kiem ke hàng hóa
							                                                        select 
								                                                        store_id,pro_id,slg_cl			
							                                                        from tbl_inventory i 
								                                                        inner join	tbl_invendetail d
									                                                        on i.inven_id = d.inven_id
							                                                        where datediff(d,'{1:yyyy-MM-dd}',date_reg) >= 0
										                                                        and datediff(d,date_reg,'{2:yyyy-MM-dd}') >= 0
											                                                        and i.store_id in ({0})	
					                                                        )kk
					                                                        group by store_id,pro_id
                                                        --------------Kêt thúc nhập xuát trong kỳ ------------------------------------------------------	
	                                                        )nxt1
	                                                        GROUP BY	store_id,pro_id
                                                        )tmp", str_stock, fromdate, todate);

            // The full query is nested as a derived table so product columns can be joined on
            // pro_id, and the group name can be joined through clus_id. Both joins are LEFT joins.
            // A stock row whose product or cluster has no match is still returned, with those
            // added columns set to NULL. The columns are the sale value as amt_sale, barcode,
            // code, name and group_pro_name.
            string tmp = @"SELECT tmp1.*, p.val_per amt_sale, p.barcode , p.pro_code, p.pro_name, cl.clus_name group_pro_name FROM (" + sql + @") tmp1
                                                        left join tbl_product p on tmp1.pro_id = p.pro_id
                                                             left join tbl_cluster_product cl on p.clus_id = cl.clus_id";
            // The caller receives only the SQL text and is responsible for executing it. Each
            // result row is one store and product pair that had at least one matching record in
            // any branch. Pairs with no movement at all do not appear.
            return tmp;
        }
    }
}
