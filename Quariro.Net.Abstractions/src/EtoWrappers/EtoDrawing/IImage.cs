/*
 * Read-only image dimensions, with Size giving width and height together.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public interface IImage : IWrapped
    {
        ISize Size { get; }
        int Width { get; }
        int Height { get; }
    }
}
