/*
 * Settable edge widths of a padding value, one per side.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public interface IPadding : IWrapped
    {
        int Left { get; set; }
        int Right { get; set; }
        int Top { get; set; }
        int Bottom { get; set; }
    }
}
