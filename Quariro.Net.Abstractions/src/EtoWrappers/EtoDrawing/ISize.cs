/*
 * Settable width and height pair, with the raw value behind IWrapped.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public interface ISize : IWrapped
    {
        int Height { get; set; }
        int Width { get; set; }
    }
}
