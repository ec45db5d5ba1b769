-- iSales: tables and report procedures of the iSales_Entities model (SQL Server).

CREATE TABLE [dbo].[tbl_Account] (
    [user_code] nvarchar(max) NULL,
    [user_names] nvarchar(max) NULL,
    [user_pss] nvarchar(max) NULL,
    [users_state] bit NULL,
    [full_access] bit NULL,
    [acc_role] nvarchar(max) NULL,
    [emp_id] int NULL,
    [grp_id] int NULL,
    [acc_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_C1HisDetail] (
    [His_ID] int NULL,
    [His_Date] datetime NULL,
    [emp_id] int NULL,
    [Logs] nvarchar(max) NULL,
    [Detail_ID] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_C1Histories] (
    [date_reg] datetime NULL,
    [order_num] nvarchar(max) NULL,
    [order_id] int NULL,
    [his_type] int NULL,
    [note] nvarchar(max) NULL,
    [acc_id] int NULL,
    [His_ID] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_chward] (
    [chward_id] int NOT NULL,
    [order_num] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [note] nvarchar(max) NULL,
    [order_hidden] bit NULL,
    [emp_id] int NULL,
    [type_move] int NULL,
    [recipient] nvarchar(max) NULL,
    [per_delivery] nvarchar(max) NULL,
    [store_id_from] int NULL,
    [store_id_to] int NULL,
    [debtor] bit NULL,
    [restock] bit NULL,
    [apply] bit NULL,
    [moneys] decimal(18, 2) NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_chward_detail] (
    [chward_id] int NULL,
    [pro_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [note_detail] nvarchar(max) NULL,
    [unit_id] int NULL,
    [unit_quanty] decimal(18, 2) NULL,
    [quanty] decimal(18, 2) NULL,
    [per_dis] decimal(18, 2) NULL,
    [val_dis] decimal(18, 2) NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_cluster_product] (
    [clus_code] nvarchar(max) NULL,
    [clus_name] nvarchar(max) NULL,
    [grp_pro_id] int NOT NULL,
    [clus_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_costs] (
    [costs_number] nvarchar(max) NULL,
    [costs_date] datetime NULL,
    [costs_apply] bit NULL,
    [costs_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_costs_imp] (
    [costs_number] nvarchar(max) NULL,
    [costs_date] datetime NULL,
    [costs_apply] bit NULL,
    [costs_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_costs_imp_detail] (
    [costs_id] int NOT NULL,
    [pro_id] int NOT NULL,
    [costs_values1] decimal(18, 2) NULL,
    [costs_values2] decimal(18, 2) NULL,
    [costs_values3] decimal(18, 2) NULL,
    [costs_values4] decimal(18, 2) NULL,
    [costs_values5] decimal(18, 2) NULL,
    [costs_values6] decimal(18, 2) NULL,
    [costs_values7] decimal(18, 2) NULL,
    [costs_values8] decimal(18, 2) NULL,
    [costs_values9] decimal(18, 2) NULL,
    [pro_cost_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_costs_product] (
    [costs_id] int NOT NULL,
    [pro_id] int NOT NULL,
    [unit_id] int NULL,
    [costs_values1] decimal(18, 2) NULL,
    [costs_values2] decimal(18, 2) NULL,
    [costs_values3] decimal(18, 2) NULL,
    [costs_values4] decimal(18, 2) NULL,
    [costs_values5] decimal(18, 2) NULL,
    [costs_values6] decimal(18, 2) NULL,
    [costs_values7] decimal(18, 2) NULL,
    [costs_values8] decimal(18, 2) NULL,
    [costs_values9] decimal(18, 2) NULL,
    [pro_cost_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_cus_paid_detail] (
    [paid_id] int NULL,
    [pare_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [paid] decimal(18, 2) NULL,
    [curr_debt] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_debt] int NULL,
    [date_reg] datetime NULL,
    [cus_id] int NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_cus_paid_note] (
    [paid_id] int NOT NULL,
    [debt_id] int NOT NULL,
    [paid_num] nvarchar(max) NULL,
    [type_paid_note] bit NULL,
    [type_paid] int NULL,
    [paid_complete] bit NULL,
    [note] nvarchar(max) NULL,
    [emp_id] int NULL,
    [exward_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_cus_stock_paid_detail] (
    [paid_id] int NULL,
    [store_id] int NULL,
    [date_reg] datetime NULL,
    [exward_id] int NULL,
    [cus_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [paid] decimal(18, 2) NULL,
    [val_discount] decimal(18, 2) NULL,
    [curr_debt] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_debt] int NULL,
    [order_num] nvarchar(max) NULL,
    [date_sys] datetime NULL,
    [recipient] nvarchar(max) NULL,
    [person_paid] nvarchar(max) NULL,
    [debt_number] nvarchar(max) NULL,
    [emp_id] int NULL,
    [exwardID] int NULL,
    [pro_id] int NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_CusLocation] (
    [localCode] nvarchar(max) NULL,
    [localName] nvarchar(max) NULL,
    [localNumber] nvarchar(max) NULL,
    [localID] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_customers] (
    [code] nvarchar(max) NULL,
    [cus_code] nvarchar(max) NULL,
    [cus_name] nvarchar(max) NULL,
    [cus_account] nvarchar(max) NULL,
    [bank] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [ship_addr] nvarchar(max) NULL,
    [phone] nvarchar(max) NULL,
    [cel_phone] nvarchar(max) NULL,
    [fax] nvarchar(max) NULL,
    [min_debt] decimal(18, 2) NULL,
    [emp_id] int NOT NULL,
    [contact_name] nvarchar(max) NULL,
    [type_ex_price] int NULL,
    [grp_cus_id] int NOT NULL,
    [costs_colA] int NULL,
    [costs_colE] int NULL,
    [localID] int NULL,
    [visible] int NULL,
    [post_name] nvarchar(max) NULL,
    [dob] datetime NULL,
    [store_id] int NULL,
    [cus_note] nvarchar(max) NULL,
    [cus_region] nvarchar(max) NULL,
    [cus_point] decimal(18, 2) NULL,
    [locked_point] bit NULL,
    [time_aground] int NULL,
    [cus_code_ext] nvarchar(max) NULL,
    [cus_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_debt_cus] (
    [cus_id] int NULL,
    [debt_code] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [amount_f] decimal(18, 2) NULL,
    [store_id] int NULL,
    [debt_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_debt_prov] (
    [prov_id] int NULL,
    [debt_code] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [amount_f] decimal(18, 2) NULL,
    [debt_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_employee] (
    [emp_name] nvarchar(max) NULL,
    [emp_code] nvarchar(max) NULL,
    [emp_job] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [phone] nvarchar(max) NULL,
    [cell_phone] nvarchar(max) NULL,
    [visible] bit NULL,
    [emp_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_even_detail] (
    [cus_name] nvarchar(max) NULL,
    [eve_id] int NOT NULL,
    [email] nvarchar(max) NULL,
    [phone] nvarchar(max) NULL,
    [Detail_ID] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_event] (
    [eve_code] nvarchar(max) NULL,
    [eve_date] datetime NOT NULL,
    [eve_name] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [locked] bit NOT NULL,
    [sms] bit NOT NULL,
    [Eve_ID] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exim] (
    [exim_id] int NOT NULL,
    [exim_code] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [employee] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [store_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exim_detail] (
    [exim_id] int NULL,
    [pro_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [quanty] decimal(18, 2) NULL,
    [unit_id] int NULL,
    [unit_quanty] decimal(18, 2) NULL,
    [detail_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exOfice] (
    [ex_code] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [employee] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [store_id] int NULL,
    [ex_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exOfice_detail] (
    [ex_id] int NULL,
    [pro_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [quanty] decimal(18, 2) NULL,
    [unit_id] int NULL,
    [unit_quanty] decimal(18, 2) NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exward] (
    [exward_id] int NOT NULL,
    [order_num] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [note] nvarchar(max) NULL,
    [order_hidden] bit NULL,
    [emp_id] int NULL,
    [cus_id] int NULL,
    [per_vat] decimal(18, 2) NULL,
    [totals] decimal(18, 2) NULL,
    [debtor] bit NULL,
    [type_outward] int NULL,
    [per_dis] decimal(18, 2) NULL,
    [val_dis] decimal(18, 2) NULL,
    [cus_paid] decimal(18, 2) NULL,
    [via_card] bit NULL,
    [emp_ship] int NULL,
    [ship_date] datetime NULL,
    [ship_paid] datetime NULL,
    [bought] int NULL,
    [tel_status] int NULL,
    [nLine] int NULL,
    [moneys] decimal(18, 2) NULL,
    [recipient] nvarchar(max) NULL,
    [store_id] int NULL,
    [restock] bit NULL,
    [exOffice] bit NULL,
    [point] decimal(18, 2) NULL,
    [val_ck] decimal(18, 2) NULL,
    [amt] decimal(18, 2) NULL,
    [debtLocked] bit NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_exward_detail] (
    [exward_id] int NULL,
    [pro_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [total] decimal(18, 2) NULL,
    [note_detail] nvarchar(max) NULL,
    [per_discount] decimal(18, 2) NULL,
    [val_discount] decimal(18, 2) NULL,
    [unit_id] int NULL,
    [unit_quanty] decimal(18, 2) NULL,
    [unit_amount] decimal(18, 2) NULL,
    [freeGif] bit NULL,
    [freeAmt] decimal(18, 2) NULL,
    [debtAmt] decimal(18, 2) NULL,
    [officeAmt] decimal(18, 2) NULL,
    [isOffice] bit NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_group_customer] (
    [grp_cus_code] nvarchar(max) NULL,
    [grp_cus_name] nvarchar(max) NULL,
    [C_percent] bit NULL,
    [amount] decimal(18, 2) NULL,
    [grp_cus_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_group_product] (
    [grp_pro_code] nvarchar(max) NULL,
    [grp_pro_name] nvarchar(max) NULL,
    [kindof_pro_id] int NULL,
    [grp_pro_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_group_provider] (
    [grp_prov_code] nvarchar(max) NULL,
    [grp_prov_name] nvarchar(max) NULL,
    [grp_prov_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_GroupRule] (
    [G_ID] int NOT NULL,
    [G_Code] nvarchar(max) NULL,
    [G_Name] nvarchar(max) NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_grpRule] (
    [grp_name] nvarchar(max) NULL,
    [visible] bit NULL,
    [grp_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_imward_prov] (
    [prov_name] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [order_num] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [emp_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_paid] int NULL,
    [debt_id] int NULL,
    [imw_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_invendetail] (
    [inven_id] int NULL,
    [pro_id] int NULL,
    [slg_ton] decimal(18, 2) NULL,
    [slg_kk] decimal(18, 2) NULL,
    [slg_cl] decimal(18, 2) NULL,
    [slg_n] decimal(18, 2) NULL,
    [slg_x] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_inventory] (
    [store_id] int NULL,
    [person] nvarchar(max) NULL,
    [order_num] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [date_sys] datetime NULL,
    [emp_id] int NULL,
    [note] nvarchar(max) NULL,
    [inven_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_inward] (
    [inward_id] int NOT NULL,
    [order_num] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [order_hidden] bit NULL,
    [prov_id] int NULL,
    [emp_id] int NULL,
    [order_note] nvarchar(max) NULL,
    [debtor] bit NULL,
    [per_vat] decimal(18, 2) NULL,
    [total_bill] decimal(18, 2) NULL,
    [type_inward] int NULL,
    [moneys] decimal(18, 2) NULL,
    [store_id] int NULL,
    [recipient] nvarchar(max) NULL,
    [per_delivery] nvarchar(max) NULL,
    [restock] bit NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_inward_detail] (
    [inward_id] int NULL,
    [pro_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [total] decimal(18, 2) NULL,
    [note_detail] nvarchar(max) NULL,
    [per_discount] decimal(18, 2) NULL,
    [val_discount] decimal(18, 2) NULL,
    [unit_id] int NULL,
    [unit_quanty] decimal(18, 2) NULL,
    [unit_amount] decimal(18, 2) NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_kindBook] (
    [kindID] int NOT NULL,
    [kindCode] nvarchar(max) NULL,
    [kindName] nvarchar(max) NULL,
    [kindType] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_kindof_product] (
    [kindof_pro_code] nvarchar(max) NULL,
    [kindof_pro_name] nvarchar(max) NULL,
    [kindof_pro_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_mCoupon] (
    [sale_code] nvarchar(max) NULL,
    [comment] nvarchar(max) NULL,
    [from_date] datetime NULL,
    [to_date] datetime NULL,
    [expire] bit NULL,
    [C_percent] bit NULL,
    [quanty] decimal(18, 2) NULL,
    [amount] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [sale_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_mCoupon_Sale] (
    [sale_id] int NULL,
    [used] bit NULL,
    [code] nvarchar(max) NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_mSize] (
    [mSize] nvarchar(max) NULL,
    [size_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_ObjectBook] (
    [objCode] nvarchar(max) NULL,
    [objName] nvarchar(max) NULL,
    [objID] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_outward_cus] (
    [cus_name] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [order_num] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [emp_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_paid] int NULL,
    [debt_id] int NULL,
    [outw_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_parts] (
    [parts_code] nvarchar(max) NULL,
    [parts_name] nvarchar(max) NULL,
    [parts_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_perPoint] (
    [moneys] decimal(18, 2) NULL,
    [cus_point] decimal(18, 2) NULL,
    [point_number] nvarchar(max) NULL,
    [date_reg] datetime NULL,
    [date_sys] datetime NULL,
    [apply] bit NULL,
    [point_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_product] (
    [pro_name] nvarchar(max) NULL,
    [barcode] nvarchar(max) NULL,
    [pro_code] nvarchar(max) NULL,
    [pro_serial] nvarchar(max) NULL,
    [min_amount] decimal(18, 2) NULL,
    [im_price] decimal(18, 2) NULL,
    [pro_qc] nvarchar(max) NULL,
    [pro_pr] nvarchar(max) NULL,
    [pro_gay] nvarchar(max) NULL,
    [costs_id] int NULL,
    [clus_id] int NULL,
    [unit_id] int NULL,
    [pro_hidden] bit NULL,
    [group_id] int NULL,
    [objID] int NULL,
    [pro_img] nvarchar(max) NULL,
    [size_id] int NULL,
    [sourID] int NULL,
    [legal] nvarchar(max) NULL,
    [val_sale] decimal(18, 2) NULL,
    [val_per] decimal(18, 2) NULL,
    [pro_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_prov_paid_detail] (
    [paid_id] int NULL,
    [pare_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [paid] decimal(18, 2) NULL,
    [curr_debt] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_debt] int NULL,
    [date_reg] datetime NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_prov_paid_note] (
    [paid_id] int NOT NULL,
    [debt_id] int NOT NULL,
    [paid_num] nvarchar(max) NULL,
    [type_paid_note] bit NULL,
    [employ] nvarchar(max) NULL,
    [type_paid] int NULL,
    [paid_complete] bit NULL,
    [note] nvarchar(max) NULL,
    [emp_id] int NULL,
    [inward_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_prov_stock_paid_detail] (
    [paid_id] int NULL,
    [store_id] int NULL,
    [date_reg] datetime NULL,
    [inward_id] int NULL,
    [prov_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [paid] decimal(18, 2) NULL,
    [curr_debt] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_debt] int NULL,
    [order_num] nvarchar(max) NULL,
    [date_sys] datetime NULL,
    [recipient] nvarchar(max) NULL,
    [person_paid] nvarchar(max) NULL,
    [debt_number] nvarchar(max) NULL,
    [emp_id] int NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_provider] (
    [prov_id] int NOT NULL,
    [prov_name] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [phone] nvarchar(max) NULL,
    [cell_phone] nvarchar(max) NULL,
    [fax] nvarchar(max) NULL,
    [post_name] nvarchar(max) NULL,
    [visible] int NULL,
    [grp_prov_id] int NULL,
    [prov_code] nvarchar(max) NULL,
    [tax_code] nvarchar(max) NULL,
    [name_contact] nvarchar(max) NULL,
    [prov_region] nvarchar(max) NULL,
    [prov_note] nvarchar(max) NULL,
    [store_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_quere] (
    [temp_id] int NOT NULL,
    [phone] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [succeed] bit NOT NULL,
    [reason] nvarchar(max) NULL,
    [quee_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_rule] (
    [rule_id] int NOT NULL,
    [rule_code] nvarchar(max) NULL,
    [rule_name] nvarchar(max) NULL,
    [G_ID] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_ruleApply] (
    [grp_id] int NULL,
    [rule_id] int NULL,
    [C_add] bit NULL,
    [C_delete] bit NULL,
    [C_edit] bit NULL,
    [readonly] bit NULL,
    [export] bit NULL,
    [detai_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_ruledETAIL] (
    [rule_id] int NULL,
    [emp_id] int NULL,
    [C_add] bit NULL,
    [C_delete] bit NULL,
    [C_edit] bit NULL,
    [readonly] bit NULL,
    [export] bit NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_sale_cost] (
    [cost_id] int NOT NULL,
    [date_reg] datetime NULL,
    [cost_number] nvarchar(max) NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_sale_cost_detail] (
    [cost_id] int NULL,
    [pro_id] int NULL,
    [quanty] decimal(18, 2) NULL,
    [amount] decimal(18, 2) NULL,
    [store_id] int NULL,
    [note_detail] nvarchar(max) NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_SetPackage] (
    [pack_id] int NOT NULL,
    [date_reg] datetime NULL,
    [emp_id] int NULL,
    [UnPack] bit NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_sms] (
    [port_com] nvarchar(max) NULL,
    [data_bit] int NOT NULL,
    [stop_bit] int NOT NULL,
    [baute_rate] int NOT NULL,
    [party] int NOT NULL,
    [sms_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_smtp] (
    [smtp] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [pwd] nvarchar(max) NULL,
    [ssl] bit NOT NULL,
    [port] int NOT NULL,
    [sleep] int NOT NULL,
    [sid_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_SourceBook] (
    [sourCode] nvarchar(max) NULL,
    [sourName] nvarchar(max) NULL,
    [sourID] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_StartDate] (
    [start_date] datetime NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_sticky] (
    [emp_id] int NULL,
    [date_reg] datetime NULL,
    [date_sys] datetime NULL,
    [title] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [note_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_stock_paid_detail] (
    [paid_id] int NULL,
    [from_store_id] int NULL,
    [to_store_id] int NULL,
    [date_reg] datetime NULL,
    [exward_id] int NULL,
    [pare_id] int NULL,
    [amount] decimal(18, 2) NULL,
    [paid] decimal(18, 2) NULL,
    [curr_debt] decimal(18, 2) NULL,
    [note] nvarchar(max) NULL,
    [type_debt] int NULL,
    [order_num] nvarchar(max) NULL,
    [date_sys] datetime NULL,
    [recipient] nvarchar(max) NULL,
    [person_paid] nvarchar(max) NULL,
    [debt_number] nvarchar(max) NULL,
    [emp_id] int NULL,
    [detail_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_stock_shared] (
    [store_id] int NULL,
    [emp_id] int NULL,
    [share_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_stockDebt] (
    [from_store_id] int NULL,
    [to_store_id] int NULL,
    [date_sys] datetime NULL,
    [amount_f] decimal(18, 2) NULL,
    [debt_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_store] (
    [store_code] nvarchar(max) NULL,
    [store_name] nvarchar(max) NULL,
    [per_dis] decimal(18, 2) NULL,
    [contact] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [phone] nvarchar(max) NULL,
    [cellhphone] nvarchar(max) NULL,
    [fax] nvarchar(max) NULL,
    [email] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [pri_stock] bit NULL,
    [store_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_taskNote] (
    [emp_id] int NULL,
    [date_reg] datetime NULL,
    [date_sys] datetime NULL,
    [note] nvarchar(max) NULL,
    [note_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_TelSalesData] (
    [order_id] int NULL,
    [tel_num] nvarchar(max) NULL,
    [time_sys] datetime NULL,
    [time_rec] datetime NULL,
    [line] int NULL,
    [cus_name] nvarchar(max) NULL,
    [addr] nvarchar(max) NULL,
    [pro_name] nvarchar(max) NULL,
    [bought] nvarchar(max) NULL,
    [amount] decimal(18, 2) NULL,
    [emp_name] nvarchar(max) NULL,
    [emp_ship] nvarchar(max) NULL,
    [time_ship] datetime NULL,
    [time_paid] datetime NULL,
    [tel_status] int NULL,
    [tel_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_template] (
    [eve_id] int NOT NULL,
    [tmp_name] nvarchar(max) NULL,
    [content] nvarchar(max) NULL,
    [temp_id] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_type_paid_cus] (
    [type_code] nvarchar(max) NULL,
    [type_name] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [type_paid] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_type_paid_prov] (
    [type_code] nvarchar(max) NULL,
    [type_name] nvarchar(max) NULL,
    [note] nvarchar(max) NULL,
    [type_paid] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_typeInvoid] (
    [ordernum] nvarchar(max) NULL,
    [datereg] datetime NULL,
    [typeorder] int NULL,
    [emp_name] nvarchar(max) NULL,
    [store_code] nvarchar(max) NULL,
    [mYear] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_unit] (
    [unit_code] nvarchar(max) NULL,
    [unit_name] nvarchar(max) NULL,
    [unit_id] int IDENTITY(1, 1) NOT NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_unit_Conv] (
    [unit_id] int NULL,
    [unit_pare] int NULL,
    [quanty] decimal(18, 2) NULL,
    [per_discount] decimal(18, 2) NULL,
    [pro_id] int NULL,
    [ID_Conv] int NULL,
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
);

CREATE TABLE [dbo].[tbl_appSeting] (
    [Id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [AppId] int NOT NULL,
    [code] nvarchar(max) NULL,
    [title] nvarchar(max) NULL,
    [valtxt] nvarchar(max) NULL,
    [keyfilter] int NULL
);
EXEC(N'CREATE PROCEDURE [dbo].[rpt_candoicongno] @fromdate datetime, @todate datetime AS
SELECT from_store_id, to_store_id,
    SUM(CASE WHEN k = ''f'' OR DATEDIFF(d, date_reg, @fromdate) > 0 THEN s * amt ELSE 0 END) AS amount_f,
    SUM(CASE WHEN k = ''x'' AND DATEDIFF(d, @fromdate, date_reg) >= 0 THEN amt ELSE 0 END) AS amt_x,
    SUM(CASE WHEN k = ''t'' AND DATEDIFF(d, @fromdate, date_reg) >= 0 THEN amt ELSE 0 END) AS amt_t,
    SUM(CASE WHEN k = ''p'' AND DATEDIFF(d, @fromdate, date_reg) >= 0 THEN amt ELSE 0 END) AS paid,
    SUM(s * amt) AS amt_tc
FROM (
    SELECT from_store_id, to_store_id, NULL AS date_reg, ''f'' AS k, 1 AS s, amount_f AS amt FROM tbl_stockDebt
    UNION ALL SELECT store_id_from, store_id_to, date_reg, ''x'', 1, moneys FROM tbl_chward WHERE restock = 0
    UNION ALL SELECT store_id_to, store_id_from, date_reg, ''t'', -1, moneys FROM tbl_chward WHERE restock = 1
    UNION ALL SELECT from_store_id, to_store_id, date_reg, ''p'', -1, paid FROM tbl_stock_paid_detail
) m
WHERE k = ''f'' OR DATEDIFF(d, date_reg, @todate) >= 0
GROUP BY from_store_id, to_store_id');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_chon_kh_no_dk] @stock_id int AS
SELECT CAST(0 AS bit) AS chk, 0 AS amount, c.cus_id, c.cus_code, c.cus_name
FROM tbl_customers c
WHERE c.store_id = @stock_id
    AND NOT EXISTS (SELECT 1 FROM tbl_debt_cus d WHERE d.cus_id = c.cus_id AND d.store_id = @stock_id)
ORDER BY c.cus_code');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_chon_nhacc_no_dk] AS
SELECT CAST(0 AS bit) AS chk, 0 AS amount, p.prov_id, p.prov_code, p.prov_name
FROM tbl_provider p
WHERE NOT EXISTS (SELECT 1 FROM tbl_debt_prov d WHERE d.prov_id = p.prov_id)
ORDER BY p.prov_code');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_kiemke_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT i.*, d.slg_ton, d.slg_kk, d.slg_cl, d.slg_n, d.slg_x, d.note AS note_detail, p.pro_name, p.barcode, p.pro_code, p.pro_serial, p.min_amount, p.im_price, p.pro_qc, p.pro_pr, p.pro_gay, p.costs_id, p.clus_id, p.unit_id, p.pro_hidden, p.group_id, p.objID, p.pro_img, p.size_id, p.sourID, p.legal, p.val_sale, p.val_per, p.pro_id, p.Id AS Id1,
    u.unit_name, si.mSize, s.store_code, s.store_name, cl.clus_name AS group_pro_name, em.emp_code, em.emp_name
FROM tbl_inventory i
    INNER JOIN tbl_invendetail d ON i.inven_id = d.inven_id
    INNER JOIN tbl_product p ON d.pro_id = p.pro_id
    LEFT JOIN tbl_unit u ON p.unit_id = u.unit_id
    LEFT JOIN tbl_mSize si ON p.size_id = si.size_id
    LEFT JOIN tbl_cluster_product cl ON p.clus_id = cl.clus_id
    LEFT JOIN tbl_store s ON i.store_id = s.store_id
    LEFT JOIN tbl_employee em ON i.emp_id = em.emp_id
WHERE DATEDIFF(d, @tu_ngay, i.date_reg) >= 0 AND DATEDIFF(d, i.date_reg, @den_ngay) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_nhapkho_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT i.order_num, i.date_reg, i.order_note, em.emp_code, em.emp_name,
    d.inward_id, d.pro_id, d.amount, d.total, d.note_detail, d.per_discount, d.val_discount,
    d.unit_id, d.unit_quanty, d.unit_amount, d.detail_id, d.Id,
    p.barcode, p.pro_code, p.pro_name, u.unit_name, si.mSize, p.legal, pv.prov_code, pv.prov_name,
    s.store_id AS stock_id, s.store_code, s.store_name, g.grp_prov_code, g.grp_prov_name,
    d.amount * d.total AS totals, d.amount * d.total - ISNULL(d.val_discount, 0) AS moneys
FROM tbl_inward i
    INNER JOIN tbl_inward_detail d ON i.inward_id = d.inward_id
    LEFT JOIN tbl_product p ON d.pro_id = p.pro_id
    LEFT JOIN tbl_unit u ON p.unit_id = u.unit_id
    LEFT JOIN tbl_mSize si ON p.size_id = si.size_id
    LEFT JOIN tbl_provider pv ON i.prov_id = pv.prov_id
    LEFT JOIN tbl_group_provider g ON pv.grp_prov_id = g.grp_prov_id
    LEFT JOIN tbl_store s ON i.store_id = s.store_id
    LEFT JOIN tbl_employee em ON i.emp_id = em.emp_id
WHERE i.restock = 0 AND DATEDIFF(d, @tu_ngay, i.date_reg) >= 0 AND DATEDIFF(d, i.date_reg, @den_ngay) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_nhapkho_vat_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT i.*, i.moneys * i.per_vat / 100 AS vat_val, pv.prov_code, pv.prov_name, s.store_code, s.store_name,
    g.grp_prov_code, g.grp_prov_name, em.emp_code, em.emp_name
FROM tbl_inward i
    LEFT JOIN tbl_provider pv ON i.prov_id = pv.prov_id
    LEFT JOIN tbl_group_provider g ON pv.grp_prov_id = g.grp_prov_id
    LEFT JOIN tbl_store s ON i.store_id = s.store_id
    LEFT JOIN tbl_employee em ON i.emp_id = em.emp_id
WHERE i.restock = 0 AND DATEDIFF(d, @tu_ngay, i.date_reg) >= 0 AND DATEDIFF(d, i.date_reg, @den_ngay) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_nxt_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT store_id, pro_id,
    SUM(CASE WHEN k = ''dk'' OR DATEDIFF(d, date_reg, @tu_ngay) > 0 THEN s * q ELSE 0 END) AS slg_dk,
    SUM(CASE WHEN k = ''n'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_n,
    SUM(CASE WHEN k = ''nt'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_nt,
    SUM(CASE WHEN k = ''nx'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_nx,
    SUM(CASE WHEN k = ''xt'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_xt,
    SUM(CASE WHEN k = ''xch'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_xch,
    SUM(CASE WHEN k = ''x'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_x,
    SUM(CASE WHEN k = ''kk'' AND DATEDIFF(d, @tu_ngay, date_reg) >= 0 THEN q ELSE 0 END) AS slg_kk,
    SUM(s * q) AS slg_tc
FROM (
    SELECT e.store_id, d.pro_id, NULL AS date_reg, ''dk'' AS k, 1 AS s, d.quanty AS q
        FROM tbl_exim e INNER JOIN tbl_exim_detail d ON e.exim_id = d.exim_id
    UNION ALL SELECT i.store_id, d.pro_id, i.date_reg, ''n'', 1, d.amount
        FROM tbl_inward i INNER JOIN tbl_inward_detail d ON i.inward_id = d.inward_id WHERE i.restock = 0
    UNION ALL SELECT e.store_id, d.pro_id, e.date_reg, ''n'', 1, d.amount
        FROM tbl_exward e INNER JOIN tbl_exward_detail d ON e.exward_id = d.exward_id WHERE e.restock = 1
    UNION ALL SELECT c.store_id_to, d.pro_id, c.date_reg, ''nt'', 1, d.quanty
        FROM tbl_chward c INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id WHERE c.restock = 1 AND c.apply = 1
    UNION ALL SELECT c.store_id_to, d.pro_id, c.date_reg, ''nx'', 1, d.quanty
        FROM tbl_chward c INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id WHERE c.restock = 0 AND c.apply = 1
    UNION ALL SELECT c.store_id_from, d.pro_id, c.date_reg, ''xt'', -1, d.quanty
        FROM tbl_chward c INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id WHERE c.restock = 1 AND c.apply = 1
    UNION ALL SELECT c.store_id_from, d.pro_id, c.date_reg, ''xch'', -1, d.quanty
        FROM tbl_chward c INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id WHERE c.restock = 0 AND c.apply = 1
    UNION ALL SELECT e.store_id, d.pro_id, e.date_reg, ''x'', -1, ISNULL(d.amount, 0) + ISNULL(d.freeAmt, 0) + ISNULL(d.officeAmt, 0)
        FROM tbl_exward e INNER JOIN tbl_exward_detail d ON e.exward_id = d.exward_id WHERE e.restock = 0
    UNION ALL SELECT i.store_id, d.pro_id, i.date_reg, ''kk'', 1, d.slg_cl
        FROM tbl_inventory i INNER JOIN tbl_invendetail d ON i.inven_id = d.inven_id
) m
WHERE k = ''dk'' OR DATEDIFF(d, date_reg, @den_ngay) >= 0
GROUP BY store_id, pro_id');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_XacNhanHang] @fromdate datetime, @todate datetime AS
SELECT DISTINCT c.*, em.emp_code, em.emp_name, f.store_name AS from_store, t.store_name AS to_store,
    CASE c.restock WHEN 0 THEN N''Xuất cửa hàng'' ELSE N''Trả hàng'' END AS type_order,
    CASE c.apply WHEN 0 THEN N''Chưa xác nhận nhận hàng'' ELSE N''Đã xác nhận nhận hàng'' END AS type_apply
FROM tbl_chward c
    INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id
    INNER JOIN tbl_store f ON c.store_id_from = f.store_id
    INNER JOIN tbl_store t ON c.store_id_to = t.store_id
    INNER JOIN tbl_employee em ON c.emp_id = em.emp_id
WHERE c.restock IN (0, 1) AND DATEDIFF(d, @fromdate, c.date_reg) >= 0 AND DATEDIFF(d, c.date_reg, @todate) >= 0
ORDER BY date_reg DESC');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatcuahang] @fromdate datetime, @todate datetime AS
SELECT c.*, em.emp_code, em.emp_name, f.store_name AS from_store, t.store_name AS to_store, N''Xuất cửa hàng'' AS type_order
FROM tbl_chward c
    LEFT JOIN tbl_store f ON c.store_id_from = f.store_id
    LEFT JOIN tbl_store t ON c.store_id_to = t.store_id
    LEFT JOIN tbl_employee em ON c.emp_id = em.emp_id
WHERE c.restock = 0 AND DATEDIFF(d, @fromdate, c.date_reg) >= 0 AND DATEDIFF(d, c.date_reg, @todate) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatcuahang_hanghoa] @fromdate datetime, @todate datetime AS
SELECT c.chward_id, c.order_num, c.date_reg, c.recipient, c.per_delivery, c.store_id_from, c.store_id_to, c.apply,
    f.store_name AS from_store, t.store_name AS to_store, d.per_dis, d.val_dis, d.amount, d.quanty,
    d.quanty * d.amount AS totals, d.quanty * d.amount - ISNULL(d.val_dis, 0) AS moneys,
    p.pro_name, p.barcode, p.pro_code, p.pro_serial, p.min_amount, p.im_price, p.pro_qc, p.pro_pr, p.pro_gay, p.costs_id, p.clus_id, p.unit_id, p.pro_hidden, p.group_id, p.objID, p.pro_img, p.size_id, p.sourID, p.legal, p.val_sale, p.val_per, p.pro_id, p.Id, si.mSize, u.unit_name, N''Xuất cửa hàng'' AS type_order
FROM tbl_chward c
    INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id
    INNER JOIN tbl_product p ON d.pro_id = p.pro_id
    LEFT JOIN tbl_unit u ON p.unit_id = u.unit_id
    LEFT JOIN tbl_mSize si ON p.size_id = si.size_id
    LEFT JOIN tbl_store f ON c.store_id_from = f.store_id
    LEFT JOIN tbl_store t ON c.store_id_to = t.store_id
WHERE c.restock = 0 AND DATEDIFF(d, @fromdate, c.date_reg) >= 0 AND DATEDIFF(d, c.date_reg, @todate) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatkho_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT e.exward_id, e.date_reg, e.order_num, e.recipient, d.amount, d.total, d.freeAmt,
    d.amount * d.total AS totals, d.amount * d.total - ISNULL(d.val_discount, 0) AS moneys,
    d.per_discount, d.val_discount, d.note_detail, c.*, p.pro_name, p.barcode, p.pro_code, p.pro_serial, p.min_amount, p.im_price, p.pro_qc, p.pro_pr, p.pro_gay, p.costs_id, p.clus_id, p.unit_id, p.pro_hidden, p.group_id, p.objID, p.pro_img, p.size_id, p.sourID, p.legal, p.val_sale, p.val_per, p.pro_id, p.Id AS Id1, u.unit_name, si.mSize AS msize,
    s.store_id AS stock_id, s.store_code, s.store_name, em.emp_id AS em_id, em.emp_code, em.emp_name,
    g.grp_cus_code, g.grp_cus_name
FROM tbl_exward e
    INNER JOIN tbl_exward_detail d ON e.exward_id = d.exward_id
    INNER JOIN tbl_product p ON d.pro_id = p.pro_id
    INNER JOIN tbl_customers c ON e.cus_id = c.cus_id
    LEFT JOIN tbl_group_customer g ON c.grp_cus_id = g.grp_cus_id
    LEFT JOIN tbl_unit u ON p.unit_id = u.unit_id
    LEFT JOIN tbl_mSize si ON p.size_id = si.size_id
    LEFT JOIN tbl_store s ON e.store_id = s.store_id
    LEFT JOIN tbl_employee em ON e.emp_id = em.emp_id
WHERE e.restock = 0 AND DATEDIFF(d, @tu_ngay, e.date_reg) >= 0 AND DATEDIFF(d, e.date_reg, @den_ngay) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatkho_vat_ngay] @tu_ngay datetime, @den_ngay datetime AS
SELECT DISTINCT i.*, em.emp_code, em.emp_name,
    c.cus_code, c.cus_name, c.code, c.addr AS cus_addr, c.email AS cus_email, c.phone AS cus_phone, c.cel_phone AS cus_tel, c.cus_region,
    s.store_code, s.store_name, s.contact AS s_manager, s.addr AS s_addr, s.phone AS s_phone, s.cellhphone AS s_tel, s.fax AS s_fax, s.email AS s_email,
    g.grp_cus_code, g.grp_cus_name,
    CASE i.debtor WHEN 0 THEN N''Thanh toán ngay'' ELSE N''Công nợ'' END AS group_debt
FROM tbl_exward i
    INNER JOIN tbl_exward_detail d ON i.exward_id = d.exward_id
    LEFT JOIN tbl_customers c ON i.cus_id = c.cus_id
    LEFT JOIN tbl_store s ON i.store_id = s.store_id
    LEFT JOIN tbl_group_customer g ON c.grp_cus_id = g.grp_cus_id
    LEFT JOIN tbl_employee em ON i.emp_id = em.emp_id
WHERE i.restock = 0 AND DATEDIFF(d, @tu_ngay, i.date_reg) >= 0 AND DATEDIFF(d, i.date_reg, @den_ngay) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatTraCuaHang] @fromdate datetime, @todate datetime AS
SELECT c.*, em.emp_code, em.emp_name, f.store_name AS from_store, t.store_name AS to_store, N''Trả hàng'' AS type_order
FROM tbl_chward c
    LEFT JOIN tbl_store f ON c.store_id_from = f.store_id
    LEFT JOIN tbl_store t ON c.store_id_to = t.store_id
    LEFT JOIN tbl_employee em ON c.emp_id = em.emp_id
WHERE c.restock = 1 AND DATEDIFF(d, @fromdate, c.date_reg) >= 0 AND DATEDIFF(d, c.date_reg, @todate) >= 0');

EXEC(N'CREATE PROCEDURE [dbo].[rpt_xuatTracuahang_hanghoa] @fromdate datetime, @todate datetime AS
SELECT c.chward_id, c.order_num, c.date_reg, c.recipient, c.per_delivery, c.store_id_from, c.store_id_to, c.apply,
    f.store_name AS from_store, t.store_name AS to_store, d.per_dis, d.val_dis, d.amount, d.quanty,
    d.quanty * d.amount AS totals, d.quanty * d.amount - ISNULL(d.val_dis, 0) AS moneys,
    p.pro_name, p.barcode, p.pro_code, p.pro_serial, p.min_amount, p.im_price, p.pro_qc, p.pro_pr, p.pro_gay, p.costs_id, p.clus_id, p.unit_id, p.pro_hidden, p.group_id, p.objID, p.pro_img, p.size_id, p.sourID, p.legal, p.val_sale, p.val_per, p.pro_id, p.Id, si.mSize, u.unit_name, N''Trả hàng'' AS type_order
FROM tbl_chward c
    INNER JOIN tbl_chward_detail d ON c.chward_id = d.chward_id
    INNER JOIN tbl_product p ON d.pro_id = p.pro_id
    LEFT JOIN tbl_unit u ON p.unit_id = u.unit_id
    LEFT JOIN tbl_mSize si ON p.size_id = si.size_id
    LEFT JOIN tbl_store f ON c.store_id_from = f.store_id
    LEFT JOIN tbl_store t ON c.store_id_to = t.store_id
WHERE c.restock = 1 AND DATEDIFF(d, @fromdate, c.date_reg) >= 0 AND DATEDIFF(d, c.date_reg, @todate) >= 0');

