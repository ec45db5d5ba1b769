/*
 * Keeps one row of user defaults in a static drasalia_default dataset backed by an XML file.
 * LoadDefault must run first: it creates the file with a default row if it is missing, reads the
 * file and remembers its path. The properties read the first row, and the Save methods change that
 * row only in memory until SaveConfig rewrites the file.
 */
using System.IO;
using System.Linq;
namespace BUSLayer
{
    public class DRASALIADefault
    {
        private static string _filename = "";
        private static drasalia_default table_default;
        public static void LoadDefault(string filename)
        {
            table_default = new drasalia_default();
            if (File.Exists(filename) == false)
            {
                table_default.tbl_def.Addtbl_defRow(0, 0, 0, "A4",0,0);
                table_default.WriteXml(filename, System.Data.XmlWriteMode.WriteSchema);
            }
            table_default.ReadXml(filename, System.Data.XmlReadMode.ReadSchema);
            _filename = filename;
        }

        public static int Employ
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().emp_id;
            }
        }

        public static int Store_Imward
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().store_1;
            }
        }

        public static int VAT_Imward
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().vat_1;
            }
        }

        public static int Store_Outward
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().store_2;
            }
        }

        public static int VAT_Outward
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().vat_2;
            }
        }

        public static string Printer
        {
            get
            {
                return table_default.tbl_def.FirstOrDefault().printer;
            }
        }

        /// <summary>
        /// A value is stored only when the id is positive or the printer is non-empty, so passing 0
        /// or "" keeps the current value.
        /// </summary>
        public static void SaveDef(int emp, int store_imward, int store_outward,string printer)
        {
            if (emp > 0){table_default.tbl_def.FirstOrDefault().emp_id = emp;}
            if (store_imward > 0){table_default.tbl_def.FirstOrDefault().store_1 = store_imward;}
            if (store_outward > 0){table_default.tbl_def.FirstOrDefault().store_2 = store_outward;}
            if (printer != "") { table_default.tbl_def.FirstOrDefault().printer = printer; }
         }

        /// <summary>
        /// Unlike SaveDef, both VAT ids are stored as given, including zero.
        /// </summary>
        public static void SaveVAT(int imward, int outward)
        {
            table_default.tbl_def.FirstOrDefault().vat_1 = imward;
            table_default.tbl_def.FirstOrDefault().vat_2 = outward;
        }

        /// <summary>
        /// Replaces the file named by the last LoadDefault call and writes the schema so ReadSchema
        /// can load it again.
        /// </summary>
        public static void SaveConfig()
        {
            File.Delete(_filename);
            table_default.WriteXml(_filename, System.Data.XmlWriteMode.WriteSchema);
        }

    }
}
