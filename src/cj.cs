using System.Collections.Generic;
using System.Net;

internal static class cj
{
    /// <summary>
    /// The query of an address: what follows the first '?', or all of it where there is none.
    /// </summary>
    public static IDictionary<string, string> ayg(string url)
    {
        var query = new Dictionary<string, string>();
        foreach (var pair in url.Substring(url.IndexOf('?') + 1).Split('&'))
        {
            var equals = pair.IndexOf('=');
            if (equals < 0)
            {
                query[pair] = string.Empty;
            }
            else
            {
                query[pair.Substring(0, equals)] = cj.xe(pair.Substring(equals + 1));
            }
        }
        return query;
    }

    public static string xe(string text)
    {
        return WebUtility.UrlDecode(text);
    }
}
