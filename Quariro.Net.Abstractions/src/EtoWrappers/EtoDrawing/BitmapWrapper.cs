namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
/// <summary>
/// Passes the Eto bitmap to ImageWrapper, whose field is a System.Drawing image, so this must
/// convert for the call to compile.
/// </summary>
public class BitmapWrapper : ImageWrapper, IBitmap
{
    public BitmapWrapper(Eto.Drawing.Bitmap existing) : base(existing) { }
}
