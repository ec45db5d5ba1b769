namespace JalteTo;
static class ApplicationConfiguration
{
    /// <summary>
    ///  Initializes the application configuration.
    /// </summary>
    public static void Initialize()
    {
        // Enable the DPI awareness
        Application.EnableVisualStyles();
        // Must run before the first window is created, otherwise it throws.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
    }
}
