/*
 * Traces relative encoder steps through CurrentValueAsMidi and the 0 to 1 clamp.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class LedRingElementTests
{
    [Fact]
    public void RelativeStepsMoveTheValueWithinItsRange()
    {
        // A null unit matches neither DxxxF nor DxxxT, so the setter refreshes nothing.
        var encoder = new LedRingElement(20, null);

        encoder.CurrentValueAsMidi += Funcs.DecodeEncoder(5);
        encoder.CurrentValueAsMidi += Funcs.DecodeEncoder(5);
        Assert.Equal(10, encoder.CurrentValueAsMidi);

        encoder.CurrentValueAsMidi += Funcs.DecodeEncoder(127);
        Assert.Equal(9, encoder.CurrentValueAsMidi);
        Assert.Equal(9 / 127.0, encoder.CurrentValue, 6);

        encoder.CurrentValueAsMidi += 200;
        Assert.Equal(1, encoder.CurrentValue);
        // From 127, three steps of -64 give -65, which clamps to 0.
        encoder.CurrentValueAsMidi += Funcs.DecodeEncoder(64) * 3;
        Assert.Equal(0, encoder.CurrentValue);
    }
}
