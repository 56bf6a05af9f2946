namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    /// <summary>
    /// A wrapped Eto bitmap; being an image, it can serve as a dialog's logo.
    /// </summary>
    public interface IBitmap : IImage
    {
    }
}
