/*
 * Factory that builds wrapped Eto drawing values from plain numbers, a string, a system font
 * choice, and System.Drawing icons and bitmaps.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public interface IDrawing
    {
        IPadding Padding(int all);
        ISize Size(int width, int height);
        IColor Color(string value);
        IFont Font(SystemFont systemFont);
        IIcon Icon(System.Drawing.Icon icon);
        IBitmap Bitmap(System.Drawing.Bitmap bitmap);
    }
}
