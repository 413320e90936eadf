/*
 * Small conversion helpers: milliseconds to TimeSpan, string truncation, network-state bytes built
 * from GlobalDefine constants, and a container height read from the second character of a type
 * code.
 */
using System;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 公共实用工具类
    /// </summary>
    public static class MiscUtils
    {
        /// <summary>
        /// 获取以毫秒为单位的时间对象
        /// </summary>
        /// <param name="value">毫秒数</param>
        /// <returns>TimeSpan</returns>
        public static TimeSpan ToTimeSpan(int value)
        {
            // Zero or negative input gives TimeSpan.Zero, so a span is never negative; -5 gives
            // zero and 300 gives 0.3 seconds.
            if (value > 0)
            {
                return TimeSpan.FromMilliseconds(value);
            }

            return TimeSpan.Zero;
        }

        /// <summary>
        /// 限制字符串的长度
        /// </summary>
        /// <param name="s">需要处理的字符串</param>
        /// <param name="length">长度限制</param>
        /// <returns>结果字符串</returns>
        public static string ToRestrictString(string s, int length)
        {
            // Null and empty both give an empty string, so callers never get null back.
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }

            // Keeps the first length characters; "ABCDEF" with length 4 gives "ABCD". A negative
            // length makes Substring throw.
            if (s.Length > length)
            {
                return s.Substring(0, length);
            }

            return s;
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        /// <param name="conn">是否已连接</param>
        /// <returns>状态值</returns>
        public static byte ToNetworkState(bool conn)
        {
            return conn ? GlobalDefine.NETWORK_UP : GlobalDefine.NETWORK_DOWN;
        }

        /// <summary>
        /// 侦听状态
        /// </summary>
        /// <param name="start">是否正在侦听</param>
        /// <param name="client_count">侦听客户端数</param>
        /// <returns>状态值</returns>
        public static byte ToNetworkState(bool start, int client_count)
        {
            // Caps the count at 0xFE so it cannot equal NETWORK_DOWN; 3 clients give 0x03, and 300
            // give 0xFE.
            return start ? (byte)Math.Min(client_count, 0xFE) : GlobalDefine.NETWORK_DOWN;
        }

        /// <summary>
        /// 解析集装箱类型高度
        /// </summary>
        /// <param name="iso"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static bool ParseContainerHeight(string iso, out string height)
        {
            if (string.IsNullOrEmpty(iso))
            {
                height = string.Empty;
                return false;
            }

            // The height comes from the second character, so shorter codes fail.
            if (iso.Length < 2)
            {
                height = string.Empty;
                return false;
            }

            // "22G1" has '2' second and gives "2590"; '5' gives "2900"; any other character
            // returns false with an empty height.
            if (iso[1] == '2')
            {
                height = "2590";
                return true;
            }

            if (iso[1] == '5')
            {
                height = "2900";
                return true;
            }

            height = string.Empty;
            return false;
        }
    }
}
