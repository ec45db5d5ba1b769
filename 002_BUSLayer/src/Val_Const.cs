/*
 * Holds shared constants: the licence file name, file-dialog filter strings, an image folder name,
 * debt type tags, a default database file name, report template names and SQL script file names.
 */
namespace BUSLayer
{
    public class Val_Const
    {
       
        /// <summary>
        /// uti.Copy_MyInfo writes the same name as a literal, so both must change together.
        /// </summary>
        public const string DRASALIALicx = "DRASALIA.licx";
        /// <summary>
        /// Pairs are written as "label|pattern" and joined by "|", the format FileDialog.Filter
        /// expects.
        /// </summary>
        public const string excel_filter = "Microsoft Excel 97-2003|*.xls|Microsoft Excel 2007|*.xlsx";
        public const string sqlfile_filter = "SQL Server Data|*.mdf";
        public const string sqlBAK_filter = "SQL Server Backup|*.bak";
        public const string ipsscript_filter = "C1.Net Data Script|*.iss";
        public const string img_filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
        public const string product_image_folder = "image_product";
        public const string type_debt_imward = "imward";
        public const string type_debt_outward = "outward";
        public const string file_default = "drasalia_def.db";
        public const string rpt_xuatkho_maphieu = "rpt_xuatkho_maphieu.drasalia";
        public const string rpt_nhapkho_maphieu = "rpt_nhapkho_maphieu.drasalia";
        public const string rpt_chuyenkho_maphieu = "rpt_chuyenkho_maphieu.drasalia";
        public const string rpt_phieuthu_mau2 = "rpt_phieuthu_mau2.drasalia";
        public const string rpt_phieuchi_mau1 = "rpt_phieuchi_mau1.drasalia";
        public const string SQLFileName = "pmcdgd18_sql_data.sql";
        public const string SQLFileBath = "pmcdgd18_cmd_sql.cmd";

    }
}
