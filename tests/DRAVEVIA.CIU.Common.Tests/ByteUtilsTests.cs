/*
 * Pins the byte helpers: reading and changing single bits of a byte, and writing and reading 16-,
 * 32- and 64-bit integers in a buffer, big-endian for the plain names and little-endian for the LE
 * ones. It also covers array helpers for slicing, hex dumps, string decoding and comparison,
 * including their null and out-of-range cases. IntegersRoundTripInBothByteOrders reuses one
 * 16-byte buffer, so each write overlaps earlier ones and each check reads only the bytes just
 * written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace DRAVEVIA.CIU.Common.Tests
{
    /// <summary>
    /// Jobs 7, 8 and 9: bits of a byte, integers in byte arrays and byte-array helpers.
    /// </summary>
    public class ByteUtilsTests
    {
        [Fact]
        public void BitOperationsOnAByte()
        {
            // 0x05 is binary 101, so bit 2 is 1 and bit 1 is 0; bit positions count from the least
            // significant bit.
            Assert.Equal(1, ByteUtils.GetBit(0x05, 2));
            Assert.Equal(0, ByteUtils.GetBit(0x05, 1));
            Assert.True(ByteUtils.GetBit2(0x80, 7));
            Assert.False(ByteUtils.GetBit2(0x80, 6));
            // Setting bit 3 in 0x01 gives 0x01 | 0x08 = 0x09, and clearing bit 2 in 0x0F gives
            // 0x0F & ~0x04 = 0x0B.
            Assert.Equal(0x09, ByteUtils.SetBit(0x01, 3));
            Assert.Equal(0x0B, ByteUtils.ClearBit(0x0F, 2));
            // ReverseBit toggles, so applying it to bit 0 twice returns to 0x0F.
            Assert.Equal(0x0E, ByteUtils.ReverseBit(0x0F, 0));
            Assert.Equal(0x0F, ByteUtils.ReverseBit(0x0E, 0));
            // GetSbyte reads the byte as two's complement: 200 - 256 = -56, while 127 stays the
            // same.
            Assert.Equal(-56, ByteUtils.GetSbyte(200));
            Assert.Equal(127, ByteUtils.GetSbyte(127));
            // The first bool becomes bit 0, so true, false, true gives 1 + 4 = 0x05.
            Assert.Equal(0x05, ByteUtils.GetByte(new[] { true, false, true }));
        }

        [Fact]
        public void IntegersRoundTripInBothByteOrders()
        {
            // Offsets 1, 2 and 3 start each write off a multiple of its width, so the helpers must
            // work at unaligned offsets.
            var memory = new byte[16];

            ByteUtils.SetInt16(memory, 1, 0x1234);
            Assert.Equal(new byte[] { 0x12, 0x34 }, ByteUtils.SubByte(memory, 1, 2));
            Assert.Equal(0x1234, ByteUtils.GetInt16(memory, 1));
            // -2 is 0xFFFE, and little-endian order puts the low byte 0xFE first.
            ByteUtils.SetInt16LE(memory, 1, -2);
            Assert.Equal(new byte[] { 0xFE, 0xFF }, ByteUtils.SubByte(memory, 1, 2));
            Assert.Equal(-2, ByteUtils.GetInt16LE(memory, 1));

            ByteUtils.SetInt32(memory, 2, 0x01020304);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, ByteUtils.SubByte(memory, 2, 4));
            Assert.Equal(0x01020304, ByteUtils.GetInt32(memory, 2));
            ByteUtils.SetInt32LE(memory, 2, int.MinValue);
            // int.MinValue is 0x80000000, so little-endian order gives three zero bytes, then
            // 0x80.
            Assert.Equal(new byte[] { 0, 0, 0, 0x80 }, ByteUtils.SubByte(memory, 2, 4));
            Assert.Equal(int.MinValue, ByteUtils.GetInt32LE(memory, 2));

            ByteUtils.SetInt64(memory, 3, 0x0102030405060708);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, ByteUtils.SubByte(memory, 3, 8));
            Assert.Equal(0x0102030405060708, ByteUtils.GetInt64(memory, 3));
            ByteUtils.SetInt64LE(memory, 3, -0x0102030405060708);
            Assert.Equal(-0x0102030405060708, ByteUtils.GetInt64LE(memory, 3));
            // -0x0102030405060708 in two's complement is 0xFEFDFCFBFAF9F8F8; little-endian order
            // stores its low byte 0xF8 first, at offset 3.
            Assert.Equal(0xF8, ByteUtils.GetByte(memory, 3));

            // SetByte keeps only the low 8 bits: 300 is 0x12C, so 0x2C = 44 is stored.
            ByteUtils.SetByte(memory, 0, 300);
            Assert.Equal(44, ByteUtils.GetByte(memory, 0));
        }

        [Fact]
        public void IsOutOfBoundsAtItsEdges()
        {
            // Arguments are offset, count and length: 4 + 4 = 8 ends exactly at the length and
            // passes, while 6 + 4 = 10 overruns.
            Assert.False(ByteUtils.IsOutOfBounds(4, 4, 8));
            Assert.True(ByteUtils.IsOutOfBounds(6, 4, 8));
            // A zero count at the very end is still in bounds, while a negative offset or a
            // negative count is out.
            Assert.False(ByteUtils.IsOutOfBounds(8, 0, 8));
            Assert.True(ByteUtils.IsOutOfBounds(-1, 1, 8));
            Assert.True(ByteUtils.IsOutOfBounds(0, -1, 8));
            // The end int.MaxValue + 1 does not fit in an int; the expected true means the check
            // must not let that sum wrap to a negative number that passes.
            Assert.True(ByteUtils.IsOutOfBounds(int.MaxValue, 1, int.MaxValue));
        }

        [Fact]
        public void ByteArrayHelpers()
        {
            var abc = new byte[] { 0x41, 0x42, 0x43 };
            // Two one-byte segments from different arrays: 0x42 from abc at offset 1, and 0xFF
            // from the second array.
            var segments = new List<ArraySegment<byte>>
            {
                new ArraySegment<byte>(abc, 1, 1),
                new ArraySegment<byte>(new byte[] { 0xFF, 0x00 }, 0, 1),
            };

            Assert.Equal(new byte[] { 0x42, 0x43 }, ByteUtils.SubByte(abc, 1, 2));
            Assert.Equal("414243", ByteUtils.HexDump(abc));
            Assert.Equal("4243", ByteUtils.HexDump(abc, 1, 2));
            // The dump starts with Segment 2 and holds only the bytes inside each segment's range,
            // 42 and FF, not the rest of their arrays.
            Assert.Equal("Segment 2:42FF", ByteUtils.HexDump(segments));
            // The trailing zero bytes are dropped from the decoded text, so four bytes give AB.
            Assert.Equal("AB", ByteUtils.GetString(new byte[] { 0x41, 0x42, 0, 0 }, 0, 4, Encoding.ASCII));
            Assert.True(ByteUtils.BytesCompare(abc, new byte[] { 0x41, 0x42, 0x43 }));
            Assert.False(ByteUtils.BytesCompare(abc, new byte[] { 0x41, 0x42, 0x44 }));
        }

        [Fact]
        public void SubByteClampsOffsetAndCount()
        {
            var buffer = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            // A negative count means up to the end, and a count past the end is cut back to it;
            // both give bytes 4 to 9.
            Assert.Equal(new byte[] { 4, 5, 6, 7, 8, 9 }, ByteUtils.SubByte(buffer, 4, -1));
            Assert.Equal(new byte[] { 4, 5, 6, 7, 8, 9 }, ByteUtils.SubByte(buffer, 4, 20));
            // A negative offset is raised to 0. An offset equal to the length, or a null buffer,
            // gives an empty array rather than an exception.
            Assert.Equal(new byte[] { 0, 1 }, ByteUtils.SubByte(buffer, -3, 2));
            Assert.Empty(ByteUtils.SubByte(buffer, 10, 2));
            Assert.Empty(ByteUtils.SubByte(null, 0, 2));
            // Even a slice of the whole array is a new array, so a caller can change the result
            // without touching the source.
            Assert.NotSame(buffer, ByteUtils.SubByte(buffer, 0, -1));
        }

        [Fact]
        public void HexDumpAndBytesCompareWithNullsAndOtherLengths()
        {
            // Each HexDump overload gives an empty string for null input.
            Assert.Equal(string.Empty, ByteUtils.HexDump((byte[])null));
            Assert.Equal(string.Empty, ByteUtils.HexDump(null, 0, 1));
            Assert.Equal(string.Empty, ByteUtils.HexDump((List<ArraySegment<byte>>)null));
            // Two nulls are not equal, and arrays of different length are not equal even when one
            // starts with the other; two empty arrays are equal.
            Assert.False(ByteUtils.BytesCompare(null, null));
            Assert.False(ByteUtils.BytesCompare(new byte[] { 1 }, null));
            Assert.False(ByteUtils.BytesCompare(new byte[] { 1 }, new byte[] { 1, 0 }));
            Assert.True(ByteUtils.BytesCompare(new byte[0], new byte[0]));
        }
    }
}
