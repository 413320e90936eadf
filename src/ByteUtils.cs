using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 二进制数据操作类
    /// </summary>
    /// <remarks>本类通过精心优化，以获得比 BitConverter 更高效的性能。(推荐使用本类)
    /// </remarks>
    public static class ByteUtils
    {
        /// <summary>
        /// 获取指定位置的bool值
        /// </summary>
        /// <param name="bValue"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static int GetBit(byte bValue, int nIndex)
        {
            // Bit 0 is the least significant bit. Indexes 8 to 31 lie above the byte and always
            // give 0. C# takes the shift count modulo 32, so index 33 reads bit 1. Example:
            // GetBit(0x05, 2) is 1.
            if ((bValue & (1 << nIndex)) > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取指定位置的bool值
        /// </summary>
        /// <param name="bValue"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static bool GetBit2(byte bValue, int nIndex) => (bValue & (1 << nIndex)) > 0;

        /// <summary>
        /// 设置指定位置的bool值
        /// </summary>
        /// <param name="bValue"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static byte SetBit(byte bValue, int nIndex)
        {
            // The byte cast drops any bit at index 8 or above, so those indexes leave the value
            // unchanged. Example: SetBit(0x01, 3) = 0x09.
            return (byte)(bValue | (1 << nIndex));
        }

        /// <summary>
        /// 清除指定位置的bool值
        /// </summary>
        /// <param name="bValue"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static byte ClearBit(byte bValue, int nIndex)
        {
            // The mask is 0xFF with the target bit removed. Index 2 gives mask 0xFB, so 0x0F
            // becomes 0x0B.
            return (byte)(bValue & (0xFF - (1 << nIndex)));
        }

        /// <summary>
        /// 反转指定位置的bool值
        /// </summary>
        /// <param name="bValue"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static byte ReverseBit(byte bValue, int nIndex)
        {
            // Applying this twice restores the input. Example: ReverseBit(0x0F, 0) = 0x0E.
            return (byte)(bValue ^ (1 << nIndex));
        }

        /// <summary>
        /// 获取指定的有符号byte值
        /// </summary>
        /// <param name="bValue"></param>
        /// <returns></returns>
        public static sbyte GetSbyte(byte bValue)
        {
            // This reinterprets the byte as two's complement. 0..127 stay as they are and 128..255
            // map to -128..-1, so 200 becomes -56.
            if (bValue <= 127)
            {
                return (sbyte)bValue;
            }
            else
            {
                return (sbyte)(bValue - 256);
            }
        }

        /// <summary>
        /// 将BOOL数组转换为bye数值
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static byte GetByte(bool[] array)
        {
            // array[0] becomes bit 0. Entries past index 7 are dropped by SetBit's byte cast. An
            // empty array gives 0 and a null array throws. Example: {true, false, true} gives
            // 0x05.
            byte bValue = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i])
                {
                    bValue = ByteUtils.SetBit(bValue, i);
                }
            }

            return bValue;
        }

        /// <summary>
        /// 获取byte数组的子数组
        /// </summary>
        /// <param name="buffer">byte数组</param>
        /// <param name="offset">子数组从父数组开始的偏移量</param>
        /// <param name="count">子数组的长度（字节数），如果count=-1表示返回从偏移量开始算（含偏移量字节）到数组结尾；如果 count＞可返回字节总长度数，则返回从偏移量开始算（含偏移量字节）到数组结尾</param>
        /// <returns></returns>
        public static byte[] SubByte(byte[] buffer, int offset, int count)
        {
            // A null buffer gives an empty array, and a negative offset is treated as 0. An offset
            // at or past the end also gives an empty array. A count below 1 (so both -1 and 0) or
            // one reaching past the end means "to the end". Example: length 10, offset 4, count -1
            // or 20 gives 6 bytes.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] results = new byte[0];
            if (buffer == null)
            {
                return results;
            }
            if (offset < 0)
            {
                offset = 0;
            }

            if (offset < buffer.Length)
            {
                if (count < 1 || count > buffer.Length - offset)
                {
                    count = buffer.Length - offset;
                }

                stream.Write(buffer, offset, count);
                // The result is always a new array, never the caller's buffer.
                results = stream.ToArray();
                stream.SetLength(0);
                stream.Position = 0;
            }

            stream.Close();
            stream.Dispose();
            return results;
        }

        /// <summary>
        /// 将 byte[] 数组子区域转换成十六进制输出: 如 65,66,67 变成"414243"
        /// </summary>
        /// <param name="buffer">字节流</param>
        /// <param name="start">开始位置</param>
        /// <param name="length">访问长度</param>
        /// <returns></returns>
        public static string HexDump(byte[] buffer, int start, int length)
        {
            if (buffer == null)
            {
                return string.Empty;
            }

            // BitConverter separates bytes with '-', e.g. "41-42-43", and removing the dashes
            // gives "414243". A start or length outside the buffer throws.
            return BitConverter.ToString(buffer, start, length).Replace("-", "");
        }

        /// <summary>
        /// 将 byte[] 数组转换成十六进制输出: 如 65,66,67 变成"414243"
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string HexDump(byte[] buffer)
        {
            if (buffer == null)
            {
                return string.Empty;
            }

            return BitConverter.ToString(buffer, 0).Replace("-", "");
        }

        /// <summary>
        /// 将 byte[] 数组子区域转换成十六进制输出: 如 65,66,67 变成"414243"
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string HexDump(List<ArraySegment<byte>> buffer)
        {
            if (buffer == null)
            {
                return string.Empty;
            }

            // The output is "Segment N:" followed by each item's bytes, from its Offset for its
            // Count, in hex with no separator. Example: two items holding 41 42 and FF give
            // "Segment 2:4142FF".
            string str = string.Format("Segment {0}:", buffer.Count);
            foreach (var item in buffer)
            {
                str += HexDump(item.Array, item.Offset, item.Count);
            }

            return str;
        }

        #region GetXXXX为读取方法

        /// <summary>
        /// 判断指定位置和长度是否超出容量范围
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="length">长度</param>
        /// <param name="capacity">容量</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsOutOfBounds(int index, int length, int capacity)
        {
            // The OR of several ints is negative exactly when at least one of them is negative.
            // That happens for a negative index or length, for index + length overflowing past
            // int.MaxValue, or for the range ending past capacity. Example: index 6, length 4,
            // capacity 8 gives 8 - 10 = -2, so true. Index 4, length 4 gives 0, so false.
            return (index | length | (index + length) | (capacity - (index + length))) < 0;
        }

        /// <summary>
        /// 从byte数组的指定位置获取8位无符号整数
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置有效
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static byte GetByte(byte[] memory, int index)
        {
            return memory[index];
        }

        /// <summary>
        /// 从byte数组的指定位置获取16位有符号整数
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后一位置能够构成16位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static short GetInt16(byte[] memory, int index)
        {
            // Big-endian, so the first byte is the high byte. {0x12, 0x34} gives 0x1234, and
            // {0xFF, 0xFE} gives -2 after the short cast. There is no bounds check; IsOutOfBounds
            // can be used beforehand.
            return (short)((memory[index] << 8) | memory[index + 1]);
        }

        /// <summary>
        /// 从byte数组的指定位置获取16位有符号整数(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后一位置能够构成16位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static short GetInt16LE(byte[] memory, int index)
        {
            // Little-endian, so the first byte is the low byte. {0x34, 0x12} gives 0x1234.
            return (short)(memory[index] | (memory[index + 1] << 8));
        }

        /// <summary>
        /// 从byte数组的指定位置获取32位有符号整数
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后三位置能够构成32位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int GetInt32(byte[] memory, int index)
        {
            // The top byte shifted by 24 lands in the sign bit, so 80 00 00 00 reads as
            // int.MinValue without any cast.
            return (memory[index] << 24) | (memory[index + 1] << 16) | (memory[index + 2] << 8) | memory[index + 3];
        }

        /// <summary>
        /// 从byte数组的指定位置获取32位有符号整数(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后三位置能够构成32位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int GetInt32LE(byte[] memory, int index)
        {
            return memory[index] | (memory[index + 1] << 8) | (memory[index + 2] << 16) | (memory[index + 3] << 24);
        }

        /// <summary>
        /// 从byte数组的指定位置获取64位有符号整数
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后七位置能够构成64位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long GetInt64(byte[] memory, int index)
        {
            // Each byte is widened to long before shifting. An int shift takes its count modulo
            // 32, so << 56 on an int would act as << 24.
            return ((long)memory[index] << 56)
                | ((long)memory[index + 1] << 48)
                | ((long)memory[index + 2] << 40)
                | ((long)memory[index + 3] << 32)
                | ((long)memory[index + 4] << 24)
                | ((long)memory[index + 5] << 16)
                | ((long)memory[index + 6] << 8)
                | memory[index + 7];
        }

        /// <summary>
        /// 从byte数组的指定位置获取64位有符号整数(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <returns></returns>
        /// <remarks>注意：请确保byte数组的指定位置和后七位置能够构成64位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long GetInt64LE(byte[] memory, int index)
        {
            // The lowest byte needs no cast; the OR widens it to long.
            return memory[index]
                | ((long)memory[index + 1] << 8)
                | ((long)memory[index + 2] << 16)
                | ((long)memory[index + 3] << 24)
                | ((long)memory[index + 4] << 32)
                | ((long)memory[index + 5] << 40)
                | ((long)memory[index + 6] << 48)
                | ((long)memory[index + 7] << 56);
        }

        #endregion

        #region SetXXXX为设定方法

        /// <summary>
        /// 在指定位置将8位整数写入byte数组
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置有效
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetByte(byte[] memory, int index, int value)
        {
            // Only the low 8 bits are kept: 300 is stored as 44, and -1 as 0xFF.
            memory[index] = (byte)value;
        }

        /// <summary>
        /// 在指定位置将16位有符号整数写入byte数组
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后一位数组能够容纳一个16位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt16(byte[] memory, int index, int value)
        {
            // Only the low 16 bits of value are written, high byte first. 0x1234 gives 12 34, and
            // 70000 (0x11170) gives 11 70.
            memory[index] = (byte)(value >> 8);
            memory[index + 1] = (byte)value;
        }

        /// <summary>
        /// 在指定位置将16位有符号整数写入byte数组(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后一位数组能够容纳一个16位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt16LE(byte[] memory, int index, int value)
        {
            // Low byte first, so 0x1234 gives 34 12.
            memory[index] = (byte)value;
            memory[index + 1] = (byte)(value >> 8);
        }

        /// <summary>
        /// 在指定位置将32位有符号整数写入byte数组
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后三位数组能够容纳一个32位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt32(byte[] memory, int index, int value)
        {
            // Shifting the unsigned copy brings in zeros from the left, and each byte cast keeps
            // only the low 8 bits. Example: -2 gives FF FF FF FE.
            uint v = (uint)value;
            memory[index] = (byte)(v >> 24);
            memory[index + 1] = (byte)(v >> 16);
            memory[index + 2] = (byte)(v >> 8);
            memory[index + 3] = (byte)v;
        }

        /// <summary>
        /// 在指定位置将32位有符号整数写入byte数组(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后三位数组能够容纳一个32位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt32LE(byte[] memory, int index, int value)
        {
            // The byte order is the reverse of SetInt32: 0x01020304 gives 04 03 02 01.
            uint v = (uint)value;
            memory[index] = (byte)v;
            memory[index + 1] = (byte)(v >> 8);
            memory[index + 2] = (byte)(v >> 16);
            memory[index + 3] = (byte)(v >> 24);
        }

        /// <summary>
        /// 在指定位置将64位有符号整数写入byte数组
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后七位数组能够容纳一个64位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt64(byte[] memory, int index, long value)
        {
            // The high byte goes first; -1 gives eight bytes of FF.
            ulong v = (ulong)value;
            memory[index] = (byte)(v >> 56);
            memory[index + 1] = (byte)(v >> 48);
            memory[index + 2] = (byte)(v >> 40);
            memory[index + 3] = (byte)(v >> 32);
            memory[index + 4] = (byte)(v >> 24);
            memory[index + 5] = (byte)(v >> 16);
            memory[index + 6] = (byte)(v >> 8);
            memory[index + 7] = (byte)v;
        }

        /// <summary>
        /// 在指定位置将64位有符号整数写入byte数组(小端模式）
        /// </summary>
        /// <param name="memory">数组</param>
        /// <param name="index">位置</param>
        /// <param name="value">整数</param>
        /// <remarks>注意：请确保指定数组的指定位置和后七位数组能够容纳一个64位有符号整数
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetInt64LE(byte[] memory, int index, long value)
        {
            ulong v = (ulong)value;
            memory[index] = (byte)v;
            memory[index + 1] = (byte)(v >> 8);
            memory[index + 2] = (byte)(v >> 16);
            memory[index + 3] = (byte)(v >> 24);
            memory[index + 4] = (byte)(v >> 32);
            memory[index + 5] = (byte)(v >> 40);
            memory[index + 6] = (byte)(v >> 48);
            memory[index + 7] = (byte)(v >> 56);
        }
        #endregion

        /// <summary>
        /// 获取去除结尾无效字符后的字符串
        /// </summary>
        /// <param name="memory"></param>
        /// <param name="index"></param>
        /// <param name="length"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string GetString(byte[] memory, int index, int length, Encoding encoding)
        {
            // Only trailing '\0' padding is removed; NULs inside the text and trailing spaces
            // stay. "AB\0\0" gives "AB". Invalid bounds or a null encoding throw.
            return encoding.GetString(memory, index, length).TrimEnd('\0');
        }

        /// <summary>
        /// 比较两个Byte[]是否一致
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns></returns>
        public static bool BytesCompare(byte[] b1, byte[] b2)
        {
            // A null on either side counts as different, even when both are null.
            if (b1 == null || b2 == null)
            {
                return false;
            }

            // Two empty arrays compare equal.
            if (b1.Length != b2.Length)
            {
                return false;
            }

            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
