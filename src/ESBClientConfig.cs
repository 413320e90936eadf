namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// ESB客户端配置
    /// </summary>
    public class EsbClientConfig
    {
        /// <summary>
        /// 配置文件
        /// </summary>
        public string ConfigFile { get; set; }

        /// <summary>
        /// 订阅字符传消息
        /// </summary>
        public bool SubscribeStringMessage { get; set; }

        /// <summary>
        /// 订阅二进制消息
        /// </summary>
        public bool SubscribeBinaryMessage { get; set; }

        /// <summary>
        /// 重连间隔时间
        /// </summary>
        public int ReconnectInterval { get; set; }
    }
}
