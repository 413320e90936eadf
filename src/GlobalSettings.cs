namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 全局设置类
    /// </summary>
    public class GlobalSettings
    {
        /// <summary>
        /// Tcp重连最小间隔
        /// </summary>
        public static int MinTcpClientReconnectInterval = 300;

        /// <summary>
        /// 当检测Tick归零次数累积超时滞后检测次数时需要检测资源
        /// </summary>
        public static int DaemonIdleMagnification = 5;

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static GlobalSettings()
        {
            //AppSettings
            AppSettings = AppSettings.Load(FileUtils.AppSettingsFile);

            //AppData
            try
            {
                // A missing or unreadable appdata file falls back to a default instance.
                // AppSettings has no such fallback, so a failure there raises
                // TypeInitializationException on first use of this class.
                AppData = AppData.Load(FileUtils.AppDataFile);
            }
            catch
            {
                AppData = new AppData();
            }
        }

        #region Public Properties

        /// <summary>
        /// 应用软件名称
        /// </summary>
        public static string AppName { get; set; }

        /// <summary>
        /// 程序设置属性
        /// </summary>
        public static AppSettings AppSettings { get; }

        /// <summary>
        /// 动态设置属性
        /// </summary>
        public static AppData AppData { get; }

        #endregion
    }
}
