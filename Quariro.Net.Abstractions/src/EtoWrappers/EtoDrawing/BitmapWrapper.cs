namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
/// <summary>
/// Passes the Eto bitmap to ImageWrapper, which wraps any Eto image.
/// </summary>
public class BitmapWrapper : ImageWrapper, IBitmap
{
    public BitmapWrapper(Eto.Drawing.Bitmap existing) : base(existing) { }
}
