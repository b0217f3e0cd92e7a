/*
 * Checks that ParseUtil reads signed integers big-endian at an offset and throws an
 * ArgumentException-derived error when the read would run past the array.
 */
using System;
using LanroVel.Utils;
using Xunit;

namespace LanroVel.Tests
{
    public class ParseUtilTests
    {
        [Fact]
        public void ReadsBigEndianInt32AndInt16()
        {
            var bytes = new byte[] { 0xAA, 0x01, 0x02, 0x03, 0x04, 0xFF, 0xFE };
            Assert.Equal(0x01020304, ParseUtil.ToInt32(bytes, 1));
            // Bytes 0xFF 0xFE read as a big-endian short give -2.
            Assert.Equal((short)-2, ParseUtil.ToInt16(bytes, 5));
        }

        [Fact]
        public void IndexPastTheEndThrows()
        {
            var bytes = new byte[] { 1, 2, 3, 4 };
            // Offset 1 needs bytes 1 to 4, but the array ends at index 3.
            Assert.ThrowsAny<ArgumentException>(() => ParseUtil.ToInt32(bytes, 1));
            Assert.ThrowsAny<ArgumentException>(() => ParseUtil.ToInt16(bytes, 3));
        }
    }
}
