/*
 * Checks that the Texts resources load with their English values.
 */
using System.Reflection;
using ObbeNor.Resources;
using Xunit;

namespace ObbeNor.Tests;

public class TextsTests
{
    [Fact]
    public void TextsLoadFromTheResources()
    {
        Assert.Equal("Activate", Texts.cActivateStaticText);
        Assert.Equal("Close", Texts.cClose);
        Assert.Equal("Receiving from: <number-of-port>", Texts.cConReceivingFromPort);
    }

    [Fact]
    public void EveryTextHasAValue()
    {
        // Reflects over every public static string property of Texts and collects the names of
        // those that return null.
        var missing = typeof(Texts).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null)
            .Select(p => p.Name);

        Assert.Empty(missing);
    }
}
