namespace iSales.Properties {

    /// <summary>
    ///   The user settings of iSales (image folder, printer, bill and barcode options, skin, automatic backup).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pro_Image {
            get { return ((string)(this["Pro_Image"])); }
            set { this["Pro_Image"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string printer_name {
            get { return ((string)(this["printer_name"])); }
            set { this["printer_name"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool barcode_inward {
            get { return ((bool)(this["barcode_inward"])); }
            set { this["barcode_inward"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool view_bill_printer {
            get { return ((bool)(this["view_bill_printer"])); }
            set { this["view_bill_printer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string skin {
            get { return ((string)(this["skin"])); }
            set { this["skin"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool auto_bak {
            get { return ((bool)(this["auto_bak"])); }
            set { this["auto_bak"] = value; }
        }
    }
}
