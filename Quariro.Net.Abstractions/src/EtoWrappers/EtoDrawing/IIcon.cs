namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    /// <summary>
    /// A wrapped Eto icon, e.g. a dialog's icon.
    /// </summary>
    public interface IIcon : IImage
    {
    }
}
