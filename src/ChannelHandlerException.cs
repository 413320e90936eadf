using System;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 通道处理器异常
    /// </summary>
    public class ChannelHandlerException : Exception
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public short ErrorCode { get; set; }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChannelHandlerException()
        { }

        /// <summary>
        /// 带有错误信息的构造函数
        /// </summary>
        /// <param name="message"></param>
        public ChannelHandlerException(String message) : base(message)
        {
        }

        /// <summary>
        /// 带有错误信息的构造函数
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public ChannelHandlerException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
