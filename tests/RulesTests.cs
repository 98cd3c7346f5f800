/*
 * Checks the helpers under the window directly: phone formatting and filtering, string cutting,
 * random ranges, the WebView2 query wrappers given no view, and the RSA round trip.
 */
using System.Linq;
using System.Threading.Tasks;
using Obsalin;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RulesTests
{
    [Fact]
    public void FormatPhone_FillsTheFormatFromTheLastDigitsAndFiltersByInitial()
    {
        // Ten x's take the last ten digits, 7123456789 from 4407123456789, after the prefix 44.
        Assert.Equal("447123456789", StringHelper.FormatPhone("+44 (0)7123 456789", "{44xxxxxxxxxx}", ""));
        Assert.Equal("01132000000", StringHelper.FormatPhone("0113 200 0000", "{0xxxxxxxxxx}", ""));
        // Six digits are fewer than the ten x's, so the result is empty.
        Assert.Equal("", StringHelper.FormatPhone("456789", "{44xxxxxxxxxx}", ""));
        // 447123456789 has 7 right after the prefix, which the filter "20 7" allows.
        Assert.Equal("447123456789", StringHelper.FormatPhone("07123456789", "{44xxxxxxxxxx}", "20 7"));
        // The last ten digits give 441132000000; its initial 1 is neither 20 nor 7, so the result
        // is empty.
        Assert.Equal("", StringHelper.FormatPhone("01132000000", "{44xxxxxxxxxx}", "20 7"));
    }

    [Fact]
    public void Strings_ReplaceByEmptyGetBetweenLeftRight()
    {
        Assert.Equal("0113 200", global::Extensions.ReplaceByEmpty("Tel: 0113 200.", new[] { "Tel: ", "." }));
        Assert.Null(global::Extensions.ReplaceByEmpty(null, new[] { "x" }));
        Assert.Equal("44", StringHelper.GetBetween("{44xxxxxxxxxx}", "{", "x"));
        // With no "{" in the text the result is empty.
        Assert.Equal("", StringHelper.GetBetween("44xxxx", "{", "x"));
        Assert.Equal("ab", StringHelper.Left("abc", 2));
        Assert.Equal("bc", StringHelper.Right("abc", 2));
        // A count past the length returns the whole string.
        Assert.Equal("abc", StringHelper.Right("abc", 5));
        Assert.Equal(new[] { "a", "b" }, "aꙗb".Split("ꙗ", System.StringSplitOptions.None));
    }

    [Fact]
    public void RandomNumber_ReachesBothEndsAndNothingBeyond()
    {
        // 500 draws from 1 to 3 show that both bounds are included.
        var drawn = Enumerable.Range(0, 500).Select(_ => new RandomGenerator().RandomNumber(1, 3)).Distinct().OrderBy(n => n);
        Assert.Equal(new[] { 1, 2, 3 }, drawn);
    }

    [Fact]
    public async Task WebView2Helper_GivesNothingForAnEmptyOrFailingQuery()
    {
        // With a null view, the many-element query gives an empty list and the single-element
        // query and the wait give null.
        Assert.Empty(await WebView2Helper.FindElementsSafe(null, "//a", true));
        Assert.Null(await WebView2Helper.FindElementSafe(null, "", true));
        Assert.Null(await WebView2Helper.WaitElementSafe(null, "//a", true, 300));
    }

    [Fact]
    public void RSA_DecryptsWhatAnEarlierOpenOfTheKeyEncrypted()
    {
        string secret = "pa55word".EncryptRSA("");
        Assert.NotEqual("pa55word", secret);
        Assert.Equal("pa55word", secret.DecryptRSA(""));
        Assert.Equal("", "".EncryptRSA("").DecryptRSA(""));
    }
}
