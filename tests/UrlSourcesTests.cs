/*
 * Tests both extractors on addresses whose query holds comma-separated proxies and optional
 * fallbacks lists of key=escaped-address entries. Page sources add fallbacks after proxies, drop
 * repeats, and append a suffix where an address lacks Keyed's query key. Resource sources keep
 * repeats and convert addresses lazily.
 */
using System;
using System.Linq;
using Xunit;

public class UrlSourcesTests
{
    private const string First = "http://a.example/one";
    private static readonly string Keyed = "http://b.example/two?" + StringResources.oz(-1102996870) + "=1";
    private const string Third = "http://c.example/three";

    private static string Entry(string address)
    {
        // Escaping the address keeps its own '?', '=' and '&' inside a single entry value.
        return StringResources.oz(-1102996930) + "=" + Uri.EscapeDataString(address);
    }

    private static string Url(string proxies, string fallbacks)
    {
        // The list is escaped a second time so that its ',' and '=' characters cannot split the
        // outer query.
        var url = "app://open?proxies=" + Uri.EscapeDataString(proxies);
        return fallbacks == null ? url : url + "&fallbacks=" + Uri.EscapeDataString(fallbacks);
    }

    /// <summary>
    /// Keyed ends proxies and starts fallbacks, so the same address appears in both lists.
    /// </summary>
    private static readonly string Both = Url(Entry(First) + "," + Entry(Keyed), Entry(Keyed) + "," + Entry(Third));

    [Fact]
    public void PageSourcesMergeFallbacksAndAddSuffixWhereKeyIsMissing()
    {
        var suffix = StringResources.oz(-1102996917);
        var targets = PageUrlSources.Extract(Both).ToList();
        // Expected order: First and Keyed from proxies, then Third from fallbacks, with the
        // repeated Keyed dropped.
        Assert.Equal(new[] { First + suffix, Keyed, Third + suffix }, targets.Select(t => t.GetUri().OriginalString));
        Assert.All(targets, t => Assert.False(t.IsM3u8()));

        var alone = PageUrlSources.Extract(Url(Entry(First) + "," + Entry(Keyed), null));
        Assert.Equal(new[] { First + suffix, Keyed }, alone.Select(t => t.GetUri().OriginalString));
    }

    [Fact]
    public void ResourceSourcesKeepRepeatsAndSkipBlankFallbacks()
    {
        var targets = ResourceUrlSources.Extract(Both);
        // Resource sources keep the repeated Keyed, giving four targets from the same input.
        Assert.Equal(new[] { First, Keyed, Keyed, Third }, targets.Select(t => t.GetUri().OriginalString));

        // An empty fallbacks value adds no target.
        var alone = ResourceUrlSources.Extract(Url(Entry(First) + "," + Entry(Keyed), ""));
        Assert.Equal(new[] { First, Keyed }, alone.Select(t => t.GetUri().OriginalString));
    }

    [Fact]
    public void ResourceSourcesStopAtAnAddressThatIsNotAbsolute()
    {
        var targets = ResourceUrlSources.Extract(Url(Entry(First) + "," + Entry("relative/path") + "," + Entry(Third), null)).GetEnumerator();
        Assert.True(targets.MoveNext());
        Assert.Equal(First, targets.Current.GetUri().OriginalString);
        // The failure comes only on the second MoveNext, which shows that each address is parsed
        // as enumeration reaches it.
        Assert.Throws<UriFormatException>(() => targets.MoveNext());
    }
}
