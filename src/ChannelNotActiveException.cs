using System;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 通道未激活异常
    /// </summary>
    public class ChannelNotActiveException : Exception
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChannelNotActiveException()
        { }

        /// <summary>
        /// 带有错误信息的构造函数
        /// </summary>
        /// <param name="message"></param>
        public ChannelNotActiveException(String message) : base(message)
        {
        }
    }
}
