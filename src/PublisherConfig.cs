namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 发布者配置
    /// </summary>
    public class PublisherConfig
    {
        /// <summary>
        /// 发布者Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 传输Id
        /// </summary>
        public string TransId { get; set; }

        /// <summary>
        /// 缓冲区大小
        /// </summary>
        public int BufferSize { get; set; }

        /// <summary>
        /// 采样频率
        /// </summary>
        public int SamplingFrequency { get; set; }

        /// <summary>
        /// 是否启用历史记录
        /// </summary>
        public bool HistorianActive { get; set; }

        /// <summary>
        /// 历史记录缓冲区大小
        /// </summary>
        public int HistorianBufferSize { get; set; }

        /// <summary>
        /// 历史记录间隔时间
        /// </summary>
        public int HistorianInterval { get; set; }
    }

    /// <summary>
    /// 历史发布者配置
    /// </summary>
    public class HisPublisherConfig
    {
        /// <summary>
        /// 发布者Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 传输Id
        /// </summary>
        public string TransId { get; set; }

        /// <summary>
        /// 定时发布间隔时间
        /// </summary>
        public int PeriodicInterval { get; set; }
    }
}
