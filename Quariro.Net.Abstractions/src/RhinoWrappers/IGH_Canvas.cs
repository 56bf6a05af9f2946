/*
 * Grasshopper canvas with a Document that can be read or replaced.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_Canvas : IWrapped
    {
        IGH_Document Document { get; set; }
    }
}
