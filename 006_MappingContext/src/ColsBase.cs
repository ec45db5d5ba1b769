namespace MappingContext
{
    /// <summary>
    /// Class ColsBase. base شمبا ازمقادبری است که دوجول از نظر نال بودن و مشخص کردن ستونها به هم شباهت دارند
    /// </summary>
    public class ColsBase
    {
        #region Public Properties
        public uint ID { get; set; }
        public string Display { get; set; }
        #endregion
    }
    /// <summary>
    /// Class DbMap.نگاشت ستونهای دیتا مپینگ کانرکت و اکسل
    /// </summary>
    public class DbMap
    {
        /// <summary>
        /// Gets or sets the col. شماره ستون
        /// </summary>
        /// <value>The col.</value>
        public uint Col { get; set; }
        public string Display { get; set; }
    }
    /// <summary>
    /// Adds a signed Column index alongside the inherited unsigned ID and Display.
    /// </summary>
    public class MapResult: ColsBase
    {
        #region Public Properties
        public int Column { get; set; }
        #endregion
    }
}
