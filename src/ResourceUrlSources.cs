/*
 * Mirrors PageUrlSources for resource targets, reading the same "proxies" and "fallbacks" values
 * and building each address from the same keys. It differs in two ways: merged entries are not
 * deduplicated and no query suffix is added. Enumeration is deferred, so parsing happens entry by
 * entry as the caller iterates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using z = StringResources;

public static partial class ResourceUrlSources
{
    public static IEnumerable<ResourceUrlTarget> Extract(string URL)
    {
        var proxyListString = ResourceUrlSources.qw(URL);
        var fallbackListString = ResourceUrlSources.awu(URL);

        var proxies = proxyListString.Split(',');
        var fallbacks = fallbackListString.Split(',');
        // Fallbacks are appended with duplicates kept; a blank fallback string splits into one
        // empty entry, so a blank first entry skips the append.
        if (!string.IsNullOrWhiteSpace(fallbacks[0])) {
            proxies = proxies.Concat(fallbacks).ToArray();
        }

        foreach (var url in proxies)
        {
            // Each entry is parsed on its own, so a duplicate proxy yields a second identical
            // target.
            var metadata = cj.ayg(url);
            bool isM3u8 = false;
            string candidateURL = null;
            if (metadata.ContainsKey(z.oz(-1102997183)) || metadata.ContainsKey(z.oz(-1102997030)))
            {
                // The first source key wins over the second when both exist, and only it marks the
                // target as M3U8.
                isM3u8 = metadata.ContainsKey(z.oz(-1102997183));
                var source = metadata.ContainsKey(z.oz(-1102997183)) ? metadata[z.oz(-1102997183)] : metadata[z.oz(-1102997030)];
                candidateURL = string.Format(z.oz(-1102996948), metadata[z.oz(-1102996930)], z.oz(-1102996992), source);
                // The optional extra value is appended only in this branch, never to a bare base
                // value.
                var ex = metadata.ContainsKey(z.oz(-1102996976)) ? string.Concat(z.oz(-1102996884), metadata[z.oz(-1102996976)]) : string.Empty;
                candidateURL += ex;
            }
            else
            {
                candidateURL = metadata[z.oz(-1102996930)];
            }
            // Decoded twice, and unlike the page variant no query suffix is added here.
            candidateURL = cj.xe(candidateURL);
            candidateURL = cj.xe(candidateURL);
            var target = new ResourceUrlTarget();
            target.sx(isM3u8);
            // The decoded text must form an absolute URI, or new Uri throws during enumeration.
            target.sx(new Uri(candidateURL));
            yield return target;
        }
    }

    internal static string qw(string URL)
    {
        return cj.ayg(URL)["proxies"];
    }

    internal static string awu(string URL)
    {
        string fallbacks;
        // A missing "fallbacks" entry returns an empty string, which Extract's blank check then
        // ignores.
        return cj.ayg(URL).TryGetValue("fallbacks", out fallbacks) ? fallbacks : string.Empty;
    }
}
