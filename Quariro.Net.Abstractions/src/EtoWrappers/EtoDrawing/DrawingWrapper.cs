/*
 * Factory for Eto drawing wrappers: each call builds a new Eto value, or converts a System.Drawing
 * icon or bitmap with Rhino's ToEto extension, and then wraps the result behind this library's
 * drawing interfaces.
 */
using System.Drawing;
using Rhino.UI;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
public class DrawingWrapper : IDrawing
{
    public IPadding Padding(int all) => new PaddingWrapper(all);
    public ISize Size(int width, int height) =>
        new SizeWrapper(width, height);

    public IColor Color(string value) => new ColorWrapper(value);

    public IFont Font(SystemFont systemFont) => new FontWrapper(new Eto.Drawing.Font((Eto.Drawing.SystemFont)systemFont));

    public IIcon Icon(Icon icon) => new IconWrapper(EtoExtensions.ToEto(icon));

    public IBitmap Bitmap(System.Drawing.Bitmap bitmap) => new BitmapWrapper(EtoExtensions.ToEto(bitmap));
}
