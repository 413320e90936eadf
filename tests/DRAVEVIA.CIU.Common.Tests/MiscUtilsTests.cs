/*
 * Pins small conversions: milliseconds to a TimeSpan, with negatives turned into zero; cutting a
 * string to a maximum length, with null giving an empty string; mapping a link flag and optional
 * client count to a network state byte; and turning a container type code into a height string.
 */
using System;
using Xunit;

namespace DRAVEVIA.CIU.Common.Tests
{
    /// <summary>
    /// Job 10: small conversions.
    /// </summary>
    public class MiscUtilsTests
    {
        [Fact]
        public void SmallConversions()
        {
            Assert.Equal(TimeSpan.FromMilliseconds(1500), MiscUtils.ToTimeSpan(1500));
            Assert.Equal(TimeSpan.Zero, MiscUtils.ToTimeSpan(-5));
            Assert.Equal("QC0", MiscUtils.ToRestrictString("QC01", 3));
            Assert.Equal("QC01", MiscUtils.ToRestrictString("QC01", 8));
            Assert.Equal("", MiscUtils.ToRestrictString(null, 3));
            Assert.Equal(GlobalDefine.NETWORK_UP, MiscUtils.ToNetworkState(true));
            Assert.Equal(GlobalDefine.NETWORK_DOWN, MiscUtils.ToNetworkState(false));
            // With a count, an up link reports the count itself, while a down link ignores it.
            Assert.Equal(3, MiscUtils.ToNetworkState(true, 3));
            Assert.Equal(GlobalDefine.NETWORK_DOWN, MiscUtils.ToNetworkState(false, 3));
            Assert.True(MiscUtils.ParseContainerHeight("45G1", out var height));
            Assert.Equal("2900", height);
        }

        [Fact]
        public void ListeningStateCapsTheClientCountBelowDown()
        {
            // A count of 300 and a count of 0xFF both give 0xFE, so the count is capped below
            // 0xFF.
            Assert.Equal(0xFE, MiscUtils.ToNetworkState(true, 300));
            Assert.Equal(0xFE, MiscUtils.ToNetworkState(true, 0xFF));
        }

        [Fact]
        public void ParseContainerHeightKnowsTwoHeights()
        {
            // 22G1 and 45G1 are the two known codes. 40G1 and a one-character code give false with
            // an empty height.
            Assert.True(MiscUtils.ParseContainerHeight("22G1", out var height));
            Assert.Equal("2590", height);
            Assert.False(MiscUtils.ParseContainerHeight("4", out height));
            Assert.Equal(string.Empty, height);
            Assert.False(MiscUtils.ParseContainerHeight("40G1", out height));
            Assert.Equal(string.Empty, height);
            Assert.False(MiscUtils.ParseContainerHeight(null, out height));
        }
    }
}
