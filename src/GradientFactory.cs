/*
 * Paints a bitmap of the given size with a two-colour linear gradient. The graphics and brush are
 * disposed, and the caller owns the returned bitmap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

internal sealed class GradientFactory {
    public enum bp {
        /// <summary>
        /// Sharing LinearGradientMode's value makes the cast in qz valid.
        /// </summary>
        Vertical = LinearGradientMode.Vertical
    }

    public Bitmap qz(Size size, bp direction, Color from, Color to) {
        Bitmap bitmap = new Bitmap(size.Width, size.Height);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(Point.Empty, size), from, to, (LinearGradientMode)direction)) {
            graphics.FillRectangle(brush, 0, 0, size.Width, size.Height);
        }
        return bitmap;
    }
}
