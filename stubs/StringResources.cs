// Stand-in for the program's hidden string table. It decodes nothing: each id reads as its own
// number.
using System.Globalization;

internal static class StringResources {
    public static string oz(int id) {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
