/*
 * Checks Crypto only through its results: encryption round trips, and how hashes compare.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class CryptoTests
{
    [Fact]
    public void EncryptedStringsDecryptToThemselves()
    {
        var first = Crypto.EncryptString("D700 settings");
        var second = Crypto.EncryptString("another text");

        Assert.NotEqual(first, second);
        Assert.Equal("D700 settings", Crypto.DecryptString(first));
        Assert.Equal("another text", Crypto.DecryptString(second));
    }

    [Fact]
    public void HashesMatchOnlyForEqualInput()
    {
        var hash = Crypto.GetMD5Hash("abc");

        // CompareHashes must ignore dashes and letter case, since the second argument is the same
        // hash with its dashes removed and upper-cased.
        Assert.True(Crypto.CompareHashes(hash, hash.Replace("-", "").ToUpper()));
        Assert.False(Crypto.CompareHashes(hash, Crypto.GetMD5Hash("abd")));
        // A whitespace-only input is expected to hash to an empty string.
        Assert.Equal(string.Empty, Crypto.GetMD5Hash(" "));
    }
}
