/*
 * Checks a name's round trip through EncodedName and what happens to names or bytes it cannot
 * hold.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class PresetElementTests
{
    [Fact]
    public void NameSurvivesTheTripThroughTheDevicesBytes()
    {
        var preset = new PresetElement { ID = 3 };
        Assert.True(preset.SetName("Live Mix"));

        // The device bank hands the same bytes back to a fresh slot, as RawDataToPresetNames does.
        var reloaded = new PresetElement { ID = 3 };
        // Copies all 60 bytes, so byte 0, the length 8 of "Live Mix", travels with the characters.
        Array.Copy(preset.EncodedName, reloaded.EncodedName, 60);
        reloaded.EncodedNameChanged();

        Assert.Equal("Live Mix", reloaded.Name);
    }

    [Fact]
    public void NameItCannotStoreIsRefusedAndChangesNothing()
    {
        var preset = new PresetElement();
        preset.SetName("Kept");
        var bytes = preset.EncodedName;

        // Sixty characters exceed the 59 that fit after the length byte, and ö and ß lie above
        // 0x7E.
        Assert.False(preset.SetName(new string('x', 60)));
        Assert.False(preset.SetName("Größe"));
        Assert.False(preset.SetName(null));
        Assert.Equal("Kept", preset.Name);
        Assert.Same(bytes, preset.EncodedName);
    }

    [Fact]
    public void ErasedBankReadsAsEmptyName()
    {
        var preset = new PresetElement();
        // An erased length byte of 0xFF is 255, which is above 59, so it reads as length 0.
        Array.Fill(preset.EncodedName, (byte)0xFF);
        preset.EncodedNameChanged();
        Assert.Equal("", preset.Name);
    }
}
