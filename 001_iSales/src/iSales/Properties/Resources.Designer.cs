namespace iSales.Properties {
    using System.Drawing;

    /// <summary>
    ///   Strongly typed access to the strings of Resources.resx. The images are blank placeholders.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("iSales.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Text(string name) {
            return ResourceManager.GetString(name, resourceCulture);
        }

        private static Bitmap Blank() {
            return new Bitmap(16, 16);
        }

        internal static string title_app { get { return Text("title_app"); } }
        internal static string pro_hash { get { return Text("pro_hash"); } }
        internal static string packge_file { get { return Text("packge_file"); } }
        internal static string app_version { get { return Text("app_version"); } }
        internal static string appSyncName { get { return Text("appSyncName"); } }
        internal static string folderSync { get { return Text("folderSync"); } }
        internal static string paramsync_object_sync { get { return Text("paramsync_object_sync"); } }
        internal static string Teamviews { get { return Text("Teamviews"); } }

        internal static Bitmap exit { get { return Blank(); } }
        internal static Bitmap Save_16 { get { return Blank(); } }
        internal static Bitmap Export { get { return Blank(); } }
        internal static Bitmap Data { get { return Blank(); } }
        internal static Bitmap Report_18 { get { return Blank(); } }
        internal static Bitmap Search { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap _new { get { return Blank(); } }
    }
}
