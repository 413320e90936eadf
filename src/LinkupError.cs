using Newtonsoft.Json;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 联动服务指令错误类
    /// </summary>
    public class LinkupError
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public byte ErrorCode { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [JsonProperty(PropertyName = "error_info")]
        public string ErrorInfo { get; set; }
    }
}
