/*
 * Turns the proxy and fallback address lists carried in a URL into page targets, one per listed
 * entry. qs and aws read the comma-separated "proxies" and optional "fallbacks" values from the
 * dictionary that cj.ayg returns. Extract merges the two lists and parses each entry the same way.
 * It builds and twice decodes a candidate address, adds a query suffix when one is missing, and
 * yields a PageUrlTarget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using z = StringResources;

public static partial class PageUrlSources
{
    /// <summary>
    /// Because this is an iterator, no parsing runs until enumeration starts, so errors from qs or
    /// cj.ayg surface then.
    /// </summary>
    public static IEnumerable<PageUrlTarget> Extract(string URL)
    {
        var proxyListString = PageUrlSources.qs(URL);
        var fallbackListString = PageUrlSources.aws(URL);

        var proxies = proxyListString.Split(',');
        var fallbacks = fallbackListString.Split(',');
        if (!string.IsNullOrWhiteSpace(fallbacks[0])) {
            // Distinct drops addresses repeated across or within the lists, unlike the resource
            // variant.
            proxies = proxies.Concat(fallbacks).Distinct().ToArray();
        }

        foreach (var url in proxies)
        {
            var metadata = cj.ayg(url);
            bool isM3u8 = false;
            string candidateURL = null;
            // When either source key is present, the address is formatted from the base value, a
            // fixed part and the source, with the first key winning and setting isM3u8.
            if (metadata.ContainsKey(z.oz(-1102997183)) || metadata.ContainsKey(z.oz(-1102997030)))
            {
                isM3u8 = metadata.ContainsKey(z.oz(-1102997183));
                var source = metadata.ContainsKey(z.oz(-1102997183)) ? metadata[z.oz(-1102997183)] : metadata[z.oz(-1102997030)];
                candidateURL = string.Format(z.oz(-1102996948), metadata[z.oz(-1102996930)], z.oz(-1102996992), source);
                var ex = metadata.ContainsKey(z.oz(-1102996976)) ? string.Concat(z.oz(-1102996884), metadata[z.oz(-1102996976)]) : string.Empty;
                candidateURL += ex;
            }
            else
            {
                // With neither source key, the base value is used alone.
                candidateURL = metadata[z.oz(-1102996930)];
            }
            candidateURL = cj.xe(candidateURL);
            candidateURL = cj.xe(candidateURL);
            // Adds the suffix only if the decoded address lacks that key.
            if (!cj.ayg(candidateURL).ContainsKey(z.oz(-1102996870)))
            {
                candidateURL += string.Format(z.oz(-1102996917), z.oz(-1102996870), z.oz(-1102996902));
            }
            var target = new PageUrlTarget();
            target.sh(isM3u8);
            // new Uri throws UriFormatException for relative or malformed text, ending the
            // enumeration.
            target.sh(new Uri(candidateURL));
            yield return target;
        }
    }

    internal static string qs(string URL)
    {
        return cj.ayg(URL)["proxies"];
    }

    internal static string aws(string URL)
    {
        string fallbacks;
        return cj.ayg(URL).TryGetValue("fallbacks", out fallbacks) ? fallbacks : string.Empty;
    }
}
