/*
 * A mutable holder for an address and its playlist flag. The sx overloads set each one, and the
 * address stays null until it is set.
 */
using System;

public sealed class ResourceUrlTarget
{
    private bool isM3u8;
    private Uri uri;

    public void sx(bool isM3u8)
    {
        this.isM3u8 = isM3u8;
    }

    public void sx(Uri uri)
    {
        this.uri = uri;
    }

    public bool IsM3u8()
    {
        return isM3u8;
    }

    public Uri GetUri()
    {
        return uri;
    }
}
