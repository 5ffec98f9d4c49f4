/*
 * Pins the byte helpers to worked values at the edges of their ranges.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class FuncsTests
{
    [Fact]
    public void RelativeEncoderStepsDecodeInBothDirections()
    {
        Assert.Equal(1, Funcs.DecodeEncoder(1));
        Assert.Equal(63, Funcs.DecodeEncoder(63));
        // 127 gives 127 - 128 = -1, and 64 gives 64 - 128 = -64, the largest downward step.
        Assert.Equal(-1, Funcs.DecodeEncoder(127));
        Assert.Equal(-64, Funcs.DecodeEncoder(64));
        Assert.Equal(0, Funcs.DecodeEncoder(0));
    }

    [Fact]
    public void NibblesAndBitsOfAByte()
    {
        Assert.Equal(9, Funcs.GetMSB(0x92));
        Assert.Equal(2, Funcs.GetLSB(0x92));
        // 0x1B is 0001 1011 in binary, so bit 4 is set, while 0x0F has only bits 0 to 3 set.
        Assert.True(Funcs.GetBit(0x1B, 4));
        Assert.False(Funcs.GetBit(0x0F, 4));
    }

    [Fact]
    public void IsInRangeKeepsBoundsAndFallsBackOutside()
    {
        Assert.Equal(0, Funcs.IsInRange(0, 0, 128, 128));
        // Both bounds are inclusive, so 128 is kept while 129 returns the default.
        Assert.Equal(128, Funcs.IsInRange(128, 0, 128, 128));
        Assert.Equal(128, Funcs.IsInRange(129, 0, 128, 128));
        Assert.Equal(7, Funcs.IsInRange(-1, 0, 128, 7));
    }
}
