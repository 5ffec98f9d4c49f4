/*
 * Checks that the HUI and Mackie key tables are complete, built once, and unambiguous for lookup.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class KeySharedTests
{
    [Fact]
    public void HuiTableCoversEveryZoneAndPortOnce()
    {
        var keys = KeyShared.lsHUIKeys;

        Assert.Equal(256, keys.Count);
        Assert.Equal(Enumerable.Range(0, 256), keys.Select(k => (int)k.Code));
        // Index 14 * 8 + 4 = 116 is zone 14, port 4, with eight ports per zone.
        Assert.Equal("Play", keys[14 * 8 + 4].DisplayName);
        // Assert.Same requires each read of the property to return the same list instance, not a
        // newly built one.
        Assert.Same(keys, KeyShared.lsHUIKeys);
    }

    [Fact]
    public void MackieTableIsBuiltOnceWithTheFallbackEntry()
    {
        var keys = KeyShared.lsMackieKeys;

        Assert.Same(keys, KeyShared.lsMackieKeys);
        Assert.Equal(129, keys[1].CorrespondingMidiCode);
        Assert.Contains(keys, k => k.CorrespondingMidiCode == 0x10 && k.CorrespondingMidiMessageType == MidiMessageTypeKnob.Controller);
        // Code and message type together pick exactly one entry.
        Assert.Equal(keys.Count, keys.Select(k => (k.CorrespondingMidiCode, k.CorrespondingMidiMessageType)).Distinct().Count());
    }
}
