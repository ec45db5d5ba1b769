namespace JalteTo;
static class ApplicationConfiguration
{
    /// <summary>
    ///  Initializes the application configuration.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        // Must run before the first window is created, otherwise it throws.
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
