// Stand-in for the program's hidden resources. It decodes nothing: the dialog's default picture is
// a blank 64x64 placeholder.
using System.Drawing;

internal static class ResourceHolder {
    public static Bitmap ahw() {
        return new Bitmap(64, 64);
    }
}
