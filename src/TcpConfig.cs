namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// Tcp通讯客户端配置
    /// </summary>
    public class TcpClientConfig
    {
        /// <summary>
        /// 主机名，可以为IP地址
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// 服务端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 读空闲时间
        /// </summary>
        /// <returns></returns>
        public int ReaderIdleTime { get; set; }

        /// <summary>
        /// 写空闲时间
        /// </summary>
        /// <returns></returns>
        public int WriterIdleTime { get; set; }

        /// <summary>
        /// 读或者写空闲时间
        /// </summary>
        /// <returns></returns>
        public int AllIdleTime { get; set; }

        /// <summary>
        /// 重连间隔时间
        /// </summary>
        public int ReconnectInterval { get; set; }

        /// <summary>
        /// 输入十六进制转储类型
        /// </summary>
        public HexDumpType HexDumpInput { get; set; }

        /// <summary>
        /// 输出十六进制转储类型
        /// </summary>
        public HexDumpType HexDumpOutput { get; set; }
    }

    /// <summary>
    /// Tcp通讯服务端配置
    /// </summary>
    public class TcpServerConfig
    {
        /// <summary>
        /// 监听端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 是否使用Libuv
        /// </summary>
        public bool UseLibuv { get; set; }

        /// <summary>
        /// 读空闲时间
        /// </summary>
        /// <returns></returns>
        public int ReaderIdleTime { get; set; }

        /// <summary>
        /// 写空闲时间
        /// </summary>
        /// <returns></returns>
        public int WriterIdleTime { get; set; }

        /// <summary>
        /// 读或者写空闲时间
        /// </summary>
        /// <returns></returns>
        public int AllIdleTime { get; set; }

        /// <summary>
        /// 定时自动清理无效连接间隔时间(指标准通道)
        /// </summary>
        /// <returns></returns>
        public int PeriodicInterval { get; set; }

        /// <summary>
        /// 监听异常停止后重启间隔时间
        /// </summary>
        public int RelistenInterval { get; set; }

        /// <summary>
        /// 输入十六进制转储类型
        /// </summary>
        public HexDumpType HexDumpInput { get; set; }

        /// <summary>
        /// 输出十六进制转储类型
        /// </summary>
        public HexDumpType HexDumpOutput { get; set; }
    }
}
