/*
 * Exception type for invalid messages, with the three usual constructors: no arguments, a message,
 * and a message with an inner exception.
 */
using System;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 无效消息异常类
    /// </summary>
    public class InvalidMessageException : Exception
    {
        public InvalidMessageException()
        {
        }

        public InvalidMessageException(string message) : base(message)
        {
        }

        public InvalidMessageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
